using BELVEVEX.DL.Interface;
using BELVEVEX.Base;

namespace Tetra.Packet.Constraints
{
    class Constraint_LLP_message
    {

        /// <summary>
        /// Rejects an empty LLP message and warns the user.
        /// </summary>
        /// @param messageField - This is the "Specific message" table row field
        /// @param value - this is the value for that row
        /// @return
        /// 
        public static bool PreCheck_Constraint_LLP_message(INode messageField, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                messageField.SendWarningMessage("LLP", "__WarningMessage_LLP_EmptyMessage");

                return false;
            }

            return true;

        } //end of PreCheck_Constraint_LLP_messag

    }
}
