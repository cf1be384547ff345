/*
 * Keeps the wallpaper settings in step with the control head type field, and makes that field
 * read-only once it reads 1. The valid check writes the two wallpaper flags from the type value,
 * and the editable check reads the same field path.
 */
using System;

using BELVEVEX.DL.Interface;
using BELVEVEX.Utility;
using BELVEVEX.ResourceManager;
using Tetra.AudioTemplate;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Constraint methods for the control head type.
    /// </summary>
    public static class CHType
    {
        /// <summary>
        /// Always returns true, so it never rejects a value and is used for its side effects on the
        /// two wallpaper flags. Values other than 0 and 1 leave both flags unchanged, and a missing
        /// control head field skips all changes.
        /// </summary>
        public static bool Valid_Constraint_CH_Type(INode self)
        {
            IListField fld = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/control_head_type") as IListField;

            if (fld != null)
            {
                // UW(v1): Wallpaper(BELVEVEX/ETR) and idle screen display(Flags) are not selectable/invisible in Static CH
                IBoolField bfld = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/wall_paper") as IBoolField;
                IBoolField bfld_setup = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/setup_display_wallpaper") as IBoolField;
                // A value of 1 forces both flags off. Switching back to 0 restores each flag's
                // Default rather than the value it held before, so earlier choices are not kept.
                if (fld.Value == 1)
                {
                    if (bfld != null)
                    {
                        bfld.Value = false;
                    }
                    if (bfld_setup != null)
                    {
                        bfld_setup.Value = false;
                    }
                }
                else if (fld.Value == 0)
                {
                    if (bfld != null)
                    {
                        bfld.Value = bfld.Default;
                    }
                    if (bfld_setup != null)
                    {
                        bfld_setup.Value = bfld_setup.Default;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Only the value 1 makes the field read-only; any other value, or a missing field, leaves
        /// it editable.
        /// </summary>
        public static bool Editable_Constraint_CH_Type(INode self)
        {
            IListField fld = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/control_head_type") as IListField;

            if (fld != null)
            {
                if (fld.Value == 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
    }
}
