/*
 * Both callbacks ask CommonConstraintUtil.Editable_Constraint_On_CheckBox about the same
 * feature_flags path; when it returns true, the node is made non-editable and validation sets its
 * boolean to true.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class ATCommands
    {
        public static bool Editable_Constraint_at_extended_address(INode self)
        {
            var IPFeature = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/daim");
            return !IPFeature;
        }

        public static bool Valid_Constraint_at_extended_address(INode self)
        {
            var node = self as IBoolField;
            var IPFeature = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/daim");
            if (IPFeature)
            {
                node.Value = true;
            }
            // Always reports valid; the flag only changes the stored value.
            return true;
        }
    }
}
