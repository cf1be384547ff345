using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>Makes empty documents, which the codeplug services then fill (CreateDefaultData, UnpackData).</summary>
    public static class DLDocumentFactory
    {
        public static IDLDocument CreateDLDocument()
        {
            return new DLDocument();
        }
    }
}
