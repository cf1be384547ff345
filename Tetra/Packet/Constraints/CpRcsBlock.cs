/*
 * Supplies constraint callbacks for nodes in a configuration tree. A zero-value pre-check warns
 * but still accepts the value. A warning timer is derived from the timer_tx_timeout field, with
 * minimum and maximum bounds also taken from that field. A read-only enable flag decides whether a
 * call-back timer is editable. Each method receives the node being checked and finds related
 * fields by absolute path. Two small classes hold integer constants.
 */
using BELVEVEX.DL.Interface;
using System;

namespace Tetra.Packet.Constraints
{
    public static class VoiceServicesOptions
    {
        public static bool PreCheck_Constraint_outgoing_incoming_pc_hook_method(INode self, int value)
        {
            // A zero value raises a warning but is still accepted, since the method returns true
            // either way.
            if (value == 0)
            {
                (self as INode).SendWarningMessage("Voice Services Options", "__WarningMessage_VoiceServicesOptions_DirectWarn");
            }
            return true;
        }

        public static bool Valid_Constraint_timer_tx_warning(INode self)
        {
            IRangeField list = self as IRangeField;

            IRangeField timer_tx_timeout =
                self.GetField("/cp_all_t/cp_rcs_block/rcs_data/timer_tx_timeout") as IRangeField;
            self.DisableWarning4SetValueInLoading = true;
            if (timer_tx_timeout != null)
            {
                // The warning timer becomes the timeout minus a tenth of it rounded up: a timeout
                // of 25 gives 25 - 3 = 22.
                list.Value = timer_tx_timeout.Value - Math.Ceiling(timer_tx_timeout.Value / 10d);
            }
            // Tag marks whether this has run before: null on the first call becomes false, and any
            // later value becomes true.
            if (self.Tag == null)
            {
                self.Tag = false;
            }
            else
            {
                self.Tag = true;
            }
            return true;
        }

        public static double Min_Constraint_timer_tx_warning(INode self)
        {
            IRangeField timer_tx_timeout =
                self.GetField("/cp_all_t/cp_rcs_block/rcs_data/timer_tx_timeout") as IRangeField;
            // The lower bound is 80% of the timeout rounded down, so a timeout of 25 gives 20, and
            // the upper bound below gives 24.
            return Math.Floor(timer_tx_timeout.Value - 0.2 * timer_tx_timeout.Value);
        }

        public static double Max_Constraint_timer_tx_warning(INode self)
        {
            IRangeField timer_tx_timeout =
                self.GetField("/cp_all_t/cp_rcs_block/rcs_data/timer_tx_timeout") as IRangeField;
            return timer_tx_timeout.Value - 1;
        }
        public static bool Editable_Constraint_tmr_call_back(INode self)
        {
            IBoolField ro_enable =self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_call_back_enabled") as IBoolField;
            // A missing flag field leaves the timer editable; only a flag that is present and
            // false locks it.
            if (ro_enable != null)
            {
                if (!ro_enable.Value)
                {
                    return false;
                }
            }

            return true;
        }
    }
    public static class Accessory_Emergency_Accry
    {
        public const int Control_Head_Mic = 0;
        public const int Transceiver_Mic = 1;
        public const int Last_active_Mic = 2;
    }
    public static class AudioTonesModel
    {
        public const int Mobile = 0;
        public const int Portable = 1;
    }
}
