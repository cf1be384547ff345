using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Constraints for the Ergonomic parameters for TS3 3.2.
    /// </summary>
    public static class ErgonomicParameters
    {
        /// <summary>
        /// The constraint function for tmr_rcu_button_long (min value). 
        /// The minimum is the value of tmr_rcu_button if that field is present, otherwise the field's own minimum.
        /// </summary>
        /// <param name="self">INode of the tmr_rcu_button_long field.</param>
        public static double Min_Constraint_tmr_rcu_button_long(INode self)
        {
            // An absolute path is used, so the lookup does not depend on where self sits in the
            // tree; if the field is missing or not a range field, the cast yields null and the
            // fallback below applies.
            IRangeField button = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_rcu_button") as IRangeField;
            // self is assumed to be a range field; any other node type gives null here and the
            // next line throws.
            IRangeField rcuLong = self as IRangeField;

            double min = rcuLong.Min;

            if (button != null)
            {
                // The minimum follows the current short-press value, so the long-press timer can
                // never be set below it. With tmr_rcu_button at 5 and a field minimum of 2, the
                // result is 5, even if 5 is below the field's own minimum.
                min = button.Value;
            }

            return min;
        }
        /// <summary>
        /// Constraint function for the order, when the Default_Call_Type is selected ("Not in Use"). 
        /// If the Default_Call_Type equals to "Not in Use", the order should not be changed
        /// and its attribute "editable" is set to false.
        /// </summary>
        /// <param name="self">The INode of the first call dialing order.</param>
        public static bool Editable_Constraint_Ergo_Type_Order(INode self)
        {
            IListField default_Call_Type = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/first_call_dialing/default_call_type") as IListField;

            //If Default_Call_Type is set to "Not in_Use", Order will not be used and is not editable
            if (default_Call_Type != null && default_Call_Type.Value == 0xFF)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Constraint function for "Vibrate specified". 
        /// The Vibe_Type is only editable if the vibrate specified flag has the value 3 
        /// and vibrate is enabled in the tiering flags.
        /// </summary>
        /// <param name="self">The INode of cp_ergonomic_block/Ergonomic_data/generic_rw/Vibe_For_All_Calls.</param>
        public static bool Editable_Constraint_Ergo_Vibrate_Specified(INode self)
        {
            IListField Vibrate_Specified = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/vibe_for_all_calls") as IListField;
            IBoolField Vibrate_Overall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/vibrate") as IBoolField;

            // Both conditions must hold, and a missing field on either side counts as not
            // editable.
            if (Vibrate_Specified != null && Vibrate_Overall != null && Vibrate_Specified.Value == 3 && Vibrate_Overall.Value == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Constraint function for "Vibrate Overall". 
        /// The editable attribute for the Vibe_For_All_Calls has to be set to false 
        /// if the Vibrate_Overall according to the TIER specification is disabled.
        /// </summary>
        /// <param name="self">The INode of cp_ergonomic_block/Ergonomic_data/generic_rw/Vibe_For_All_Calls.</param>
        public static bool Editable_Constraint_Ergo_Vibrate_Overall(INode self)
        {
            IBoolField Vibrate_Overall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/vibrate") as IBoolField;

            // A missing tiering flag counts as disabled.
            if (Vibrate_Overall != null && Vibrate_Overall.Value == true)
            {
                return true;
            }     

            return false;
        }

        /// <summary>
        /// Constraint function for the vibrate specified setting. 
        /// Depending on the vibrate specified value, the Vibe_Type entries (Incoming, Outgoing, 
        /// Connected and Low Battery) are set to matching values.
        /// </summary>
        /// <param name="self">The INode of cp_ergonomic_block/Ergonomic_data/generic_rw/Vibe_For_All_Calls.</param>
        public static bool Valid_Constraint_Ergo_Vibrate_Specified(INode self)
        {
            IListField Vibrate_Specified = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/vibe_for_all_calls") as IListField;
            // Indices 0 to 3 are Incoming, Outgoing, Connected and Low Battery, in the order the
            // switch below assigns them.
            IListField Vibe_Type_Incoming = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/vibe_type[0]") as IListField;
            IListField Vibe_Type_Outgoing = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/vibe_type[1]") as IListField;
            IListField Vibe_Type_Connected = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/vibe_type[2]") as IListField;
            IListField Vibe_Type_Lo_Battery = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/vibe_type[3]") as IListField;

            if (Vibrate_Specified == null || Vibe_Type_Incoming == null || Vibe_Type_Outgoing == null 
                || Vibe_Type_Connected == null || Vibe_Type_Lo_Battery == null)
            {
                // When any of the five fields is missing, nothing is written and the value still
                // counts as valid; this function never reports the setting as invalid, it only
                // aligns the Vibe_Type entries as a side effect.
                return true;
            }

            // Values other than 0, 1 or 2 (for example the 3 that makes Vibe_Type editable) leave
            // the four Vibe_Type entries untouched, so the user's own choices are kept.
            switch (Vibrate_Specified.Value)
            {
                // Mode 0 sets every entry to 0 except Connected, which gets 1; the four entries
                // are not all the same here.
                case 0:
                    Vibe_Type_Incoming.Value = 0;
                    Vibe_Type_Outgoing.Value = 0;
                    Vibe_Type_Connected.Value = 1;
                    Vibe_Type_Lo_Battery.Value = 0;
                    break;
                case 1:
                    Vibe_Type_Incoming.Value = 1;
                    Vibe_Type_Outgoing.Value = 1;
                    Vibe_Type_Connected.Value = 1;
                    Vibe_Type_Lo_Battery.Value = 1;
                    break;
                case 2:
                    Vibe_Type_Incoming.Value = 2;
                    Vibe_Type_Outgoing.Value = 2;
                    Vibe_Type_Connected.Value = 2;
                    Vibe_Type_Lo_Battery.Value = 2;
                    break;
                default:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Editable constraint for idle_screen_configuration. The idle screen configuration 
        /// is editable by the user, if the SIM verification is allowed (bsi_sim in the feature flags). 
        /// </summary>
        /// <param name="self">The INode of the Idle Screen Configuration.</param>
        public static bool Editable_Constraint_idle_screen_configuration(INode self)
        {
            bool retValue = false;

            IBoolField idleScreen = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim") as IBoolField;

            // A missing bsi_sim flag makes the idle screen configuration read-only, the same as a
            // false flag.
            if (idleScreen == null)
            {
                return retValue;
            }

            if (!idleScreen.Value)
            {
                retValue = false;
            }
            else
            {
                retValue = true;
            }

            return retValue;
        }
        /// <summary>
        /// Constraint function for the returning_to_browser checkbox. This function takes the AF, 
        /// which allows the WAP. The Returning to Browsers checkbox will only be editable, if the
        /// AF WAP is enabled.
        /// </summary>
        /// <param name="self">The INode of Returning to Browsers, DIR checkbox.</param>
        public static bool Editable_Constraint_returning_to_browser(INode self)
        {
            IBoolField wapAF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled") as IBoolField;

            // Short-circuit evaluation prevents reading Value on a null field; a missing flag
            // means the checkbox is not editable.
            return wapAF != null && wapAF.Value;
        }

    }
}
