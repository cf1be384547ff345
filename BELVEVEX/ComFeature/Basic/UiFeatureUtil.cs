using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.ComFeature.Basic
{
    /// <summary>
    /// Helpers of the GUI features on whole documents.
    /// </summary>
    public static class UiFeatureUtil
    {
        /// <summary>
        /// Packs <paramref name="doc"/> into its codeplug image and loads the image back, so that the
        /// device values (CP values) of every field reflect the edits made in the GUI.
        /// </summary>
        public static void PackWholeDocument(IDLDocument doc)
        {
            if (doc == null)
            {
                return;
            }

            byte[] image = null;
            using (ICPServices services = CPServiceFactory.CreateCPServices(doc.RadioInfor.Version, doc.RadioInfor.Model))
            {
                services.PackData(ref image, doc);
                services.UnpackData(image, doc, false);
            }
        }
    }
}
