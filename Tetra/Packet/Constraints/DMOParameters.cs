/*
 * Constraint callbacks for DMO parameter fields in a codeplug document. Most methods take the node
 * being evaluated, look up other fields by absolute path or by sibling name, and return whether
 * that node is editable, visible or valid, or give its min, its max or its choice list. When a
 * looked-up field is missing, its `as` cast yields null, and most rules then fall back to a
 * permissive result. Several Valid_ callbacks also write values: they derive one field from
 * another, or reset key-group fields to their defaults when the change came from elsewhere. The
 * key-group choice lists and the present-keys rules share the counts parsed from the key grouping
 * method's selected choice text.
 */
namespace Tetra.Packet.Constraints {
    using System;
    using BELVEVEX.DL;
    using BELVEVEX.DL.Interface;
    using Tetra.AudioTemplate;
    using System.Globalization;

    /// <summary>
    /// Class DMOParameters is a Named Constraint.
    /// </summary>
    public static class DMOParameters {
        /// <summary>
        /// Readonly Constraint function Editable_Constraint_DMO_IC_presence_check .
        /// </summary>
        /// <param name = "self">The Node object this method is invoked </param>
        /// <returns>The Editable_Constraint_DMO_IC_presence_check value </returns>
        public static bool Editable_Constraint_DMO_IC_presence_check(INode self) {
            // Gates editability on the DMO individual call feature flag through the shared
            // checkbox helper.
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_individual_call");
        }

        public static bool Editable_Constraint_DMO_IC_incomming_presence_check(INode self) {
            // Uses the same feature flag path as the presence check above, so both fields become
            // editable together.
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_individual_call");
        }

        /// <summary>
        /// Locked when the TMO emergency services list holds value 2 or 3; any other value, or a
        /// missing field, leaves it editable.
        /// </summary>
        public static bool Editable_Constraint_dmo_emergency_alarm(INode self) {
            IListField dmo_tmo_Emergency_Service = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (dmo_tmo_Emergency_Service != null) {
                if (dmo_tmo_Emergency_Service.Value == 2 || dmo_tmo_Emergency_Service.Value == 3) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stricter than the alarm rule above: only value 1 of the same list, or a missing field,
        /// keeps the emergency call editable.
        /// </summary>
        public static bool Editable_Constraint_dmo_emergency_call(INode self) {
            IListField dmo_tmo_Emergency_Service = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            if (dmo_tmo_Emergency_Service != null && dmo_tmo_Emergency_Service.Value != 1) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hot mic is editable only while the DMO emergency call flag is true, or when that flag
        /// field is absent.
        /// </summary>
        public static bool Editable_Constraint_dmo_hotmic(INode self) {
            IBoolField dmo_Emergency_call = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            if (dmo_Emergency_call != null && dmo_Emergency_call.Value == false) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Never rejects a value. It forces this bool field to false whenever the emergency call
        /// flag is false, which matches the editability rule above.
        /// </summary>
        public static bool Valid_Constraint_dmo_hotmic(INode self) {
            IBoolField dmo_Emergency_call = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            if (dmo_Emergency_call != null && dmo_Emergency_call.Value == false) {
                (self as IBoolField).Value = false;
            }
            return true;
        }


        /// <summary>
        /// Both fields must exist for the lock to apply. The field is then locked when DMO security
        /// is off or the default outgoing security class sits at choice 0.
        /// </summary>
        public static bool Editable_Constraint_default_key_group(INode self) {
            IBoolField dmoSecurity = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IListField Default_outgoing_SC = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/default_outgoing_security_class") as IListField;
            if (dmoSecurity!=null && Default_outgoing_SC!=null) {
                if (dmoSecurity.Value == false || Default_outgoing_SC.Value == 0) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Keeps the first nK choices plus the last choice. For example, with nK = 4 and 10 choices
        /// it returns indices 0 to 3 and 9, so 5 entries. The code needs nK to be below the total
        /// choice count, or the indexing runs out of range.
        /// </summary>
        public static string[] Choices_Constraint_default_key_group(INode self) {
            IListField this_field = self as IListField;
            int totalChoiceCount = this_field.AllChoices.Length;
            int m_K = getKeyGroupingMethodnK(self);
            string[] newChoices = new string[m_K + 1];
            for (int i = 0; i < m_K; i++) {
                newChoices[i] = this_field.AllChoices[i];
            }
            newChoices[m_K] = this_field.AllChoices[totalChoiceCount - 1];
            return newChoices;
        }

        public static bool Valid_Constraint_default_key_group(INode self) {
            IListField keyGroupingMethod = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method") as IListField;
            IListField key_Group = self as IListField;
            // Warnings are suppressed before the early return here, so self edits and loading also
            // run with the flag set.
            self.DisableWarning4SetValueInLoading = true;
            // The field's own edits go through the normal validation. Only changes caused by other
            // fields reset the key group to its default and reset the talkgroup key groups; loading
            // a codeplug changes no field.
            if (self.IsSelfValidating || self.Document.IsLoading) {
                return self.ValidateConsInternal(self);
            }

            // Any outside change, such as a new key grouping method, puts the default back and
            // makes the talkgroup list's key groups reset as well.
            if (keyGroupingMethod != null) {
                key_Group.Value = key_Group.Default;
                DMOTalkgroups.Reset_dmo_talkgrouplist_key_group(self.Document);
            }

            return true;
        }

        public static bool Valid_Constraint_default_outgoing_security_class(INode self) {
            IListField incomingSecurity = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/default_incoming_min_security_class") as IListField;
            IListField outgoingSecurity = self as IListField;
            // Compares choice positions, not values. Equal positions pass, and the check fails
            // only when the incoming minimum sits above the outgoing class.
            if (incomingSecurity!=null && incomingSecurity.AbsIndex > outgoingSecurity.AbsIndex) {
                self.SendWarningMessage("DMO Parameters", "__WarningMessage_DMOSecurity_IncomingSecuriyCannotLargerThanOutgoingSecurity");
                return false;
            }
            return true;
        }


        /// <summary>
        /// The upper bound tracks the current value of dn210, and it collapses to 0 if that field
        /// is missing.
        /// </summary>
        public static double Max_Constraint_disconnect_fcd(INode self) {
            IRangeField common_Frame_Count = self.GetField("/cp_all_t/cp_dll_block/dll_data/dn210") as IRangeField;
            if (common_Frame_Count != null) {
                return common_Frame_Count.Value;
            }
            return 0;
        }

        /// <summary>
        /// Readonly Constraint function dmosecurity_common .
        /// </summary>
        /// <param name = "self">The Node object this method is invoked </param>
        /// <returns>The dmosecurity_common value </returns>
        public static bool Editable_constraint_dmosecurity_common(INode self) {
            // Editable when the DMO security flag is true or missing, the opposite of the lock
            // rules that test the same flag.
            IBoolField dmoSecurity = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            return dmoSecurity == null || dmoSecurity.Value == true;
        }



        /// <summary>
        /// Runs only for changes coming from another field. It rejects an MCC of 0 paired with a
        /// nonzero MNC, while 0/0 is accepted as an empty entry. The sibling MNC is cast without a
        /// null check, so the entry must contain it.
        /// </summary>
        public static bool Valid_Constraint_dmo_mni_partnership_list_dmo_mcc(INode mcc) {
            IRangeField mnc = mcc.GetSibling("dmo_mnc") as IRangeField;
            if(!mcc.IsSelfValidating) { 
                if (Convert.ToInt32((mcc as IRangeField).Value) == 0 && Convert.ToInt32(mnc.Value) != 0) {
                    mcc.SendWarningMessage("DMO Parameters", "__WarningMessage_InvalidMCCAndMNC");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Mirror of the MCC rule, seen from the MNC side, so the pairing is enforced whichever of
        /// the two fields changes.
        /// </summary>
        public static bool Valid_Constraint_dmo_mni_partnership_list_dmo_mnc(INode self) {
            IRangeField mcc = self.GetSibling("dmo_mcc") as IRangeField;
            if(!self.IsSelfValidating) {
                if (Convert.ToInt32((self as IRangeField).Value) != 0 && Convert.ToInt32(mcc.Value) == 0) {
                    self.SendWarningMessage("DMO Parameters", "__WarningMessage_InvalidMCCAndMNC");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Recounts the entries on every validation and writes the count into this field, so the
        /// field stays derived. An entry counts if its MCC or its MNC is nonzero; for example,
        /// three entries (0,0), (262,0) and (0,0) give 1.
        /// </summary>
        public static bool Valid_Constraint_dmo_mni_partnership_list_mni_count(INode self) {
            IRecSet dmo_MNI_Entries = self.GetSet("/cp_all_t/cp_dll_block/dll_data/dmo_mni_partnership_list/dmo_mni_entry") as IRecSet;
            int validMniCount = 0;
            for (int i = 0; i < dmo_MNI_Entries.TotalNum; i++) {
                IRecord mni = dmo_MNI_Entries[i];
                IRangeField mcc = (mni as INoneRecSet)["dmo_mcc"] as IRangeField;
                IRangeField mnc = (mni as INoneRecSet)["dmo_mnc"] as IRangeField;
                if (mcc != null && mnc != null) {
                    if (mcc.Value != 0 || mnc.Value != 0) {
                        validMniCount += 1;
                    }
                }
            }
            (self as IRangeField).Value = validMniCount;
            return true;
        }

        /// <summary>
        /// Same trimming as the default key group list: the first nK choices followed by the final
        /// choice.
        /// </summary>
        public static string[] Choices_Constraint_dmo_open_ssi_security_key_group(INode self) {
            IListField this_field = self as IListField;
            int totalChoiceCount = this_field.AllChoices.Length;
            int m_K = getKeyGroupingMethodnK(self);
            string[] newChoices = new string[m_K + 1];
            for (int i = 0; i < m_K; i++) {
                newChoices[i] = this_field.AllChoices[i];
            }
            newChoices[m_K] = this_field.AllChoices[totalChoiceCount - 1];
            return newChoices;
        }

        public static bool Valid_Constraint_dmo_open_ssi_security_key_group(INode self) {
            IListField keyGroupingMethod = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method") as IListField;
            IListField keyGroup = self as IListField;

            // A self edit returns early, before warnings are turned off, so only outside changes
            // reset the value to the default (loading a codeplug changes no field).
            if (self.IsSelfValidating || self.Document.IsLoading) {
                return true;
            }

            self.DisableWarning4SetValueInLoading = true;
            if (keyGroupingMethod != null) {
                keyGroup.Value = keyGroup.Default;
            }

            return true;
        }
        /// <summary>
        /// Like the default key group lock, but it reads the outgoing security class from this
        /// record's own sibling rather than from the global parameters.
        /// </summary>
        public static bool Editable_Constraint_dmo_open_ssi_security_key_group(INode self) {
            IBoolField dmoSecurity = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IListField Outgoing_SC = self.GetSibling("outgoing_security_class") as IListField;
            if (dmoSecurity != null && Outgoing_SC != null) {
                if (dmoSecurity.Value == false || Outgoing_SC.Value == 0) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Before the ordering check, an outgoing class at value 0 puts the sibling key group back
        /// to its default. The reset happens even if the warning below then rejects the value.
        /// </summary>
        public static bool Valid_Constraint_dmo_open_ssi_security_outgoing_security_class(INode self) {
            IListField outgoingSecurity = self as IListField;
            IListField incomingSecurity = self.GetSibling("incoming_min_security_class") as IListField;

            IListField key_Group = self.GetSibling("key_group") as IListField;
            if (outgoingSecurity.Value == 0) {
                key_Group.Value = key_Group.Default;
            }
            // The same rule as for the global default classes: the incoming minimum's choice
            // position may not exceed the outgoing one's.
            if (incomingSecurity != null && incomingSecurity.AbsIndex > outgoingSecurity.AbsIndex) {
                self.SendWarningMessage("DMO Parameters", "__WarningMessage_DMOSecurity_IncomingSecuriyCannotLargerThanOutgoingSecurity");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Readonly Constraint function Max_Constraint_dn204 .
        /// </summary>
        /// <param name = "self">The Node object this method is invoked </param>
        /// <returns>The Max_Constraint_dn204 value </returns>
        public static double Max_Constraint_dn204(INode self) {
            // Together with the dn205 minimum, this keeps dn204 strictly below dn205. For example,
            // dn205 = 10 caps dn204 at 9, and dn204 = 9 forces dn205 to at least 10.
            IRangeField I_tCH = self.GetField("/cp_all_t/cp_dll_block/dll_data/dn205") as IRangeField;
            if (I_tCH != null) {
                return I_tCH.Value - 1;
            }
            return 0;
        }

        public static double Min_Constraint_dn205(INode self) {
            IRangeField Time_Missed_T20 = self.GetField("/cp_all_t/cp_dll_block/dll_data/dn204") as IRangeField;
            if (Time_Missed_T20 != null) {
                return Time_Missed_T20.Value + 1;
            }
            return 0;
        }

        /// <summary>
        /// Readonly Constraint function Max_Constraint_dn206 .
        /// </summary>
        /// <param name = "self">The Node object this method is invoked </param>
        /// <returns>The Max_Constraint_dn206 value </returns>
        public static double Max_Constraint_dn206(INode self) {
            // Paired with the dn207 minimum so that dn206 stays at least one below dn207.
            IRangeField Max_Nr_of_TXA = self.GetField("/cp_all_t/cp_dll_block/dll_data/dn207") as IRangeField;
            if (Max_Nr_of_TXA != null) {
                return Max_Nr_of_TXA.Value - 1;
            }
            return 0;
        }

        /// <summary>
        /// Readonly Constraint function dn207 .
        /// </summary>
        /// <param name = "self">The Node object this method is invoked </param>
        /// <returns>The dn207 value </returns>
        public static double Min_Constraint_dn207(INode self) {
            // With dn206 = 3, dn207 may not go below 4.
            IRangeField Max_Nr_of_TX = self.GetField("/cp_all_t/cp_dll_block/dll_data/dn206") as IRangeField;
            if (Max_Nr_of_TX != null) {
                return Max_Nr_of_TX.Value + 1;
            }
            return 0;
        }

        /// <summary>
        /// Overwrites this field with twice dn213_n, so dn213_n = 5 gives 10. The field's own input
        /// is discarded whenever dn213_n exists.
        /// </summary>
        public static bool Valid_Constraint_dn213_e(INode self) {
            IRangeField dn213_n = self.GetField("/cp_all_t/cp_dll_block/dll_data/dn213_n") as IRangeField;
            IRangeField dn213_e = self as IRangeField;
            if (dn213_n != null) {
                dn213_e.Value = dn213_n.Value * 2;
            }
            return true;
        }

        /// <summary>
        /// Readonly Constraint function dt211 .
        /// </summary>
        /// <param name = "self">The Node object this method is invoked </param>
        /// <returns>The dt211 value </returns>
        public static double Max_Constraint_dt211(INode self) {
            // Both dt211 bounds are offsets from common_fcd. For example, common_fcd = 4 caps
            // dt211 at 6, and dt211_r then ranges from 7 to 9.
            IRangeField DN234 = self.GetField("/cp_all_t/cp_dll_block/dll_data/common_fcd") as IRangeField;
            if (DN234 != null) {
                return DN234.Value + 2;
            }
            return 0;
        }

        /// <summary>
        /// Readonly Constraint function dt211_r .
        /// </summary>
        /// <param name = "self">The Node object this method is invoked </param>
        /// <returns>The dt211_r value </returns>
        public static double Max_Constraint_dt211_r(INode self) {
            IRangeField DN234 = self.GetField("/cp_all_t/cp_dll_block/dll_data/common_fcd") as IRangeField;
            if (DN234 != null) {
                return DN234.Value + 5;
            }
            return 0;
        }

        /// <summary>
        /// With the max above, dt211_r always lies three to five above common_fcd.
        /// </summary>
        public static double Min_Constraint_dt211_r(INode self) {
            IRangeField DN234 = self.GetField("/cp_all_t/cp_dll_block/dll_data/common_fcd") as IRangeField;
            if (DN234 != null) {
                return DN234.Value + 3;
            }
            return 0;
        }


        /// <summary>
        /// Derives dt215 as twice dt213 and wraps it into one byte. For example, 130 gives 260,
        /// which becomes 4; 100 gives 200 and stays.
        /// </summary>
        public static bool Valid_Constraint_dt215(INode self) {
            IRangeField dt213 = self.GetField("/cp_all_t/cp_dll_block/dll_data/dt213") as IRangeField;
            IRangeField dt215 = self as IRangeField;
            dt215.Value = dt213.Value * 2;
            if (dt215.Value >= 256) {
                dt215.Value = dt215.Value % 256;
            }
            return true;
        }

        /// <summary>
        /// The numeric values are not in name order: Class 1 is 0, 2C is 1, 2A is 2 and 2B is 3.
        /// </summary>
        private enum DMO_SECURITY_CLASS {
            Security_Class_1 = 0,
            Security_Class_2A = 2,
            Security_Class_2B = 3,
            Security_Class_2C = 1
        }

        /// <summary>
        /// Hidden when the value read from the field's cursor at position 0 is at or above nK. For
        /// example, with nK = 4, cursor values 0 to 3 are shown and 4 hides the field.
        /// </summary>
        public static bool Visible_Constraint_present_keys(INode self) {
            int Default_Value = 0;
            int numberOfChoices = 0;
            IListField keyGroupingMethod = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method") as IListField;

            numberOfChoices = getKeyGroupingMethodnK(self);
            Default_Value = Convert.ToInt32((self as IListField).Cursor.GetValue(0));
            if (Default_Value >= numberOfChoices) {
                return false;
            }

            return true;
        }

        public static bool Valid_Constraint_present_keys(INode self) {
            IListField keyGroupingMethod = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method") as IListField;
            IBoolField feature_flag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IListField present_keys_flag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/present_key_changes") as IListField;
            IListField this_object = self as IListField;

            // Self edits keep their value; only outside changes snap the selection back to the
            // cursor-derived index below.
            if (self.IsSelfValidating) {
                return true;
            }

            self.DisableWarning4SetValueInLoading = true;

            // Sets the choice position directly from the cursor value, so the selection follows
            // that value rather than the current choice.
            this_object.AbsIndex = Convert.ToInt32(this_object.Cursor.GetValue(0));

            return true;
        }

        /// <summary>
        /// A hidden field gets the full list. Otherwise the list takes mE entries at stride nK,
        /// offset by the cursor value; for example, nK = 4, mE = 3 and cursor 1 pick choices 1, 5
        /// and 9. AllChoices must hold at least (mE-1)*nK + cursor + 1 entries.
        /// </summary>
        public static string[] Choices_Constraint_present_keys(INode self) {
            int m_K = 0;
            int m_E = 0;
            int Default_Value = 0;

            IListField keyGroupingMethod = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method") as IListField;

            IListField thisField = self as IListField;
            if (thisField.Visible == false) {
                return thisField.AllChoices;
            } else {
                m_K = getKeyGroupingMethodnK(self);
                m_E = getKeyGroupingMethodmE(self);
                Default_Value = Convert.ToInt32((thisField.Cursor.GetValue(0)));
                string[] val = new string[m_E];
                for (int i = 0; i < m_E; i++) {
                    val[i] = thisField.AllChoices[i * m_K + Default_Value];
                }
                return val;
            }
        }


        /// <summary>
        /// Concatenates every digit before the first 'K' of the selected choice text, so "4K3"
        /// gives 4. If no digit comes before the 'K', Convert.ToInt32 on the empty string throws a
        /// FormatException. Reading the method field's selected choice needs that field to exist.
        /// </summary>
        public static int getKeyGroupingMethodnK(INode self) {
            IListField keyGroupingMethod = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method") as IListField;
            string val = keyGroupingMethod.SelChoice.ToUpper(CultureInfo.InvariantCulture);
            if (val == null) {
                return 0;
            }
            string vss = string.Empty;
            foreach (char v_s in val) {
                if (v_s.Equals('K')) {
                    break;
                } else if (Char.IsDigit(v_s)) {
                    vss += v_s;
                }
            }
            return Convert.ToInt32(vss);
        }

        /// <summary>
        /// Scans backwards from the end and stops at the last 'K', keeping the digits in their
        /// original order, so "4K3" gives 3 and "2K12" gives 12. Text with no digit after its last
        /// 'K' ends in the same FormatException.
        /// </summary>
        private static int getKeyGroupingMethodmE(INode self) {
            IListField keyGroupingMethod = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method") as IListField;
            string val = keyGroupingMethod.SelChoice.ToUpper(CultureInfo.InvariantCulture);
            if (val == null) {
                return 0;
            }
            string vss = string.Empty;
            for (int i = val.Length - 1; i >= 0; i--) {
                char v_s = val[i];
                if (v_s.Equals('K')) {
                    break;
                } else if (char.IsDigit(v_s)) {
                    vss = v_s + vss;
                }
            }
            return Convert.ToInt32(vss);
        }

        public static bool Valid_Constraint_present_key_changes(INode self) {

            IBoolField dmoSecurity = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IListField keyGroupingMethod = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dmo_sck_parameters/key_grouping_method") as IListField;
            IRangeField present_key_changes = self as IRangeField;
            self.DisableWarning4SetValueInLoading = true;
            // Only changes from outside, such as a new key grouping method, reset the count to its
            // default. The reset applies only when both the security flag and the method field
            // exist.
            if(!self.IsSelfValidating && !self.Document.IsLoading) { 
                if (dmoSecurity != null && keyGroupingMethod != null) {
                    present_key_changes.Value = present_key_changes.Default;
                }
            }
            return true;
        }
    }
}
