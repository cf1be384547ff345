using BELVEVEX.DL.Interface;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// A migration rule: adjusts a node of the migrated (new-version) document from the matching
    /// node of the source (old-version) document.
    /// </summary>
    public interface IMigrationAction
    {
        /// <summary>
        /// Migrates one node. <paramref name="srcNode"/> is the node in the source document and
        /// <paramref name="destNode"/> the node in the target one; either is null when the node
        /// exists in one version only.
        /// </summary>
        void DoMigration(INode srcNode, INode destNode);
    }
}
