/*
 * Acts only when there is no source node. It reads the destination field's own value, and if that
 * converts to 1, passes the field and the destination document's packet_data bool field to
 * StandardActions.DoCopy; any other value changes nothing.
 */
using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    public class Failed_Transfer : MigrationAction
    {
        #region IMigrationAction 成员

        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null && destNode != null)
            {
                IField srcField = destNode as IField;
                int value = Convert.ToInt32(srcField.CPValue);
                if (value == 1)
                {
                    IDLDocument destDoc = destNode.Document;
                    IBoolField destField = destDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/packet_data") as IBoolField;

                    Tetra.MigrationHandler.StandardActions.DoCopy(srcField, destField);
                }
            }
        }
        #endregion
    }
}
