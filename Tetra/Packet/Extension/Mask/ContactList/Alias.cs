/*
 * Validates a contact-list alias. After the base character checks pass, it finds the
 * programmed_entry sibling of the first bound field. Only when that sibling is a list field
 * holding 2 must the text also survive encoding in codepage 1252.
 */
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Packet.Extension.Mask.ContactList
{
    class Alias : NormalCharMask
    {
        public override bool ValidString(string newString)
        {
            if (!(base.ValidString(newString)))
            {
                return false;
            }
            if (string.IsNullOrEmpty(newString))
            {
                return true;
            }
            // Only non-empty text that passed the base check reaches this point. A missing binding
            // throws instead of rejecting the text.
            if (base.BindFieldList == null || base.BindFieldList.Count == 0)
            {
                throw new CCustomException("Empty BindFieldList in Mask.ContactList.Alias.ValidString()");
            }
            INode node1 = ((INode)(base.BindFieldList[0])).GetSibling("programmed_entry");
            if (node1 == null)
            {
                throw new CCustomException("Can not get [programmed_entry] field");
            }
            IListField field1 = node1 as IListField;
            if ((field1 != null) && (field1.Value == 2))
            {
                if (!(Util.IsValidString(newString, 1252))) 
                {
                    return false;
                }
            }
            return true;
        }
    }
}
