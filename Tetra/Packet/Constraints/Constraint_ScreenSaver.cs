using System;

using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Constraint methods for the screen saver.
    /// </summary>
    public static class Constraint_ScreenSaver
    {
        private const string CONTROL_HEAD_TYPE_FIELD_PATH = "/cp_all_t/cp_ergo_block/ergo_data/rw/control_head_type";

        /// <summary>
        /// Control head type of a static control head; it shows no wallpaper or screen saver (see
        /// CHType.Valid_Constraint_CH_Type).
        /// </summary>
        private const int STATIC_CONTROL_HEAD = 1;

        /// <summary>
        /// The screen saver can be enabled unless the radio has a static control head. Without the
        /// control head type field it can always be enabled.
        /// </summary>
        public static bool EnabledByControlHeadType(INode self)
        {
            IListField controlHeadType = self.GetField(CONTROL_HEAD_TYPE_FIELD_PATH) as IListField;
            if (controlHeadType == null)
            {
                return true;
            }
            return controlHeadType.Value != STATIC_CONTROL_HEAD;
        }
    }
}
