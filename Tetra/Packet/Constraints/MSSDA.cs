/*
 * Two editability checks lock the sda_invoke_issi entries and start fields on the same two feature
 * flags, bup_call_allowed and rl_call_allowed. Each returns false only when both flags are found
 * and both are off. If either flag is turned on, or either is missing, the field stays editable.
 */
using BELVEVEX.DL.Interface;


namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Multi-Site Selective Dynamic Addressing
    /// </summary>
    public static class MSSDA
    {
        /// <summary>
        /// Determines whether [is entry editable constraint sda_invoke_issi_entries] [the specified entry point].
        /// </summary>
        /// <param name="self">The entry point.</param>
        /// <returns></returns>
        public static bool Editable_Constraint_sda_invoke_issi_entries(INode self)
        {
            IBoolField field_bup_call_allowed = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bup_call_allowed") as IBoolField;
            IBoolField field_rl_call_allowed = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rl_call_allowed") as IBoolField;

            // A missing flag falls through to true rather than locking the field, so both lookups
            // must resolve before either value is read.
            if (field_bup_call_allowed != null && field_rl_call_allowed != null && field_bup_call_allowed.Value == false && field_rl_call_allowed.Value == false )
            {
                return false; // disable self 
            }
            return true; // enable self 
        }

            /// <summary>
            /// Repeats the entries rule for the start field; keep both flag paths in step when
            /// changing either method.
            /// </summary>
            public static bool Editable_Constraint_sda_invoke_issi_start(INode self)
        {
            IBoolField field_bup_call_allowed = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bup_call_allowed") as IBoolField;
            IBoolField field_rl_call_allowed = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rl_call_allowed") as IBoolField;

            if (field_bup_call_allowed != null && field_rl_call_allowed != null && field_bup_call_allowed.Value == false && field_rl_call_allowed.Value == false)
            {
                return false; // disable self 
            }
            return true; // enable self 
        }
    }
}
