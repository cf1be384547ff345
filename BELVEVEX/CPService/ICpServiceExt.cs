using BELVEVEX.DL.Interface;

namespace BELVEVEX.CPService
{
    /// <summary>
    /// A hook into the codeplug services, named in a definition (attribute serviceExtensions): it runs
    /// after default data is created, after an image is unpacked, and before a document is packed.
    /// </summary>
    public interface ICpServiceExt
    {
        void OnCreatedDefaultData(IDLDocument doc);
        void OnUnpackedData(IDLDocument doc);
        void OnPrePackData(IDLDocument doc);
    }
}
