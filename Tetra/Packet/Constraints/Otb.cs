/*
 * Supplies the constraint callbacks for one-touch button records, each driven by a sibling
 * function_ID list field. The Applicable, Visible and Editable checks show a field only for the
 * function ids that use it. ValueChoiceMap_OTB_Function_ID and
 * Valid_Constraint_OTB_function_ID_Common decide which ids may be offered or kept, using a model
 * and version table, feature flags and list contents. Reference validators keep a TetraOTBTag
 * snapshot in the field's Tag and ask IsDetach_OTB_Key whether the chosen entry has changed; on a
 * detach they warn, set function_ID to 0 and reset the selection and Tag. Validation therefore
 * writes to fields as well as judging them.
 */
using System;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using Tetra.Packet.Constants;
using System.Collections;
using System.Collections.Generic;

namespace Tetra.Packet.Constraints
{
    public static class Otb
    {
        /// <summary>
        /// Holds the snapshot of a referenced entry's values that IsDetach_OTB_Key compares
        /// against. It is stored in a field's Tag and dropped again by the ResetXxxWithTag helpers.
        /// </summary>
        private class TetraOTBTag
        
        {
            /// <summary>
            /// Each slot holds the object a validator passed to IsDetach_OTB_Key: an id number, a
            /// phone or PABX number string, template text or an address. A null slot counts as not
            /// yet set and is filled on the next call made outside editing. Validators that track
            /// fewer than three values pass null for the rest, so those slots stay null.
            /// </summary>
            private object _tag1;
            private object _tag2;
            private object _tag3;
            public object Tag1
            {
                get { return _tag1; }
                set { _tag1 = value; }
            }

            public object Tag2
            {
                get { return _tag2; }
                set { _tag2 = value; }
            }

            public object Tag3
            {
                get { return _tag3; }
                set { _tag3 = value; }
            }
        }



        /// <summary>
        /// Applicable and visible share one test: the GPS report type belongs only to function 45.
        /// Whether function 45 itself may stay assigned is decided in case 45 of the function_ID
        /// validator.
        /// </summary>
        public static bool Applicable_Constraint_OTB_gps_report_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (45 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirrors the Applicable check: visible exactly when function_ID is 45, and hidden for
        /// every other id, including 0.
        /// </summary>
        public static bool Visible_Constraint_OTB_gps_report_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (45 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The group status address type belongs to function 5. When 5 is picked while editing,
        /// case 5 of the function_ID validator sets this field to 1, and the Editable check below
        /// keeps users from changing it afterwards.
        /// </summary>
        public static bool Applicable_Constraint_OTB_group_status_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (5 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible for function 5 only, matching the Applicable check, so the read-only address
        /// type is still shown.
        /// </summary>
        public static bool Visible_Constraint_OTB_group_status_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (5 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false whatever the button holds; the value is set by code, such as the reset to
        /// 1 when function 5 is first picked.
        /// </summary>
        public static bool Editable_Constraint_OTB_group_status_address_type(INode self)
        {
            return false;
        }

        /// <summary>
        /// The group status target type is tied to function 5 in the same way as the address type;
        /// its Valid check accepts any value and its Editable check returns false.
        /// </summary>
        public static bool Applicable_Constraint_OTB_group_status_target_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (5 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same function 5 test as the Applicable check.
        /// </summary>
        public static bool Visible_Constraint_OTB_group_status_target_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (5 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The comparison is ORed with true, so this returns true for every function id and accepts
        /// any target type; only the function_ID lookup runs.
        /// </summary>
        public static bool Valid_Constraint_OTB_group_status_target_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            return (5 == functionIDField.Value) || true;
        }

        /// <summary>
        /// Read-only on every button, like the group status address type.
        /// </summary>
        public static bool Editable_Constraint_OTB_group_status_target_type(INode self)
        {
            return false;
        }

        /// <summary>
        /// The audio profile reference belongs to function 29. That id is offered, together with
        /// 38, only when the global audio_profile_selected reference exists and is visible.
        /// </summary>
        public static bool Applicable_Constraint_OTB_index_change_audio_profile(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (29 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same single condition, function_ID equal to 29.
        /// </summary>
        public static bool Visible_Constraint_OTB_index_change_audio_profile(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (29 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An audio profile is a valid choice only while its state is true.
        /// </summary>
        public static bool ValidSelRecord_Constraint_OTB_index_change_audio_profile(INode self)
        {
            // Starts from true and turns false only when the selected profile's state is false.
            // Example: a profile with state true gives true, and one with state false gives false.
            bool result = true;
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IBoolField stateField = record["state"] as IBoolField;
            if (stateField.Value==false)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Builds the display text for the chosen audio profile from its record number and its
        /// alias.
        /// </summary>
        public static string SelRecordsAlias_Constraint_OTB_index_change_audio_profile(INode self)
        {
            string result = "";
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IStrField aliasField = record["alias"] as IStrField;
            // The record number is zero-based and shown one-based. Example: record 2 with alias
            // "Loud" gives "User Profile 3:Loud".
            result = string.Format("User Profile {0}:{1}", record.RecNum + 1, aliasField.Value);
            return result;
        }


        /// <summary>
        /// Validator for the audio profile reference while function 29 is set. It stores a
        /// TetraOTBTag in the reference's Tag and compares the selected profile's state with the
        /// bool held in that state field's own Tag. When the state has changed and IsDetach_OTB_Key
        /// reports a detach, the warning is sent, function_ID becomes 0 and the reference is
        /// cleared.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_change_audio_profile(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField audioProfileRef = self as IRefField;

            // Every other function skips the checks and reports the field valid, so this field
            // does not block a button that does not use it.
            if (29 != functionIDField.Value)
            {
                return true;
            }

            // Nothing below sets this to false, and both early returns give true, so this
            // validator returns true on every path; its work is the detach side effect.
            bool hasValideState = true;

            // The TetraOTBTag is created on the first validation under function 29 and kept
            // between calls. IsDetach_OTB_Key needs a non-null tag; without one it returns false
            // without checking anything.
            if (audioProfileRef.Tag == null)
            {
                audioProfileRef.Tag = new TetraOTBTag();
            }

            TetraOTBTag audioProfileTag = audioProfileRef.Tag as TetraOTBTag;

            if (29 == functionIDField.Value)
            {

                IRecord record = audioProfileRef.SelRecord;
                // With no profile selected there is nothing to compare; the method returns true
                // and leaves the Tag in place for later calls.
                if (record == null)
                {
                    return true;
                }
                IBoolField stateField = record["state"] as IBoolField;
                // isEnabled becomes the status argument below: false means the profile is switched
                // off.
                bool isEnabled = stateField.Value;
                
                // The state field's Tag holds its earlier value. A detach check happens only when
                // the state has changed since then.
                if (stateField.Tag != null && stateField.Value != (bool)stateField.Tag)
                {
                    // All three tracked values are null, so only isEnabled matters. Outside
                    // editing, a profile whose state turned false detaches the button, and one
                    // whose state turned true does not. While the reference is being edited,
                    // IsDetach_OTB_Key only refreshes the snapshot and returns false. Example: the
                    // state Tag holds true, the value is now false, and no edit is in progress, so
                    // this is true.
                    if (IsDetach_OTB_Key(((INode)audioProfileRef).IsSelfValidating , isEnabled, null, null, null, audioProfileTag))
                    {
                        // The function name is looked up while function_ID still holds 29, so the
                        // warning names the audio profile function rather than the name for 0.
                        IResourceService resource = ResourceServiceSingleton.LanguageResource();
                        string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                        string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                        functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                        // Setting 0 unassigns the button; the check that follows then sees an id
                        // other than 29 and resets the reference and drops its Tag.
                        functionIDField.Value = 0;
                        // Index -1 leaves the reference with no selection after the function is
                        // unassigned.
                        audioProfileRef.Index = -1;
                    }
                }

            }

            // Once the function is no longer 29, the stale profile selection and its snapshot are
            // dropped.
            if (29 != functionIDField.Value)
            {
                ResetRefFieldWithTag(audioProfileRef);
            }

            return hasValideState;
        }

        /// <summary>
        /// A DMO talkgroup can be chosen when DMOTalkgroups.IsProgrammedStatus accepts its
        /// programmed_entry field. The field is passed untyped, so that helper decides how its
        /// value is read.
        /// </summary>
        public static bool ValidSelRecord_Constraint_OTB_index_dmo_tg(INode self )
        {
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IField programmField = record["programmed_entry"];
            return DMOTalkgroups.IsProgrammedStatus(programmField);            
        }

        /// <summary>
        /// Formats the chosen DMO talkgroup as the one-based record number, the alias, and the part
        /// of its range after the first ':'.
        /// </summary>
        public static string SelRecordsAlias_Constraint_OTB_index_dmo_tg(INode self )
        {
            string result = string.Empty;
            IRefField refField = self as IRefField;
            // keyChars holds the single separator used to split the range text. Example: range
            // "A:B:C" splits into three parts, and part 1, "B", is shown.
            char[] keyChars = { ':' };
            IRecord record = refField.SelRecord;
            IStrField aliasField = record["alias"] as IStrField;
            IStrField rangeField = record["range"] as IStrField;

            // The range text is split on ':' and its second part is shown. Example: record 0,
            // alias "Ops", range "A:B" gives "1:Ops:B".
            result = string.Format("{0}:{1}:{2}", record.RecNum + 1, aliasField.Value, rangeField.Value.Split(keyChars)[1]);
            return result;
        }

        /// <summary>
        /// Validator for the TMO talkgroup reference used by function 48. It returns false when no
        /// record is selected, or when IsDetach_OTB_Key reports that the chosen entry is no longer
        /// programmed; any other state is valid. Buttons with other functions return true straight
        /// away.
        /// </summary>
        public static bool Valid_Constraint_OTB_index_tmo_tg(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField index_tmo_tg = self as IRefField;

            if (48 != functionIDField.Value)
            {
                return true;
            }

            // hasValideState starts true and turns false only through the detach test below.
            bool hasValideState = true;
            // Editing this field discards its snapshot, so the new entry becomes the baseline.
            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (hasValideState == false && index_tmo_tg.Tag == null)
            {
                return hasValideState;
            }

            // The snapshot is created once and kept while the function stays 48. Editing clears it
            // above, so a new one is made on that same call.
            if (index_tmo_tg.Tag == null)
            {
                index_tmo_tg.Tag = new TetraOTBTag();
            }

            TetraOTBTag index_tmo_tgTag = index_tmo_tg.Tag as TetraOTBTag;

            if (48 == functionIDField.Value)
            {
                // With no talkgroup selected the field is invalid; apart from the detach test,
                // this is the only other way the method returns false.
                IRecord tmoTgRecord = index_tmo_tg.SelRecord;
                if (tmoTgRecord == null)
                {
                    return false;
                }
                // programmed_entry is a list field here, and the value 1 counts as programmed.
                IListField programmField = tmoTgRecord["programmed_entry"] as IListField;
                
                // Here the detach result only marks the field invalid. The function itself is not
                // unassigned.
                if (IsDetach_OTB_Key(((INode)index_tmo_tg).IsSelfValidating , (programmField.Value == 1) ? true : false, null, null, null, index_tmo_tgTag))
                {
                     hasValideState = false;
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetRefFieldWithTag(index_tmo_tg);
            }

            return hasValideState;
        }

        /// <summary>
        /// Validator for the phone call type of function 12. Its effect is the forced write when
        /// the isdn_call flag is false; it returns true in every case.
        /// </summary>
        public static bool Valid_Constraint_OTB_phone_call_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField phoneCallType = self as IListField;

            // Without ISDN support, the phone call type is forced to 1, and the field is not
            // editable either.
            if (12 == functionIDField.Value)
            {
                // The isdn_call feature flag decides the call type. The path is absolute, so every
                // button reads the same global flag.
                IBoolField isdnVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/isdn_call") as IBoolField;
                if (isdnVisibleFlag.Value == false)
                {
                    phoneCallType.Value = 1;
                }
            }
            return true;
        }

        /// <summary>
        /// The phone call type can be edited only for function 12, and only when the isdn_call flag
        /// exists and is true. A missing flag is treated like false, so the field stays read-only.
        /// </summary>
        public static bool Editable_Constraint_OTB_phone_call_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (12 == functionIDField.Value)
            {
                IBoolField isdnVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/isdn_call") as IBoolField;
                if ( (isdnVisibleFlag != null) && (isdnVisibleFlag.Value == true))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shown only for function 12, matching the Applicable check that follows.
        /// </summary>
        public static bool Visible_Constraint_OTB_phone_call_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (12 == functionIDField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies only to function 12.
        /// </summary>
        public static bool Applicable_Constraint_OTB_phone_call_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (12 == functionIDField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The private status fields all belong to function 250. The address type is applicable and
        /// visible under that id, is never editable, and gets its value from
        /// Valid_Constraint_OTB_private_status_address_type.
        /// </summary>
        public static bool Applicable_Constraint_OTB_private_status_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (250 == functionIDField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Visible for function 250 only, so the derived address type is shown even though it
        /// cannot be edited.
        /// </summary>
        public static bool Visible_Constraint_OTB_private_status_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (250 == functionIDField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false for every button.
        /// </summary>
        public static bool Editable_Constraint_OTB_private_status_address_type(INode self)
        {
            return false;
        }

        
        /// <summary>
        /// Derives the address type from the target type. Without an external subscriber number
        /// field it is always 1; target type 2 gives 3, and target type 1 gives 1.
        /// </summary>
        public static bool Valid_Constraint_OTB_private_status_address_type(INode self)
        {
            // Reads the target type, this field and the optional external subscriber number field
            // through sibling paths. Example: with the number field present, a target type of 0
            // matches no branch and leaves the address type as it was.
            IListField privateStatusTargettype = self.GetField("../private_status_target_type") as IListField;
            IListField privateStatusAddresstype = self.GetField("../private_status_address_type") as IListField;
        	IField destinationAddress = self.GetField("../destination_address/external_subscriber_number");
            IListField OTBfunctionID = self.GetField("../function_ID") as IListField;
            // Other functions skip the derivation. The method returns true on every path, so it
            // writes values but never rejects.
            if (250 == OTBfunctionID.Value)
            {
	            // A missing number field takes priority over the target type: the address type
	            // becomes 1 even when the target type is 2.
	            if (destinationAddress == null)
	            {
	                privateStatusAddresstype.Value = 1;
	            }
	            else if ((privateStatusTargettype.Value == 2) && (destinationAddress != null))
	            {
	                privateStatusAddresstype.Value = 3;
	            }
	            else if ((privateStatusTargettype.Value == 1) && (destinationAddress != null))
	            {
	                privateStatusAddresstype.Value = 1;
	            }
            }
            return true;
        }

        /// <summary>
        /// The private status index belongs to function 250.
        /// </summary>
        public static bool Applicable_Constraint_OTB_private_status_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (250 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same function 250 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_private_status_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (250 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Status entries use a boolean programmed_entry, unlike talkgroup lists, where a list
        /// value of 1 means programmed. Only programmed status entries can be chosen.
        /// </summary>
        public static bool ValidSelRecord_Constraint_OTB_private_status_index(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IBoolField programmField = record["programmed_entry"] as IBoolField;
            if (programmField.Value)
            {
                return true;
            }

            return false;
        }

        public static string SelRecordsAlias_Constraint_OTB_private_status_index(INode self)
        {
            string result;
            IRefField refField = self as IRefField;
            // Example: record 4, alias "Base", id 200 gives "5:Base:200".
            result = string.Format("{0}:{1}:{2}", refField.SelRecord.RecNum + 1, refField.SelRecord["alias"].StrValue, refField.SelRecord["id"].StrValue);
            return result;
        }

        /// <summary>
        /// Validator for the status reference of function 250. It tracks the entry's
        /// programmed_entry and its id in a TetraOTBTag. A detach sends the warning, sets
        /// function_ID to 0 and moves the index to the first entry. The final reset may then clear
        /// the selection, and it drops the Tag. The method returns false only when no record is
        /// selected.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_private_status_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField indexField = self as IRefField;

            if (250 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;

            // Editing the index re-baselines the snapshot, so picking a different status while
            // editing does not count as a change.
            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (hasValideState == false && indexField.Tag == null)
            {
                return hasValideState;
            }

            // A new snapshot starts with empty slots; the first IsDetach_OTB_Key call fills them
            // from the current entry.
            if (indexField.Tag == null)
            {
                indexField.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = indexField.Tag as TetraOTBTag;

            if (250 == functionIDField.Value)
            {
                IRecord privateStatusRecord = indexField.SelRecord;
                if (privateStatusRecord == null)
                {
                    // No selection under function 250 returns false and keeps the function, so the
                    // field stays flagged until a status is chosen.
                    return false;
                }
                // Example: the snapshot holds id 17 and the chosen status is renumbered to 18.
                // Outside editing, "18" differs from "17", and the button is unassigned.
                IBoolField programmField = privateStatusRecord["programmed_entry"] as IBoolField;
                IRangeField idField = privateStatusRecord["id"] as IRangeField;                
                // The id is tracked as well, so editing the status id of the chosen entry also
                // detaches the button.
                if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating , programmField.Value, idField.Value, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    // The index is moved to the first entry after unassignment, not cleared.
                    indexField.AbsIndex = 0;
                }
            }

            // Runs after a detach, when function_ID has just become 0.
            if (0 == functionIDField.Value)
            {
                ResetRefFieldWithTag(indexField);
            }

            return hasValideState;
        }

        /// <summary>
        /// Both the ms_isdn field and the short subscriber identity field apply to any function 250
        /// button; their Visible checks then choose between them by target type.
        /// </summary>
        public static bool Applicable_Constraint_OTB_private_status_ms_isdn(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (250 == functionIDField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shown for function 250 with target type 2; target type 1 shows the short subscriber
        /// identity instead.
        /// </summary>
        public static bool Visible_Constraint_OTB_private_status_ms_isdn(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField privateStatusTargettype = self.GetField("../private_status_target_type") as IListField;
            if (250 == functionIDField.Value
                    && privateStatusTargettype.Value == 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies to every function 250 button, whatever the target type.
        /// </summary>
        public static bool Applicable_Constraint_OTB_private_status_short_subscriber_identity(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (250 == functionIDField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shown for function 250 with target type 1.
        /// </summary>
        public static bool Visible_Constraint_OTB_private_status_short_subscriber_identity(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField privateStatusTargettype = self.GetField("../private_status_target_type") as IListField;
            if (250 == functionIDField.Value
                    && privateStatusTargettype.Value == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The target type belongs to function 250. When 250 is picked while editing, the
        /// function_ID validator sets it to 1.
        /// </summary>
        public static bool Applicable_Constraint_OTB_private_status_target_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (250 == functionIDField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Visible under the same function 250 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_private_status_target_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (250 == functionIDField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The OR with true makes this accept any target type for every function id.
        /// </summary>
        public static bool Valid_Constraint_OTB_private_status_target_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            return (250 == functionIDField.Value) || true;
        }

        /// <summary>
        /// The target type can be changed only where an external subscriber number field exists.
        /// </summary>
        public static bool Editable_Constraint_OTB_private_status_target_type(INode self)
        {
            IField destinationAddress = self.GetField("../destination_address/external_subscriber_number");
            if (destinationAddress != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The external subscriber number applies to function 15 with user address type 2. When the
        /// address type field is absent, the number does not apply, because both branches without
        /// that field return false.
        /// </summary>
        public static bool Applicable_Constraint_OTB_template_message_external_subscriber_num(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField addressType = self.GetField("../template_message_user_address_type") as IListField;
            if (addressType != null)
            {
                if (15 == functionIDField.Value
                    && addressType.Value == 2)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same test as the Applicable check; a layout without the address type field keeps the
        /// number hidden.
        /// </summary>
        public static bool Visible_Constraint_OTB_template_message_external_subscriber_num(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField addressType = self.GetField("../template_message_user_address_type") as IListField;
            if (addressType != null)
            {
                if (15 == functionIDField.Value
                    && addressType.Value == 2)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// The group target applies to function 15 with user address type 0, and does not apply at
        /// all when the address type field is missing.
        /// </summary>
        public static bool Applicable_Constraint_OTB_template_message_group_issi(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField addressType = self.GetField("../template_message_user_address_type") as IListField;
            if (addressType != null)
            {
                
                if (15 == functionIDField.Value
                    && addressType.Value == 0)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same test as the Applicable check above.
        /// </summary>
        public static bool Visible_Constraint_OTB_template_message_group_issi(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField addressType = self.GetField("../template_message_user_address_type") as IListField;
            if (addressType != null)
            {
                
                if (15 == functionIDField.Value
                    && addressType.Value == 0)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A talkgroup record can be chosen as the group target when its programmed_entry list
        /// value is 1.
        /// </summary>
        public static bool ValidSelRecord_Constraint_OTB_template_message_group_issi(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IListField programmField = record["programmed_entry"] as IListField;
            if (programmField.Value == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The alias text comes from TmoTgInZone.GetTgInstanceRecordAlias, the same helper the
        /// instance talkgroup reference uses, so both show their entries the same way.
        /// </summary>
        public static string SelRecordsAlias_Constraint_OTB_template_message_group_issi(INode self)
        {
            string result = string.Empty;
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            result = TmoTgInZone.GetTgInstanceRecordAlias(record);
            return result;
        }

        /// <summary>
        /// Validator for the group target of function 15. A hidden target returns true and drops
        /// its snapshot. The first validation fails when the current choice is invalid, and a
        /// visible target with no selected record fails on every call. Otherwise IsDetach_OTB_Key
        /// decides on programmed_entry alone. A detach unassigns the button and moves the index to
        /// 0.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_template_message_group_issi(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField groupISSIField = self as IRefField;

            // Buttons with any other function return true at once and keep whatever Tag they had.
            if (15 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;

            // A hidden group target has nothing to check, so its snapshot is dropped.
            if (false == groupISSIField.Visible)
            {
                groupISSIField.Tag = null;
                return true;
            }

            if (groupISSIField.Tag == null)
            {
                // The Tag is set before the validity check, so a second call with the same invalid
                // choice no longer fails here and goes on to the record checks below.
                groupISSIField.Tag = new TetraOTBTag();
                // On first validation, a selection the field reports as invalid fails at once,
                // without a snapshot comparison.
                if (!groupISSIField.IsSelChoiceValid)
                {
                    return false;
                }
            }

            TetraOTBTag groupISSITag = groupISSIField.Tag as TetraOTBTag;

            if (15 == functionIDField.Value)
            {
                IRecord groupISSIRecord = groupISSIField.SelRecord;

                if (groupISSIRecord != null)
                {
                    IListField programmField = groupISSIRecord["programmed_entry"] as IListField;


                    // Only the programmed state is passed, and no values are tracked. Outside
                    // editing, an entry whose programmed_entry is no longer 1 detaches the button.
                    bool programmFieldIsEnabled = (programmField.Value == 1) ? true : false;
                    if (IsDetach_OTB_Key(((INode)groupISSIField).IsSelfValidating, programmFieldIsEnabled, null, null, null, groupISSITag))
                    {
                        IResourceService resource = ResourceServiceSingleton.LanguageResource();
                        string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                        string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                        functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                        functionIDField.Value = 0;
                        // Index 0 is written here, not -1. ResetRefFieldWithTag below then sets -1
                        // when that choice is valid, and it drops the Tag.
                        groupISSIField.Index = 0;
                    }
                }
                else
                {
                    // A visible group target without a selected record is invalid.
                    return false;
                }
                
            }

            if (0 == functionIDField.Value)
            {
                ResetRefFieldWithTag(groupISSIField);
            }

            return hasValideState;
        }

        /// <summary>
        /// The SSI applies to function 15 with user address type 1.
        /// </summary>
        public static bool Applicable_Constraint_OTB_template_message_ssi(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField addressType = self.GetField("../template_message_user_address_type") as IListField;
            if (addressType != null)
            {
                if (15 == functionIDField.Value
                    && addressType.Value == 1)
                {
                    return true;
                }

                return false;
            }
            else
            {
                // Without an address type field, the SSI is shown for every function-15 button.
                if (15 == functionIDField.Value)
                {
                    return true;
                }

                return false;
            }
            
        }

        /// <summary>
        /// Visible under the same rule as the Applicable check, including the fallback that shows
        /// it for every function 15 button when the address type field is missing.
        /// </summary>
        public static bool Visible_Constraint_OTB_template_message_ssi(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField addressType = self.GetField("../template_message_user_address_type") as IListField;
            if (addressType != null)
            {
                if (15 == functionIDField.Value
                && addressType.Value == 1)
                {
                    return true;
                }
                return false;
            }
            else
            {
                if (15 == functionIDField.Value)
                {
                    return true;
                }

                return false;
            }
            
        }

        /// <summary>
        /// The message type is shown for function 9, which uses predefined templates, and for
        /// function 15, which uses user templates. Its value is set by the Valid check below.
        /// </summary>
        public static bool Visible_Constraint_OTB_template_message_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            if (9 == functionIDValue 
                || 15 == functionIDValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The message type follows the function: 9 gives 1, and every other value gives 0.
        /// </summary>
        public static bool Valid_Constraint_OTB_template_message_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField templateMessageType = self as IListField;

            // The write happens on every validation, whatever the function, so any earlier value
            // is overwritten. Example: a function 9 button gets 1, and after switching to function
            // 15 it turns to 0 on the next check.
            switch (functionIDField.Value)
            {
                case 9:
                    templateMessageType.Value = 1;
                    break;

                case 15:
                    templateMessageType.Value = 0;
                    break;
                default:
                    templateMessageType.Value = 0;
                    break;
            }

            return true;
        }

        /// <summary>
        /// The user address type applies only to function 15. It chooses between the group target
        /// (0), the SSI (1) and the external subscriber number (2).
        /// </summary>
        public static bool Applicable_Constraint_OTB_template_message_user_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            if (15 == functionIDValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Visible under the same function 15 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_template_message_user_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            if (15 == functionIDValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Function 48 makes the timed talkgroup change block applicable. The comparison itself is
        /// done by CommonConstraintUtil.Editable_Constraint_On_ListField on ../function_ID with 48.
        /// </summary>
        public static bool Applicable_Constraint_OTB_On_Timed_TG_Change(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self,"../function_ID",48);
        }

        /// <summary>
        /// Visibility is the same as applicability.
        /// </summary>
        public static bool Visible_Constraint_OTB_On_Timed_TG_Change(INode self)
        {
            return Applicable_Constraint_OTB_On_Timed_TG_Change(self);
        }

        /// <summary>
        /// This field sits one level deeper than the other button fields, so function_ID is reached
        /// through ../../function_ID.
        /// </summary>
        public static bool Visible_Constraint_OTB_Timed_TG_Change_TG_Type(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_ListField(self, "../../function_ID", 48);
        }

        /// <summary>
        /// Here applicability follows visibility, the reverse of the pair above.
        /// </summary>
        public static bool Applicable_Constraint_OTB_Timed_TG_Change_TG_Type(INode self)
        {
            return Visible_Constraint_OTB_Timed_TG_Change_TG_Type(self);
        }

        /// <summary>
        /// Applies when function 48 is set and destination_address/talkgroup_type equals
        /// TalkgroupType.TMO, which is 0. Example: a talkgroup type of 1 selects the DMO reference
        /// instead.
        /// </summary>
        public static bool Applicable_Constraint_OTB_Timed_TG_Change_Sel_TMO_TG(INode self)
        {
            IListField tgTypeField = self.GetField("../destination_address/talkgroup_type") as IListField;
            bool result = Applicable_Constraint_OTB_On_Timed_TG_Change(self) && (tgTypeField.Value == (int)TalkgroupType.TMO);
            return result;
        }

        /// <summary>
        /// Visibility is the same as applicability.
        /// </summary>
        public static bool Visible_Constraint_OTB_Timed_TG_Change_Sel_TMO_TG(INode self)
        {
            return Applicable_Constraint_OTB_Timed_TG_Change_Sel_TMO_TG(self);
        }

        /// <summary>
        /// Applies when function 48 is set and the talkgroup type equals TalkgroupType.DMO, which
        /// is 1.
        /// </summary>
        public static bool Applicable_Constraint_OTB_Timed_TG_Change_Sel_DMO_TG(INode self)
        {
            IListField tgTypeField = self.GetField("../destination_address/talkgroup_type") as IListField;
            bool result = Applicable_Constraint_OTB_On_Timed_TG_Change(self) && (tgTypeField.Value == (int)TalkgroupType.DMO);
            return result;
        }

        public static bool Visible_Constraint_OTB_Timed_TG_Change_Sel_DMO_TG(INode self)
        {
            return Applicable_Constraint_OTB_Timed_TG_Change_Sel_DMO_TG(self);
        }

        /// <summary>
        /// Values of destination_address/talkgroup_type: 0 picks the TMO talkgroup reference and 1
        /// picks the DMO one in the timed change checks above.
        /// </summary>
        public enum TalkgroupType : int 
        {
            TMO  = 0,
            DMO  = 1
        }

        /// <summary>
        /// Decides whether a one-touch button must lose its function because the list entry it
        /// points to has changed or gone. The tag keeps up to three values taken when the entry was
        /// chosen. When the field itself is being edited, the tag is overwritten with the current
        /// values and false is returned, so a fresh pick never detaches. Otherwise, tag slots that
        /// are still null are filled first. Then the button detaches when status is false, or when
        /// any non-null current value no longer matches its stored value as text. Example: Tag1
        /// holds "1001" and the entry's id is now 1002, so this returns true.
        /// </summary>
        private static bool IsDetach_OTB_Key(bool IsSelfValidating, bool status, object selFieldValue1, object selFieldValue2, object selFieldValue3, TetraOTBTag fieldTag)
        {
            // Without a tag there is nothing to compare against, so the function is kept.
            if (fieldTag == null)
            {
                return false;
            }

            // While editing, all three slots are overwritten, including with null. Slots the
            // caller does not track are therefore cleared, and the new pick becomes the baseline.
            if (IsSelfValidating)
            {
                fieldTag.Tag1 = selFieldValue1;
                fieldTag.Tag2 = selFieldValue2;
                fieldTag.Tag3 = selFieldValue3;
            }
            else
            {
                // Filling only the empty slots means the first value seen becomes the baseline for
                // later comparisons.
                if (fieldTag.Tag1 == null)
                {
                    // Example: Tag1 is null and the current id is 7. Tag1 becomes 7, the
                    // comparison below sees "7" against "7", and the function is kept.
                    fieldTag.Tag1 = selFieldValue1;
                }

                if (fieldTag.Tag2 == null)
                {
                    fieldTag.Tag2 = selFieldValue2;
                }

                if (fieldTag.Tag3 == null)
                {
                    fieldTag.Tag3 = selFieldValue3;
                }

                // Status is tested only outside editing, so a disabled entry picked while editing
                // does not detach until a later call made without editing.
                if (status)
                {
                    // A null current value is never compared, so callers pass null for slots they
                    // do not track. The comparison uses ToString, so 5 and "5" count as equal.
                    if (selFieldValue1 != null && (selFieldValue1.ToString() != fieldTag.Tag1.ToString()))
                    {
                        return true;
                    }
                    
                    if (selFieldValue2 != null && (selFieldValue2.ToString() != fieldTag.Tag2.ToString()))
                    {
                        return true;
                    }

                    if (selFieldValue3 != null && (selFieldValue3.ToString() != fieldTag.Tag3.ToString()))
                    {
                        return true;
                    }
                }
                else
                {
                    // A disabled or unprogrammed entry detaches the button whatever its values
                    // are.
                    return true;
                }
            }
            
            // Reached while editing, or when the entry is enabled and every tracked value still
            // matches its slot.
            return false;
        }

        /// <summary>
        /// Copies a value between this button field and a related global field. When this field is
        /// being edited, the copy goes from this field to the global one; otherwise the global
        /// value is pulled into this field. Nothing happens when the related path does not resolve.
        /// </summary>
        private static void SyncTwoFieldsValue(INode self, string REL_Field_FullName)
        {
            // Callers pass absolute paths, so the related field is the same global field for every
            // button.
            IField field_rel = self.GetField(REL_Field_FullName);

            if (field_rel == null)
            {
                return;
            }

            IField field_src =null;
            IField field_dest = null;

            // If this node is not an IField, self_Field is null and every cast below fails, so
            // nothing is copied.
            IField self_Field = self as IField;

            if (self.IsSelfValidating)
            {
                field_src = self_Field;
                field_dest = field_rel;
            }
            else
            {
                field_dest = self_Field;
                field_src = field_rel;
            }

            // Only the first matching field kind is copied. List and reference fields copy
            // AbsIndex rather than Value, so the position is carried over, not the displayed
            // value.
            IBoolField field_src_bool = field_src as IBoolField;
            IBoolField field_dest_bool = field_dest as IBoolField;

            // Both sides must be of the same kind. A bool on one side and a range on the other
            // fall through every branch, and nothing is copied.
            if (field_src_bool != null && field_dest_bool != null)
            {
                field_dest_bool.Value = field_src_bool.Value;
                return;
            }

            IRangeField field_src_range = field_src as IRangeField;
            IRangeField field_dest_range = field_dest as IRangeField;
            if (field_src_range != null && field_dest_range != null)
            {
                field_dest_range.Value = field_src_range.Value;
                return;
            }

            IStrField field_src_str = field_src as IStrField;
            IStrField field_dest_str = field_dest as IStrField;
            if (field_src_str != null && field_dest_str != null)
            {
                field_dest_str.Value = field_src_str.Value;
                return;
            }

            IListField field_src_list = field_src as IListField;
            IListField field_dest_list = field_dest as IListField;
            if (field_src_list != null && field_dest_list != null)
            {
                field_dest_list.AbsIndex = field_src_list.AbsIndex;
                return;
            }

            IRefField field_src_ref = field_src as IRefField;
            IRefField field_dest_ref = field_dest as IRefField;
            if (field_src_ref != null && field_dest_ref != null)
            {
                field_dest_ref.AbsIndex = field_src_ref.AbsIndex;
                return;
            }
        }

        /// <summary>
        /// Index is set to -1 only when the current choice is still valid. The Tag is always
        /// dropped, so the next validation starts a new snapshot.
        /// </summary>
        private static void ResetRefFieldWithTag(IRefField field)
        {
            if (field.IsSelChoiceValid)
            {
                field.Index = -1;
            }

            if (field.Tag != null)
            {
                field.Tag = null;
            }
        }

        /// <summary>
        /// Clears the selection and the snapshot so that an unassigned button keeps no stale entry.
        /// </summary>
        private static void ResetListFieldWithTag(IListField field)
        {
            if (field.Index != -1)
            {
                field.Index = -1;
            }

            if (field.Tag != null)
            {
                field.Tag = null;
            }
        }

        /// <summary>
        /// The template address type applies only to function 9.
        /// </summary>
        public static bool Applicable_Constraint_OTB_template_message_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            if (9 == functionIDValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Visible only for function 9, under the same test.
        /// </summary>
        public static bool Visible_Constraint_OTB_template_message_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            if (9 == functionIDValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both branches return false, so the template address type cannot be edited on any button;
        /// its value comes from the Valid check below.
        /// </summary>
        public static bool Editable_Constraint_OTB_template_message_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            if (9 == functionIDValue)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// For function 9, the address type is copied from the chosen outgoing mail entry. If that
        /// entry has no address_type_id it becomes 1. With no template selected, the selection is
        /// cleared.
        /// </summary>
        public static bool Valid_Constraint_OTB_template_message_address_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField templateMessageAddressType = self as IListField;
            int templateIndexValue = 0;

            // The template reference is a sibling field. When it is missing, or the function is
            // not 9, the method writes nothing and returns true.
            IRefField templateMessageIndex = self.GetField("../template_message_index") as IRefField;
            if ((9 == functionIDField.Value) && (templateMessageIndex != null))
            {
                // AbsIndex is used directly as the record position in outgoing_mail_list.
                templateIndexValue = templateMessageIndex.AbsIndex;
                if (templateIndexValue < 0)
                {
                    templateMessageAddressType.AbsIndex = -1; 
                    return true;
                }

                // Example: template AbsIndex 2 reads address_type_id from record 2 of
                // outgoing_mail_list and copies its Value into this field.
                IRecSet OutGoingMailList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/outgoing_mail_list") as IRecSet;
                IListField templateAddressTypeId = OutGoingMailList[templateIndexValue, "address_type_id"] as IListField;

                if (templateAddressTypeId != null)
                {
                    templateMessageAddressType.Value = templateAddressTypeId.Value;
                }
                else
                {
                    templateMessageAddressType.Value = 1;
                }
            }

            return true;
        }

        /// <summary>
        /// Column 2 holds the model filter. An empty cell means the row applies to every model,
        /// which is how GetOtbFunctionList treats it.
        /// </summary>
        private static string getOtbModelType(int index)
        {
            string result = OtbFunctionIdNameList.OTB_FUNCTION_ID_NAME_TABLE[index, 2];
            return result;
        }

        /// <summary>
        /// Get the column CpRange from table filed.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private static string getOtbCpRange(int index)
        {
            // Column 3 holds the version range; an empty cell means there is no version limit.
            return OtbFunctionIdNameList.OTB_FUNCTION_ID_NAME_TABLE[index, 3];
        }

        /// <summary>
        /// Column 0 holds the function id as text, which becomes the Hashtable key.
        /// </summary>
        private static string getOtbFunctionId(int index)
        {
            string result = OtbFunctionIdNameList.OTB_FUNCTION_ID_NAME_TABLE[index, 0];
            return result;
        }

        /// <summary>
        /// Get OtbModelFunction list
        /// </summary>
        /// <param name="self"></param>
        /// <returns>A hashtable object that maps each function id valid for the radio's model and version to its function name</returns>
        public static Hashtable GetOtbFunctionList(INode self)
        {
            string functionName = "";
            // GetLength(0) gives the number of rows in the two-dimensional table; column 1 holds
            // the function name.
            int rowCount = OtbFunctionIdNameList.OTB_FUNCTION_ID_NAME_TABLE.GetLength(0);
            string radioVersion = self.Document.RadioInfor.Version;
            string modelName = self.Document.RadioInfor.Model;
            //Use a hashtable add/remove options
            Hashtable otbFunctionIdList = new Hashtable();
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                functionName = OtbFunctionIdNameList.OTB_FUNCTION_ID_NAME_TABLE[rowIndex,1];
                string otbModelType =getOtbModelType(rowIndex);
                string otbFunctionId = getOtbFunctionId(rowIndex);
                string otbCpRange = getOtbCpRange(rowIndex);

                // A row passes the model test when its model cell is empty or InModelList accepts
                // the radio's model. The version test runs only after that, in the same way with
                // InVersionRange.
                bool isModelInRange = string.IsNullOrEmpty(otbModelType) || ModelHandlerFactorySingleton.GetInstance().InModelList(modelName, otbModelType);
                if (isModelInRange)
                {
                    bool isVersionInRange = string.IsNullOrEmpty (otbCpRange) || ModelHandlerFactorySingleton.GetInstance().InVersionRange(radioVersion, otbCpRange);
                    if (isVersionInRange)
                    {
                        // Rows with an empty id or name are skipped. For a repeated id, the first
                        // row that passes both tests wins. Example: with two rows for id 29, the
                        // first for another model and the second for this one, the second row's
                        // name is used.
                        if (!string.IsNullOrEmpty(otbFunctionId) && !string.IsNullOrEmpty(functionName) && !otbFunctionIdList.ContainsKey(otbFunctionId))
                        {
                            //this fuction id is valid, add it to otbFunctionIdList 
                            otbFunctionIdList.Add(otbFunctionId, functionName);
                        }
                    }

                }
            }

            return otbFunctionIdList;
        }

        /// <summary>
        /// Adds a choice only when the id is valid for this radio. An equal id and name pair is
        /// never added twice.
        /// </summary>
        public static void AddOtbChoice(List<KeyValuePair<int,string>> list, Hashtable mOtbModelFunctionList, string otbFunctionId)
        {
            // An id the table does not list for this radio is dropped here, so passing a caller's
            // flag check is not enough to add it.
            if (!mOtbModelFunctionList.ContainsKey(otbFunctionId))
            {
                return;
            }
            string FunctionName = mOtbModelFunctionList[otbFunctionId].ToString();
            var kvp = new KeyValuePair<int, string>(Convert.ToInt32(otbFunctionId),FunctionName);

            // KeyValuePair equality compares both key and name, so only an exact repeat is
            // skipped.
            if (!list.Contains(kvp))
            {
                list.Add(kvp);
            }
        }

        /// <summary>
        /// Returns an empty name for unknown ids, so the warning text is still formatted without an
        /// error.
        /// </summary>
        private static string GetFunctionNameById(int otbFunctionId)
        {
            // The id is looked up by its text form.
            if (! OtbFunctionIdNameList.AllUniqueFunctionNames.ContainsKey(otbFunctionId.ToString()))
            {
                return "";
            }
            return OtbFunctionIdNameList.AllUniqueFunctionNames[otbFunctionId.ToString()].ToString();
        }

        /// <summary>
        /// Validator for the function_ID field. It warns about duplicate assignment, clears
        /// negative ids, and unassigns a function whose feature flag or backing list entry is
        /// missing. Warnings appear only when the field is visible, but the value is reset to 0
        /// either way.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_function_ID_Common(INode self)
        {
            // Stays true on every path. This validator never rejects; it only warns and rewrites
            // function_ID and related fields.
            bool result = true;
            IListField functionIdField = self as IListField;
            // The name is read before any reset, so every warning below names the function being
            // dropped, not function 0.
            string functionName = GetFunctionNameById(functionIdField.Value);

            // The duplicate warning appears only while the user is editing this field. It applies
            // only to ids listed in OTB_NON_MULTI_ASSIGN_FUNCTION that some other visible button
            // already uses. The value is kept; only a warning is sent.
            if (self.IsSelfValidating &&
                functionIdField != null && functionIdField.Value > 0 &&
                CheckIsNonMultiAssign(functionIdField.Value) &&
                CheckIsAssigned(functionIdField.Value, self) &&
                functionIdField.Visible)
            {
                // Here the resource key itself is passed, while the detach warnings below pass
                // formatted text.
                self.SendWarningMessage("OTB", "__WarningMessage_Otb_NonMultiAssgin");
            }

            // A negative id found outside direct editing means the chosen function was dropped
            // from the choice list, so the warning is shown and the button is set to 0.
            if (!self.IsSelfValidating && functionIdField.Value < 0)
            {
                IResourceService resource = ResourceServiceSingleton.LanguageResource();
                string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                string formatedWarningMessage = string.Format(warningMessage,functionName);
                if(functionIdField.Visible)
                {
                    self.SendWarningMessage("OTB", formatedWarningMessage);
                }
                
                functionIdField.Value = 0;
            }

            // Each case tests the flags or list data its function needs. When they are missing,
            // the button is unassigned: the localized detach warning is sent if the field is
            // visible, function_ID becomes 0, and for functions with a referenced entry that field
            // is reset. Ids without a case, such as 0, 1, 10 or 48, are kept unchanged.
            switch (functionIdField.Value)
            {
                // Covers a -1 that reaches this point while the field is being edited, since the
                // block above handles only the non-editing case.
                case -1:
                    functionIdField.Value = 0;
                    break;

                // Function 46 requires the gateway_mode flag to be both true and visible. A
                // missing flag counts as unavailable.
                case 46:
                    {
                        IBoolField gatewayVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode") as IBoolField;
                        if ((gatewayVisibleFlag != null) && (gatewayVisibleFlag.Value == true && gatewayVisibleFlag.Visible))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }

                            functionIdField.Value = 0;
                            break;
                        }
                    }

                // Function 44 requires the dmo_repeater_mode flag to be both true and visible.
                case 44:
                    {
                        IBoolField dmoRepeaterVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode") as IBoolField;
                        if ((dmoRepeaterVisibleFlag != null) && (dmoRepeaterVisibleFlag.Value == true && dmoRepeaterVisibleFlag.Visible))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }

                            functionIdField.Value = 0;
                            break;
                        }
                    }

                case 7:
                    {
                        IBoolField groupVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/group") as IBoolField;
                        IRefField tmoTgIndex = self.GetField("../index_change_tg") as IRefField;
                        // A new pick of function 7 clears the talkgroup reference, so the user has
                        // to choose an entry again.
                        if ((self.IsSelfValidating))
                        {
                            tmoTgIndex.AbsIndex = -1;
                        }
                        // Keeps the function only when the group feature is on and at least one
                        // programmed TMO talkgroup exists. Otherwise the talkgroup reference is
                        // also reset.
                        if (groupVisibleFlag.Value == true && CheckIsValidTmoTgExist(self))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            ResetRefFieldWithTag(tmoTgIndex);                        
                            break;
                        }
                    }


                // Function 6 depends only on the flip_display tiering flag, and no related field
                // is cleared when it is dropped.
                case 6:
                    {
                        IBoolField flipVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/flip_display") as IBoolField;
                        if (flipVisibleFlag.Value == true)
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }

                            functionIdField.Value = 0;
                            break;
                        }
                    }

                // Function 3 stays only while power_up_mode type sits at AbsIndex 1.
                case 3:
                    {
                        IListField powerUpModeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/power_up_mode/type") as IListField;
                        if (powerUpModeField.AbsIndex == 1)
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }

                    }

                // Function 17 depends only on the horn_and_light tiering flag.
                case 17:
                    {
                        IBoolField hornAndLightVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/horn_and_light") as IBoolField;
                        if (hornAndLightVisibleFlag.Value == true)
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }
                    }

                case 13:
                    {
                        IBoolField pabxVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/pabx") as IBoolField;
                        IListField pabxCallIndex = self.GetField("../index_pabx_call") as IListField;
                        // A new pick of function 13 clears the PABX entry choice.
                        if ((self.IsSelfValidating))
                        {
                            pabxCallIndex.AbsIndex = -1;
                        }
                        if (pabxVisibleFlag.Value == true && CheckIsValidPabxNumberExist(self))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            // The PABX index is a list field, so ResetListFieldWithTag sets Index
                            // to -1 without first checking the choice, unlike the reference reset.
                            ResetListFieldWithTag(pabxCallIndex);
                            break;
                        }
                    }

                case 12:
                    {
                        IBoolField phoneVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/phone") as IBoolField;
                        IListField phoneCallIndex = self.GetField("../index_phone_call") as IListField;
                        // When the button has no index_phone_call field, function 12 is left alone
                        // and no checks are done.
                        if (phoneCallIndex == null)
                        {
                            break;
                        }
                        // A new pick of function 12 clears both the phone entry and its snapshot.
                        if ((self.IsSelfValidating))
                        {
                            phoneCallIndex.Tag = null;
                            phoneCallIndex.AbsIndex = -1;
                        }
                        // The function is kept when the phone flag is true and
                        // CheckIsValidPhoneNumberExist finds at least one number.
                        if (phoneVisibleFlag.Value == true && CheckIsValidPhoneNumberExist(self))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            ResetListFieldWithTag(phoneCallIndex);
                            break;
                        }
                    }

                case 11:
                    {
                        IBoolField privateCallDuplexVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_duplex") as IBoolField;
                        IListField privateCallIndex = self.GetField("../index_private_call") as IListField;
                        IListField privateCallType = self.GetField("../private_call_type") as IListField;
                        IBoolField privateCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private") as IBoolField;
                        // Some layouts have no "private" flag. In that case private_simplex and
                        // private_duplex decide alone, and the call type is forced to whichever
                        // single mode is enabled. When both or neither are enabled, the type is
                        // left unchanged.
                        if (privateCallVisibleFlag == null)
                        {
                            IBoolField privateSimplexCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_simplex") as IBoolField;
                            if ((self.IsSelfValidating))
                            {
                                // A new pick of function 11 resets the private call index to
                                // position 0, which is the first choice offered.
                                privateCallIndex.AbsIndex = 0;
                                if (!privateCallDuplexVisibleFlag.Value && privateSimplexCallVisibleFlag.Value)
                                {
                                    privateCallType.Value = 0;
                                }
                                else if (!privateSimplexCallVisibleFlag.Value && privateCallDuplexVisibleFlag.Value)
                                {
                                    privateCallType.Value = 1;
                                }
                            }
                            // Private call stays assigned while at least one of the two modes is
                            // enabled.
                            if ((privateSimplexCallVisibleFlag.Value == true || privateCallDuplexVisibleFlag.Value == true))
                            {
                                break;
                            }
                            else
                            {
                                IResourceService resource = ResourceServiceSingleton.LanguageResource();
                                string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                                string formatedWarningMessage = string.Format(warningMessage, functionName);
                                if (functionIdField.Visible)
                                {
                                    self.SendWarningMessage("OTB", formatedWarningMessage);
                                }
                                functionIdField.Value = 0;
                                ResetListFieldWithTag(privateCallIndex);
                                break;
                            }
                        }
                        else
                        {
                            // Example: with the private flag false and private_duplex true, a new
                            // pick sets the call type's Index to 1. In this branch the duplex-only
                            // case writes Index, not Value.
                            if ((self.IsSelfValidating))
                            {
                                privateCallIndex.AbsIndex = 0;
                                if (!privateCallVisibleFlag.Value && privateCallDuplexVisibleFlag.Value)
                                {
                                    privateCallType.Index = 1;
                                }
                                else if (!privateCallDuplexVisibleFlag.Value && privateCallVisibleFlag.Value)
                                {
                                    privateCallType.Value = 0;
                                }
                            }
                            // Here the private flag takes the place of private_simplex; the
                            // function stays while either private or private_duplex is true.
                            if ((privateCallVisibleFlag.Value == true || privateCallDuplexVisibleFlag.Value == true))
                            {
                                break;
                            }
                            else
                            {
                                IResourceService resource = ResourceServiceSingleton.LanguageResource();
                                string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                                string formatedWarningMessage = string.Format(warningMessage, functionName);
                                if (functionIdField.Visible)
                                {
                                    self.SendWarningMessage("OTB", formatedWarningMessage);
                                }
                                functionIdField.Value = 0;
                                ResetListFieldWithTag(privateCallIndex);
                                break;
                            }
                        }
                    }

                case 14:
                    {
                        IBoolField screenSaverVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/screen_saver_enabled") as IBoolField;
                        if (screenSaverVisibleFlag.Value == true)
                        {
                            break;
                        }
                        else
                        {
                            // For function 14, the warning is skipped while the user is editing
                            // the field, but the value is still reset to 0.
                            if (!self.IsSelfValidating)
                            {
                                IResourceService resource = ResourceServiceSingleton.LanguageResource();
                                string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                                string formatedWarningMessage = string.Format(warningMessage, functionName);
                                if (functionIdField.Visible)
                                {
                                    self.SendWarningMessage("OTB", formatedWarningMessage);
                                }
                            }

                            functionIdField.Value = 0;
                            break;
                        }
                    }

                case 9:
                    {
                        IBoolField predefinedTemplatesStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/predefined_templates") as IBoolField;
                        IRefField templateMessageIndex = self.GetField("../template_message_index") as IRefField;
                        // A new pick of function 9 clears the template choice.
                        if ((self.IsSelfValidating))
                        {
                            templateMessageIndex.AbsIndex = -1;
                        }
                        // Predefined templates are outgoing_mail_list records with entry_type 1;
                        // CheckIsValidPredefinedTemplateExist looks for at least one.
                        if (predefinedTemplatesStatus.Value == true && CheckIsValidPredefinedTemplateExist(self))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            ResetRefFieldWithTag(templateMessageIndex);
                            break;
                        }
                    }

                case 5:
                    {
                        IBoolField StatusVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/status") as IBoolField;
                        IRefField indexGroupStatus = self.GetField("../group_status_index") as IRefField;
                        IRefField stssiStatus = self.GetField("../group_status_short_subscriber_identity") as IRefField;
                        IListField statusAddress = self.GetField("../group_status_address_type") as IListField;
                        // A new pick of function 5 resets the status index, the group target and
                        // the address type (to 1).
                        if ((self.IsSelfValidating))
                        {
                            indexGroupStatus.AbsIndex = -1;
                            stssiStatus.Index = 0;
                            statusAddress.Value = 1;
                        }
                        // Function 5 needs the status feature and at least one programmed entry in
                        // nam1_status_list.
                        if (StatusVisibleFlag.Value == true && CheckIsValidStatusExist(self))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            // Both the status index and the group target reference are reset; the
                            // address type keeps its value.
                            ResetRefFieldWithTag(indexGroupStatus);
                            ResetRefFieldWithTag(stssiStatus);
                            break;
                        }
                    }

                case 15:
                    {
                        IBoolField templateGroupVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out") as IBoolField;
                        IRefField templateMessageIndex = self.GetField("../template_message_index") as IRefField;
                        IRefField templateMessageGroupIssi = self.GetField("../template_message_group_issi") as IRefField;
                        // A new pick of function 15 clears both the template and the group target
                        // choices.
                        if ((self.IsSelfValidating))
                        {
                            templateMessageIndex.AbsIndex = -1;
                            templateMessageGroupIssi.AbsIndex = -1;
                        }
                        if (templateGroupVisibleFlag.Value == true && CheckIsValidUserdefinedTemplateExist(self))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            // Only the template reference is reset; the group target reference is
                            // not touched in this branch.
                            ResetRefFieldWithTag(templateMessageIndex);
                            break;
                        }
                    }

                case 2:
                    {
                        IBoolField scanningOnOffVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/scanning_flags/scanning_on_off_enabled") as IBoolField;
                        IBoolField scanTgFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tg_scan") as IBoolField;
                        // Function 2 needs both the scanning on/off flag and the tg_scan flag.
                        if (scanningOnOffVisibleFlag.Value == true && scanTgFlag.Value == true)
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }
                    }

                // Function 4 depends only on the direct_mode feature flag.
                case 4:
                    {
                        IBoolField DirectVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode") as IBoolField;
                        if (DirectVisibleFlag.Value == true)
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }
                    }

                case 31:
                    {
                        // Function 31 depends on the Man_Down_Radio field in the vris block. A
                        // missing field counts as unavailable.
                        IBoolField atexManDownVisibleFlag = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
                        if ((atexManDownVisibleFlag != null) && (atexManDownVisibleFlag.Value == true))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }
                    }

                // Both ids share the bsi_sim flag; a missing flag counts as unavailable.
                case 36:
                case 37:
                    {
                        IBoolField sumoVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim") as IBoolField;
                        if ((sumoVisibleFlag != null) && (sumoVisibleFlag.Value == true))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }
                    }

                case 40:
                    {
                        //rf power class
                        IBoolField rfPowerClassVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/toggle_rf_power_class") as IBoolField;
                        // Only the flag's value is tested here, while the choice list also
                        // requires the flag to be visible.
                        if ((rfPowerClassVisibleFlag != null) && (rfPowerClassVisibleFlag.Value == true))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }
                    }

                case 41:
                    {
                        IBoolField rmsVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms") as IBoolField;
                        // Unlike the other flags, a missing rms flag keeps function 41 assigned.
                        // Only a present flag set to false unassigns it.
                        if ((rmsVisibleFlag == null) || (rmsVisibleFlag.Value == true))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }
                    }

                case 250:
                    {
                        IBoolField targetedStatusVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status") as IBoolField;
                        IRefField indexPrivateStatus = self.GetField("../private_status_index") as IRefField;
                        IListField statusTargetType = self.GetField("../private_status_target_type") as IListField;
                        // A new pick of function 250 clears the status index and sets the target
                        // type to 1.
                        if ((self.IsSelfValidating))
                        {
                            indexPrivateStatus.AbsIndex = -1;
                            statusTargetType.Value = 1;
                        }
                        // Function 250 uses the same nam1_status_list check as function 5.
                        if (targetedStatusVisibleFlag.Value == true && CheckIsValidStatusExist(self))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            // Only the status index is reset; the target type keeps its value.
                            ResetRefFieldWithTag(indexPrivateStatus);
                            break;
                        }
                    }

                case 45:
                    {
                        IListField lip_lip_type = self.GetField("/cp_all_t/cp_gps_app_block/gps_app_data/lip") as IListField;
                        IListField lip_status = self.GetField("/cp_all_t/cp_gps_app_block/gps_app_data/lip_trigger_data/lip_trigger_status/generic/status") as IListField;
                        // Function 45 needs lip equal to 1 and visible, and the generic trigger
                        // status equal to 2. The same test decides whether 45 is offered in the
                        // choice list.
                        if ((lip_lip_type != null) && (lip_lip_type.Value == 1) && (lip_lip_type.Visible)
                            && (lip_status != null) && (lip_status.Value == 2))
                        {
                            break;
                        }
                        else
                        {
                            IResourceService resource = ResourceServiceSingleton.LanguageResource();
                            string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                            string formatedWarningMessage = string.Format(warningMessage, functionName);
                            if (functionIdField.Visible)
                            {
                                self.SendWarningMessage("OTB", formatedWarningMessage);
                            }
                            functionIdField.Value = 0;
                            break;
                        }
                    }

                // Ids without a case, 0 among them, are left as they are.
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds the function choices for a button. It starts with ids that have no dependency,
        /// adds ids whose feature or list data is present, and sorts the result. Ids missing from
        /// the model and version table are silently skipped by AddOtbChoice.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_OTB_Function_ID(INode self)
        {
            List<KeyValuePair<int, string>> choiceOptionList = new List<KeyValuePair<int, string>>();
            Hashtable mOtbModelFunctionList = new Hashtable();
            // The model table decides which ids exist for this radio; the calls below only pick
            // from those.
            mOtbModelFunctionList = GetOtbFunctionList(self);

            // These ids are offered without any feature or data check, as long as the model table
            // lists them. 0, the value the validators use to unassign a button, is among them.
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 0.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 1.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 35.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 42.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 47.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 39.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 32.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 43.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 48.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 49.ToString());
            AddOtbChoice(choiceOptionList, mOtbModelFunctionList, 50.ToString());

            AddDpendencyRelatedChoice(self, choiceOptionList, mOtbModelFunctionList);

            OtbFunctionIdCompare otbFunIdCompare = new OtbFunctionIdCompare();
            // Because the list is sorted with OtbFunctionIdCompare, the order of the AddOtbChoice
            // calls does not set the display order.
            choiceOptionList.Sort(otbFunIdCompare.Compare);
            return choiceOptionList;
        }

        private static OtbFunctionIdNameList pp = new OtbFunctionIdNameList();
        /// <summary>
        /// The conditions here mirror the unassign rules in
        /// Valid_Constraint_OTB_function_ID_Common, so a function that is offered is not
        /// immediately dropped. The checks are not identical for every id; for example, 3 is
        /// offered whenever power_up_mode AbsIndex is non-zero.
        /// </summary>
        private static void AddDpendencyRelatedChoice(INode self, List<KeyValuePair<int, string>> list, Hashtable mOtbModelFunctionList)
        {
            // otbSelf is read only for the function 41 test near the end.
            IListField otbSelf = self as IListField;
            // "Audio Profile Selection"
            IRefField audioProfileField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/audio_profile_selected") as IRefField;
            // Functions 29 and 38 are offered when the global audio_profile_selected reference
            // exists and is visible.
            if (audioProfileField != null && audioProfileField.Visible)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 29.ToString());
                AddOtbChoice(list, mOtbModelFunctionList, 38.ToString());
            }

            IBoolField tgVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/group") as IBoolField;
            // Function 7 needs the group flag and at least one programmed TMO talkgroup, the same
            // test that case 7 of the function_ID validator applies.
            if ((tgVisibleFlag != null) && (tgVisibleFlag.Value == true && CheckIsValidTmoTgExist(self)))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 7.ToString());
            }

            // Functions 16, 28, 8 and 10 are added in this method without any condition.
            AddOtbChoice(list, mOtbModelFunctionList, 16.ToString());

            AddOtbChoice(list, mOtbModelFunctionList, 28.ToString());
            // Tries the hwconst path first and the audio_params path second. A dummy field counts
            // as absent, so function 30 is offered only when a real field exists.
            IField howlingMicGainReduction = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_profiles[0]/hwlg_gain_red_1");
            if (howlingMicGainReduction == null)
            {
                howlingMicGainReduction = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[0]/howling_mic_gain_reduction");
            }

            if (howlingMicGainReduction != null && !(howlingMicGainReduction is IDummyField))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 30.ToString());
            }

            IBoolField flipVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/flip_display") as IBoolField;
            // Function 6 follows the flip_display tiering flag, as in case 6 of the function_ID
            // validator.
            if (flipVisibleFlag != null && flipVisibleFlag.Value)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 6.ToString());
            }

            AddOtbChoice(list, mOtbModelFunctionList, 8.ToString());

            IListField powerUpModeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/power_up_mode/type") as IListField;
            if (powerUpModeField != null && powerUpModeField.AbsIndex != 0)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 3.ToString());
            }

            IBoolField hornAndLightVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/horn_and_light") as IBoolField;
            if (hornAndLightVisibleFlag != null && hornAndLightVisibleFlag.Value)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 17.ToString());
            }

            IBoolField calloutVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout") as IBoolField;
            // Functions 33 and 34 depend only on whether the flag field exists, not on its value.
            if (calloutVisibleFlag != null)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 33.ToString());
            }
            
            IBoolField ruiVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rui_rua") as IBoolField;
            if (ruiVisibleFlag != null)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 34.ToString());
            }

            IBoolField pabxVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/pabx") as IBoolField;
            // Function 13 needs the pabx flag and a PABX number found by
            // CheckIsValidPabxNumberExist.
            if (pabxVisibleFlag != null && pabxVisibleFlag.Value && CheckIsValidPabxNumberExist(self))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 13.ToString());
            }

            IBoolField phoneVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/phone") as IBoolField;
            // Function 12 needs the phone flag and a phone number found by
            // CheckIsValidPhoneNumberExist.
            if (phoneVisibleFlag != null && phoneVisibleFlag.Value && CheckIsValidPhoneNumberExist(self))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 12.ToString());
            }

            IBoolField privateCallDuplexVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_duplex") as IBoolField;
            IBoolField privateCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_simplex") as IBoolField;
            IBoolField privateCallVisibleFlagNew = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private") as IBoolField;
            // Uses private_simplex when it exists, and otherwise the "private" flag.
            // private_duplex is read in both cases and is assumed to exist.
            if (privateCallVisibleFlag != null)
            {
                if (privateCallVisibleFlag.Value == true || privateCallDuplexVisibleFlag.Value == true)
                {
                    AddOtbChoice(list, mOtbModelFunctionList, 11.ToString());
                }
            }
            else 
            {
                if (privateCallVisibleFlagNew != null)
                {
                    if (privateCallVisibleFlagNew.Value == true || privateCallDuplexVisibleFlag.Value == true)
                    {
                        AddOtbChoice(list, mOtbModelFunctionList, 11.ToString());
                    }
                }
            }
            
            // Function 14 follows the screen_saver_enabled tiering flag.
            IBoolField screenSaverVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/screen_saver_enabled") as IBoolField;
            if (screenSaverVisibleFlag != null && screenSaverVisibleFlag.Value)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 14.ToString());
            }

            IBoolField predefinedTemplatesStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/predefined_templates") as IBoolField;
            // Function 9 needs the predefined_templates flag and at least one outgoing_mail_list
            // record with entry_type 1.
            if (predefinedTemplatesStatus != null && predefinedTemplatesStatus.Value && CheckIsValidPredefinedTemplateExist(self))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 9.ToString());
            }

            IBoolField StatusVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/status") as IBoolField;
            // Functions 5 and 250 share CheckIsValidStatusExist but depend on different flags:
            // status for 5 and targeted_status for 250.
            if (StatusVisibleFlag != null && StatusVisibleFlag.Value && CheckIsValidStatusExist(self))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 5.ToString());
            }

            IBoolField targetedStatusVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status") as IBoolField;
            if (targetedStatusVisibleFlag != null && targetedStatusVisibleFlag.Value && CheckIsValidStatusExist(self))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 250.ToString());
            }

            IBoolField templateGroupVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/mail_out") as IBoolField;
            // Function 15 needs the mail_out flag and a user template with text.
            if (templateGroupVisibleFlag != null && templateGroupVisibleFlag.Value && CheckIsValidUserdefinedTemplateExist(self))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 15.ToString());
            }

            IBoolField scanningOnOffVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/scanning_flags/scanning_on_off_enabled") as IBoolField;
            IBoolField scanTgFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tg_scan") as IBoolField;
            // Function 2 needs both scanning_on_off_enabled and tg_scan to be true, and both flag
            // fields must exist.
            if ((scanningOnOffVisibleFlag != null && scanTgFlag != null) && (scanningOnOffVisibleFlag.Value == true && scanTgFlag.Value == true))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 2.ToString());
            }

            IBoolField DirectVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode") as IBoolField;
            if (DirectVisibleFlag != null && DirectVisibleFlag.Value)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 4.ToString());
            }

            AddOtbChoice(list, mOtbModelFunctionList, 10.ToString());

            IBoolField sumoVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim") as IBoolField;
            // Functions 36 and 37 both follow the bsi_sim flag.
            if (sumoVisibleFlag != null && sumoVisibleFlag.Value)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 37.ToString());
                AddOtbChoice(list, mOtbModelFunctionList, 36.ToString());
            }

            IBoolField rmsVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms") as IBoolField;
            if (rmsVisibleFlag != null && rmsVisibleFlag.Value)
            {

                // Function 41 is offered only when the value read from this field's cursor is one
                // of the listed ids.
                int functionIdValue = Convert.ToInt32(otbSelf.Cursor.GetValue(0));
                // Example: a cursor value of 15 offers 41, while a value of 7 does not.
                switch (functionIdValue)
                {
                    case 10:
                    case 11:
                    case 12:
                    case 15:
                    case 16:
                    case 21:
                    case 22:
                    case 23:
                        AddOtbChoice(list, mOtbModelFunctionList, 41.ToString());
                        break;
                }
            }
            
            IBoolField atexManDownVisibleFlag = self.GetField("/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio") as IBoolField;
            // Function 31 follows the Man_Down_Radio field in the vris block.
            if (atexManDownVisibleFlag != null && atexManDownVisibleFlag.Value)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 31.ToString());
            }
            
            //rf power class
            IBoolField rfPowerClassVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/toggle_rf_power_class") as IBoolField;
            // Functions 40, 44 and 46 also require their flag to be visible, not only true.
            if (rfPowerClassVisibleFlag != null && rfPowerClassVisibleFlag.Value && rfPowerClassVisibleFlag.Visible)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 40.ToString());
            }

            IBoolField dmoRepeaterVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater_mode") as IBoolField;
            if (dmoRepeaterVisibleFlag != null && dmoRepeaterVisibleFlag.Value && dmoRepeaterVisibleFlag.Visible)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 44.ToString());
            }
            
            IBoolField gatewayVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode") as IBoolField;
            if (gatewayVisibleFlag != null && gatewayVisibleFlag.Value && gatewayVisibleFlag.Visible)
            {
                AddOtbChoice(list, mOtbModelFunctionList, 46.ToString());
            }
            
            IListField lip_lip_type = self.GetField("/cp_all_t/cp_gps_app_block/gps_app_data/lip") as IListField;
            IListField lip_status = self.GetField("/cp_all_t/cp_gps_app_block/gps_app_data/lip_trigger_data/lip_trigger_status/generic/status") as IListField;
            if ((lip_lip_type != null) && (lip_lip_type.Value == 1) && (lip_lip_type.Visible)
                && (lip_status != null) && (lip_status.Value == 2))
            {
                AddOtbChoice(list, mOtbModelFunctionList, 45.ToString());
            }
        }

        /// <summary>
        /// True when at least one entry in nam1_status_list is programmed. Functions 5 and 250 both
        /// rely on it.
        /// </summary>
        private static bool CheckIsValidStatusExist(INode self)
        {
            IRecSet targetedStatusList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_status_list") as IRecSet;
            // Only the first TotalNum records are scanned, and the scan stops at the first
            // programmed one; an empty list gives false.
            for (int i = 0; i < targetedStatusList.TotalNum; i++)
            {
                IBoolField programEntry = targetedStatusList[i, "programmed_entry"] as IBoolField;
                if (programEntry.Value == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prefers the contact list, where any non-zero phone index counts as a number. Without a
        /// contact list it falls back to phone_list and looks at programmed_entry.
        /// </summary>
        private static bool CheckIsValidPhoneNumberExist(INode self)
        {
            IRecSet phoneList = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet;
            if (phoneList != null)
            {
                for (int i = 0; i < phoneList.TotalNum; i++)
                {
                    IRangeField homePhoneIndex = phoneList[i, "home_phone_index"] as IRangeField;
                    IRangeField mobilePhoneIndex = phoneList[i, "mobile_phone_index"] as IRangeField;
                    IRangeField workPhoneIndex = phoneList[i, "work_phone_index"] as IRangeField;
                    IRangeField otherPhoneIndex = phoneList[i, "other_phone_index"] as IRangeField;

                    // programmed_entry is not consulted here. Example: a contact whose only
                    // non-zero index is work_phone_index 3 is enough to return true.
                    if (homePhoneIndex.Value != 0 || mobilePhoneIndex.Value != 0 || workPhoneIndex.Value != 0 || otherPhoneIndex.Value != 0)
                    {
                        return true;
                    }
                }
            }
            else
            {
                phoneList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/phone_list") as IRecSet;
                for (int i = 0; i < phoneList.TotalNum; i++)
                {
                    IBoolField programEntry = phoneList[i, "programmed_entry"] as IBoolField;
                    if (programEntry.Value == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same contact-list-first rule as the phone check, with pabx_number_index.
        /// </summary>
        private static bool CheckIsValidPabxNumberExist(INode self)
        {
            IRecSet phoneList = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet;
            if (phoneList != null)
            {
                for (int i = 0; i < phoneList.TotalNum; i++)
                {
                    IRangeField pabxNumberIndex = phoneList[i, "pabx_number_index"] as IRangeField;

                    // Any non-zero pabx_number_index counts, whatever the contact's
                    // programmed_entry holds.
                    if (pabxNumberIndex.Value != 0)
                    {
                        return true;
                    }
                }
            }
            else
            { 
                IRecSet pabxNumberList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/pabx_list") as IRecSet;
                for (int i = 0; i < pabxNumberList.TotalNum; i++)
                {
                    IBoolField programEntry = pabxNumberList[i, "programmed_entry"] as IBoolField;
                    if (programEntry.Value == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether function 15 can be offered and kept.
        /// </summary>
        private static bool CheckIsValidUserdefinedTemplateExist(INode self)
        {
            //Template_Group
            IRecSet templateGroupList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/outgoing_mail_list") as IRecSet;
            if (templateGroupList != null)
            {
                for (int i = 0; i < templateGroupList.TotalNum; i++)
                {
                    IListField predefined_type = templateGroupList[i, "entry_type"] as IListField;
                    IStrField predefined_text = templateGroupList[i, "editable_text"] as IStrField;

                    // The scan stops at the first record that lacks these fields, so later records
                    // are not examined.
                    if (predefined_type == null || predefined_text == null)
                    {
                        break;
                    }

                    // A user template needs entry_type 0 and non-empty text. Predefined templates
                    // use entry_type 1.
                    if (predefined_type.Value == 0 && !String.IsNullOrEmpty(predefined_text.Value))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether function 9 can be offered and kept. It returns true when a record before
        /// the first one without entry_type has entry_type 1; the text is not checked.
        /// </summary>
        private static bool CheckIsValidPredefinedTemplateExist(INode self)
        {
            //Template_Message
            IRecSet templateMessageList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/outgoing_mail_list") as IRecSet;
            if (templateMessageList != null)
            {
                for (int i = 0; i < templateMessageList.TotalNum; i++)
                {
                    IListField predefined_type = templateMessageList[i, "entry_type"] as IListField;
                    if (predefined_type == null)
                    {
                        break;
                    }
                    if (predefined_type.Value == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Function 7 relies on this check in both the choice list and the function_ID validator.
        /// </summary>
        private static bool CheckIsValidTmoTgExist(INode self)
        {
            //TMO_TG
            IRecSet tmoTgList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
            if (tmoTgList != null)
            {
                // Scans every MaxNum slot, not only TotalNum, and looks first in the zone list,
                // then in nam1_tg_list.
                for (int i = 0; i < tmoTgList.MaxNum; i++)
                {
                    IListField programEntry = tmoTgList[i, "programmed_entry"] as IListField;
                    // A record without a programmed_entry list field is skipped instead of ending
                    // the scan, unlike in the template checks.
                    if (programEntry != null && programEntry.Value == 1)
                    {
                        return true;
                    }
                }
            }
            else
            {
                tmoTgList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;

                if (tmoTgList != null)
                {
                    for (int i = 0; i < tmoTgList.MaxNum; i++)
                    {
                        IListField programEntry = tmoTgList[i, "programmed_entry"] as IListField;
                        if (programEntry != null && programEntry.Value == 1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A linear scan of TetraConstants.OTB_NON_MULTI_ASSIGN_FUNCTION; each uint id is cast to
        /// int before the comparison.
        /// </summary>
        private static bool CheckIsNonMultiAssign(int functionIdValue)
        {
            foreach (uint MultiAssignId in TetraConstants.OTB_NON_MULTI_ASSIGN_FUNCTION)
            {
                int MultiAssignIdInt = (int)MultiAssignId;
                if (MultiAssignIdInt == functionIdValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when a different, visible button in one_touch_table already has the same function
        /// id. The field itself is excluded by reference.
        /// </summary>
        private static bool CheckIsAssigned(int functionIdValue, INode self)
        {
            IRecSet rootRec = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table") as IRecSet;

            if (rootRec == null)
            {
                return false;
            }

            IListField OTB_Field = self as IListField;
            // Example: buttons A and C both hold function 35 and are visible. Validating A finds C
            // and returns true; if C were hidden, it would not count.
            foreach (IRecord splitChildRec in rootRec)
            {
                // Records without a function_ID list field are skipped by the null test.
                IListField functionIdField = splitChildRec["function_ID"] as IListField;

                if ((OTB_Field != functionIdField)
                 && (null != functionIdField)
                 && (functionIdField.Visible == true)
                 && (functionIdField.Value == functionIdValue))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The TMO talkgroup reference belongs to function 7.
        /// </summary>
        public static bool Applicable_Constraint_OTB_index_change_tg(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (7 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same function 7 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_index_change_tg(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (7 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A talkgroup can be chosen when its programmed_entry list value is 1.
        /// </summary>
        public static bool ValidSelRecord_Constraint_OTB_index_change_tg(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IListField programField = record["programmed_entry"] as IListField;
            if (programField.Value == 1)
            {
                return true;
            }

            return false;
        }

        public static string SelRecordsAlias_Constraint_OTB_index_change_tg(INode self)
        {
            string result;
            IRefField refField = self as IRefField;
            string folderListName = refField.SelRecord["Folders_List_Name"].StrValue;
            // Keeps the text after the first ':'. Example: "3:North" gives "North". If there is no
            // colon, IndexOf returns -1 and the whole string is kept.
            int indexColon = folderListName.IndexOf(":", StringComparison.Ordinal);
            int length = folderListName.Length;
            string folderListNameValue = folderListName.Substring(indexColon + 1, length - indexColon - 1);
            // Example: record 0 with alias "Ops", Folders_List_Name "3:North" and id 1001 gives
            // "1:Ops:North:1001".
            result = string.Format("{0}:{1}:{2}:{3}", refField.SelRecord.RecNum + 1, refField.SelRecord["alias"].StrValue, folderListNameValue,refField.SelRecord["id"].StrValue);
            return result;
        }

        /// <summary>
        /// Validator for the TMO talkgroup reference of function 7. It tracks programmed_entry and
        /// the talkgroup id. A detach sends the warning and sets function_ID to 0, and the final
        /// reset then clears the selection and Tag. With no selection, it returns false while the
        /// function stays 7.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_change_tg(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField indexField = self as IRefField;

            if (7 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;
            if ((self.IsSelfValidating))
            {
                // Editing re-baselines the snapshot, so a new pick does not detach.
                self.Tag = null;
            }

            if (hasValideState == false && indexField.Tag == null)
            {
                return hasValideState;
            }

            if (indexField.Tag == null)
            {
                indexField.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = indexField.Tag as TetraOTBTag;

            if (7 == functionIDField.Value)
            {
                IRecord tmoTgRecord = indexField.SelRecord;
                if (tmoTgRecord == null)
                {
                    return false;
                }
                IListField programmField = tmoTgRecord["programmed_entry"] as IListField;
                IRangeField idField = tmoTgRecord["id"] as IRangeField;
                                

                // The talkgroup id is tracked, so renumbering the chosen entry also detaches the
                // button.
                if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating, (programmField.Value == 1) ? true : false, idField.Value, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    // The index is not moved here; ResetRefFieldWithTag below handles the
                    // selection.
                    functionIDField.Value = 0;
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetRefFieldWithTag(indexField);
            }

            return hasValideState;
        }

        /// <summary>
        /// Same rule as the zone talkgroup reference: programmed_entry 1 makes an instance
        /// selectable.
        /// </summary>
        public static bool ValidSelRecord_Constraint_OTB_index_change_instance_tg(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IListField programField = record["programmed_entry"] as IListField;
            if (programField.Value == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shares the alias helper with the group target of function 15.
        /// </summary>
        public static string SelRecordsAlias_Constraint_OTB_index_change_instance_tg(INode self)
        {
            string result = string.Empty;
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            result = TmoTgInZone.GetTgInstanceRecordAlias(record);
            return result;
        }

        /// <summary>
        /// Validator for the instance talkgroup reference of function 7. It follows the
        /// index_change_tg validator but tracks no values, so only an entry whose programmed_entry
        /// is no longer 1 detaches, and only outside editing.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_change_instance_tg(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField indexField = self as IRefField;

            if (7 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;
            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (hasValideState == false && indexField.Tag == null)
            {
                return hasValideState;
            }

            if (indexField.Tag == null)
            {
                indexField.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = indexField.Tag as TetraOTBTag;

            if (7 == functionIDField.Value)
            {
                IRecord tmoTgInstanceRecord = indexField.SelRecord;
                if (tmoTgInstanceRecord == null)
                {
                    return false;
                }
                IListField programmField = tmoTgInstanceRecord["programmed_entry"] as IListField;
                
                if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating , (programmField.Value == 1) ? true : false, null, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetRefFieldWithTag(indexField);
            }

            return hasValideState;
        }

        /// <summary>
        /// The PABX index belongs to function 13.
        /// </summary>
        public static bool Applicable_Constraint_OTB_index_pabx_call(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (13 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same function 13 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_index_pabx_call(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (13 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The key of each choice is the contact's pabx_number_index, not the record position. Only
        /// programmed contacts with a non-zero index are listed.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_OTB_Pabx_Index_new(INode self)
        {
            List<KeyValuePair<int, string>> choiceOptionList = new List<KeyValuePair<int, string>>();
            IRecSet contactlist = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet;
            for (int i = 0; i < contactlist.TotalNum; i++)
            {
                IField programmed_entry = contactlist[i, "programmed_entry"];
                if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                {
                    IRangeField pabxNumberIndex = contactlist[i, "pabx_number_index"] as IRangeField;
                    if (pabxNumberIndex.Value != 0)
                    {
                        // Example: pabx_number_index 4, alias "Desk" and pabx_phone "200" give key
                        // 4 and the text "4:Desk:200".
                        string value = string.Format("{0}:{1}:{2}", pabxNumberIndex.Value, contactlist[i, "alias"].StrValue, contactlist[i, "pabx_phone"].StrValue);
                        choiceOptionList.Add(new KeyValuePair<int, string>((int)pabxNumberIndex.Value, value));
                    }
                }
                
            }

            // Options are sorted with OtbContactListOptionCompare rather than left in contact
            // order.
            OtbContactListOptionCompare otbContactListCmp = new OtbContactListOptionCompare();
            choiceOptionList.Sort(otbContactListCmp.Compare);
            return choiceOptionList;
        }

        /// <summary>
        /// Validator for the PABX index in the contact list layout. The field's Value is a
        /// pabx_number_index, so the contacts are searched for the programmed one that owns it, and
        /// that contact's pabx_phone is tracked. A missing owner, a cleared selection or a changed
        /// number unassigns function 13 and resets the index.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_pabx_call_NewStructure(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField indexField = self as IListField;

            if (13 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;
            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            // On first validation, a missing selection fails without creating a snapshot.
            if (self.Tag == null)
            {
                if (indexField.AbsIndex < 0)
                {
                    return false;
                }
                // The snapshot is created only when a selection exists.
                self.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = self.Tag as TetraOTBTag;

            if (13 == functionIDField.Value )
            {
                // Reached when a snapshot survives but the selection has been cleared: the button
                // is unassigned and the method returns true.
                if (indexField.AbsIndex < 0)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                    return true;
                }
                bool pabxEnableFlag = false;
                string pabxPhone = null;

                IRecSet pabxList = ((INode)indexField).GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet;
                // Searches the contact list for the programmed entry that owns this PABX index. If
                // no entry owns it, the button is unassigned.
                for (int i = 0; i < pabxList.MaxNum; i++)
                {
                    IField programmed_entry = pabxList[i, "programmed_entry"];
                    if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                    {
                        IRangeField pabxNumberIndex = pabxList[i, "pabx_number_index"] as IRangeField;

                        // Example: the field holds 4 and the third contact has pabx_number_index
                        // 4, so that contact's pabx_phone becomes the tracked value.
                        if ((int)pabxNumberIndex.Value == indexField.Value)
                        {
                            IStrField pabxPhoneField = pabxList[i, "pabx_phone"] as IStrField;
                            pabxPhone = pabxPhoneField.Value;
                            pabxEnableFlag = true;
                            break;
                        }
                    }
                }

                if (false == pabxEnableFlag)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
                else if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating , pabxEnableFlag, pabxPhone, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetListFieldWithTag(indexField);
            }

            return hasValideState;
        }

        /// <summary>
        /// Builds PABX choices from pabx_list records whose programmed_entry is enabled, sorted
        /// like the contact list choices.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_OTB_Pabx_Index_Old(INode self)
        {
            List<KeyValuePair<int, string>> choiceOptionList = new List<KeyValuePair<int, string>>();
            IRecSet mPabxNumberSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/pabx_list") as IRecSet;
            for (int i = 0; i < mPabxNumberSet.TotalNum; i++)
            {
                IField programmed_entry = mPabxNumberSet[i, "programmed_entry"];
                if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                {
                    string phoneNumberValue = mPabxNumberSet[i, "phone_number"].StrValue;
                    // An empty number is shown as "0" so the option text keeps three parts.
                    if (string.IsNullOrEmpty(phoneNumberValue))
                    {
                        phoneNumberValue = "0";
                    }
                    // Example: record 1 with alias "Lab" and an empty number gives key 2 and the
                    // text "2:Lab:0".
                    string value = string.Format("{0}:{1}:{2}", i + 1, mPabxNumberSet[i, "alias"].StrValue, phoneNumberValue);
                    // Old-structure keys are one-based record positions, which is why the
                    // validators subtract 1.
                    choiceOptionList.Add(new KeyValuePair<int, string>(i + 1, value));
                }
            }
            OtbContactListOptionCompare otbContactListCmp = new OtbContactListOptionCompare();
            choiceOptionList.Sort(otbContactListCmp.Compare);
            return choiceOptionList;
        }

        /// <summary>
        /// Validator for the PABX index in the pabx_list layout. The value is a one-based record
        /// position and that record's phone_number is tracked; a disabled entry or a changed number
        /// unassigns function 13.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_pabx_call_OldStructure(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField indexField = self as IListField;

            if (13 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;
            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (indexField.Tag == null)
            {
                if (indexField.AbsIndex < 0)
                {
                    return false;
                }
                indexField.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = indexField.Tag as TetraOTBTag;

            if (13 == functionIDField.Value )
            {
                // Reached when a snapshot survives but the selection has been cleared.
                if (indexField.AbsIndex < 0)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                    return true;
                }

                string pabxNumber = null;

                IRecSet pabxList = ((INode)indexField).GetSet("/cp_all_t/cp_call_block/fixed_struct/pabx_list") as IRecSet;
                // The field value is one-based, so record value-1 is the chosen entry. Example:
                // value 3 reads record 2.
                IField programmed_entry = pabxList[indexField.Value - 1, "programmed_entry"];
                IStrField pabxNumberField = pabxList[indexField.Value - 1, "phone_number"] as IStrField;

                pabxNumber = pabxNumberField.Value;

                // Outside editing, a disabled entry detaches whatever its number is.
                if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating, ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry), pabxNumber, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetListFieldWithTag(indexField);
            }

            return hasValideState;
        }

        /// <summary>
        /// The phone index belongs to function 12.
        /// </summary>
        public static bool Applicable_Constraint_OTB_index_phone_call(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (12 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same function 12 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_index_phone_call(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (12 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// One contact can give up to four choices, one for each non-zero phone index.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_OTB_Phone_Index_new(INode self)
        {
            List<KeyValuePair<int, string>> choiceOptionList = new List<KeyValuePair<int, string>>();
            IRecSet contactlist = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet;
            for (int i = 0; i < contactlist.TotalNum; i++)
            {
                IField programmed_entry = contactlist[i, "programmed_entry"];
                if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                {
                    IRangeField homePhoneIndex = contactlist[i, "home_phone_index"] as IRangeField;
                    IRangeField mobilePhoneIndex = contactlist[i, "mobile_phone_index"] as IRangeField;
                    IRangeField workPhoneIndex = contactlist[i, "work_phone_index"] as IRangeField;
                    IRangeField otherPhoneIndex = contactlist[i, "other_phone_index"] as IRangeField;

                    if (homePhoneIndex.Value != 0)
                    {
                        // Example: home_phone_index 2 and mobile_phone_index 5 on one contact give
                        // keys 2 and 5, each showing its own number.
                        string value = string.Format("{0}:{1}:{2}", homePhoneIndex.Value, contactlist[i, "alias"].StrValue, contactlist[i, "home_phone"].StrValue);
                        choiceOptionList.Add(new KeyValuePair<int, string>((int)homePhoneIndex.Value, value));
                    }
                    if (mobilePhoneIndex.Value != 0)
                    {
                        string value = string.Format("{0}:{1}:{2}", mobilePhoneIndex.Value, contactlist[i, "alias"].StrValue, contactlist[i, "mobile_phone"].StrValue);
                        choiceOptionList.Add(new KeyValuePair<int, string>((int)mobilePhoneIndex.Value, value));
                    }
                    if (workPhoneIndex.Value != 0)
                    {
                        string value = string.Format("{0}:{1}:{2}", workPhoneIndex.Value, contactlist[i, "alias"].StrValue, contactlist[i, "work_phone"].StrValue);
                        choiceOptionList.Add(new KeyValuePair<int, string>((int)workPhoneIndex.Value, value));
                    }
                    if (otherPhoneIndex.Value != 0)
                    {
                        string value = string.Format("{0}:{1}:{2}", otherPhoneIndex.Value, contactlist[i, "alias"].StrValue, contactlist[i, "other_phone"].StrValue);
                        choiceOptionList.Add(new KeyValuePair<int, string>((int)otherPhoneIndex.Value, value));
                    }
                }
            }

            OtbContactListOptionCompare otbContactListCmp = new OtbContactListOptionCompare();
            choiceOptionList.Sort(otbContactListCmp.Compare);
            return choiceOptionList;
        }

        /// <summary>
        /// Validator for the phone index in the contact list layout. It follows the PABX validator,
        /// but searches each contact's four phone indexes for the field's Value and tracks the
        /// matching number.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_phone_call_NewStructure(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (12 != functionIDField.Value)
            {
                return true;
            }
            IListField indexField = self as IListField;
            bool hasValideState = true;

            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (self.Tag == null)
            {
                if (indexField.AbsIndex < 0)
                {
                    return false;
                }
                self.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = self.Tag as TetraOTBTag;

            if (12 == functionIDField.Value)
            {
                if (indexField.AbsIndex < 0)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                    return true;
                }

                bool phoneEnableFlag = false;
                string phoneNumber = null;

                IRecSet phoneList = ((INode)indexField).GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet;
                // The first of home, mobile, work and other whose index matches is used. Its
                // number becomes the tracked value.
                for (int i = 0; i < phoneList.MaxNum; i++)
                {
                    IField programmed_entry = phoneList[i, "programmed_entry"];
                    if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                    {
                        IRangeField homePhoneIndex = phoneList[i, "home_phone_index"] as IRangeField;
                        if ((int)homePhoneIndex.Value == indexField.Value)
                        {
                            IStrField homePhoneField = phoneList[i, "home_phone"] as IStrField;
                            phoneNumber = homePhoneField.Value;
                            phoneEnableFlag = true;
                            break;
                        }

                        // Example: value 5 does not match the contact's home index but matches its
                        // mobile_phone_index 5, so mobile_phone becomes the tracked number.
                        IRangeField mobilePhoneIndex = phoneList[i, "mobile_phone_index"] as IRangeField;
                        if ((int)mobilePhoneIndex.Value == indexField.Value)
                        {
                            IStrField mobilePhoneField = phoneList[i, "mobile_phone"] as IStrField;
                            phoneNumber = mobilePhoneField.Value;
                            phoneEnableFlag = true;
                            break;
                        }

                        IRangeField workPhoneIndex = phoneList[i, "work_phone_index"] as IRangeField;
                        if ((int)workPhoneIndex.Value == indexField.Value)
                        {
                            IStrField workPhoneField = phoneList[i, "work_phone"] as IStrField;
                            phoneNumber = workPhoneField.Value;
                            phoneEnableFlag = true;
                            break;
                        }


                        IRangeField otherPhoneIndex = phoneList[i, "other_phone_index"] as IRangeField;
                        if ((int)otherPhoneIndex.Value == indexField.Value)
                        {
                            IStrField otherPhoneField = phoneList[i, "other_phone"] as IStrField;
                            phoneNumber = otherPhoneField.Value;
                            phoneEnableFlag = true;
                            break;
                        }
                    }
                }


                if (false == phoneEnableFlag)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
                else if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating , phoneEnableFlag, phoneNumber, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
            }

            return hasValideState;
        }

        /// <summary>
        /// Builds phone choices from programmed phone_list records, keyed by one-based position,
        /// with an empty number shown as "0".
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_OTB_Phone_Call_Index_Old(INode self)
        {
            List<KeyValuePair<int, string>> choiceOptionList = new List<KeyValuePair<int, string>>();
            IRecSet mPhoneNumberSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/phone_list") as IRecSet;
            for (int i = 0; i < mPhoneNumberSet.TotalNum; i++)
            {
                IField programmed_entry = mPhoneNumberSet[i, "programmed_entry"];
                if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                {
                    string phoneNumberValue = mPhoneNumberSet[i, "phone_number"].StrValue;

                    if (string.IsNullOrEmpty(phoneNumberValue))
                    {
                        phoneNumberValue = "0";
                    }
                    string value = string.Format("{0}:{1}:{2}", i + 1, mPhoneNumberSet[i, "alias"].StrValue, phoneNumberValue);
                    choiceOptionList.Add(new KeyValuePair<int, string>(i + 1, value));
                }
            }
            OtbContactListOptionCompare otbContactListCmp = new OtbContactListOptionCompare();
            choiceOptionList.Sort(otbContactListCmp.Compare);
            return choiceOptionList;
        }

        /// <summary>
        /// Validator for the phone index in the phone_list layout. It mirrors the old PABX
        /// validator, using phone_list and phone_number.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_phone_call_OldStructure(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField indexField = self as IListField;

            if (12 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;
            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (indexField.Tag == null)
            {
                if (indexField.AbsIndex < 0)
                {
                    return false;
                }
                indexField.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = indexField.Tag as TetraOTBTag;

            if (12 == functionIDField.Value)
            {
                if (indexField.AbsIndex < 0)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                    return true;
                }

                string phoneNumber = null;

                IRecSet phoneList = ((INode)indexField).GetSet("/cp_all_t/cp_call_block/fixed_struct/phone_list") as IRecSet;
                // Example: value 1 reads record 0.
                IField programmed_entry = phoneList[indexField.Value - 1, "programmed_entry"];
                IStrField phoneNumberField = phoneList[indexField.Value - 1, "phone_number"] as IStrField;

                phoneNumber = phoneNumberField.Value;

                if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating, ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry), phoneNumber, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetListFieldWithTag(indexField);
            }
            return hasValideState;
        }

        /// <summary>
        /// The template index applies to functions 9 and 15, which use predefined and user
        /// templates respectively.
        /// </summary>
        public static bool Applicable_Constraint_OTB_template_message_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            if ((9 == functionIDValue)
                || (15 == functionIDValue))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Visible under the same two-function test.
        /// </summary>
        public static bool Visible_Constraint_OTB_template_message_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            if ((9 == functionIDValue)
                || (15 == functionIDValue))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Which templates can be picked depends on the function: 9 accepts entry_type 1, 15
        /// accepts entry_type 0 with text, and any other function accepts none. A record without
        /// entry_type cannot be selected.
        /// </summary>
        public static bool ValidSelRecord_Constraint_OTB_template_message_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField refField = self as IRefField;
            switch (functionIDField.Value)
            {
                case 9:
                    {
                        IRecord record = refField.SelRecord;
                        IListField entryTypeField = record["entry_type"] as IListField;
                        IStrField editableTextField = record["editable_text"] as IStrField;
                        if (entryTypeField != null)
                        {
                            if (entryTypeField.Value == 1)
                            {
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                case 15:
                    {
                        IRecord record = refField.SelRecord;
                        IListField entryTypeField = record["entry_type"] as IListField;
                        IStrField editable_textField = record["editable_text"] as IStrField;
                        if (entryTypeField != null)
                        {
                            // A user template needs entry_type 0 and non-empty editable text.
                            if (entryTypeField.Value == 0 && editable_textField.Value.Length > 0)
                            {
                                return true;
                            }
                            return false;
                        }
                        else { return false; }
                    }
                default:
                    return false;
            }

        }

        public static string SelRecordsAlias_Constraint_OTB_template_message_index(INode self)
        {
            string result;
            IRefField refField = self as IRefField;
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            int functionIDValue = functionIDField.Value;
            string addressString;

            switch (functionIDValue)
            {
                   
                case 9:
                    {
                        IListField address_type_id_Field = refField.SelRecord["address_type_id"] as IListField;
                        if (address_type_id_Field != null)
                        {
                            if (address_type_id_Field.Value == 1)
                            {
                                // Address type 3 shows the external subscriber number. Every other
                                // type shows the address field.
                                addressString = refField.SelRecord["address"].StrValue;
                            }
                            else if (address_type_id_Field.Value == 3)
                            {
                                addressString = refField.SelRecord["external_subscriber_num"].StrValue;
                            }
                            else
                            {
                                addressString = refField.SelRecord["address"].StrValue;
                            }
                        }
                        else
                        {
                            addressString = refField.SelRecord["address"].StrValue;
                        }


                        // Example: record 0 with prompt_text "Call", editable_text "me" and
                        // address "123" gives "1:Call me:123".
                        result = String.Format("{0}:{1} {2}:{3}", refField.SelRecord.RecNum + 1, refField.SelRecord["prompt_text"].StrValue, refField.SelRecord["editable_text"].StrValue, addressString);
                        return result;
                    }

                   
                case 15:
                    {
                        // Example: record 2 with text "Help" gives "3:Help".
                        result = String.Format("{0}:{1}", refField.SelRecord.RecNum + 1, refField.SelRecord["editable_text"].StrValue);
                        return result;
                    }
                   
                default:
                    {
                        result = "";
                        return result;
                    }
                   
            }
        }

        /// <summary>
        /// Validator for the template reference of functions 9 and 15. It tracks the template text
        /// and address, and requires entry_type 1 for function 9 and 0 for function 15; a detach
        /// unassigns the button. With no selection it returns false; otherwise the built-in
        /// validation decides the result.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_template_message_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField templateMessageIndex = self as IRefField;
            if ((9 != functionIDField.Value)
                && (15 != functionIDField.Value))
            {
                return true;
            }

            bool hasValideState = true;
            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (hasValideState == false && templateMessageIndex.Tag == null)
            {
                return hasValideState;
            }

            if (templateMessageIndex.Tag == null)
            {
                templateMessageIndex.Tag = new TetraOTBTag();
            }

            TetraOTBTag templateMessageIndexTag = templateMessageIndex.Tag as TetraOTBTag;

            IRecord templateMessageRecord = templateMessageIndex.SelRecord;
            if (templateMessageRecord == null)
            {
                return false;
            }
            // templateIndex remembers which function was checked. If the function changed during
            // the detach step, or neither 9 nor 15 applied, the selection is reset.
            int templateIndex = -1;
            if (9 == functionIDField.Value)
            {
                templateIndex = 9;
                IListField templateEntryType = templateMessageRecord["entry_type"] as IListField;
                IStrField templateEditableText = templateMessageRecord["editable_text"] as IStrField;
                IStrField templateAddress = templateMessageRecord["address"] as IStrField;
                // Text and address are both tracked, so editing either one in the chosen template
                // detaches the button.
                if (IsDetach_OTB_Key(((INode)templateMessageIndex).IsSelfValidating , (templateEntryType.Value == 1) ? true : false, templateEditableText.Value, templateAddress.Value, null, templateMessageIndexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                }
            }
            else if (15 == functionIDField.Value)
            {
                templateIndex = 15;
                IListField templateEntryType = templateMessageRecord["entry_type"] as IListField;
                IStrField templateEditableText = templateMessageRecord["editable_text"] as IStrField;
                IStrField templateAddress = templateMessageRecord["address"] as IStrField;
                // For function 15, a user template must keep entry_type 0; outside editing,
                // changing it away from 0 detaches the button.
                if (IsDetach_OTB_Key(((INode)templateMessageIndex).IsSelfValidating , (templateEntryType.Value == 0) ? true : false, templateEditableText.Value, templateAddress.Value, null, templateMessageIndexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                }
            }

            if (functionIDField.Value != templateIndex || templateIndex == -1)
            {
                ResetRefFieldWithTag(templateMessageIndex);
            }

            // The final result comes from the field's own built-in validation, not from the detach
            // check.
            hasValideState = self.ValidateConsInternal(self);

            return hasValideState;
        }

        /// <summary>
        /// The private call index belongs to function 11.
        /// </summary>
        public static bool Applicable_Constraint_OTB_index_private_call(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (11 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same function 11 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_index_private_call(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (11 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds private call choices: a fixed last-group-call entry with key 0, then each
        /// programmed contact with a non-zero private_id_index, keyed by that index and sorted.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_OTB_Private_Call_Index_New(INode self)
        {
            List<KeyValuePair<int, string>> choiceOptionList = new List<KeyValuePair<int, string>>();
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            string value = resource.GetString("__Choices_OTB_Private_Call_LastGroupCall");
            // Key 0 is the fixed "last group call" choice, ahead of the contacts.
            choiceOptionList.Add(new KeyValuePair<int, string>(0, value));

            IRecSet contactlist = self.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet;
            for (int i = 0; i < contactlist.TotalNum; i++)
            {

                IField programmed_entry = contactlist[i, "programmed_entry"];
                if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                {
                    IRangeField privateIdIndex = contactlist[i, "private_id_index"] as IRangeField;

                    if (privateIdIndex.Value != 0)
                    {
                        string strValue = contactlist[i, "private_id"].StrValue;
                        if (string.IsNullOrEmpty(strValue))
                        {
                            strValue = "0";
                        }
                        // The id is parsed to uint and printed back, so leading zeros drop.
                        // Example: "0042" is shown as "42".
                        uint privateidValue = Convert.ToUInt32(strValue);
                        // Example: index 3, alias "Desk" and an empty private_id give key 3 and
                        // the text "3:Desk:0".
                        value = string.Format("{0}:{1}:{2}", privateIdIndex.Value, contactlist[i, "alias"].StrValue,Convert.ToString(privateidValue));
                        choiceOptionList.Add(new KeyValuePair<int, string>((int)privateIdIndex.Value, value));
                    }
                }
            }

            OtbContactListOptionCompare otbContactListCmp = new OtbContactListOptionCompare();
            choiceOptionList.Sort(otbContactListCmp.Compare);
            return choiceOptionList;
        }

        /// <summary>
        /// Older layout: keys are one-based positions in nam1_id_list, which leaves 0 free for the
        /// last-group-call choice.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_OTB_Private_Call_Index_Old(INode self)
        {
            List<KeyValuePair<int, string>> choiceOptionList = new List<KeyValuePair<int, string>>();
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            string value = resource.GetString("__Choices_OTB_Private_Call_LastGroupCall");
            choiceOptionList.Add(new KeyValuePair<int, string>(0, value));

            IRecSet mPrivateCallIDSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_id_list") as IRecSet;
            for (int i = 0; i < mPrivateCallIDSet.TotalNum; i++)
            {
                IField programmed_entry = mPrivateCallIDSet[i, "programmed_entry"];
                if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                {
                    string privateIdValue = mPrivateCallIDSet[i, "id"].StrValue;
                    if (string.IsNullOrEmpty(privateIdValue))
                    {
                        privateIdValue = "0";
                    }
                    uint privateidvalue = Convert.ToUInt32(privateIdValue);
                    privateIdValue = Convert.ToString(privateidvalue);
                    // Example: record 0 with alias "Unit" and id "007" gives key 1 and the text
                    // "1:Unit:7".
                    value = string.Format("{0}:{1}:{2}", i + 1, mPrivateCallIDSet[i, "alias"].StrValue,privateIdValue);
                    choiceOptionList.Add(new KeyValuePair<int, string>(i + 1, value));
                }
            }

            OtbContactListOptionCompare otbContactListCmp = new OtbContactListOptionCompare();
            choiceOptionList.Sort(otbContactListCmp.Compare);
            return choiceOptionList;
        }

        /// <summary>
        /// Validator for the private call index in the contact list layout. Index 0 needs no check.
        /// Any other index follows the PABX validator: the field's Value is matched against
        /// private_id_index, and the contact's private_id is tracked.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_private_call_NewStructure(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField indexField = self as IListField;
            
            if (11 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;

            // Index 0 is the last-group-call choice, which has no entry to check, so the snapshot
            // is dropped.
            if (indexField.Index == 0)
            {
                self.Tag = null;
                return true;
            }

            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (self.Tag == null)
            {
                if (indexField.AbsIndex < 0)
                {
                    return false;
                }
                self.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = self.Tag as TetraOTBTag;

            if (11 == functionIDField.Value )
            {
                if (indexField.AbsIndex < 0)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                    return true;
                }

                bool privateCallIdEnableFlag = false;
                string privateCallIdValue = null;
                IRecSet privateCallList = ((INode)indexField).GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet;
                for (int i = 0; i < privateCallList.MaxNum; i++)
                {
                    IField programmed_entry = privateCallList[i, "programmed_entry"];
                    if (ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                    {
                        IRangeField privateIdIndex = privateCallList[i, "private_id_index"] as IRangeField;

                        if ((int)privateIdIndex.Value == indexField.Value)
                        {
                            IStrField privateCallIdField = privateCallList[i, "private_id"] as IStrField;
                            privateCallIdValue = privateCallIdField.Value;
                            privateCallIdEnableFlag = true;
                            break;
                        }
                    }
                }

                if (false == privateCallIdEnableFlag)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
                else if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating , privateCallIdEnableFlag, privateCallIdValue, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetListFieldWithTag(indexField);
            }

            return hasValideState;
        }

        /// <summary>
        /// Validator for the private call index in the nam1_id_list layout. Index 0 needs no check;
        /// any other value is a one-based position whose id is tracked.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_index_private_call_OldStructure(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField indexField = self as IListField;
            
            if (11 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;


            if (indexField.Index == 0)
            {
                indexField.Tag = null;
                return true;
            }

            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (indexField.Tag == null)
            {
                if (indexField.AbsIndex < 0)
                {
                    return false;
                }
             
                indexField.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = indexField.Tag as TetraOTBTag;

            if (11 == functionIDField.Value)
            {
                if (indexField.AbsIndex < 0)
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                    return true;
                }

                IRecSet privateCallList = ((INode)indexField).GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_id_list") as IRecSet;
                // The one-based value is mapped to its record, as in the other old-structure
                // validators.
                IField programmed_entry = privateCallList[indexField.Value - 1, "programmed_entry"];
                IStrField privateCallIdField = privateCallList[indexField.Value - 1, "id"] as IStrField;


                if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating, ContactListConstraint.ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry), privateCallIdField.Value, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    ResetListFieldWithTag(indexField);
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetListFieldWithTag(indexField);
            }

            return hasValideState;
        }

        /// <summary>
        /// The group status index belongs to function 5.
        /// </summary>
        public static bool Applicable_Constraint_OTB_group_status_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (5 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same function 5 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_group_status_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (5 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Status entries use a boolean programmed_entry.
        /// </summary>
        public static bool ValidSelRecord_Constraint_OTB_group_status_index(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IBoolField programField = record["programmed_entry"] as IBoolField;
            if (programField.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example: record 1 with alias "Busy" and id 5 gives "2:Busy:5".
        /// </summary>
        public static string SelRecordsAlias_Constraint_OTB_group_status_index(INode self)
        {
            string result;
            IRefField refField = self as IRefField;
            result = string.Format("{0}:{1}:{2}", refField.SelRecord.RecNum + 1, refField.SelRecord["alias"].StrValue, refField.SelRecord["id"].StrValue);
            return result;
        }

        /// <summary>
        /// Validator for the status reference of function 5. It tracks programmed_entry and the
        /// status id. A detach unassigns the button and moves the index to 0, and the final reset
        /// drops the Tag. With no selection it returns false; otherwise the built-in validation
        /// decides.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_OTB_group_status_index(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField indexField = self as IRefField;

            if (5 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;
            if ((self.IsSelfValidating))
            {
                self.Tag = null;
            }

            if (hasValideState == false && indexField.Tag == null)
            {
                return hasValideState;
            }

            if (indexField.Tag == null)
            {
                indexField.Tag = new TetraOTBTag();
            }

            TetraOTBTag indexTag = indexField.Tag as TetraOTBTag;

            if (5 == functionIDField.Value)
            {
                IRecord record = indexField.SelRecord;
                if (record == null)
                {
                    return false;
                }
                
                IBoolField programmField = record["programmed_entry"] as IBoolField;
                IRangeField idField = record["id"] as IRangeField;
                int statusType = Convert.ToInt32(functionIDField.Cursor.GetValue(0));
                if (IsDetach_OTB_Key(((INode)indexField).IsSelfValidating, programmField.Value, idField.Value, null, null, indexTag))
                {
                    IResourceService resource = ResourceServiceSingleton.LanguageResource();
                    string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                    string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                    functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                    functionIDField.Value = 0;
                    // After unassignment, the index is moved to the first entry.
                    indexField.AbsIndex = 0;
                }
            }

            if (0 == functionIDField.Value)
            {
                ResetRefFieldWithTag(indexField);
            }

            // The final result comes from the field's built-in validation.
            return self.ValidateConsInternal(self);
        }

        /// <summary>
        /// The private call type is shown only for function 11.
        /// </summary>
        public static bool Visible_Constraint_OTB_private_call_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (11 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validator for the private call type of function 11. It unassigns the button when the
        /// chosen call type is not enabled, and it returns true in every case.
        /// </summary>
        public static bool Valid_Constraint_OTB_private_call_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IListField privateCallType = self as IListField;
            
            if (11 == functionIDField.Value)
            {
                IBoolField duplexCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_simplex") as IBoolField;
                IBoolField simplexCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_duplex") as IBoolField;
                IBoolField privateCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private") as IBoolField;
                if (privateCallVisibleFlag == null)
                {

                    // Without the private flag, type 0 is dropped when private_simplex is false,
                    // and type 1 when private_duplex is false.
                    if (!duplexCallVisibleFlag.Value && privateCallType.Value == 0)
                    {
                        IResourceService resource = ResourceServiceSingleton.LanguageResource();
                        string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                        string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                        functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                        functionIDField.Value = 0;
                    }
                    
                    if (!simplexCallVisibleFlag.Value && privateCallType.Value == 1)
                    {
                        IResourceService resource = ResourceServiceSingleton.LanguageResource();
                        string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                        string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                        functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                        functionIDField.Value = 0;
                    }
                }
                else
                {
                    // With the private flag, type 0 depends on that flag and type 1 on
                    // private_duplex.
                    if (!privateCallVisibleFlag.Value && privateCallType.Value == 0)
                    {
                        IResourceService resource = ResourceServiceSingleton.LanguageResource();
                        string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                        string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                        functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                        functionIDField.Value = 0;
                    }

                    if (!simplexCallVisibleFlag.Value && privateCallType.Value == 1)
                    {
                        IResourceService resource = ResourceServiceSingleton.LanguageResource();
                        string warningMessage = resource.GetString("__WarningMessage_Otb_Detach");
                        string formatedWarningMessage = string.Format(warningMessage, GetFunctionNameById(functionIDField.Value));
                        functionIDField.SendWarningMessage("OTB", formatedWarningMessage);
                        functionIDField.Value = 0;
                    }
                }
            }
            else if (privateCallType.Tag == null)
            {
                // Outside function 11, a Tag of 1 is left on the type field only when it had none.
                privateCallType.Tag = 1;
            }

            return true;
        }

        /// <summary>
        /// The call type is editable only for function 11, and only when both modes it chooses
        /// between are enabled.
        /// </summary>
        public static bool Editable_Constraint_OTB_private_call_type(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (11 == functionIDField.Value)
            {
                IBoolField duplexCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_simplex") as IBoolField;
                IBoolField simplexCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_duplex") as IBoolField;
                IBoolField privateCallVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private") as IBoolField;
                if (privateCallVisibleFlag == null)
                {

                    // The call type can be changed only when both call modes are offered.
                    if (duplexCallVisibleFlag.Value && simplexCallVisibleFlag.Value)
                    {
                            return true;
                    }
                    return false;
                }
                else
                {
                    // With the private flag, editing needs both the private flag and
                    // private_duplex to be true.
                    if (privateCallVisibleFlag.Value && simplexCallVisibleFlag.Value)
                    {
                            return true;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The group target of a status belongs to function 5.
        /// </summary>
        public static bool Applicable_Constraint_OTB_group_status_short_subscriber_identity(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (5 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Visible under the same function 5 test.
        /// </summary>
        public static bool Visible_Constraint_OTB_group_status_short_subscriber_identity(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            if (5 == functionIDField.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The group target can be chosen only when targeted status is enabled.
        /// </summary>
        public static bool Editable_Constraint_OTB_group_status_short_subscriber_identity(INode self)
        {
            IBoolField targetedStatusVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status") as IBoolField;
            if (targetedStatusVisibleFlag.Value)
            {
                return true;
            }

            return false;
        }

        public static bool ValidSelRecord_Constraint_OTB_group_status_short_subscriber_identity(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            IListField programField = record["programmed_entry"] as IListField;
            if (programField.Value == 1)
            {
                return true;
            }

            return false;
        }

        public static string SelRecordsAlias_Constraint_OTB_group_status_short_subscriber_identity(INode self)
        {
            string result = string.Empty;
            IRefField refField = self as IRefField;
            IRecord record = refField.SelRecord;
            // Returns an empty alias when nothing is selected.
            if (record == null)
            {
                return result;
            }
            // The zone name comes from default_zone when the record has one, and otherwise from
            // Folders_List_Name. The text after the first ':' is shown.
            IRefField defaultZone = record["default_zone"] as IRefField;

            string folderListName;
            if (defaultZone != null)
            {
                folderListName = defaultZone.StrValue;
            }
            else
            {
                IStrField zoneField = record["Folders_List_Name"] as IStrField;
                folderListName = zoneField.StrValue;
            }

            int indexColon = folderListName.IndexOf(":", StringComparison.Ordinal);
            int length = folderListName.Length;
            string folderListNameValue = folderListName.Substring(indexColon + 1, length - indexColon - 1);
            // Example: record 0 with alias "Ops", default zone "2:East" and id 300 gives
            // "1:Ops:East:300".
            result = string.Format("{0}:{1}:{2}:{3}", record.RecNum + 1, record["alias"].StrValue, folderListNameValue, record["id"].StrValue);
            return result;
        }


        /// <summary>
        /// Keeps the chosen target only while targeted status is on, the entry is programmed, and
        /// its id still equals the id held in Tag. In every other case the Tag is dropped and the
        /// choice returns to index 0.
        /// </summary>
        public static bool Valid_Constraint_OTB_group_status_short_subscriber_identity(INode self)
        {
            IListField functionIDField = self.GetField("../function_ID") as IListField;
            IRefField refField = self as IRefField;

            if (5 != functionIDField.Value)
            {
                return true;
            }

            bool hasValideState = true;

            if (5 == functionIDField.Value)
            {

                IBoolField targetedStatusVisibleFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status") as IBoolField;
                bool targetedStatusVisibleFlagValue = targetedStatusVisibleFlag.Value;

                IRecord record = refField.SelRecord;
                IRecSet rset = refField.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;

                if (null != record)
                {

                    IRangeField idField = record["id"] as IRangeField;
                    IListField programmField = record["programmed_entry"] as IListField;

                    // Unlike the other reference validators, the Tag here holds the bare id value
                    // rather than a TetraOTBTag.
                    if (self.Tag == null)
                    {
                        self.Tag = idField.Value; 
                    }

                    // Editing the field re-baselines the id and returns the built-in validation
                    // result.
                    if (self.IsSelfValidating)
                    {
                        self.Tag = idField.Value;
                        return self.ValidateConsInternal(self);
                    }

                    int programmValue = programmField.Value;
                    if ((false == targetedStatusVisibleFlagValue) || (1 != programmValue))
                    {
                        self.Tag = null;
                        refField.Index = 0;
                    }
                    else
                    {
                        // Example: a Tag of 300 and a current id of 301 differ, so the Tag is
                        // dropped and Index returns to 0.
                        if (idField.Value != Convert.ToDouble(self.Tag))
                        {
                            self.Tag = null;
                            refField.Index = 0;
                        }
                    }
                }
                else
                {
                    self.Tag = null;
                    refField.Index = 0;
                }
            }
            else
            {
                self.Tag = null;
                refField.Index = 0;
            }

            return hasValideState;
        }

        /// <summary>
        /// Shared by the _UNG and _NML entry points below; function 1 shows the backlight mode.
        /// </summary>
        private static bool Visible_Constraint_OTB_backlight_mode(BELVEVEX.DL.Interface.INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// While function 1 is assigned, the backlight mode is kept in step with the global
        /// setting. The direction follows SyncTwoFieldsValue.
        /// </summary>
        private static bool Valid_Constraint_OTB_backlight_mode(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 1)
            {
                SyncTwoFieldsValue(self, "/cp_all_t/cp_ergo_block/ergo_data/rw/backlight_mode");
            }
            return true;
        }

        /// <summary>
        /// Both variants run the same shared check.
        /// </summary>
        public static bool Visible_Constraint_OTB_backlight_mode_UNG(INode self)
        {
            return Visible_Constraint_OTB_backlight_mode(self);
        }

        public static bool Visible_Constraint_OTB_backlight_mode_NML(INode self)
        {
            return Visible_Constraint_OTB_backlight_mode(self);
        }

        public static bool Valid_Constraint_OTB_backlight_mode_UNG(INode self)
        {
            return Valid_Constraint_OTB_backlight_mode(self);
        }

        public static bool Valid_Constraint_OTB_backlight_mode_NML(INode self)
        {
            return Valid_Constraint_OTB_backlight_mode(self);
        }

        /// <summary>
        /// The TXI status and timer fields are shown only for function 10.
        /// </summary>
        public static bool Visible_Constraint_OTB_status_id_txi_activate(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For function 10, the button's value is kept in step with the global
        /// status_id_txi_activate field.
        /// </summary>
        public static bool Valid_Constraint_OTB_status_id_txi_activate(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                SyncTwoFieldsValue(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/status_id_txi_activate");
            }
            return true;
        }

        /// <summary>
        /// The default for this field is taken from the global field it mirrors.
        /// </summary>
        public static double Default_Constraint_OTB_status_id_txi_activate(INode self)
        {
            IRangeField rangeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_id_txi_activate") as IRangeField;
            return rangeField.Default;
        }


        /// <summary>
        /// Visible only for function 10.
        /// </summary>
        public static bool Visible_Constraint_OTB_status_id_txi_deactivate(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For function 10, the value is kept in step with the global status_id_txi_deactivate
        /// field.
        /// </summary>
        public static bool Valid_Constraint_OTB_status_id_txi_deactivate(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                SyncTwoFieldsValue(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/status_id_txi_deactivate");
            }
            return true;
        }

        /// <summary>
        /// Returns the global field's Default, not its current value.
        /// </summary>
        public static double Default_Constraint_OTB_status_id_txi_deactivate(INode self)
        {
            IRangeField rangeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_id_txi_deactivate") as IRangeField;
            return rangeField.Default;
        }



        /// <summary>
        /// Visible only for function 10.
        /// </summary>
        public static bool Visible_Constraint_OTB_timer_TXI_activation(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// While function 10 is assigned, the button's TXI activation timer is kept in step with
        /// the global timer in rcs_data.
        /// </summary>
        public static bool Valid_Constraint_OTB_timer_TXI_activation(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                SyncTwoFieldsValue(self, "/cp_all_t/cp_rcs_block/rcs_data/timer_TXI_activation");
            }
            return true;
        }

        /// <summary>
        /// The default comes from the Default of the timer field in rcs_data.
        /// </summary>
        public static double Default_Constraint_OTB_timer_TXI_activation(INode self)
        {
            IRangeField rangeField = self.GetField("/cp_all_t/cp_rcs_block/rcs_data/timer_TXI_activation") as IRangeField;
            return rangeField.Default;
        }



        /// <summary>
        /// Shared by the _UNG and _NML variants; function 1 shows the backlight timer.
        /// </summary>
        private static bool Visible_Constraint_OTB_tmr_backlight(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For function 1, the timer is kept in step with the global tmr_backlight field.
        /// </summary>
        private static bool Valid_Constraint_OTB_tmr_backlight(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 1)
            {
                SyncTwoFieldsValue(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_backlight");
            }
            return true;
        }

       /// <summary>
       /// Returns the Default of the global tmr_backlight field; both public variants forward here.
       /// </summary>
       private static double Default_Constraint_OTB_tmr_backlight(INode self)
        {
            IRangeField rangeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_backlight") as IRangeField;
            return rangeField.Default;
        }

        public static bool Visible_Constraint_OTB_tmr_backlight_UNG(INode self)
        {
            return Visible_Constraint_OTB_tmr_backlight(self);
        }

        public static bool Visible_Constraint_OTB_tmr_backlight_NML(INode self)
        {
            return Visible_Constraint_OTB_tmr_backlight(self);
        }

        public static bool Valid_Constraint_OTB_tmr_backlight_UNG(INode self)
        {
            return Valid_Constraint_OTB_tmr_backlight(self);
        }

        public static bool Valid_Constraint_OTB_tmr_backlight_NML(INode self)
        {
            return Valid_Constraint_OTB_tmr_backlight(self);
        }

        public static double Default_Constraint_OTB_tmr_backlight_UNG(INode self)
        {
            return Default_Constraint_OTB_tmr_backlight(self);
        }

        public static double Default_Constraint_OTB_tmr_backlight_NML(INode self)
        {
            return Default_Constraint_OTB_tmr_backlight(self);
        }

        /// <summary>
        /// Visible only for function 10.
        /// </summary>
        public static bool Visible_Constraint_OTB_tmr_txi_cancel(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For function 10, the value is kept in step with the global tmr_txi_cancel field.
        /// </summary>
        public static bool Valid_Constraint_OTB_tmr_txi_cancel(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                SyncTwoFieldsValue(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_txi_cancel");
            }
            return true;
        }

        /// <summary>
        /// Returns the Default of the global tmr_txi_cancel field.
        /// </summary>
        public static double Default_Constraint_OTB_tmr_txi_cancel(INode self)
        {
            IRangeField rangeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_txi_cancel") as IRangeField;
            return rangeField.Default;
        }



        /// <summary>
        /// Visible only for function 10.
        /// </summary>
        public static bool Visible_Constraint_OTB_tmr_txi_started(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For function 10, the value is kept in step with the global tmr_txi_started field.
        /// </summary>
        public static bool Valid_Constraint_OTB_tmr_txi_started(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 10)
            {
                SyncTwoFieldsValue(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_txi_started");
            }
            return true;
        }

        /// <summary>
        /// Returns the Default of the global tmr_txi_started field.
        /// </summary>
        public static double Default_Constraint_OTB_tmr_txi_started(INode self)
        {
            IRangeField rangeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_txi_started") as IRangeField;
            return rangeField.Default;
        }


        /// <summary>
        /// Function 28 shows the one-touch length.
        /// </summary>
        public static bool Visible_Constraint_OTB_tod_onetouch_length(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 28)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For function 28, the value is kept in step with the global tod_onetouch_length field.
        /// </summary>
        public static bool Valid_Constraint_OTB_tod_onetouch_length(INode self)
        {
            IListField functionIdField = self.GetField("../function_ID") as IListField;
            if (functionIdField.Value == 28)
            {
                SyncTwoFieldsValue(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tod_onetouch_length");
            }
            return true;
        }
    }
}
