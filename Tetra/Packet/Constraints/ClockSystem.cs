/*
 * Allows the local time offset to be edited only when the read-only tod_adjust_allowed feature
 * flag is set.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class ClockSystem
    {
        public static bool Editable_Constraint_LocalTimeOffset(INode self)
        {
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tod_adjust_allowed") as IBoolField;
            if (!f.Value)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
