#region Imports
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;

#endregion

namespace Tetra.Packet.Migration
{
    /// <summary>
    /// This sets the new push-to-talk lock field to 0 when there is nothing in the source to carry
    /// over.
    /// </summary>
    [MigrationName("PTTLockUpgrade", MigrationType.Step)]
    internal class PTTLockUpgrade : MigrationAction
    {
        #region Public Methods
        /// <summary>
        ///  Do Migration
        /// </summary>
        /// <param name="srcNode">Source Node</param>
        /// <param name="destNode">Destination Node</param>
        public override void DoMigration(INode srcNode, INode destNode)
        {
            //Ptt_Lock Added -  new in destination, source node is not available. 
            if (srcNode == null && destNode != null)
            {
                // The destination node is expected to be a field. When the source exists, or the
                // destination is null, nothing changes.
                IField destField = destNode as IField;
                destField.CPValue = 0;
            }
        }
        #endregion
    }
}
