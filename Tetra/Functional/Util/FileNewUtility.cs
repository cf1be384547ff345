using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Functional.Util
{
    /// <summary>Creates new codeplug documents (File > New).</summary>
    public static partial class FileNewUtility
    {
        /// <summary>
        /// A new document of codeplug version <paramref name="version"/> for model <paramref name="model"/>
        /// (model type), every field at its default (the model and version in root_data).
        /// </summary>
        public static IDLDocument CreateDocument(string version, string model)
        {
            return CreateDocument(version, model, true);
        }

        /// <summary>As <see cref="CreateDocument(string, string)"/>; <paramref name="markDirty"/> leaves the new document marked as not saved.</summary>
        public static IDLDocument CreateDocument(string version, string model, bool markDirty)
        {
            IDLDocument doc = DLDocumentFactory.CreateDLDocument();
            using (ICPServices services = CPServiceFactory.CreateCPServices(version, model))
            {
                services.CreateDefaultData(null, doc);
            }
            doc.ArchFilePath = string.Empty;
            doc.ClearUndoRedo();
            if (markDirty)
            {
                doc.SetModifyFlag();
            }
            else
            {
                doc.SetDocumentClean();
            }
            return doc;
        }
    }
}
