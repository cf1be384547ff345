/*
 * When there is no source node but a destination exists, sets the destination field to 0;
 * otherwise nothing changes.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    class Alt_hot_mic : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null && destNode != null)
            {
                (destNode as IField).CPValue = 0x00;
            }
        }
        #endregion
    }
}
