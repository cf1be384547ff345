using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// Fixes up the codeplug after a descriptor replaced one of the other kind (with or without
    /// MBC parameters); run once the new descriptor's lines are written.
    /// </summary>
    public interface IADDTypeMigrationHandler
    {
        void Migrate(IDLDocument document);
    }
}
