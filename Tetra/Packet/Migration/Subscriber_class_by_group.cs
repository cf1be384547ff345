/*
 * When the source has no node but the destination does, sets the destination field to 0 and also
 * zeroes the SC_by_Group field at a fixed path in the destination document.
 */
using BELVEVEX.DL.Interface;
using BELVEVEX.DL;
using Tetra.MigrationHandler;

namespace Tetra.Packet.Migration
{
    public class Subscriber_Class_by_Group : MigrationAction
    {
        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null && destNode != null)//new add 
            {
                (destNode as IField).CPValue = (int)0;
                IDLDocument doc = destNode.Document;
                IField field = (IField)doc.Root.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/SC_by_Group");
                field.CPValue = 0;
            }
        }
    }
}
