/*
 * SDS remote-control constraints: the controlling PIN is editable only while controlling_mt is not
 * false and must fill its full length, and the two AT-command options are editable in opposite
 * states, both derived from enable_all_AT_cmds.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet
{
	namespace Constraints
	{
		public static class SDSRemoteControl
		{
			public static bool Editable_Constraint_controlling_pin(INode self)
			{
				IBoolField Self_Field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sds_remote_control/controlling_mt") as IBoolField;
				if (null != Self_Field && false == Self_Field.Value)
				{
					return false;
				}
				return true;
			}

			public static bool Valid_Constraint_controlling_pin(INode self)
			{
				IStrField TgPinField = self as IStrField;
				// Checked only on the user's own edit: any PIN shorter than MaxLength is rejected,
				// e.g. with MaxLength 4 the value "123" gets the warning and false.
				if (self.IsSelfValidating && TgPinField.Value.Length < TgPinField.MaxLength)
				{
                    self.SendWarningMessage("SDS Remote Control", "__WarningMessage_SDSRemoteControlPinMinLength");
					return false;
				}
				return true;
			}

            public static bool Editable_Constraint_on_enable_all_AT_cmds(INode self)
            {
                return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/rw/sds_remote_control/remote_control_services/enable_all_AT_cmds");
            }

            public static bool Editable_Constraint_on_disable_all_AT_cmds(INode self)
            {
                // Exactly the inverse of the enable option, so only one of the two is editable at
                // a time.
                return !Editable_Constraint_on_enable_all_AT_cmds(self);
            }
		}
	}
}
