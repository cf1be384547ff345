/*
 * Supplies static constraint callbacks for codeplug fields: each takes the node being checked and
 * decides its maximum length, its validity, whether it is editable, which choices it offers or
 * whether a proposed value is accepted. The callbacks read related fields through the node's
 * parent record or table, or by absolute path through GetField. Editable checks driven by flags
 * return false only when every flag they read is found, so a missing flag leaves the field
 * editable. Several validity checks repair the value in place, by clearing text, resetting a
 * selection, capping a duration or clearing a flag, and still return true.
 */
namespace Tetra.Packet.Constraints
{
    using System;
    using System.Linq;
    using System.Collections;
    using BELVEVEX.DL;
    using BELVEVEX.DL.Interface;

    public static class UserApplication
    {
        /// <summary>
        /// Values of the coding_scheme list field; only bits16 changes the text limit.
        /// </summary>
        private enum CALLOUT_TEMPLATE_CODE_SCHEME : int
        {
            bits8 = 0,
            bits16 = 1
        }

        /// <summary>
        /// Limits on the editable text's string length for 8-bit and 16-bit coding.
        /// </summary>
        public const int CALLOUT_TEMPLATE_EDITABLE_TEXT_LENGTH_8_BITS = 124;
        public const int CALLOUT_TEMPLATE_EDITABLE_TEXT_LENGTH_16_BITS = 61;
        /// <summary>
        /// Milliseconds in one minute.
        /// </summary>
        public const int MsPerMinute = 60000;

        /// <summary>
        /// 16-bit coding allows 61 characters; anything else, including a missing coding scheme
        /// field, allows 124.
        /// </summary>
        public static int MaxLength_Constraint_CallOutTemplates_editabletext(INode self)
        {
            IStrField field = self as IStrField;
            IRecord record = field.Parent as IRecord;
            IListField codingSchemeField = record["coding_scheme"] as IListField;
            // For example, coding_scheme 1 gives 61 and coding_scheme 0 gives 124.
            if ((codingSchemeField != null) && (codingSchemeField.Value == (int)CALLOUT_TEMPLATE_CODE_SCHEME.bits16))
            {
                return CALLOUT_TEMPLATE_EDITABLE_TEXT_LENGTH_16_BITS;
            }
            return CALLOUT_TEMPLATE_EDITABLE_TEXT_LENGTH_8_BITS;
        }

        /// <summary>
        /// Always reports valid; oversized 16-bit text is cleared instead of being flagged.
        /// </summary>
        public static bool Valid_Constraint_CallOutTemplates_editabletext(INode self)
        {
            IStrField field = self as IStrField;
            IRecord record = field.Parent as IRecord;
            IListField codingSchemeField = record["coding_scheme"] as IListField;
            // Text longer than 61 under 16-bit coding is emptied entirely, not shortened to the
            // limit.
            if ((codingSchemeField != null)&&(codingSchemeField.Value == (int)CALLOUT_TEMPLATE_CODE_SCHEME.bits16)
                && (field.Value.Length > CALLOUT_TEMPLATE_EDITABLE_TEXT_LENGTH_16_BITS))
            {
                field.Value = string.Empty;
            }
            return true;
        }

        public static bool Editable_Constraint_CallOutTones_description(INode self)
        {
            IStrField field = self as IStrField;

            IRecord record = field.Parent as IRecord;

            int recNum = record.RecNum;
            // Records 0, 16 and 17 keep a fixed description.
            switch (recNum)
            {
            case 0:
                return false;
            case 16:
            case 17:
                return false;
            default:
                break;
            }

            return true;
        }


        // callout in zone
        public static bool ValidSelRecord_Constraint_CallOut_callout_fallback_tg_NewTG(INode self)
        {
            bool result = true;
            IRefField calloutFallBackTg_Selection = self as IRefField;
            // Only selections from the in-zone talkgroup list are checked; a selection from any
            // other record set passes.
            if (calloutFallBackTg_Selection.RecSetPath.Contains("nam1_tg_in_zone_list"))
            {
                IRecord selectedRecord = calloutFallBackTg_Selection.SelRecord;
                IListField programmedEntryListField = selectedRecord["programmed_entry"] as IListField;
                IRefField tgInstance_Selection = selectedRecord["index_of_tg"] as IRefField;
                // The selected zone entry is accepted only if its index_of_tg points at a record
                // and its programmed_entry value is 1.
                IRecord tgInstance_selected = tgInstance_Selection.SelRecord;
                if (tgInstance_selected == null)
                {
                    result = false;
                }
                else
                {
                    if (programmedEntryListField.Value != 1)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        public static string SelRecordsAlias_Constraint_CallOut_callout_fallback_tg_NewTG(INode self)
        {
            string selRecordAlias = string.Empty;
            IRefField calloutFallBackTg_Selection = self as IRefField;
            IRecord selectedRecord = calloutFallBackTg_Selection.SelRecord;
            // The alias is empty unless the selection comes from the in-zone talkgroup list, where
            // TmoTgInZone.GetTgInstanceRecordAlias builds it from the selected record.
            if (calloutFallBackTg_Selection.RecSetPath.Contains("nam1_tg_in_zone_list"))
            {
                selRecordAlias = TmoTgInZone.GetTgInstanceRecordAlias(selectedRecord);
            }
            return selRecordAlias;
        }

        public static bool Valid_Constraint_CallOut_callout_fallback_tg(INode self)
        {
            // The field's internal validation runs first; this method returns true whatever it
            // finds.
            self.ValidateConsInternal(self);
            IRefField ref_field = self as IRefField;
            // An invalid selection is reset to the first record and the user is warned rather than
            // the value being rejected.
            if (!ref_field.IsSelChoiceValid)
            {
                ref_field.AbsIndex = 0;
                self.SendWarningMessage("Call-Out", "__WarningMessage_CallOutTGErase");
            }
            return true;
        }

        public static bool Editable_Constraint_CallOut_callout_fallback_tg(INode self)
        {
            // Editable unless the read-only init_callout_in_lst_allowed flag exists and is false;
            // enable_callout_fallback_tg follows the same rule.
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/init_callout_in_lst_allowed") as IBoolField;
            if (null != f)
            {
                if (f.Value == false)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_CallOut_common(INode self)
        {
            // Call-out fields are gated on the callout feature flag.
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout")as IBoolField;
            if (null != f)
            {
                if (f.Value == false)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_CallOut_enable_callout_fallback_tg(INode self)
        {
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/init_callout_in_lst_allowed") as IBoolField;
            if (null != f)
            {
                if (f.Value == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rejects a value already used as the selected PI of either of the first two GPIO
        /// channels.
        /// </summary>
        public static bool PreCheck_Constraint_mail_msg_with_CALLOUT_PI_Milan2E(INode self, double value)
        {
            IRangeField f1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/gpio_ch_table[0]/selected_pi") as IRangeField;
            IRangeField f2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/gpio_ch_table[1]/selected_pi") as IRangeField;
            // Both channel fields must be found for the check to apply; with either missing, any
            // value passes.
            if (f1 != null && f2 != null)
            {
                // Values are compared as doubles, so a proposed 3 collides with a selected_pi of
                // 3.
                if (value == f1.Value || value == f2.Value)
                {
                    self.SendWarningMessage("Short Data Services,Call Out", "__WarningMessage_RelatedGPIOPI");
                    return false;
                }
            }
            return true;
        }

        public static bool Valid_Constraint_CallOut_tmr_callout_tone_duration(INode self)
        {
            IListField tmr_callout_tone_duration = self as IListField;
            IRangeField tmr_callout_validity = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_callout_validity") as IRangeField;
            if (null != tmr_callout_validity)
            {
                // The duration is in milliseconds and the validity in minutes, so a 3-minute
                // validity caps the duration at 180000.
                if (tmr_callout_validity.Value < Convert.ToDouble(tmr_callout_tone_duration.Value) / MsPerMinute)
                {
                    // Convert.ToInt32 rounds the product to the nearest integer, and the capped
                    // value is written back into the duration field.
                    tmr_callout_tone_duration.Value = Convert.ToInt32(tmr_callout_validity.Value * MsPerMinute);
                }
            }
            return true;
        }

        public static string[] Choices_Constraint_CallOut_tmr_callout_tone_duration(INode self)
        {
            IListField tmr_callout_tone_duration = self as IListField;
            IRangeField tmr_callout_validity = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_callout_validity") as IRangeField;
            ArrayList choices = new ArrayList();
            // Without a validity field every choice is offered.
            if (null == tmr_callout_validity)
            {
                return tmr_callout_tone_duration.AllChoices;
            }
            int index = 0;
            // This stops at the first choice above the validity, so the choice list must be in
            // ascending order.
            for (index = 0; index < tmr_callout_tone_duration.AllChoices.Length; index++)
            {
                if (Convert.ToDouble(tmr_callout_tone_duration.AllChoices[index]) > tmr_callout_validity.Value)
                {
                    break;
                }
                choices.Add(tmr_callout_tone_duration.AllChoices[index]);
            }
            // The kept choices are copied into a string array in their original order.
            string[] relativechoices = new string[choices.Count];
            for (int index_c = 0; index_c < choices.Count; index_c++)
            {
                relativechoices[index_c] = choices[index_c].ToString();
            }
            return relativechoices;
        }

        public static bool PreCheck_Constraint_CallOutTones_ToneCode(INode self, int value)
        {
            IListField ToneCode = self as IListField;
            IRecord record = ToneCode.Parent as IRecord;
            // The record's parent's parent is taken as the tone table, and every record's tone_id
            // in it is compared with the proposed value.
            IRecSet sdsTypeTable = self.Parent.Parent as IRecSet;
            int recOrder = record.RecNum;
            for (int index = 0; index < sdsTypeTable.TotalNum; index++)
            {
                // Tone ID 0 may repeat; any other ID must be unique across the table's records.
                if (recOrder != index && value != 0 && value == ((sdsTypeTable[index, "tone_id"] as IListField).Value))
                {
                    self.SendWarningMessage("Call Out Tones", "__WarningMessage_CallOutTonesIDDuplicate");
                    return false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_DualCH_common(INode self)
        {
            // Dual control head fields are gated on that feature flag.
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/Dual_Control_Head") as IBoolField;
            if (null != f)
            {
                if (f.Value == false)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool Valid_Constraint_LimitedServicesFeatuerList_dmo(INode self)
        {
            // Reads the writable limited_service setting; if it is missing, this flag is left
            // unchanged.
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/rui_parameters/limited_service") as IBoolField;
            if (null != f)
            {
                // Turning limited service off forces this flag off as well.
                if (f.Value == false)
                {
                    (self as IBoolField).Value = false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_LimitedServicesFeatureList_common(INode self)
        {
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rui_rua") as IBoolField;
            IBoolField f2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/rui_parameters/limited_service") as IBoolField;
            // Editable only when both the rui_rua feature flag and limited_service are on, unless
            // either field is missing.
            if (null != f && null != f2)
            {
                if (f.Value == false || f2.Value == false)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_RMS_common(INode self)
        {
            // RMS fields are gated on the rms feature flag.
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms") as IBoolField;
            if (null != f)
            {
                if (f.Value == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// When the rms feature is off these fields always pass, skipping the internal checks.
        /// </summary>
        [ConstraintMethod("OverWrite")]
        public static bool Valid_Constraint_RMS_targetissi_callingissi(INode self)
        {
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms") as IBoolField;
            if (f != null)
            {
                if (f.Value == false)
                {
                    return true;
                }
            }
            // With the flag on or missing, the internal validation decides the result.
            return self.ValidateConsInternal(self);
        }

        public static bool Editable_Constraint_RUARUI_book_on_response(INode self)
        {
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rui_rua") as IBoolField;
            IListField f2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/rui_parameters/book_on_config_menu") as IListField;
            if (null != f && null != f2)
            {
                // Editable only with the feature on and the book-on menu setting at 0.
                if (f.Value == false || f2.Value != 0)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool Editable_Constraint_RUARUI_common(INode self)
        {
            // RUA/RUI fields are gated on the rui_rua feature flag.
            IBoolField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rui_rua") as IBoolField;
            if (null != f)
            {
                if (f.Value == false)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
