/*
 * When the source field's value parses as the integer 0, finds the setup_accry_setup_core_earpiece
 * field in the destination document by absolute path and passes it, with the source field, to
 * StandardActions.DoCopy. The destination node is used only to reach its document, and nothing
 * happens without a source node.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    public class Accry_Setup : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode != null)
            {
                IField srcField = srcNode as IField;
                int value;
                if (int.TryParse(srcField.CPValue.ToString(), out value) && value == (int)0)
                {
                    IDLDocument destDoc = destNode.Document;
                    IField destField = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/setup_accry_setup_core_earpiece");
                    Tetra.MigrationHandler.StandardActions.DoCopy(srcField, destField);
                }
            }
        }
        #endregion
    }
}
