/*
 * Maps a source value of 3 to a destination value of 2. Any other source value, or text that is
 * not an integer, leaves the destination as it is; both nodes must exist.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    public class Checksum_Failure_Indication : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode != null && destNode != null)
            {
                IField srcField = srcNode as IField;
                int value;
                if (int.TryParse(srcField.CPValue.ToString(), out value) && value == (int)3)
                {
                    (destNode as IField).CPValue = (int)2;
                }
            }
        }

        #endregion
    }
}
