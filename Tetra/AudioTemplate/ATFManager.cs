using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.AudioTemplate
{
    /// <summary>
    /// Audio template files (ATF): from the codeplug versions of the model database's
    /// "AudioTemplateFile" feature on, the templates come from a template file and are keyed by
    /// their own type value instead of their place in the template header.
    /// </summary>
    public static class ATFManager
    {
        /// <summary>Name of the model feature that marks the codeplug range with audio template files.</summary>
        public const string AUDIO_TEMPLATE_FILE_FEATURE = "AudioTemplateFile";

        /// <summary>
        /// True when the model and codeplug version of <paramref name="doc"/> use audio template files.
        /// </summary>
        public static bool IsAudioTemplateFileSupported(IDLDocument doc)
        {
            if (doc == null || doc.RadioInfor == null)
            {
                return false;
            }
            return ModelHandlerFactorySingleton.GetInstance().IsModelSupportedByFeature(doc.RadioInfor.Model, doc.RadioInfor.Version, AUDIO_TEMPLATE_FILE_FEATURE);
        }
    }
}
