/*
 * Sets the template message user address type to 1 in each destination record whose function ID is
 * 15. It does so only when the source set has no such address-type field and the destination set
 * has one.
 */
using BELVEVEX.DL.Interface;
using BELVEVEX.DL;
using Tetra.MigrationHandler;

namespace Tetra.Packet.Migration
{
    class ConvertTemplateISDN_OTB : MigrationAction
    {
        public override void DoMigration(INode srcField, INode destField)
        {
            IRecSet destRecSet = destField as IRecSet;
            IRecSet srcRecSet = srcField as IRecSet;

            if (destRecSet == null)
            {
                return;
            }

            // A missing or non-record-set source counts as lacking the field, so it triggers the
            // update. The check looks at record 0 only.
            IListField srcField1 = srcRecSet != null ? srcRecSet[0, "template_message_user_address_type"] as IListField : null;
            IListField destField1 = destRecSet[0, "template_message_user_address_type"] as IListField;

            if (srcField1 == null && destField1 != null)
            {
                // The destination check above uses record 0, but the update walks every record.
                // For example, records 2 and 5 with function ID 15 both get the value 1.
                foreach (IRecord item in destRecSet)
                {
                    IListField itemField = ((INoneRecSet)item)["function_ID"] as IListField;
                    if (itemField != null && itemField.Value == 15)
                    {
                        destField1 = ((INoneRecSet)item)["template_message_user_address_type"] as IListField;
                        if (destField1 != null)
                        {
                            destField1.CPValue = 1;
                        }
                    }
                }
            }


        }
    }
}
