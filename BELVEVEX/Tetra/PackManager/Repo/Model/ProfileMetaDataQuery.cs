using System.Linq;
using System.Xml;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.PackManager.Repo.Model
{
    /// <summary>The profile metadata of the packs (plain XML, read from the UserProfile data files).</summary>
    public static class ProfileMetaDataQuery
    {
        private const string CrossModelFileName = "CrossModel.xml";
        private static readonly object SyncRoot = new object();
        private static XmlDocument crossModel;

        /// <summary>
        /// Which models a profile of a model may be copied to (root CrossModel, a CrossModelRecord element per
        /// model: attributes model and toModelList); a document without records when no pack holds the file.
        /// </summary>
        public static XmlDocument XmlDoc4CrossModel
        {
            get
            {
                lock (SyncRoot)
                {
                    if (crossModel == null)
                    {
                        var doc = new XmlDocument();
                        string path = PackManagerSingleton.Instance.GetMetadata(MetadataType.UserProfile, null, CrossModelFileName, null, null, null).LastOrDefault();
                        if (path != null)
                        {
                            doc.Load(path);
                        }
                        else
                        {
                            doc.AppendChild(doc.CreateElement("CrossModel"));
                        }
                        crossModel = doc;
                    }
                    return crossModel;
                }
            }
        }
    }
}
