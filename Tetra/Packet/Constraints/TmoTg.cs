/*
 * Constraint handlers for the records of nam1_tg_list in a codeplug document. Each Editable_,
 * Valid_, PreCheck_, ValidSelRecord_, Choices_, Min_ or alias method takes the field node under
 * test and finds its record through GetEntry or Parent. From sibling fields such as
 * programmed_entry, class_of_usage and is_announc_group it decides whether the field may be
 * edited, which values it may take, or what repaired value to write back. Two layouts are served.
 * In the newer one, nam1_tg_in_zone_list entries place a TG into folders, and
 * UpdateWholeTgDefaultFolder derives each TG's programmed_entry and default_zone from those
 * placements. In the older _OldTg one, records carry Folders_List_Name and records sharing an id
 * are kept identical by copying fields between them; list-wide work runs when the header record is
 * validated and is queued through AppendLastValidHandler while the document is in copy mode.
 */
using System;
using System.Collections.Generic;

using BELVEVEX.DL;
using BELVEVEX.DL.Exceptions;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Tetra.Packet.Constants;
using Tetra.AudioTemplate;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Holds no state of its own besides constants, so every result depends only on the document
    /// reachable from the node passed in at the time of the call.
    /// </summary>
    public static class TmoTg
    {
        /// <summary>
        /// Cap on members of one associated TG. IsAssociateTgFull counts distinct member ids
        /// against it, while PreCheck_Constraint_TmoTg_associated_tg_index counts records that
        /// point at the same index.
        /// </summary>
        private const int MAX_ATG_MEMBERS = 20;
        /// <summary>
        /// Cap on the number of distinct ids whose class_of_usage is Always_Scan, enforced by
        /// IsAlwaysScanTgFull before a record may switch to that value.
        /// </summary>
        private const int MAX_ALWAYS_SCANNED_TGS = 20;

        /// <summary>
        /// Picks the layout by whether nam1_tg_in_zone_list resolves as a record set. Because of
        /// the as-cast, a node at that path that is not an IRecSet is also reported as the older
        /// layout.
        /// </summary>
        public static bool IsNewTmoTgStructure(INode node)
        {
            IRecSet testRecset = node.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
            if (null == testRecset)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Builds "alias:id" for display, with the id cast to int so the fraction is dropped: alias
        /// "Ops" with id 1001.0 gives "Ops:1001". Both fields must exist with these types;
        /// otherwise the as-cast yields null and the property access throws.
        /// </summary>
        public static string GetTgRecordAlias(IRecord tgRecord)
        {
            IStrField aliasField = tgRecord["alias"] as IStrField;
            IRangeField idField = tgRecord["id"] as IRangeField;
            string aliasName = string.Format("{0}:{1}", aliasField.Value , ((int)idField.Value).ToString());
            return aliasName;
        }

        /// <summary>
        /// network_index values that name no entry of network_list (which is 1-based): no
        /// network, and any other network.
        /// </summary>
        public enum Network_Index_Special_Value
        {
            /// <summary>
            /// Zero is the no-selection value, so index 1 is the first list entry.
            /// </summary>
            NONE = 0,
            OTHER = 255
        }

        /// <summary>
        /// Number of records of nam1_tg_list, 0 when the codeplug has none.
        /// </summary>
        public static int GetTMOTGRecordsNumber(INode node)
        {
            IRecSet tgList = node.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            return tgList == null ? 0 : tgList.TotalNum;
        }

        /// <summary>
        /// Resets class_of_usage of the record owning node to Low without looking at its current
        /// value; node may be the record itself or one of its fields.
        /// </summary>
        public static void SetAlwaysScanTgEntryToDefault(INode node)
        {
            IRecord entry = GetEntry(node);
            IListField class_of_usage_field = entry["class_of_usage"] as IListField;
            class_of_usage_field.Value = (int)TMO_Group_Priority_Value.Low;
        }

        /// <summary>
        /// Accepts either a record or a field of it, because GetEntry resolves both to the record
        /// before class_of_usage is read.
        /// </summary>
        public static bool IsAlwaysScannedTgEntry(INode node)
        {
            IRecord tmoTg_record = GetEntry(node);
            IListField class_of_usage_field = tmoTg_record["class_of_usage"] as IListField;
            return class_of_usage_field.Value == (int)TMO_Group_Priority_Value.Always_Scan;
        }

        /// <summary>
        /// Any programmed_entry other than Not_Programmed counts as enabled, so both Programmed and
        /// Invisible entries pass this test.
        /// </summary>
        public static bool IsEnabledTgEntry(INode node)
        {
            IRecord tmoTg_record = GetEntry(node);
            IListField programmed_entry_field = tmoTg_record["programmed_entry"] as IListField;
            return (programmed_entry_field.Value != (int)Tg_Prog_Value.Not_Programmed);
        }

        /// <summary>
        /// Narrower than IsEnabledTgEntry: Invisible entries fail here. default_zone and
        /// dmo_mapping are editable only for entries that pass this test.
        /// </summary>
        public static bool IsProgrammedOnlyTgEntry(INode node)
        {
            IRecord entry = GetEntry(node);
            IListField programmed_entry_field = entry["programmed_entry"] as IListField;
            return (programmed_entry_field.Value == (int)Tg_Prog_Value.Programmed);
        }

        /// <summary>
        /// Matches only the Invisible state of programmed_entry.
        /// </summary>
        private static bool IsInvisbileTgEntry(INode node)
        {
            IRecord entry = GetEntry(node);
            IListField programmed_entry_field = entry["programmed_entry"] as IListField;
            return (programmed_entry_field.Value == (int)Tg_Prog_Value.Invisible);
        }

        /// <summary>
        /// Reads is_announc_group of the owning record; most of the editable and valid rules below
        /// turn on this flag together with the enabled state.
        /// </summary>
        private static bool IsAnnouceGroup(INode node)
        {
            IRecord entry = GetEntry(node);
            IBoolField is_announc_group_field = entry["is_announc_group"] as IBoolField;
            return is_announc_group_field.Value;
        }

        /// <summary>
        /// Lets the helpers take either a record or one of its direct fields. Only one level is
        /// climbed, so a node whose parent is not a record yields null here.
        /// </summary>
        private static IRecord GetEntry(INode node)
        {
            IRecord record;
            // The as-cast leaves curFromRecord null for a field node, which sends the lookup to
            // the parent.
            IRecord curFromRecord = node as IRecord;
            if (curFromRecord != null)
            {
                record = curFromRecord;
            }
            else
            {
                record = node.Parent as IRecord;
            }
            return record;
        }

        /// <summary>
        /// Linear scan of every record in nam1_tg_list with exact double comparison. The record
        /// that owns curIdField is part of the scan, so a value equal to its own current id also
        /// counts as taken.
        /// </summary>
        private static bool IsUniqueTgId(IRangeField curIdField, double value)
        {
            IRecSet TmoTgList = curIdField.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            foreach (IRecord tgEntry in TmoTgList)
            {
                IRangeField idField = tgEntry["id"] as IRangeField;
                if (idField.Value == value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// associated_tg_index can be edited only on an enabled entry that is neither always
        /// scanned nor an announce group itself; Valid_Constraint_TmoTg_associated_tg_index clears
        /// the reference in the same cases.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_associated_tg_index(INode self)
        {
            if (!IsEnabledTgEntry(self) ||
                IsAlwaysScannedTgEntry(self) ||
                IsAnnouceGroup(self))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A record is offered as a target only if it is enabled and flagged as an announce group,
        /// so ordinary TGs point at announce groups and never at each other.
        /// </summary>
        public static bool ValidSelRecord_Constraint_TmoTg_associated_tg_index(INode self)
        {
            IRefField recField = self as IRefField;
            IRecord tgEntry = recField.SelRecord;
            return (IsEnabledTgEntry(tgEntry) && 
                IsAnnouceGroup(tgEntry));
        }

        /// <summary>
        /// Repairs instead of reporting: the reference is reset to 0 (no selection) when the owning
        /// entry is disabled, is itself an announce group, fails internal validation, or is always
        /// scanned. Every path returns true, so this constraint never marks the field invalid.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_TmoTg_associated_tg_index(INode self)
        {
            IRefField recField = self as IRefField;
            if (IsEnabledTgEntry(self))
            {
                if (IsAnnouceGroup(self))
                {
                    recField.AbsIndex = 0;
                }
            }
            else
            {
                recField.AbsIndex = 0;
            }
            //if the selected TG is erased from zone.xml file, validate this constraint should help get its default value which is 0.
            if (!self.ValidateConsInternal(self))
            {
                recField.AbsIndex = 0;
            }
            // Checked last, so an always-scanned entry loses its associated TG even when every
            // earlier test kept it.
            if (IsAlwaysScannedTgEntry(self))
            {
                recField.AbsIndex = 0;
            }
            return true;
        }

        /// <summary>
        /// Forces ATG_call_enabled to false unless the entry is enabled and an announce group, then
        /// reports valid either way; Editable_Constraint_TmoTg_ATG_call_enabled uses the same two
        /// conditions and the two must change together.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_ATG_call_enabled(INode self)
        {
            if (!IsEnabledTgEntry(self) ||
                !IsAnnouceGroup(self))
            {
                (self as IBoolField).Value = false;
            }
            return true;
        }

        /// <summary>
        /// Same condition as the valid rule above, so the flag can only be switched on where it
        /// will be kept.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_ATG_call_enabled(INode self)
        {
            if (IsEnabledTgEntry(self) &&
                IsAnnouceGroup(self))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Announce groups are locked because Valid_Constraint_TmoTg_class_of_usage sets their
        /// priority to High on its own; disabled entries are locked at 0.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_class_of_usage(INode self)
        {
            if (!IsEnabledTgEntry(self) ||
                IsAnnouceGroup(self))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Filters the field's ValueChoiceMap by key: the key equal to Tg_Prog_Value.Not_Programmed
        /// (0) is offered only when the entry is not enabled, and every other key is kept in the
        /// order the map enumerates. The local isEnabled is true exactly when the entry is
        /// disabled.
        /// </summary>
        public static string[] Choices_Constraint_TmoTg_class_of_usage(INode self)
        {
            bool isEnabled = true;
            if (IsEnabledTgEntry(self))
            {
                isEnabled = false;
            }
            List<string> availableValues = new List<string>();
            foreach (var item in (self as IListField).ValueChoiceMap)
            {
                if(item.Key != (int)Tg_Prog_Value.Not_Programmed)
                {
                    availableValues.Add(item.Value);
                }
                else if (isEnabled)
                {
                    availableValues.Add(item.Value);
                }
            }
            return availableValues.ToArray();
        }

        /// <summary>
        /// Derives class_of_usage. A disabled entry gets 0. An enabled entry at 0 is raised to Low,
        /// and an enabled announce group is set to High. Then, if this record is the target of
        /// disaster_alert_tx_talkgroup or announcement_call_tx_talkgroup, it becomes Always_Scan,
        /// overriding the earlier step. Example: an announce group that is also the disaster alert
        /// target ends at Always_Scan (7), not High (5).
        /// </summary>
        public static bool Valid_Constraint_TmoTg_class_of_usage(INode self)
        {
            IListField listAbsIdxField = self as IListField;
            if(!IsEnabledTgEntry(self))
            {
                // Returns at once so none of the priority or always-scan rules below can give a
                // disabled entry a non-zero value.
                listAbsIdxField.Value = (int)Tg_Prog_Value.Not_Programmed;
                return true;
            }
            if (IsEnabledTgEntry(self))
            {
                if (listAbsIdxField.Value == (int)Tg_Prog_Value.Not_Programmed)
                {
                    listAbsIdxField.Value = (int)TMO_Group_Priority_Value.Low;
                }
                else if (IsAnnouceGroup(self))
                {
                    listAbsIdxField.Value = (int)TMO_Group_Priority_Value.High;
                }
                // Each lookup may return null when nothing is selected, which is why both records
                // are null-checked before use.
                IRecord fir_disaster_alert_tx_talkgroup_record = TmoTgInZone.get_TgIndex_from_RefField(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/disaster_alert_tx_talkgroup");
                IRecord sec_disaster_alert_tx_talkgroup_record = TmoTgInZone.get_TgIndex_from_RefField(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/announcement_call_tx_talkgroup");
                IRecord tmoTg_record = self.Parent as IRecord;
                // Matches by record number rather than by object identity, comparing the
                // referenced record with this field's parent record.
                if (fir_disaster_alert_tx_talkgroup_record != null && fir_disaster_alert_tx_talkgroup_record.RecNum == tmoTg_record.RecNum)
                {
                    listAbsIdxField.Value = (int)TMO_Group_Priority_Value.Always_Scan;
                }
                else if (null != sec_disaster_alert_tx_talkgroup_record && sec_disaster_alert_tx_talkgroup_record.RecNum == tmoTg_record.RecNum)
                {
                    listAbsIdxField.Value = (int)TMO_Group_Priority_Value.Always_Scan;
                }
            }
            return true;
        }

        /// <summary>
        /// Same upgrade rules as the first half of Valid_Constraint_TmoTg_class_of_usage, but it
        /// does not zero disabled entries and does not force Always_Scan for the disaster alert or
        /// announcement call targets.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_class_of_usage_Tom(INode self)
        {
            if (IsEnabledTgEntry(self))
            {
                IListField listAbsIdxField = self as IListField;
                if (listAbsIdxField.Value == (int)Tg_Prog_Value.Not_Programmed)
                {
                    listAbsIdxField.Value = (int)TMO_Group_Priority_Value.Low;
                }
                else if (IsAnnouceGroup(self))
                {
                    listAbsIdxField.Value = (int)TMO_Group_Priority_Value.High;
                }
            }
            return true;
        }

        /// <summary>
        /// The candidate record is selectable only when DMOTalkgroups.IsProgrammedStatus accepts
        /// its programmed_entry field.
        /// </summary>
        public static bool ValidSelRecord_Constraint_TmoTg_dmo_mapping(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord TmoTg_Entry = refField.SelRecord;
            IField programEntryField = TmoTg_Entry["programmed_entry"];
            return DMOTalkgroups.IsProgrammedStatus(programEntryField);
        }

        /// <summary>
        /// Clears dmo_mapping to 0 whenever the owning entry is not Programmed, Invisible included.
        /// It returns true on every path, so problems are repaired or warned about but never
        /// reported as invalid.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_TmoTg_dmo_mapping(INode self)
        {
            IRefField refField = self as IRefField;
            if (!IsProgrammedOnlyTgEntry(self))
            {
                refField.AbsIndex = 0;
                return true;
            }
            //if the selected TG is erased from zone.xml file, validate this constraint should help get its default value which is 0.
            if (!self.ValidateConsInternal(self))
            {
                // Unlike the not-programmed case, this reset also tells the user that the mapped
                // entry was erased.
                refField.AbsIndex = 0;
                self.SendWarningMessage("TmoTg", "__WarningMessage_TmoTg_mapping_erased");
                return true;
            }
            return true;
        }

        /// <summary>
        /// Display text "position:alias:range-part", where position is RecNum + 1 and range-part is
        /// the text between the first and second colon of the target's range field. Example: record
        /// 0, alias "A", range "x:y" gives "1:A:y". A range without a colon makes the [1] index
        /// throw.
        /// </summary>
        public static string SelRecordsAlias_Constraint_TmoTg_dmo_mapping(INode self)
        {
            IRefField recField = self as IRefField;
            IRecord curTGentry = recField.SelRecord;
            char[] delimiterChars = { ':' };
            IStrField curTGentryAlias = curTGentry["alias"] as IStrField;
            IStrField curTGentryRange = curTGentry["range"] as IStrField;
            string range = curTGentryRange.Value.Split(delimiterChars)[1];
            string aliasName = string.Format("{0}:{1}:{2}", curTGentry.RecNum + 1, curTGentryAlias.Value, range); 
            return aliasName;
        }

        /// <summary>
        /// Editable only for Programmed entries, matching Valid_Constraint_TmoTg_dmo_mapping, which
        /// clears the mapping otherwise.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_dmo_mapping(INode self)
        {
            if (IsProgrammedOnlyTgEntry(self))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// gck_number is editable only when both GCK_AIE_OTAR and class_of_ms/DCK_air_if_encryption
        /// are set. Both fields must exist as booleans, since their values are read without a null
        /// check.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_gck_number(INode self)
        {
            IBoolField fir_GCK_AIE_OTAR = self.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR") as IBoolField;
            IBoolField sec_GCK_AIE_OTAR = self.GetField("/cp_all_t/cp_mm_block/mm_data/class_of_ms/DCK_air_if_encryption") as IBoolField;
            if (fir_GCK_AIE_OTAR.Value && sec_GCK_AIE_OTAR.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Despite its name, this is a range check on the proposed value against the field's own
        /// Min and Max. The bounds themselves pass, anything outside is refused with the
        /// out-of-range warning.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_id_EmptyCheck(INode self, double value)
        {
            IRangeField cur_id_field = self as IRangeField;
            if (value < cur_id_field.Min || value > cur_id_field.Max)
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_OutRange");
                return false;
            }
            return true;
        }

        /// <summary>
        /// All three RunISSIEmergencyCheck calls must pass: one on the unindexed paths and one each
        /// on emergency slots [0] and [1]. Any failure sends the emergency warning and refuses the
        /// value. Where a path resolves to no field, that particular check passes.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_id_EmergencyCheck(INode self, double value)
        {
            IRangeField id_field = self as IRangeField;
            if (RunISSIEmergencyCheck(id_field,
                "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type",
                "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry/id/short_subscriber_identity") &&
                RunISSIEmergencyCheck(id_field,
                "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]",
                "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity") &&
                RunISSIEmergencyCheck(id_field,
                "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]",
                "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity"))
            {
                return true;
            }
            // Reached when at least one of the three checks found the id equal to a configured
            // emergency address.
            self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Emergency");
            return false;
        }

        /// <summary>
        /// Checks each emergency slot on its own. Slot 0 conflicts when GCK_AIE_OTAR is set,
        /// emergency_call_type[0] is 0, emgcy_group_type[0] is 1 and priority_entry[0] holds this
        /// field's current value. Slot 1 conflicts when GCK_AIE_OTAR is set, tmo_emergency_services
        /// is 1 and priority_entry[1] holds the same value. Each conflicting slot sends its own
        /// warning.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_id_EmergencyCheck_MR514(INode self, double value)
        {
            bool result = true;
            IListField emergencyCallTypeUserConffield = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emergencyCallTypeUserConfSecfield = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;
            IListField emergencyGroupTypeUserFirConffield = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField emergencyGroupTypeUserFirConfSecfield = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;

            IRangeField emergencyIssigsservfields = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity") as IRangeField;
            IRangeField emergencyIssigsservsecfields = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity") as IRangeField;
            IListField feature_flag_field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField gck_AIE_OTAR = self.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR") as IBoolField;

            IRangeField emergencyissigsserv = self as IRangeField;

            // Slot 0 is skipped when the Emergency helpers report its address field as not
            // editable or not visible, so a hidden emergency address never blocks an id.
            if (emergencyIssigsservfields != null)
            {
                if (!Emergency.Editable_Constraint_Address_List_Common_MR514(emergencyIssigsservfields) ||
                    !Emergency.Visible_Constraint_Address_List_Emergency_ISSI_GSSI_MR514(emergencyIssigsservfields))
                {
                    result = result;
                }
                else if (gck_AIE_OTAR != null &&
                    gck_AIE_OTAR.Value &&
                    emergencyCallTypeUserConffield != null &&
                    emergencyCallTypeUserConffield.Value == 0 &&
                    emergencyGroupTypeUserFirConffield != null &&
                    emergencyGroupTypeUserFirConffield.Value == 1 &&
                    emergencyIssigsservfields != null &&
                    emergencyissigsserv != null &&
                    emergencyIssigsservfields.Value == emergencyissigsserv.Value)
                {
                    self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Emergency");
                    result = false;
                }
            }

            // Slot 1 uses the tmo_emergency_services flag in place of the call and group types
            // that slot 0 uses.
            if (emergencyIssigsservsecfields != null)
            {
                if (!Emergency.Editable_Constraint_Address_List_Common_MR514(emergencyIssigsservsecfields) ||
                    !Emergency.Visible_Constraint_Address_List_Emergency_ISSI_GSSI_MR514(emergencyIssigsservsecfields))
                {
                    result = result;
                }
                else if (gck_AIE_OTAR != null &&
                    gck_AIE_OTAR.Value &&
                    feature_flag_field != null &&
                    feature_flag_field.Value == 1 &&
                    emergencyIssigsservsecfields != null &&
                    emergencyissigsserv != null &&
                    emergencyIssigsservsecfields.Value == emergencyissigsserv.Value)
                {
                    self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Emergency");
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards to the base emergency check unchanged.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_id_EmergencyCheck_Spypod(INode self, double value)
        {
            return PreCheck_Constraint_TmoTg_id_EmergencyCheck(self, value);
        }

        /// <summary>
        /// Returns false only when the group type field, the emergency address field and
        /// GCK_AIE_OTAR all resolve, the address equals the current id, the group type is 1 and
        /// GCK_AIE_OTAR is set. Convert.ToInt32 rounds both sides before the comparison, so ids
        /// 100.4 and 100.0 compare equal.
        /// </summary>
        private static bool RunISSIEmergencyCheck(IRangeField curId,
            string Emergency_GroupType_Path,
            string Emergency_ISSI_GSSI_Path)
        {
            // Paths are resolved from the id field itself, so the same check works from any record
            // of the list.
            IField emergencyGroupTypeField = (curId as INode).GetField(Emergency_GroupType_Path);
            IField emergencyISSIGSSIField = (curId as INode).GetField(Emergency_ISSI_GSSI_Path);
            IField gck_AIE_OTAR = (curId as INode).GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR");

            if (emergencyGroupTypeField != null &&
                emergencyISSIGSSIField != null &&
                gck_AIE_OTAR != null &&
                Convert.ToInt32(curId.Value) == Convert.ToInt32((emergencyISSIGSSIField as IRangeField).Value) &&
                (emergencyGroupTypeField as IListField).Value == (int)Tg_Prog_Value.Programmed &&
                (gck_AIE_OTAR as IBoolField).Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears is_announc_group on disabled or always-scanned entries and reports valid. This
        /// keeps an announce group from also being always scanned, which would collide with the
        /// High value class_of_usage gives announce groups.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_is_announce_group(INode self)
        {
            if (!IsEnabledTgEntry(self) || IsAlwaysScannedTgEntry(self))
            {
                IBoolField announceGroupField = self as IBoolField;
                if (announceGroupField.Value)
                {
                    announceGroupField.Value = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors the valid rule above: the flag can be changed only on an enabled entry that is
        /// not always scanned.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_is_announce_group(INode self)
        {
            if (!IsEnabledTgEntry(self))
                return false;
            if (IsAlwaysScannedTgEntry(self))
                return false;
            return true;
        }

        /// <summary>
        /// DGNA options are editable on any enabled entry, Invisible ones included.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_DGNA_operation(INode self)
        {
            if (IsEnabledTgEntry(self))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pins DGNA operations to Static when this record is the disaster alert or announcement
        /// call TX TG. These are the same targets that Valid_Constraint_TmoTg_class_of_usage forces
        /// to Always_Scan; other values are left as they are.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_DGNA_operations(INode self)
        {
            if (IsEnabledTgEntry(self))
            {
                IListField dgnaOptionField = self as IListField;
                IRecord fir_disaster_alert_tx_talkgroup_record = TmoTgInZone.get_TgIndex_from_RefField(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/disaster_alert_tx_talkgroup");
                IRecord sec_disaster_alert_tx_talkgroup_record = TmoTgInZone.get_TgIndex_from_RefField(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/announcement_call_tx_talkgroup");
                IRecord tmoTg_record = self.Parent as IRecord;
                // Matches by record number against this field's parent record, as in the
                // class_of_usage rule.
                if (fir_disaster_alert_tx_talkgroup_record != null && fir_disaster_alert_tx_talkgroup_record.RecNum == tmoTg_record.RecNum)
                {
                    dgnaOptionField.Value = (int)Tg_DGNA_Operations_Value.Static;
                }
                else if (null != sec_disaster_alert_tx_talkgroup_record && sec_disaster_alert_tx_talkgroup_record.RecNum == tmoTg_record.RecNum)
                {
                    dgnaOptionField.Value = (int)Tg_DGNA_Operations_Value.Static;
                }
            }
            return true;
        }        

        public static bool Valid_Constraint_TmoTg_alias(INode self)
        {
            return true;
        }

        /// <summary>
        /// Refuses a null or empty alias without changing the field; the plain variant above
        /// accepts any alias.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_alias_Tom(INode self)
        {
            string value = (self as IStrField).Value;
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the selected folder by the name TmoZone.GetTgFolderRecurName builds for it.
        /// </summary>
        public static string SelRecordAlias_constraint_TmoTg_default_zone(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord selectedFolder = refField.SelRecord;
            return TmoZone.GetTgFolderRecurName(selectedFolder);
        }

        /// <summary>
        /// Checks a proposed default folder index, which is 1-based into nam1_zone_list with 0
        /// meaning none. Clearing to 0 is allowed unless the entry is Programmed and
        /// CheckCanDisableEmergencyGssi objects because its id is the active emergency address. A
        /// real folder is allowed if it already holds this TG or TmoTgInZone.CanContainNewTg still
        /// has room.
        /// </summary>
        public static bool PreCheck_constraint_TmoTg_default_zone(INode self, int value)
        {
            if (value < 0)
                return false;
            if (value == 0)
            {
                // Tested before the programmed state, so a Programmed entry whose id is not the
                // emergency address may still be cleared.
                if (CheckCanDisableEmergencyGssi(self))
                    return true;
                if (IsProgrammedOnlyTgEntry(self))
                {
                    self.SendWarningMessage("__Feature_TmoTg",
                        "__WarningMessage_TmoTg_DefaultFolder_Disable");
                    return false;
                }
                return true;
            }

            // Checked before the list is indexed, so this special value never reaches
            // zoneList[value - 1].
            if (value == (int)Tg_Folder_Type.ALL)
                return true;
            IRecSet zoneList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            // Converts the 1-based reference to a record index: value 3 selects zoneList[2].
            IRecord folder = zoneList[value - 1];
            IRecord tgEntry = self.Parent as IRecord;
            // If any placement in the folder already selects this TG record, the folder gains
            // nothing new and needs no free slot.
            IList<IRecord> tgInstances = TmoTgInZone.GetAllEntriesBelongsToFolder(folder);
            foreach (IRecord curInstance in tgInstances)
            {
                if (TmoTgInZone.GetSelectedTg(curInstance) == tgEntry)
                    return true;
            }
            if (!TmoTgInZone.CanContainNewTg(folder))
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_DefaultFolder_Add");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only an existing folder that TmoZone reports as enabled can be chosen as the default.
        /// </summary>
        public static bool ValidSelRecord_Constraint_TmoTg_default_zone(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord folder = refField.SelRecord;
            if (folder != null && TmoZone.IsEnabledTgFolder(folder))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Editable only while the entry is Programmed; SetTgStatus clears default_zone for every
        /// other state.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_default_zone(INode self)
        {
            if (IsProgrammedOnlyTgEntry(self))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When the user edits the field, CheckTgInstance first makes sure the chosen folder holds
        /// a Programmed placement of this TG. The ALL selection is accepted as it stands. Ordinary
        /// records only run internal validation. The header record recomputes every TG's state
        /// through UpdateWholeTgDefaultFolder, deferred while the document is in copy mode.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_TmoTg_default_zone(INode self)
        {
            IRecord tg = self.Parent as IRecord;
            // Only for a direct edit: during revalidation triggered by other fields no placement
            // is added.
            if (self.IsSelfValidating)
            {
                CheckTgInstance(tg, GetDefaultFolder(tg));
            }

            IRefField defaultFolderField = self as IRefField;
            if (defaultFolderField.AbsIndex == (int)Tg_Folder_Type.ALL)
            {
                return true;
            }

            // Limits the list-wide recompute to the header record, so it runs once per pass and
            // not once per record.
            if (tg.RecNum != (int)TmoZone_TmoTg_ListHead.TGLIST_HEADER)
            {
                return self.ValidateConsInternal(self);
            }

            if (self.Document.IsInCopyMode == true)
            {
                // Queued with AppendOption.Replace rather than run for every record copied; the
                // handler runs later with this node.
                self.Document.AppendLastValidHandler(UpdateWholeTgDefaultFolder, self, AppendOption.Replace);
                return true;
            }

            UpdateWholeTgDefaultFolder(self);
            return self.ValidateConsInternal(self);
        }

        /// <summary>
        /// Groups the used nam1_tg_in_zone_list entries by the TG they select, then walks
        /// nam1_tg_list, reached as self.Parent.Parent, so self must be a field of a record in that
        /// list. A record with id 0 is forced to Not_Programmed with no default folder, even if
        /// placements point at it. Every other record gets its state from UpdateDefaultFolder with
        /// its placements, or with null when it has none.
        /// </summary>
        public static void UpdateWholeTgDefaultFolder(INode self)
        {
            IDictionary<IRecord, IList<IRecord>> tgInstancesList = GetWholeTgInstances(self);
            IRecSet tgList = self.Parent.Parent as IRecSet;

            for (int i = 0; i < tgList.TotalNum; i++)
            { 
                IRecord curTg = tgList[i];
                if (!IsTgInZoneAvaiEtry(curTg))
                {
                    SetTgStatus(curTg, null, Tg_Prog_Value.Not_Programmed);
                    continue;
                }
                // A TG with no key has no placement at all, and UpdateDefaultFolder turns the null
                // list into Not_Programmed.
                if (tgInstancesList.Keys.Contains(curTg))
                {
                    UpdateDefaultFolder(curTg, tgInstancesList[curTg]);
                }
                else
                {
                    UpdateDefaultFolder(curTg, null);
                }
            }

            // Empties the per-TG lists and the map once the pass is done; nothing is kept between
            // calls.
            if (tgInstancesList != null)
            {
                foreach (KeyValuePair<IRecord, IList<IRecord>> kvp in tgInstancesList)
                {
                    IList<IRecord> value = kvp.Value;
                    value.Clear();
                }
                tgInstancesList.Clear();
            }
        }

        /// <summary>
        /// Chooses a TG's state from its placements. The order of preference is: a Programmed
        /// placement in the current default folder, then one in the nearest ancestor folder, then
        /// the first Programmed placement anywhere, then an Invisible one, and finally
        /// Not_Programmed. SetTgStatus stores the result, and only a Programmed result keeps a
        /// default folder.
        /// </summary>
        private static void UpdateDefaultFolder(IRecord tg, IList<IRecord> instancesList)
        {
            IRecord defaultFolder = GetDefaultFolder(tg);
            // A disabled TG with no default folder simply copies the state and folder of its first
            // placement. With no placements at all it is left unchanged.
            if (null == defaultFolder && !IsEnabledTgEntry((tg)))
            {
                if (null != instancesList)
                {
                    IRecord firstInstance = instancesList[0];
                    SetTgStatus(tg,
                        TmoTgInZone.GetSelectedFolder(firstInstance),
                        TmoTgInZone.GetEntryStatus(firstInstance));
                }
                return;
            }

            // An enabled TG, or one with a default folder, that appears in no folder becomes
            // Not_Programmed.
            if (null == instancesList)
            {
                SetTgStatus(tg, null, Tg_Prog_Value.Not_Programmed);
                return;
            }

            Tg_Prog_Value programmedInstanceExisted = Tg_Prog_Value.Not_Programmed;
            // programmedInstanceExisted stays Not_Programmed when there is no default folder,
            // which matters for the Invisible branch further down.
            if (null != defaultFolder)
            {
                programmedInstanceExisted = GetInstanceStausOfSelFolder(defaultFolder, instancesList);
                if (programmedInstanceExisted == Tg_Prog_Value.Programmed)
                {
                    SetTgStatus(tg,
                        defaultFolder,
                        Tg_Prog_Value.Programmed);
                    return;
                }

                // Marks the TG Invisible at once. SetTgStatus clears default_zone for that state,
                // so a later Programmed match must set the folder again.
                if (programmedInstanceExisted == Tg_Prog_Value.Invisible)
                {
                    SetTgStatus(tg, defaultFolder, Tg_Prog_Value.Invisible);
                }

                if (programmedInstanceExisted == Tg_Prog_Value.Invisible ||
                    programmedInstanceExisted == Tg_Prog_Value.Not_Programmed)
                {
                    // Walks up from the default folder. SetTgStatusRecur makes the first ancestor
                    // that holds a Programmed placement the new default folder.
                    IRecord parentFolder = TmoZone.GetParentEntry(defaultFolder);
                    if (null != parentFolder)
                    {
                        if (SetTgStatusRecur(tg, parentFolder, instancesList))
                        {
                            return;
                        }

                        if (programmedInstanceExisted == Tg_Prog_Value.Invisible)
                        {
                            SetTgStatus(tg, parentFolder, Tg_Prog_Value.Invisible);
                        }
                    }
                }
            }

            // Fallback over all placements in nam1_tg_in_zone_list order. Example: default folder
            // F holds only an Invisible placement and no ancestor holds one, while folder G holds
            // a Programmed one; the TG ends Programmed with default G.
            IRecord selInstance = null;
            Tg_Prog_Value programInstanceExisted = GetInstanceStatus(instancesList, ref selInstance);
            if (programInstanceExisted == Tg_Prog_Value.Programmed)
            {
                SetTgStatus(tg,
                    TmoTgInZone.GetSelectedFolder(selInstance),
                    TmoTgInZone.GetEntryStatus(selInstance));
                return;
            }

            // Only Invisible placements exist. If the default folder already gave Invisible, that
            // result stands; otherwise the TG takes the first Invisible placement's folder and
            // status.
            if (programInstanceExisted == Tg_Prog_Value.Invisible)
            {
                if (programmedInstanceExisted == Tg_Prog_Value.Not_Programmed)
                {
                    SetTgStatus(tg,
                        TmoTgInZone.GetSelectedFolder(selInstance),
                        TmoTgInZone.GetEntryStatus(selInstance));
                }
                return;
            }

            // No placement is Programmed or Invisible.
            SetTgStatus(tg, null, Tg_Prog_Value.Not_Programmed);
        }

        /// <summary>
        /// Recurses through TmoZone.GetParentEntry and stops when it returns null. It returns true
        /// after marking the TG Programmed in the first folder on the chain that holds a Programmed
        /// placement of it.
        /// </summary>
        private static bool SetTgStatusRecur(IRecord tg, IRecord defaultFolder, IList<IRecord> instancesList)
        {
            if (null == defaultFolder)
            {
                return false;
            }
            Tg_Prog_Value programInstanceExisted = GetInstanceStausOfSelFolder(defaultFolder, instancesList);
            if (programInstanceExisted == Tg_Prog_Value.Programmed)
            {
                SetTgStatus(tg, defaultFolder, Tg_Prog_Value.Programmed);
                return true;
            }
            IRecord parentFolder = TmoZone.GetParentEntry(defaultFolder);
            return SetTgStatusRecur(tg, parentFolder, instancesList);
        }

        /// <summary>
        /// Makes sure folder holds a Programmed placement selecting tg. An Invisible placement
        /// there does not count, so TmoTgInZone.AddTgEntryIntoFolder is still called in that case.
        /// A null folder does nothing.
        /// </summary>
        private static void CheckTgInstance(IRecord tg, IRecord folder)
        {
            if (null == folder)
                return;

            IList<IRecord> tgEntries = TmoTgInZone.GetAllEntriesBelongsToFolder(folder);
            foreach (IRecord tgEntry in tgEntries)
            {
                if (TmoTgInZone.GetEntryStatus(tgEntry) == Tg_Prog_Value.Programmed &&
                    TmoTgInZone.GetSelectedTg(tgEntry) == tg)
                {
                    return;
                }
            }

            TmoTgInZone.AddTgEntryIntoFolder(folder, tg);
        }

        /// <summary>
        /// The first Programmed placement wins and is returned through selInstance. Otherwise the
        /// first Invisible one is kept, as long as the caller passed selInstance as null. Example:
        /// [Invisible A, Programmed B] gives Programmed with B; [Invisible A, Invisible C] gives
        /// Invisible with A.
        /// </summary>
        private static Tg_Prog_Value GetInstanceStatus(IList<IRecord> instanceList, ref IRecord selInstance)
        {
            Tg_Prog_Value instanceInvisibleExisted = Tg_Prog_Value.Not_Programmed;
            foreach (IRecord instance in instanceList)
            {
                Tg_Prog_Value entryStatus = TmoTgInZone.GetEntryStatus(instance);
                if (entryStatus == Tg_Prog_Value.Programmed)
                {
                    selInstance = instance;
                    return Tg_Prog_Value.Programmed;
                }
                if (entryStatus == Tg_Prog_Value.Invisible)
                {
                    if (selInstance == null)
                        selInstance = instance;
                    instanceInvisibleExisted = Tg_Prog_Value.Invisible;
                }
            }
            return instanceInvisibleExisted;
        }

        /// <summary>
        /// Same ranking as GetInstanceStatus, limited to placements whose selected folder is
        /// selFolder. The == on interface references compares identity, so it must be the same
        /// folder record.
        /// </summary>
        private static Tg_Prog_Value GetInstanceStausOfSelFolder(IRecord selFolder, IList<IRecord> instanceList)
        {
            Tg_Prog_Value instanceInvisibleExisted = Tg_Prog_Value.Not_Programmed;
            foreach (IRecord instance in instanceList)
            {
                if (selFolder == TmoTgInZone.GetSelectedFolder(instance))
                {
                    Tg_Prog_Value entryStatus = TmoTgInZone.GetEntryStatus(instance);
                    if (entryStatus == Tg_Prog_Value.Programmed)
                    {
                        return Tg_Prog_Value.Programmed;
                    }
                    if (entryStatus == Tg_Prog_Value.Invisible)
                    {
                        instanceInvisibleExisted = Tg_Prog_Value.Invisible;
                    }
                }
            }
            return instanceInvisibleExisted;
        }

        /// <summary>
        /// Only entries TmoTgInZone.IsUsedEntry accepts are grouped. Each list keeps
        /// nam1_tg_in_zone_list order, and that order decides which placement counts as first in
        /// UpdateDefaultFolder.
        /// </summary>
        private static IDictionary<IRecord, IList<IRecord>> GetWholeTgInstances(INode node)
        {
            IDictionary<IRecord, IList<IRecord>> tgInstancesList = new Dictionary<IRecord, IList<IRecord>>();
            IRecSet tgInZoneList = node.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
            foreach (IRecord tgInZoneEntry in tgInZoneList)
            {
                if (TmoTgInZone.IsUsedEntry(tgInZoneEntry))
                {
                    IRecord tgRecord = TmoTgInZone.GetSelectedTg(tgInZoneEntry);
                    if (tgInstancesList.Keys.Contains(tgRecord))
                    {
                        tgInstancesList[tgRecord].Add(tgInZoneEntry);
                    }
                    else 
                    {
                        IList<IRecord> instancesList = new List<IRecord>();
                        instancesList.Add(tgInZoneEntry);
                        tgInstancesList.Add(tgRecord, instancesList);
                    }
                }
            }
            return tgInstancesList;
        }

        /// <summary>
        /// Checks a proposed programmed_entry. Switching an enabled entry off is refused when
        /// CheckCanDisableEmergencyGssi finds its id in use as the emergency address. Switching a
        /// disabled entry on needs IsPassCheckOldTgFull, which finds a free record or asks the
        /// user. Other transitions pass.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_programmed_entry(INode program_entry, int value)
        {
            if (IsEnabledTgEntry(program_entry))
            {
                if (value == (int)Tg_Prog_Value.Not_Programmed)
                {
                    if (!CheckCanDisableEmergencyGssi(program_entry))
                        return false;
                }
            }
            else
            {
                IRecSet tgList = program_entry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
                IListField selfProgrammedEntry = program_entry as IListField;
                // Only turning the entry on needs a free record. Keeping a disabled entry at
                // Not_Programmed passes without a check.
                if (value != (int)Tg_Prog_Value.Not_Programmed)
                    return IsPassCheckOldTgFull(tgList, selfProgrammedEntry);
            }
            return true;
        }

        /// <summary>
        /// Forwards to the base precheck unchanged.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_programmed_entry_Spypod(INode program_entry, int value)
        {
            return PreCheck_Constraint_TmoTg_programmed_entry(program_entry, value);
        }

        /// <summary>
        /// Never editable directly; this class sets programmed_entry through SetTgStatus and
        /// CopyTgEntry.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_programmed_entry(INode program_entry)
        {
            return false;
        }

        public static bool Valid_Constraint_TmoTg_programmed_entry(INode self)
        {
            if (IsEnabledTgEntry(self) && IsAlwaysScannedTgEntry(self))
            {
                IListField classUsageField = self as IListField;
                if (classUsageField.Value != (int)TMO_Group_Priority_Value.Low)
                {
                    classUsageField.Value = (int)TMO_Group_Priority_Value.Low;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false when this record's id is the group address that emergency calls currently
        /// use, so the TG must not be disabled or lose its folder. Which settings are read depends
        /// on whether the emgcy_status feature flag field exists.
        /// </summary>
        private static bool CheckCanDisableEmergencyGssi(INode self)
        {
            bool result = true;
            IListField fir_emergency_call_type_conf_field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField sec_emergency_call_type_conf_field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;
            IListField emergency_group_type_field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField fir_emergency_group_type_field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;
            IRangeField fir_emergency_issigss_field = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity") as IRangeField;
            IRangeField sec_emergency_issigss_field = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity") as IRangeField;
            IListField tmo_emergency_services_field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField gck_AIE_OTAR = self.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR") as IBoolField;
            IRangeField cur_id = self.GetSibling("id") as IRangeField;
            IBoolField emergencyStatusField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status") as IBoolField;

            // Without emgcy_status, emergency_alarm_address selects one slot. Value 0 uses slot
            // [0], value 1 uses slot [1], and any other value leaves no slot, so the method
            // answers true.
            if (emergencyStatusField == null)
            {
                IListField cur_emerygency_call_type_field = null;
                IListField cur_emergency_group_type_field = null;
                IRangeField cur_issigsserv_field = null;

                IListField emergencyAlarmAddressField1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
                if (emergencyAlarmAddressField1 != null &&
                    fir_emergency_call_type_conf_field != null &&
                    sec_emergency_call_type_conf_field != null &&
                    emergency_group_type_field != null &&
                    fir_emergency_group_type_field != null &&
                    tmo_emergency_services_field != null &&
                    fir_emergency_issigss_field != null &&
                    sec_emergency_issigss_field != null)
                {
                    if (emergencyAlarmAddressField1.Value == 0)
                    {
                        cur_emerygency_call_type_field = fir_emergency_call_type_conf_field;
                        cur_emergency_group_type_field = emergency_group_type_field;
                        cur_issigsserv_field = fir_emergency_issigss_field;
                    }
                    else if (emergencyAlarmAddressField1.Value == 1)
                    {
                        cur_emerygency_call_type_field = sec_emergency_call_type_conf_field;
                        cur_emergency_group_type_field = fir_emergency_group_type_field;
                        cur_issigsserv_field = sec_emergency_issigss_field;
                    }
                }

                // The chosen slot blocks only when GCK_AIE_OTAR is set, its call type is 0, its
                // group type is 1 and its address equals this record's id.
                if (gck_AIE_OTAR != null &&
                    gck_AIE_OTAR.Value &&
                    cur_emerygency_call_type_field != null &&
                    cur_emergency_group_type_field != null &&
                    cur_issigsserv_field != null &&
                    cur_emerygency_call_type_field.Value == 0 &&
                    cur_emergency_group_type_field.Value == 1 &&
                    cur_issigsserv_field.Value == cur_id.Value)
                {
                    return false;
                }
                return true;
            }

            // With emgcy_status present, both slots are checked with the same rules as
            // PreCheck_Constraint_TmoTg_id_EmergencyCheck_MR514. A slot whose address the
            // Emergency helpers report as not editable or not visible is ignored.
            if (fir_emergency_issigss_field != null)
            {
                if (!Emergency.Editable_Constraint_Address_List_Common_MR514(fir_emergency_issigss_field) ||
                    !Emergency.Visible_Constraint_Address_List_Emergency_ISSI_GSSI_MR514(fir_emergency_issigss_field))
                {
                    result = result;
                }
                else if (gck_AIE_OTAR != null &&
                    gck_AIE_OTAR.Value &&
                    fir_emergency_call_type_conf_field != null &&
                    fir_emergency_call_type_conf_field.Value == 0 &&
                    emergency_group_type_field != null &&
                    emergency_group_type_field.Value == 1 &&
                    fir_emergency_issigss_field != null &&
                    cur_id != null &&
                    fir_emergency_issigss_field.Value == cur_id.Value)
                {
                    result = false;
                }
            }

            // Slot 1 blocks on the tmo_emergency_services flag instead of call and group type.
            if (sec_emergency_issigss_field != null)
            {
                if (!Emergency.Editable_Constraint_Address_List_Common_MR514(sec_emergency_issigss_field) ||
                    !Emergency.Visible_Constraint_Address_List_Emergency_ISSI_GSSI_MR514(sec_emergency_issigss_field))
                {
                    result = result;
                }
                else if (gck_AIE_OTAR != null &&
                    gck_AIE_OTAR.Value &&
                    tmo_emergency_services_field != null &&
                    tmo_emergency_services_field.Value == 1 &&
                    sec_emergency_issigss_field != null &&
                    cur_id != null &&
                    sec_emergency_issigss_field.Value == cur_id.Value)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// A record counts as usable exactly when its id is non-zero; UpdateWholeTgDefaultFolder
        /// forces records failing this to Not_Programmed.
        /// </summary>
        public static bool IsTgInZoneAvaiEtry(IRecord entry)
        {
            IRangeField idField = entry["id"] as IRangeField;
            if (idField.Value != 0.0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes status to programmed_entry. For Programmed with a folder, default_zone becomes
        /// the folder's RecNum + 1, because the reference is 1-based with 0 meaning none: RecNum 4
        /// gives 5. Programmed with a null folder leaves default_zone unchanged, and every other
        /// status clears it to 0.
        /// </summary>
        private static void SetTgStatus(IRecord entry, IRecord defaultZone, Tg_Prog_Value status)
        {
            IListField programmedStatusField = entry["programmed_entry"] as IListField;
            programmedStatusField.Value = (int)status;
            if (status == Tg_Prog_Value.Programmed)
            {
                if (null != defaultZone)
                {
                    IRefField defaultFolderField = entry["default_zone"] as IRefField;
                    defaultFolderField.AbsIndex = defaultZone.RecNum + 1;
                }
            }
            else
            {
                IRefField defaultFolderField = entry["default_zone"] as IRefField;
                defaultFolderField.AbsIndex = 0;
            }
        }

        /// <summary>
        /// May return null when default_zone selects nothing; the callers test for that.
        /// </summary>
        private static IRecord GetDefaultFolder(IRecord entry)
        {
            IRefField defaultFolderField = entry["default_zone"] as IRefField;
            return defaultFolderField.SelRecord;
        }
        

        //!!! old structure functions!!!    
        public static bool Valid_Constraint_TmoTg_alias_OldTg(INode self)
        {
            // An enabled entry with an empty alias is invalid and is not synced to other records.
            if (IsEnabledTgEntry(self))
            {
                string value = (self as IStrField).Value;
                if (string.IsNullOrEmpty(value))
                {
                    return false;
                }
            }
            // Pushes the alias and the other shared fields to every enabled record with the same
            // id.
            UpdateTgEntryFromCurrentEntry(self);
            IStrField folderList = self.GetSibling("Folders_List_Name") as IStrField;
            if (null != folderList)
            {
                string.IsNullOrEmpty(folderList.Value);
            }
            return true;
        }

        /// <summary>
        /// Only the header record triggers the recompute, and in copy mode it is queued so that it
        /// runs once after copying.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_one_touch_selected(INode self)
        {
            IRecord tg = self.Parent as IRecord;
            if (tg.RecNum != (int)TmoZone_TmoTg_ListHead.TGLIST_HEADER)
            {
                return true;
            }

            if (self.Document.IsInCopyMode == true)
            {
                self.Document.AppendLastValidHandler(UpdateWholeListOTBSelected, self, AppendOption.Replace);
                return true;
            }

            UpdateWholeListOTBSelected(self);
            return true;
        }

        /// <summary>
        /// Builds one bitmask per TG from one_touch_table and writes it into each record's
        /// one_touch_selected. Bit i is set when row i selects that TG. Example: rows 0 and 3 point
        /// at the same TG, giving 1 + 8 = 9. Enabled records with no row get 0, and so does every
        /// disabled record.
        /// </summary>
        public static void UpdateWholeListOTBSelected(INode self)
        {
            IRecSet tgList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            IDictionary<IRecord, int> otbInfoList = new Dictionary<IRecord, int>();
            IRecSet OTBList = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table") as IRecSet;
            for (int i = 0; i < OTBList.TotalNum; i++)
            {
                IListField funcField = OTBList[i, "function_ID"] as IListField;

                // Relative paths reach the sibling fields of the same one_touch_table row.
                IRefField changeField = funcField.GetField("../index_change_tg") as IRefField;
                IRefField statusField = funcField.GetField("../group_status_short_subscriber_identity") as IRefField;

                bool isEnabled = false;
                IRecord selectTG = null;

                // Only these two function kinds carry a TG reference; rows with any other function
                // add no bit.
                if (funcField.Value == (int)TMO_OneTouch_function_ID.TMO_CHANGE_SELECT_TG_SSI) 
                {
                    if ((changeField.AbsIndex >= 0) &&
                        (null != changeField.SelRecord))
                    {
                        isEnabled = true;
                        selectTG = changeField.SelRecord;
                    }
                }
                else if (funcField.Value == (int)TMO_OneTouch_function_ID.TMO_GROUP_STATUS)
                {
                    if ((statusField.AbsIndex >= 0) &&
                        (null != statusField.SelRecord))
                    {
                        isEnabled = true;
                        selectTG = statusField.SelRecord;
                    }
                }
                if (isEnabled)
                {
                    if (otbInfoList.Keys.Contains(selectTG))
                    {
                        // Each row contributes its bit once, so the addition has the same effect
                        // as a bitwise OR.
                        otbInfoList[selectTG] += (1 << i);
                    }
                    else
                    {
                        otbInfoList.Add(selectTG, (1 << i));
                    }
                }
            }

            // Disabled TGs are written 0 even when a row still points at them.
            foreach (IRecord tg in tgList)
            {
                if (IsEnabledTgEntry(tg) && otbInfoList.Keys.Contains(tg))
                {
                    (tg["one_touch_selected"] as IRangeField).Value = otbInfoList[tg];
                }
                else
                {
                    (tg["one_touch_selected"] as IRangeField).Value = 0.0;
                }
            }
            otbInfoList.Clear();
        }

        /// <summary>
        /// On a direct edit, pulls the shared fields of the first other enabled record with the
        /// same id into this one. When checkSelfProgrammed is true, disabled entries are skipped.
        /// </summary>
        private static void UpdateCurrentEntryFromPreviousEntry(INode self, bool checkSelfProgrammed)
        {
            if (self.IsSelfValidating)
            {
                IRecord tgEntry = GetEntry(self);
                if (checkSelfProgrammed &&
                    !IsEnabledTgEntry(tgEntry))
                {
                    return;
                }
                UpdateTgEntries(tgEntry, false);
            }
        }
        
        /// <summary>
        /// Only a direct edit of an enabled entry starts the sync; the work itself is deferred
        /// through Task_UpdateTgEntryFromCurrentEntry.
        /// </summary>
        private static void UpdateTgEntryFromCurrentEntry(INode self)
        {
            if (self.IsSelfValidating)
            {
                IRecord tgEntry = GetEntry(self);
                if (!IsEnabledTgEntry(tgEntry))
                {
                    return;
                }
                Task_UpdateTgEntryFromCurrentEntry(tgEntry);
            }
        }

        /// <summary>
        /// Both paths are queued with AppendOption.Replace rather than run at once. In copy mode
        /// the whole list is resynced from the top down; otherwise the edited record's values are
        /// pushed to its same-id peers.
        /// </summary>
        private static void Task_UpdateTgEntryFromCurrentEntry(IRecord selEntry)
        {
            if (selEntry.Document.IsInCopyMode == true)
            {
                selEntry.Document.AppendLastValidHandler(UpdateWholeTgEntriesFromUpToDown, selEntry.Parent, AppendOption.Replace);
                return;
            }
            selEntry.Document.AppendLastValidHandler(UpdateTgEntryFromCurrentEntryFromTask, selEntry, AppendOption.Replace);
        }

        /// <summary>
        /// Matches the INode handler signature that AppendLastValidHandler expects.
        /// </summary>
        private static void UpdateTgEntryFromCurrentEntryFromTask(INode selectEntry)
        {
            UpdateTgEntries(selectEntry as IRecord, true);
        }

        /// <summary>
        /// Two passes over the list. The first makes the earliest record of each non-zero id, whose
        /// programmed_entry Index is non-zero, the reference for that id. The second copies that
        /// reference into every later enabled record with the same id. Example: records 2 and 7
        /// share id 500, so record 7 takes record 2's fields.
        /// </summary>
        private static void UpdateWholeTgEntriesFromUpToDown(INode tgList)
        {
            IRecSet list = tgList as IRecSet;
            if (list == null)
            {
                return;
            }

            IDictionary<double, IRecord> tgInfoList = new Dictionary<double, IRecord>();
            for (int i = 0; i < list.TotalNum; i++)
            {
                IRecord entry = list[i];
                double tgId = (entry["id"] as IRangeField).Value;
                if (tgId != (int)Tg_Prog_Value.Not_Programmed &&
                    (entry["programmed_entry"] as IListField).Index != (int)Tg_Prog_Value.Not_Programmed && 
                    !tgInfoList.ContainsKey(tgId))
                {
                    tgInfoList[tgId] = entry;
                }
            }

            for (int i = 0; i < list.TotalNum; i++)
            {
                IRecord entry = list[i];
                double tgId = (entry["id"] as IRangeField).Value;
                if (tgId != (int)Tg_Prog_Value.Not_Programmed &&
                    (entry["programmed_entry"] as IListField).Value != (int)Tg_Prog_Value.Not_Programmed)
                {
                    // The lookup relies on the first pass having registered an entry for this id.
                    IRecord referEntry = tgInfoList[tgId];
                    if (referEntry != entry)
                    {
                        CopyTgEntry(referEntry, entry);
                    }
                }
            }
            tgInfoList.Clear();
        }

        /// <summary>
        /// Copies eight shared fields only when the two ids are equal. Fields not written here,
        /// such as id, default_zone, Folders_List_Name and one_touch_selected, stay per record.
        /// </summary>
        private static void CopyTgEntry(IRecord fromEntry, IRecord toEntry)
        {
            if (IsDuplicateIDEntry(fromEntry, toEntry))
            {
                (toEntry["alias"] as IStrField).Value = (fromEntry["alias"] as IStrField).Value;
                (toEntry["programmed_entry"] as IListField).Value = (fromEntry["programmed_entry"] as IListField).Value;
                (toEntry["dmo_mapping"] as IRefField).AbsIndex = (fromEntry["dmo_mapping"] as IRefField).AbsIndex;
                (toEntry["ATG_call_enabled"] as IBoolField).Value = (fromEntry["ATG_call_enabled"] as IBoolField).Value;
                (toEntry["class_of_usage"] as IListField).AbsIndex = (fromEntry["class_of_usage"] as IListField).AbsIndex;
                (toEntry["gck_number"] as IRangeField).Value = (fromEntry["gck_number"] as IRangeField).Value;
                (toEntry["is_announc_group"] as IBoolField).Value = (fromEntry["is_announc_group"] as IBoolField).Value;
                (toEntry["associated_tg_index"] as IRefField).AbsIndex = (fromEntry["associated_tg_index"] as IRefField).AbsIndex;
            }
        }

        /// <summary>
        /// Syncs same-id records among the first CalculateAllTmoFolderDefinedTGEntries records,
        /// that is, those placed in folders, skipping selEntry itself. fromCurrent pushes selEntry
        /// into every enabled peer; otherwise selEntry pulls from the first enabled peer and stops.
        /// Dependency registration is switched off for the duration.
        /// </summary>
        private static void UpdateTgEntries(IRecord selEntry, bool fromCurrent)
        {
            selEntry.DisableDepReg();

            int idx = selEntry.RecNum;
            IRecSet tgList = selEntry.Parent as IRecSet;
            IRecSet folderList = selEntry.GetNode("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            // Pulling works even for a disabled entry, so typing an existing id into a blank
            // record adopts that TG's settings.
            if (IsEnabledTgEntry(selEntry) || !fromCurrent)
            {
                // Id 0 marks a blank record and is never synced.
                if ((selEntry["id"] as IRangeField).Value != (int)Tg_Prog_Value.Not_Programmed)
                {
                    int nTotal = TmoZone.CalculateAllTmoFolderDefinedTGEntries(folderList);
                    for (int i = 0; i < nTotal; i++)
                    {
                        if (i != idx)
                        {
                            IRecord entry = tgList[i];
                            if (IsEnabledTgEntry(entry) && IsDuplicateIDEntry(selEntry, entry))
                            {
                                if (fromCurrent)
                                {
                                    CopyTgEntry(selEntry, entry);
                                }
                                else
                                {
                                    // Stops at the first peer, since all enabled peers are
                                    // expected to hold the same values.
                                    CopyTgEntry(entry, selEntry);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            selEntry.EnableDepReg();
        }

        /// <summary>
        /// Exact double comparison of the two id values.
        /// </summary>
        private static bool IsDuplicateIDEntry(IRecord curEntry, IRecord otherEntry)
        {
            return ((curEntry["id"] as IRangeField).Value == (otherEntry["id"] as IRangeField).Value);
        }

        /// <summary>
        /// On a direct edit of a Programmed, always-scanned entry, class_of_usage is reset to Low.
        /// The value is then stored in the field's Tag, and the same-id records are synced.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_programmed_entry_OldTg(INode self)
        {
            IListField selfProgrammedEntry = self as IListField;
            if (self.IsSelfValidating && IsProgrammedOnlyTgEntry(self))
            {
                if (IsAlwaysScannedTgEntry(self))
                {
                    IRecord entry = GetEntry(self);
                    (entry["class_of_usage"] as IListField).Value = (int)TMO_Group_Priority_Value.Low;
                }
            }

            if (IsEnabledTgEntry(self))
            {
                if (IsAlwaysScannedTgEntry(self))
                {
                   if (selfProgrammedEntry.Value != (int)TMO_Group_Priority_Value.Low)
                    {
                        selfProgrammedEntry.Value = (int)TMO_Group_Priority_Value.Low;
                    }
                }
            }
            selfProgrammedEntry.Tag = selfProgrammedEntry.Value;
            UpdateTgEntryFromCurrentEntry(self);
            return true;
        }

        /// <summary>
        /// Checks a proposed programmed_entry in the older layout. Going from Not_Programmed to
        /// Programmed needs a free record; any other move to Programmed passes. Disabling or hiding
        /// is allowed only while some other Programmed record has a different id. Otherwise the
        /// user is warned that at least one enabled TG must remain.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_programmed_entry_OldTg(INode self, int value)
        {
            IRecSet tgList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            IListField selfProgrammedEntry = self as IListField;
            IRangeField selfId = self.GetSibling("id") as IRangeField;

            if (value == (int)Tg_Prog_Value.Programmed && selfProgrammedEntry.Value == (int)Tg_Prog_Value.Not_Programmed)
            {
                return IsPassCheckOldTgFull(tgList, selfProgrammedEntry);
            }
            else if (value == (int)Tg_Prog_Value.Programmed)
            {
                return true;
            }
            else
            {
                foreach (IRecord tg in tgList)
                {
                    IListField programEntryField = tg["programmed_entry"] as IListField;
                    IRangeField idField = tg["id"] as IRangeField;
                    // Records sharing this id do not count, because they are copies of the same
                    // TG. Example: the only Programmed records are two with id 100, so disabling
                    // one of them is refused.
                    if (programEntryField != selfProgrammedEntry &&
                        programEntryField.Value == (int)Tg_Prog_Value.Programmed &&
                        selfId.Value != idField.Value)
                    {
                        return true;
                    }
                }
                // With no other programmed TG left, Invisible is still allowed for a new entry,
                // provided a record is free.
                if (value == (int)Tg_Prog_Value.Invisible && selfProgrammedEntry.Value == (int)Tg_Prog_Value.Not_Programmed)
                {
                    return IsPassCheckOldTgFull(tgList, selfProgrammedEntry);
                }

                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_At_Least_One_Enabled_Tg_Shall_Exist");
                return false;
            }
        }

        /// <summary>
        /// Passes as soon as any other record is Not_Programmed, so a single free record is enough,
        /// or when a record or its field cannot be read. With the list full, the user's answer to
        /// the Warning_Tmo_Tg_Full confirmation decides.
        /// </summary>
        public static bool IsPassCheckOldTgFull(IRecSet tgList, IListField selfProgrammedEntry)
        {
            foreach (IRecord record in tgList)
            {
                if(null == record)
                {
                    return true;
                }
                IListField programmedField = record["programmed_entry"] as IListField;
                if(null == programmedField)
                {
                    return true;
                }
                // The field being changed is skipped, so its own Not_Programmed state does not
                // count as free.
                if (selfProgrammedEntry != programmedField && programmedField.Value == (int)Tg_Prog_Value.Not_Programmed)
                {
                    return true;
                }
            }
            return selfProgrammedEntry.ConfirmWithUser("Warning_Tmo_Tg_Full");
        }
        
        /// <summary>
        /// Scans the folder's block of records [start, start + range) as computed by TmoZone, and
        /// returns true at the first Programmed record; Invisible ones do not count. EnableDepReg
        /// is called on both return paths to match the DisableDepReg above.
        /// </summary>
        public static bool IsFolderContainEnabeldTg(IRecord curfolderEntry)
        {
            curfolderEntry.DisableDepReg();
            int startPoint = TmoZone.CalTmoFolderDefinedStartOrPreTgEntries(curfolderEntry);
            int tgRange = TmoZone.GetTgRangeOfFolder(curfolderEntry);
            IRecSet tgList = curfolderEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            for (int i = startPoint; i < (startPoint + tgRange); i++)
            {
                IRecord tgEntry = tgList[i];
                if (TmoTg.IsProgrammedOnlyTgEntry(tgEntry))
                {
                    curfolderEntry.EnableDepReg();
                    return true;
                }
            }
            curfolderEntry.EnableDepReg();
            return false;
        }

        /// <summary>
        /// Collects the consecutive records from the folder's start point whose Folders_List_Name
        /// equals the folder's alias name in an exact, case-sensitive comparison, and stops at the
        /// first mismatch. With enableOnly, disabled records are left out of the result but do not
        /// end the scan.
        /// </summary>
        public static IList<IRecord> GetAllEntriesBelongsToSelectedFolder(IRecord curfolderEntry, bool enableOnly)
        {
            curfolderEntry.DisableDepReg();
            IList<IRecord> TGEntriesBelongsToCurrentFolder = new List<IRecord>();
            int startPoint = TmoZone.CalTmoFolderDefinedStartOrPreTgEntries(curfolderEntry);
            IRecSet tgList = curfolderEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            for (int i = startPoint; i < tgList.TotalNum; i++)
            {
                IRecord tgEntry = tgList[i];
                if (!(tgEntry["Folders_List_Name"] as IStrField).Value.Equals(TmoZone.GetTgFolderAliasName(curfolderEntry)))
                {
                    break;
                }
                if (enableOnly)
                {
                    if (IsEnabledTgEntry(tgEntry))
                    {
                        TGEntriesBelongsToCurrentFolder.Add(tgEntry);
                    }
                }
                else
                {
                    TGEntriesBelongsToCurrentFolder.Add(tgEntry);
                }
            }
            curfolderEntry.EnableDepReg();
            return TGEntriesBelongsToCurrentFolder;
        }

        /// <summary>
        /// On the header record only, lays out Folders_List_Name. Folder i owns the next
        /// GetTgRangeOfFolder records and writes its alias into them, or empty when the folder is
        /// disabled. Records past every folder are blanked. Example: ranges 3 and 2 give records
        /// 0–2 to folder 0, 3–4 to folder 1, and clear records 5 onward.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_Folders_List_Name(INode self)
        {
            bool result = true;
            int idx = (self.Parent as IRecord).RecNum;
            if (idx != (int)TmoZone_TmoTg_ListHead.TGLIST_HEADER)
            {
                return true;
            }

            IRecSet tgList = self.Parent.Parent as IRecSet;
            IRecSet folderList = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            int startPoint = 0;
            for (int i = 0; i < folderList.TotalNum; i++)
            {
                int tgRange = TmoZone.GetTgRangeOfFolder(folderList[i]);
                for (int j = startPoint; j < startPoint + tgRange; j++)
                {
                    IRecord entry = tgList[j];
                    if (TmoZone.IsEnabledTgFolder(folderList[i]))
                    {
                        (entry["Folders_List_Name"] as IStrField).Value = TmoZone.GetTgFolderAliasName(folderList[i]);
                    }
                    else
                    {
                        (entry["Folders_List_Name"] as IStrField).Value = string.Empty;
                    }
                }
                // Disabled folders still use up their range, so later folders keep their
                // positions.
                startPoint += tgRange;
            }

            // Records past every folder lose alias and id as well, which makes them blank under
            // IsTgInZoneAvaiEtry.
            for (int i = startPoint; i < tgList.TotalNum; i++)
            {
                IRecord entry = tgList[i];
                (entry["Folders_List_Name"] as IStrField).Value = string.Empty;
                (entry["alias"] as IStrField).Value = string.Empty;
                (entry["id"] as IRangeField).Value = (int)Tg_Prog_Value.Not_Programmed;
            }
            return result;
        }

        /// <summary>
        /// Records with an empty Folders_List_Name, which lie past every folder or in a disabled
        /// one, are locked.
        /// </summary>
        public static bool Editable_Constraint_TmoTg_Record_OldTg(INode self)
        {
            IRecord entry = GetEntry(self);
            IStrField folderField = entry["Folders_List_Name"] as IStrField;
            if (string.IsNullOrEmpty(folderField.Value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Minimum id of 1 for an enabled entry and 0 otherwise, so only disabled records may keep
        /// id 0.
        /// </summary>
        public static double Min_Constraint_TmoTg_id_OldTg(INode self)
        {
                IStrField aliasField = self.GetSibling("alias") as IStrField;
                if (IsEnabledTgEntry(self))
                {
                    return (double)Tg_Prog_Value.Programmed;
                }
                return (double)Tg_Prog_Value.Not_Programmed;
        }

        /// <summary>
        /// No uniqueness test here. In this layout records sharing an id are kept identical by
        /// UpdateTgEntries instead of being refused.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_id_OldTg(INode self, double value)
        {
            if (!PreCheck_Constraint_TmoTg_id_EmptyCheck(self, value))
            {
                return false;
            }

            if (!PreCheck_Constraint_TmoTg_id_EmergencyCheck(self, value))
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Emergency");
                return false;
            }
            return true;
        }

        /// <summary>
        /// An enabled record may not have id 0. Otherwise a direct edit pulls the settings of an
        /// existing enabled record with the same id, even into a disabled record.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_id_OldTg(INode self)
        {
            IRecord entry = self.Parent as IRecord;
            if (IsEnabledTgEntry(self) && (self as IRangeField).Value == (int)Tg_Prog_Value.Not_Programmed)
            {
                return false;
            }
            UpdateCurrentEntryFromPreviousEntry(self, false);
            return true;
        }

        /// <summary>
        /// The minimum id is 1 once the entry is enabled or has an alias, which matches the rule in
        /// Valid_Constraint_TmoTg_id.
        /// </summary>
        public static double Min_Constraint_TmoTg_id(INode self)
        {
            IStrField aliasField = self.GetSibling("alias") as IStrField;
            if (IsEnabledTgEntry(self) || (!string.IsNullOrEmpty(aliasField.Value)))
            {
                return (double)Tg_Prog_Value.Programmed;
            }
            return (double)Tg_Prog_Value.Not_Programmed;
        }

        /// <summary>
        /// Three checks in order: range, then uniqueness for positive ids only, then the emergency
        /// address. Id 0 skips the uniqueness test, so any number of blank records may share it.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_id(INode self, double value)
        {
            if (!PreCheck_Constraint_TmoTg_id_EmptyCheck(self, value))
            {
                return false;
            }

            if (value > 0 && !IsUniqueTgId(self as IRangeField, value))
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Duplicate");
                return false;
            }

            if (!PreCheck_Constraint_TmoTg_id_EmergencyCheck(self, value))
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Emergency");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same steps as PreCheck_Constraint_TmoTg_id, with the per-slot MR514 emergency check in
        /// place of the base one.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_id_MR514(INode self, double value)
        {
            if (!PreCheck_Constraint_TmoTg_id_EmptyCheck(self, value))
            {
                return false;
            }

            if (value > 0 && !IsUniqueTgId(self as IRangeField, value))
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Duplicate");
                return false;
            }

            if (!PreCheck_Constraint_TmoTg_id_EmergencyCheck_MR514(self, value))
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Emergency");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same steps and messages as PreCheck_Constraint_TmoTg_id.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_id_Spypod(INode self, double value)
        {
            if (!PreCheck_Constraint_TmoTg_id_EmptyCheck(self, value))
            {
                return false;
            }

            if (value > 0 && !IsUniqueTgId(self as IRangeField, value))
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Duplicate");
                return false;
            }
            if (!PreCheck_Constraint_TmoTg_id_EmergencyCheck(self, value))
            {
                self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_ID_Emergency");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A record with an alias must have a non-zero id; an empty alias with id 0 is a valid
        /// blank record.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_id(INode self)
        {
            IRecord entry = self.Parent as IRecord;
            IStrField aliasField = entry["alias"] as IStrField;
            if (!string.IsNullOrEmpty(aliasField.Value) && (self as IRangeField).Value == (int)Tg_Prog_Value.Not_Programmed)
            {
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Refuses Always_Scan when IsAlwaysScanTgFull reports the cap reached for other ids; every
        /// other value passes.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_class_of_usage_OldTg(INode self, int value)
        {
            if (value == (int)TMO_Group_Priority_Value.Always_Scan)
            {
                IRangeField id_field = self.GetSibling("id") as IRangeField;
                if (null != id_field && IsAlwaysScanTgFull(self, id_field.Value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Applies the newer class_of_usage rules first. When the change comes from another field
        /// rather than a direct edit, a Programmed entry is then taken back from Always_Scan to
        /// Low, and finally the same-id records are synced.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_class_of_usage_OldTg(INode self)
        {
            if (!Valid_Constraint_TmoTg_class_of_usage(self))
                return false;
            if (!self.IsSelfValidating && IsProgrammedOnlyTgEntry(self) && IsAlwaysScannedTgEntry(self))
            {
                (self as IListField).Value = (int)TMO_Group_Priority_Value.Low;
            }

            UpdateTgEntryFromCurrentEntry(self);
            return true;
        }

        /// <summary>
        /// Counts distinct ids, truncated to int, among always-scanned records of the list reached
        /// as self.Parent.Parent, stopping at MAX_ALWAYS_SCANNED_TGS. It is full only if that cap
        /// is hit and CurrentId is not one of the counted ids. Example: 20 distinct ids already
        /// always scanned and CurrentId 42 not among them gives a warning and true.
        /// </summary>
        public static bool IsAlwaysScanTgFull(INode self, double CurrentId)
        {
            bool result = false;
            IRecSet tgList = self.Parent.Parent as IRecSet;
            IList<int> tgEntryCount = new List<int>();
            foreach (IRecord tg in tgList)
            {
                if (IsAlwaysScannedTgEntry(tg))
                {
                    int id = (int)(tg["id"] as IRangeField).Value;
                    if (!tgEntryCount.Contains(id))
                    {
                        tgEntryCount.Add(id);
                        if (tgEntryCount.Count >= MAX_ALWAYS_SCANNED_TGS)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            if (result)
            {
                if (!tgEntryCount.Contains((int)CurrentId))
                {
                    tgEntryCount.Clear();
                    self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_COU_AlwaysScanTg_Max");
                    return true;
                }
            }
            tgEntryCount.Clear();
            return false;
        }

        /// <summary>
        /// Applies the newer ATG rule, then syncs the same-id records.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_ATG_call_enabled_OldTg(INode self)
        {
            if (!Valid_Constraint_TmoTg_ATG_call_enabled(self))
            {
                return false;
            }
            UpdateTgEntryFromCurrentEntry(self);
            return true;
        }

        /// <summary>
        /// Clearing the association (0) is always accepted.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_associated_tg_index_OldTg(INode self, int value)
        {
            if (value == 0)
            {
                return true;
            }

            IRangeField id_field = self.GetSibling("id") as IRangeField;
            if (IsAssociateTgFull(self, value, id_field.Value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// value is the 1-based list position of the proposed associated TG. For every record
        /// linked to some TG, the target's id is compared with the id at position value, and the
        /// linking records' ids are counted without duplicates up to MAX_ATG_MEMBERS. Comparing by
        /// id lets same-id copies count once. A full group still accepts a record whose id is
        /// already a member.
        /// </summary>
        public static bool IsAssociateTgFull(INode self, int value, double CurrentId)
        {
            if (value <= 0)
            {
                return false;
            }
            bool result = false;
            IRecSet tgList = self.Parent.Parent as IRecSet;
            IList<double> tgEntryCount = new List<double>();
            foreach (IRecord tg in tgList)
            {
                IRefField associated_tgIndexField = tg["associated_tg_index"] as IRefField;
                if (associated_tgIndexField.AbsIndex >= (int)AssociatedTGSel.TG1)
                {
                    // The 1-based AbsIndex is converted to a list position by subtracting one, the
                    // same way as value below.
                    IRangeField tgAssociatedIdField = tgList[associated_tgIndexField.AbsIndex - 1, "id"] as IRangeField;
                    IRangeField curIndexIdField = tgList[value - 1, "id"] as IRangeField;
                    if (tgAssociatedIdField.Value == curIndexIdField.Value)
                    {
                        double id = (tg["id"] as IRangeField).Value;
                        if (!tgEntryCount.Contains(id))
                        {
                            tgEntryCount.Add(id);
                            if (tgEntryCount.Count >= MAX_ATG_MEMBERS)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }

            if (result)
            {
                if (!tgEntryCount.Contains((int)CurrentId))
                {
                    tgEntryCount.Clear();
                    self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_AssTg_Annouce_Max");
                    return true;
                }
            }
            tgEntryCount.Clear();
            return false;
        }

        /// <summary>
        /// Display text "position:alias:folder", where position is RecNum + 1 and folder is
        /// Folders_List_Name after its first colon. Example: record 4, alias "B", folder "2:North"
        /// gives "5:B:North". A colon at position 0 keeps the whole name because only index &gt; 0
        /// splits.
        /// </summary>
        public static string SelRecordsAlias_TmoTg_Constraint_associated_tg_index_OldTg(INode self)
        {
            string curFolderEntryAlias = string.Empty;
            IRefField recField = self as IRefField;
            IRecord curTGentry = recField.SelRecord;
            IStrField curTGentryAlias = curTGentry["alias"] as IStrField;
            IStrField curTGentryFolderList = curTGentry["Folders_List_Name"] as IStrField;
            string curFolderEntry = curTGentryFolderList.Value;
            string realName = null;
            int index = curFolderEntry.IndexOf(":", StringComparison.Ordinal);
            if (index > 0)
            {
                realName = curFolderEntry.Substring(index + 1);
            }
            else
            {
                realName = curFolderEntry;
            }
            string aliasName = string.Format("{0}:{1}:{2}", curTGentry.RecNum + 1, curTGentryAlias.Value, realName);
            return aliasName;
        }

        /// <summary>
        /// Applies the newer association rules, then syncs the same-id records.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_TmoTg_associated_tg_index_OldTg(INode self)
        {
            if (!Valid_Constraint_TmoTg_associated_tg_index(self))
            {
                return false;
            }
            UpdateTgEntryFromCurrentEntry(self);
            return true;
        }

        /// <summary>
        /// Same target rule as the newer layout: only enabled announce groups can be selected.
        /// </summary>
        public static bool ValidSelRecord_Constraint_TmoTg_associated_tg_index_OldTg(INode self)
        {
            IRefField refField = self as IRefField;
            IRecord tgEntry = refField.SelRecord;
            return (IsEnabledTgEntry(tgEntry) &&
                IsAnnouceGroup(tgEntry));
        }

        /// <summary>
        /// Applies the newer DMO mapping rules, then syncs the same-id records.
        /// </summary>
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_TmoTg_dmo_mapping_OldTg(INode self)
        {
            if (!Valid_Constraint_TmoTg_dmo_mapping(self))
            {
                return false;
            }
            UpdateTgEntryFromCurrentEntry(self);
            return true;
        }

        /// <summary>
        /// gck_number has no rule of its own here; a change only triggers the same-id sync.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_gck_number_OldTg(INode self)
        {
            UpdateTgEntryFromCurrentEntry(self);
            return true;
        }

        /// <summary>
        /// Applies the newer announce-group rule, then syncs the same-id records.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_is_announce_group_OldTg(INode self)
        {
            if (!Valid_Constraint_TmoTg_is_announce_group(self))
            {
                return false;
            }
            UpdateTgEntryFromCurrentEntry(self);
            return true;
        }

        /// <summary>
        /// Same cap check as the _OldTg precheck.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_class_of_usage(INode self, int value)
        {
            if (value == (int)TMO_Group_Priority_Value.Always_Scan)
            {
                IRangeField id_field = self.GetSibling("id") as IRangeField;
                if (null != id_field && IsAlwaysScanTgFull(self, id_field.Value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts records whose associated_tg_index equals value, the raw 1-based position,
        /// including this record if it already points there. The value is refused with a warning
        /// once MAX_ATG_MEMBERS is reached. Unlike IsAssociateTgFull, this counts records rather
        /// than distinct ids.
        /// </summary>
        public static bool PreCheck_Constraint_TmoTg_associated_tg_index(INode self, int value)
        {
            if (value == 0)
            {
                return true;
            }

            int curIndexCount = 0;
            IRecSet tgList = self.Parent.Parent as IRecSet;
            foreach (IRecord tg in tgList)
            {
                IRefField associated_tgIndexField = tg["associated_tg_index"] as IRefField;
                if (associated_tgIndexField.AbsIndex == value)
                {
                    curIndexCount++;
                }

                // Tested after each record, so the loop stops as soon as the cap is hit.
                if (curIndexCount >= MAX_ATG_MEMBERS)
                {
                    self.SendWarningMessage("__Feature_TmoTg", "__WarningMessage_TmoTg_AssTg_Annouce_Max");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Display text "alias:id" with the id cast to int, as in GetTgRecordAlias.
        /// </summary>
        public static string SelRecordsAlias_TmoTg_Constraint_associated_tg_index(INode self)
        {
            string curFolderEntryAlias = string.Empty;

            IRefField recField = self as IRefField;
            IRecord curTGentry = recField.SelRecord;
            IRangeField curTGentryid = curTGentry["id"] as IRangeField;
            IStrField curTGentryAlias = curTGentry["alias"] as IStrField;
            string aliasName = string.Format("{0}:{1}", curTGentryAlias.Value, (int)curTGentryid.Value);
            return aliasName;
        }

        /// <summary>
        /// Whatever was selected, the field is written back to Folders_List_Start_At.Any and
        /// reported valid.
        /// </summary>
        public static bool Valid_Constraint_TmoTg_folders_List(INode self)
        {
            (self as IRefField).AbsIndex = (int)Folders_List_Start_At.Any;
            return true;
        }

        /// <summary>
        /// Display text "position:alias", with position being RecNum + 1.
        /// </summary>
        public static string SelRecordsAlias_Constraint_TmoTg_folders_List(INode self)
        {
            IRefField recField = self as IRefField;
            IRecord curFolderEntry = recField.SelRecord;
            IStrField curFolderEntryAlias = curFolderEntry["alias"] as IStrField;
            string aliasName = string.Format("{0}:{1}", curFolderEntry.RecNum + 1, curFolderEntryAlias.Value);
            return aliasName;
        }
        /// <summary>
        /// The numbers stored in class_of_usage. They are not contiguous, so values are compared by
        /// name rather than by order; Low (2) is the reset value used across this class.
        /// </summary>
        public enum TMO_Group_Priority_Value
        {
            Blank = 0,
            Low = 2,
            Mideum = 3,
            High = 5,
            Always_Scan = 7
        };
        /// <summary>
        /// Values of the DGNA operations field; Static is forced for the disaster alert and
        /// announcement call TX TGs.
        /// </summary>
        enum Tg_DGNA_Operations_Value
        {
            Static = 0,
            Semi_Static = 1,
            Dynamic = 2
        }
        /// <summary>
        /// Values of programmed_entry. The numbers also serve elsewhere in this class: 0 as the
        /// blank id and the no-selection index, and 1 as the lowest id of an enabled entry and the
        /// emergency group type that blocks an id.
        /// </summary>
        public enum Tg_Prog_Value
        {
            Not_Programmed = 0,
            Programmed = 1,
            Invisible = 2,
            /// <summary>
            /// States of a nam1_tg_in_zone_list entry (the newer structure): disabled, enabled
            /// without always-scan, enabled and always scanned.
            /// </summary>
            DISABLE_NOT_SCAN_OR_ALARM = 0,
            ENABLE_NOT_SCAN_OR_ALARM = 1,
            ENABLE_ALWAYS_SCAN = 2
        }
    }
}
