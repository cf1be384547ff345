/*
 * Constraint callbacks for the short data service fields. Editable_ methods lock a field when a
 * feature flag or sale feature is off, and Valid_ methods adjust a value or warn after a change.
 * Visible_ and Applicable_ methods show the subscriber fields that match the default target type,
 * and Min_ and Max_ methods bound status_min and status_max by each other. Fields are located by
 * absolute path. The hand-written Editable_ checks treat a missing path as no restriction, while
 * the target-type checks treat it as hidden.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class ShortDataServices
    {
        /// <summary>
        /// Values of sts_default_target/target_type through implicit numbering: Group 0, Private 1,
        /// Phone 2.
        /// </summary>
        enum ShortDataServiceTargetType
        {
            Group = 0,
            Private,
            Phone,
        }

        public static bool Editable_Constraint_concatenated_msgs_tx_restriction(INode self)
        {
            // Delegates to CommonConstraintUtil.Editable_Constraint_On_CheckBox on
            // supp_concatenated_msgs_tx. The Valid_ method below uses the same test to clear the
            // restriction whenever the field is not editable.
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self
                        , "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/supp_concatenated_msgs_tx");
        }
        public static bool Valid_Constraint_concatenated_msgs_tx_restriction(INode self)
        {
            IBoolField concatenated_msgs_tx_restriction 
                           = self as IBoolField;
            if (CommonConstraintUtil.Editable_Constraint_On_CheckBox(self
                        , "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/supp_concatenated_msgs_tx") == false)
                concatenated_msgs_tx_restriction.Value = false;
            return true;
        }

        public static bool Editable_Constraint_default_validity_period(INode self)
        {
            IBoolField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/store_and_forward")
                                    as IBoolField;

            // Locks the field only when store_and_forward exists and is false; a missing field
            // keeps it editable. The sale-feature and feature-flag checks below follow the same
            // pattern.
            if (field != null && !field.Value)
                return false;

            return true;
        }

        public static bool Editable_Constraint_ete_sds_high_security_mode(INode self)
        {
            IBoolField field = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/ete_sds")
                                    as IBoolField;

            if (field != null && !field.Value)
                return false;

            return true;
        }

        public static bool Editable_Constraint_group_sds_to_sf_server(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self
                        , "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/store_and_forward");
        }

        public static bool Valid_Constraint_group_sds_to_sf_server(INode self)
        {
            IBoolField field = self as IBoolField;
            // Warns on every validation pass whenever the flag is true, not only during
            // self-validation; the value itself is never changed.
            if(field != null && field.Value)
                self.SendWarningMessage("Data Services", "__WarningMessage_Sending_Group_Message_to_SF_Server");

            return true;
        }


        public static bool Editable_Constraint_immediate_text_msg(INode self)
        {
            IBoolField field = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/immediate_msg")
                        as IBoolField;

            if (field != null && !field.Value)
                return false;

            return true;
        }

        public static bool Editable_Constraint_limited_keypad_text_msg_reply_options(INode self)
        {
            IBoolField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_keypad_for_editor")
                        as IBoolField;

            if (field != null && !field.Value)
                return false;

            return true;
        }

        public static bool Valid_Constraint_immediate_msg(INode self)
        {
            IBoolField field = self
                        .GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/immediate_text_msg")
                        as IBoolField;
            IBoolField thisField = self as IBoolField;
            // Mirrors this flag into the immediate_text_msg feature flag. While self-validating,
            // the value is copied as is. Otherwise only a false value is propagated, so that path
            // can clear the feature flag but never set it.
            if (field != null)
            {
                if(self.IsSelfValidating)
                    field.Value = thisField.Value;
                else if(!thisField.Value)
                    field.Value = false;
            }
            return true;
        }

        public static bool Valid_Constraint_SDSToPrivate_Message(INode self)
        {
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_phone");
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_group");
            IBoolField field = (self as IBoolField);
            // Warns only when self-validating and the flag has been turned off; the value is still
            // accepted.
            if (self.IsSelfValidating && !field.Value)
            {
                self.SendWarningMessage("Short Data Services",
                                         "__WarningMessage_ShortDataService_SDSToPrivate");
            }

            return true;
        }

        public static bool Valid_Constraint_SDSToPhone_Message(INode self)
        {
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_private");
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/mail_to_group");
            IBoolField field = (self as IBoolField);
            // Behaves the same way as the private-message check, with its own message key.
            if (self.IsSelfValidating && !field.Value)
            {
                self.SendWarningMessage("Short Data Services",
                                         "__WarningMessage_ShortDataService_SDSToPhone");
            }

            return true;
        }

        public static bool Editable_Constraint_send_tl_report_ete(INode self)
        {
            IBoolField field = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/ete_sds")
                        as IBoolField;

            if (field != null && !field.Value)
                return false;
            
            return true;
        }

        public static bool Visible_Constraint_ShortDataService_External_Subscriber_Number(INode self)
        {
            IListField targetType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_type") as IListField;

            // Shown only when the default target type is Phone (2); a missing target_type hides
            // the field.
            if (targetType != null && targetType.Value == (int)ShortDataServiceTargetType.Phone)
                return true;
            return false;
        }

        public static bool Applicable_Constraint_ShortDataService_External_Subscriber_Number(INode self)
        {
            IListField targetType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_type") as IListField;

            // Uses the same condition as the visibility check, so the field is applicable exactly
            // when it is shown.
            if (targetType != null && targetType.Value == (int) ShortDataServiceTargetType.Phone)
                return true;
            return false;
        }

        // We disallow select the pi related to gpio in SDS or Call out mail to phone attribute
        public static bool PreCheck_Constraint_mail_msg_with_UDH_PI_Milan2E(INode self, double value)
        {
            IRangeField field1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/gpio_ch_table[0]/selected_pi") as IRangeField;
            IRangeField field2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/gpio_ch_table[1]/selected_pi") as IRangeField;
            // Rejects a candidate value before it is stored if it equals the selected_pi of either
            // of the first two GPIO channel entries. For example, value 5 with gpio_ch_table[1] at
            // 5 warns and returns false. If either entry is missing, no check is made.
            if(field1 != null && field2 != null)
            {
                if(value == field1.Value 
                    || value == field2.Value)
                {
                    self.SendWarningMessage("Short Data Services,Call Out", "__WarningMessage_RelatedGPIOPI");
                    return false;
                }
            }
            return true;
        }
        
        public static bool Visible_Constraint_ShortDataService_Short_Subscriber_Identity(INode self)
        {
            IListField targetType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_type") as IListField;

            // Shown only when the default target type is Private (1).
            if (targetType != null && targetType.Value == (int) ShortDataServiceTargetType.Private)
                return true;
            return false;
        }

        public static bool Applicable_Constraint_ShortDataService_Short_Subscriber_Identity(INode self)
        {
            IListField targetType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sts_default_target/target_type") as IListField;

            // Uses the same condition as the visibility check above.
            if (targetType != null && targetType.Value == (int) ShortDataServiceTargetType.Private)
                return true;
            return false;
        }

        public static double Min_Constraint_status_max(INode self)
        {
            // The lower bound of status_max is the current status_min, or 0 when status_min is
            // missing; Max_Constraint_status_min supplies the matching upper bound.
            IRangeField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_info/status_min") as IRangeField;
            if (field == null)
                return 0;
            return field.Value;
        }

        public static bool Valid_Constraint_status_max(INode self)
        {
            IRangeField maxField = self as IRangeField;
            // While self-validating, warns when status_max falls below its default; the method
            // still returns true.
            if(self.IsSelfValidating && maxField.Value < maxField.Default)
                self.SendWarningMessage("Short Data Services", "__WarningMessage_ShortDataService_StatusMax_Min");
            return true;
        }

        public static double Max_Constraint_status_min(INode self)
        {
            // The upper bound of status_min is the current status_max, or 1 when status_max is
            // missing.
            IRangeField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_info/status_max") as IRangeField ;
            if (field == null)
                return 1;
            return field.Value;
        }
     
        public static bool Valid_Constraint_status_min(INode self)
        {
            IRangeField minField = self as IRangeField;
            // Warns when status_min rises above its default, using the same message as the
            // status_max check.
            if (self.IsSelfValidating && minField.Value > minField.Default)
                self.SendWarningMessage("Short Data Services", "__WarningMessage_ShortDataService_StatusMax_Min");
            return true;
        }
    }

}
