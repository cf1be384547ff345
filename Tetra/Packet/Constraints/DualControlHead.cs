using System;

using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Constraint methods for radios with two control heads.
    /// </summary>
    public static class DualControlHead
    {
        /// <summary>
        /// Type of the control head fitted to a dual control head radio.
        /// </summary>
        private const string CH_TYPE_FIELD_PATH = "/cp_all_t/cp_ngch_block/ngch_data/dual_ch_data/ch_type";

        /// <summary>
        /// Value of TetraConstants.ch_type_value.CH_TSCH (026).
        /// </summary>
        private const int CH_TSCH = 2;

        /// <summary>
        /// Visible only when the fitted control head is a TSCH. A codeplug without the control head
        /// type field has a single, built-in head and shows the field.
        /// </summary>
        public static bool Visible_Constraint_Only_TSCH(INode self)
        {
            IListField chType = self.GetField(CH_TYPE_FIELD_PATH) as IListField;
            if (chType == null)
            {
                return true;
            }
            return chType.Value == CH_TSCH;
        }
    }
}
