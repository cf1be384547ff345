/*
 * Validates, edits and arranges the entries of nam1_tg_in_zone_list, each of which points at a TG
 * record through index_of_tg and at a folder through folder. The GUI helpers start at the offset
 * from TmoZone.CalTmoFolderDefinedStartOrPreTgEntries and walk forward until the folder reference
 * changes, so they rely on each folder's entries forming one contiguous run. An entry counts as
 * used when programmed_entry is not DISABLE_NOT_SCAN_OR_ALARM and index_of_tg is set; most rules
 * build on that test. Some checks run only for record 0 and then rewrite the whole list, and
 * several branch on IsSelfValidating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;

using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility;
using BELVEVEX.ResourceManager;
using Tetra.AudioTemplate;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Constraint methods for the TG entries within TMO zones.
    /// </summary>
    public static class TmoTgInZone
    {
        /// <summary>
        /// Compared with template_message_user_address_type for one touch entries whose function_ID
        /// is 15; only a match makes template_message_group_issi count as a TG reference.
        /// </summary>
        private const int TemplateAddressType_Group = 0;

        // validate BSI(SIM) Alias editbox if CheckBox is disable, set alias to empty
        public static bool Valid_Constraint_bsi_sim_alias(INode self)
        {
            // When the daim check fails, the alias is cleared to an empty string instead of being
            // rejected, so the result is always true.
            if (self is IStrField fld)
            {
                if (!CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/daim"))
                {
                    fld.Value = "";
                }
            }
            return true;
        }

        public static bool Editable_Constraint_bsi_sim_alias(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/daim");
        }

        /// <summary>
        /// Only when the cursor value at index 0 is 0 is the shared list rebuilt; for any other
        /// cursor value, the list from the last rebuild is returned as it stands. The same static
        /// list instance is returned on every call.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_mni_index(INode self)
        {
            IListField fld = self as IListField;
            int value = Convert.ToInt32(fld.Cursor.GetValue(0));
            if (value == 0)
            {
                string any_alias = "Any";
                string sim_alias = "SIM Card";

                // Resource strings replace the literal defaults above, so the literals are used
                // only as initial values.
                IResourceService rs = ResourceServiceSingleton.LanguageResource();
                any_alias = rs.GetString("Choice_mni_index_Any");
                sim_alias = rs.GetString("Choice_mni_index_SIMCard");

                IBoolField bsi_sim = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim") as IBoolField;
                AssignedNetworkList.Clear();
                AssignedNetworkList.Add(new KeyValuePair<int, string>(0, any_alias));
                // Key 127 is the SIM card choice, which Valid_Constraint_mni_index later rejects
                // when bsi_sim is off.
                if (bsi_sim != null && bsi_sim.Value)
                {
                    AssignedNetworkList.Add(new KeyValuePair<int, string>(127, sim_alias));
                }

                IRecSet mni_set = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as IRecSet;
                for (int i = 0; mni_set != null && i < mni_set.TotalNum; i++)
                {
                    IRecord mni_rec = mni_set[i] as IRecord;
                    if (mni_rec != null)
                    {
                        IRangeField mnc = mni_rec["mnc"] as IRangeField;
                        IRangeField mcc = mni_rec["mcc"] as IRangeField;
                        IStrField alias = mni_rec["alias"] as IStrField;
                        if (mnc != null && mcc != null && alias != null)
                        {
                            // A record with both mcc and mnc at 0 is treated as empty and skipped,
                            // but the keys of the other records stay at i + 1, so the keys follow
                            // record positions and can have gaps. For example, record 2 with mcc
                            // 234, mnc 15 and an empty alias becomes key 3 with the text "234:15".
                            if (mnc.Value > 0 || mcc.Value > 0)
                            {
                                string str = alias.Value.Length > 0 ? alias.Value : mcc.Value.ToString() + ':' + mnc.Value;
                                AssignedNetworkList.Add(new KeyValuePair<int, string>(i + 1, str));
                            }
                        }
                    }
                }
            }

            return AssignedNetworkList;
        }

        // When not validating itself:
        // 1: If DAIM = False => mni_index = 0(Any)
        // 2: If mni_index = SIM Card and BSI SIM = False => invalid
        public static bool Valid_Constraint_mni_index(INode self)
        {
            // Both flags are read through Editable_Constraint_On_CheckBox, and its result for each
            // flag path is taken as that flag's state.
            IListField fld = self as IListField;

            bool daim = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/daim");
            bool bsi_sim = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bsi_sim");

            if (fld != null)
            {
                // The daim and SIM card rules below apply only when the field is validated from
                // outside. A self validation never changes the value or rejects it.
                if (fld.IsSelfValidating == false)
                {
                    if (daim == false)
                    {
                        fld.Value = 0;
                    }
                    else if (fld.Value == 127) // SIM Card
                    {
                        if (bsi_sim == false)
                            return false;
                    }
                }
            }
            return true;
        }


        public static bool Editable_Constraint_mni_index(INode self)
        {
            bool bEnable = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/daim");

            return bEnable;
        }

        /// <summary>
        /// Builds "alias:folder name:id" from the selected TG, the recursive folder name and the
        /// TG's integer id, for example "Ops:Zone1:42". An entry with no TG selected gives an empty
        /// string. The casts throw if the record lacks these fields.
        /// </summary>
        public static string GetTgInstanceRecordAlias(IRecord instanceTGRecord)
        {
            IRefField RefTg = (IRefField)instanceTGRecord["index_of_tg"];
            IRecord tgRecord = RefTg.SelRecord;
            if (tgRecord == null)
            {
                return String.Empty;
            }

            IStrField tgAlias = (IStrField)tgRecord["alias"];
            IRangeField iID = (IRangeField)tgRecord["id"];
            IRefField RefFolder = (IRefField)instanceTGRecord["folder"];
            IRecord folderRecord = RefFolder.SelRecord;
            string recurName = TmoZone.GetTgFolderRecurName(folderRecord);
            return String.Format("{0}:{1}:{2}", tgAlias.Value, recurName, ((int)iID.Value).ToString());
        }

#region GUI method region

        /// <summary>
        /// A null entry counts as unused. An AbsIndex of 0 on index_of_tg means no TG is
        /// referenced, which matches AddTgEntryIntoFolder storing RecNum + 1.
        /// </summary>
        public static bool IsUsedEntry(IRecord entry)
        {
            if (entry == null) return false;
            bool ret = true;
            ret &= !(((IListField)entry["programmed_entry"]).Value == (int)TmoTg.Tg_Prog_Value.DISABLE_NOT_SCAN_OR_ALARM);
            ret &= !(((IRefField)entry["index_of_tg"]).AbsIndex == 0);
            return ret;
        }

        public static TmoTg.Tg_Prog_Value GetEntryStatus(IRecord entry)
        {
            return (TmoTg.Tg_Prog_Value)(((IListField)entry["programmed_entry"]).Value);
        }

        /// <summary>
        /// Folder index is fixed via current reference within folder popup dialog,
        /// and not impact last entries order within TMO zone
        /// </summary>
        public static IList<IRecord> GetAllEntriesBelongsToFolder(IRecord curfolderEntry)
        {
            // The scan runs between DisableDepReg and EnableDepReg on the folder record, and the
            // two calls are paired around the loop. The result includes unused slots of the
            // folder.
            curfolderEntry.DisableDepReg();
            IList<IRecord> retIndexes = new List<IRecord>();
            int nTgStartOffset = TmoZone.CalTmoFolderDefinedStartOrPreTgEntries(curfolderEntry);
            IRecSet tgSet = (IRecSet)curfolderEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list");
            // The first entry pointing at a different folder ends the run. An empty result comes
            // from a start offset at or past the end of the set, or from a first entry that
            // belongs elsewhere.
            for (int i = nTgStartOffset; i < tgSet.TotalNum; ++i)
            {
                IRecord oneTgEntry = tgSet[i];
                if (GetSelectedFolder(oneTgEntry) != curfolderEntry)
                {
                    // Don't need following entries which don't belong to current folder.
                    break;
                }
                retIndexes.Add(oneTgEntry);
            }
            curfolderEntry.EnableDepReg();

            return retIndexes;
        }

        /// <summary>
        /// Folder index is fixed via current reference within folder popup dialog,
        /// and not impact last entries order within TMO zone
        /// </summary>
        public static IList<IRecord> GetAllEnabledEntriesBelongsToFolder(IRecord curfolderEntry)
        {
            // Same walk as GetAllEntriesBelongsToFolder, but it keeps only entries that pass
            // IsUsedEntry, while unused slots still count toward the contiguous run.
            curfolderEntry.DisableDepReg();
            IList<IRecord> retIndexes = new List<IRecord>();
            int nTgStartOffset = TmoZone.CalTmoFolderDefinedStartOrPreTgEntries(curfolderEntry);
            IRecSet tgSet = (IRecSet)curfolderEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list");
            for (int i = nTgStartOffset; i < tgSet.TotalNum; ++i)
            {
                IRecord oneTgEntry = tgSet[i];
                if (GetSelectedFolder(oneTgEntry) != curfolderEntry)
                {
                    // Don't need following entries which don't belong to current folder.
                    break;
                }

                if (IsUsedEntry(oneTgEntry))
                {
                    retIndexes.Add(oneTgEntry);
                }
            }
            curfolderEntry.EnableDepReg();

            return retIndexes;

        }

        /// <summary>
        /// Keeps the first newNumbers used entries of the folder's run in set order and disables
        /// every later used entry. For example, with newNumbers 2 and used entries at three
        /// positions, the third one becomes DISABLE_NOT_SCAN_OR_ALARM. Unused slots are neither
        /// counted nor changed. With newNumbers 0 or less, all used entries are disabled. Always
        /// returns true.
        /// </summary>
        public static bool DisableInstanceTgWhenDecrease(IRecord curfolderEntry, int newNumbers)
        {
            int nCurrenUsed = 0;
            int nTgStartOffset = TmoZone.CalTmoFolderDefinedStartOrPreTgEntries(curfolderEntry);
            IRecSet tgSet = (IRecSet)curfolderEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list");
            for (int i = nTgStartOffset; i < tgSet.TotalNum; ++i)
            {
                IRecord oneTgEntry = tgSet[i];
                if (GetSelectedFolder(oneTgEntry) != curfolderEntry)
                {
                    // Don't need following entries which don't belong to current folder.
                    break;
                }

                if (IsUsedEntry(oneTgEntry))
                {
                    if (nCurrenUsed < newNumbers)
                    {
                        nCurrenUsed += 1;
                    }
                    else
                    {
                        ((IListField)oneTgEntry["programmed_entry"]).Value = (int)TmoTg.Tg_Prog_Value.DISABLE_NOT_SCAN_OR_ALARM;
                    }
                    
                }
            }


            return true;
        }

        /// <summary>
        /// True as soon as one slot in the folder's run is unused. A null folder, or a folder with
        /// no slots, gives false.
        /// </summary>
        public static bool CanContainNewTg(IRecord selFolder)
        {
            if (selFolder == null) return false;

            IList<IRecord> tgEntriesInFolder = GetAllEntriesBelongsToFolder(selFolder);
            foreach (IRecord entry in tgEntriesInFolder)
            {
                if (!IsUsedEntry(entry))
                {
                    return true;
                }
            }
            return false;
        }


        public static IRecord GetSelectedTg(IRecord entry)
        {
            IRefField tgRef = (IRefField)entry["index_of_tg"];
            return tgRef.SelRecord;
        }


        public static IRecord GetSelectedFolder(IRecord entry)
        {
            IRefField folderRef = (IRefField)entry["folder"];
            return folderRef.SelRecord;
        }

        /// <summary>
        /// Unlike the walkers above, this loop is bounded by TmoZone.GetTgRangeOfFolder and not by
        /// the folder reference. It fills the first slot that is either unused or already holds the
        /// same TG, so adding a TG that is already present re-enables its slot instead of adding a
        /// duplicate. If every slot holds another TG, nothing changes.
        /// </summary>
        public static void AddTgEntryIntoFolder(IRecord folderEntry, IRecord tg)
        {
            int nTgStartOffset = TmoZone.CalTmoFolderDefinedStartOrPreTgEntries(folderEntry);

            int nCountOfTgInCurrentFolder = TmoZone.GetTgRangeOfFolder(folderEntry);

            IRecSet tgSet = (IRecSet)folderEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list");
            for (int i = nTgStartOffset; i < nTgStartOffset + nCountOfTgInCurrentFolder; ++i)
            {
                IRecord oneTgEntry = tgSet[i];
                if (IsUsedEntry(oneTgEntry)
                && GetSelectedTg(oneTgEntry) != tg)
                {
                    continue;
                }
                // Find out one empty slot to add TG
                ((IRefField)oneTgEntry["index_of_tg"]).AbsIndex = tg.RecNum + 1;
                ((IListField)oneTgEntry["programmed_entry"]).Value = (int)TmoTg.Tg_Prog_Value.ENABLE_NOT_SCAN_OR_ALARM;
                break;
            }
            
        }
#endregion // GUI use only

#region Constraint of InstanceTG_refTG

        /// <summary>
        /// Whether a selected TG record is acceptable is decided wholly by
        /// TmoTg.IsTgInZoneAvaiEtry.
        /// </summary>
        public static bool ValidSelRecord_Constraint_TmoTgInZone_index_of_tg(INode self)
        {
            IRecord rec = (self as IRefField).SelRecord;
            if (TmoTg.IsTgInZoneAvaiEtry(rec))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the selected TG as "alias:id"; this method reads the selected record without a
        /// null check.
        /// </summary>
        public static string SelRecordsAlias_Constraint_TmoTgInZone_index_of_tg(INode self)
        {
            IRecord rec = (self as IRefField).SelRecord;
            IRangeField id = (IRangeField)rec["id"];
            IStrField strAlias = (IStrField)rec["alias"];
            return String.Format("{0}:{1}", strAlias.Value, id.Value); 
        }

        /// <summary>
        /// If one TG is selected while the entry is disabled and its folder is enabled,
        /// the entry is enabled (always scanned if the TG is in the always scanned list);
        /// if no TG is selected, the entry is disabled;
        /// an enabled entry without a selected TG is invalid.
        /// </summary>
        [ConstraintMethod("OverWrite")]
        public static bool Valid_Constraint_TmoTgInZone_index_of_tg(INode self)
        {

            IRecord myRecord = self.Parent as IRecord; // get record

            IRefField refFolderRecord = myRecord["folder"] as IRefField;
            IListField programmed_entry = (IListField)myRecord["programmed_entry"];

            IRefField refTgRecord = (IRefField)self;

            // A self validation may switch programmed_entry on or off to follow the reference. An
            // outside validation only reports the one invalid case and changes nothing.
            if (self.IsSelfValidating)
            {
                // Called when Index_of_Tg is referenced by one record
                IRecord selectedTgInZone = refTgRecord.SelRecord;
                if (selectedTgInZone != null)
                {
                    IRecord refFolderRec = refFolderRecord.SelRecord;
                    // The folder's programmed_entry is a bool field, unlike the list field of the
                    // same name on this entry.
                    IBoolField enabled = (IBoolField)refFolderRec["programmed_entry"];

                    // Only a disabled entry is switched on. An entry already enabled keeps its
                    // current scan state.
                    if (programmed_entry.Value == (int)TmoTg.Tg_Prog_Value.DISABLE_NOT_SCAN_OR_ALARM
                        && enabled.Value) // && entry is being referenced
                    {
                        if (TmoTg.IsAlwaysScannedTgEntry(selectedTgInZone))
                        {
                            programmed_entry.Value = (int)TmoTg.Tg_Prog_Value.ENABLE_ALWAYS_SCAN;
                        }
                        else
                        {
                            programmed_entry.Value = (int)TmoTg.Tg_Prog_Value.ENABLE_NOT_SCAN_OR_ALARM;
                        }
                    }
                }
                else
                {
                    programmed_entry.Value = (int)TmoTg.Tg_Prog_Value.DISABLE_NOT_SCAN_OR_ALARM;
                }
            }
            else
            {
                //1. Not called by ref record and Tg isn't selected
                if (programmed_entry.Value != (int)TmoTg.Tg_Prog_Value.DISABLE_NOT_SCAN_OR_ALARM
                    && (refTgRecord).AbsIndex == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Editability follows TmoZone.IsEnabledTgFolder2, while programmed_entry uses
        /// TmoZone.IsEnabledTgFolder. An entry without a folder is never editable.
        /// </summary>
        public static bool Editable_Constraint_TmoTgInZone_index_of_tg(INode self)
        {
            IRecord sgRec = GetSelectedFolder(self.Parent as IRecord);

            if (sgRec != null)
            {
                return TmoZone.IsEnabledTgFolder2(sgRec);
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Triggered by each instance TG; only the first record updates the
        /// one touch attached flags of the whole list.
        /// </summary>
        public static bool Valid_Constraint_TmoTgInZone_one_touch_attached(INode self)
        {
            // The check fires once per instance TG record, but only record 0 goes on, so the whole
            // list update runs once per pass instead of once per record.
            IRecord tmoZoneRecord = self.Parent as IRecord; // Fist Level to IRecord
            if (tmoZoneRecord.RecNum != 0)
            {
                return true; // This method only valid for first record
            } 

            // In copy mode, the update is queued through AppendLastValidHandler with AppendToLast
            // instead of running at once.
            if (self.Document.IsInCopyMode)
            {
                self.Document.AppendLastValidHandler(new NodeEventDelegate(UpdateWholeListOTBAttached), self, AppendOption.AppendToLast);
            }
            else
            {
                UpdateWholeListOTBAttached(self);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds one_touch_attached for every entry of nam1_tg_in_zone_list from the one touch
        /// table. The flag ends up true only for entries that are used and referenced by at least
        /// one one touch row, and it is set to false everywhere else.
        /// </summary>
        public static void UpdateWholeListOTBAttached(INode self)
        {
            IRecSet tgInZoneSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;

            IList<IRecord> referencedTgInZoneEntry = new List<IRecord>();

            // Here find out all of the TG being referenced in adifferent list
            IRecSet otbSet = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table") as IRecSet;
            for (int i = 0; i < otbSet.TotalNum; ++i)
            {
                IListField functionId = otbSet[i, "function_ID"] as IListField;
                IRefField fileldRef = functionId.GetField("../index_change_tg") as IRefField;
                // Function 7 reads index_change_tg and function 48 reads index_tmo_tg, the latter
                // only when that field exists and is Valid and Visible. Function 15 reads
                // template_message_group_issi only for the group address type. All other function
                // IDs add no reference.
                if (functionId.Value == 7)
                {
                    if (fileldRef.AbsIndex >= 0 && fileldRef.SelRecord != null)
                    {
                        referencedTgInZoneEntry.Add(fileldRef.SelRecord);
                    }
                }
                else if (functionId.Value == 48)
                {
                    IRefField file = functionId.GetField("../index_tmo_tg") as IRefField;
                    if (file != null
                        && file.Valid
                        && file.Visible)
                    {
                        if (file.AbsIndex >= 0 && file.SelRecord != null)
                        {
                            referencedTgInZoneEntry.Add(file.SelRecord);
                        }
                    }
                }
                else if (functionId.Value == 15)
                {
                    IField filed = functionId.GetField("../template_message_user_address_type");

                    if (filed != null)
                    {
                        IListField listf = functionId.GetField("../template_message_user_address_type") as IListField;
                        if (listf != null)
                        {
                            if (listf.Value == TemplateAddressType_Group)
                            {
                                IRefField file = functionId.GetField("../template_message_group_issi") as IRefField;
                                if (file.AbsIndex >= 0 && file.SelRecord != null)
                                {
                                    referencedTgInZoneEntry.Add(file.SelRecord);
                                }
                            }
                        }
                    }
                }
            }


            // Membership is tested with List.Contains, so one entry referenced by several rows is
            // simply found more than once.
            foreach (IRecord entry in tgInZoneSet)
            {
                if (IsUsedEntry(entry) // inuse and reference by OTBList
                    && referencedTgInZoneEntry.Contains(entry))
                {
                    ((IBoolField)entry["one_touch_attached"]).Value = true;
                }
                else
                {
                    ((IBoolField)entry["one_touch_attached"]).Value = false;
                }
            }

            referencedTgInZoneEntry.Clear();
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are compiled only when DEBUG
        /// is defined.
        /// </summary>
        [Conditional("DEBUG")]
        private static void Validate_Tg_Folder_Programming_Status(INode self)
        {
            IRecord instanceTgRecord = self.Parent as IRecord;
            IRecord folder = GetSelectedFolder(instanceTgRecord);
            bool folderEnabled = true;
            if (folder != null)
            {
                folderEnabled = ((IBoolField)folder["programmed_entry"]).Value;
            }
        }


#region Constraints of InstanceTG_prog

        /// <summary>
        /// If Selected TG is Alwasys Scanned List, then InstanceTG "programmed_entry" must be 2, 
        /// other value should be set to 1 in this case;
        /// ETR's listview allow value == 2
        /// GUI's combobox allow value == 1;
        /// </summary>
        public static bool Valid_Constraint_TmoTgInZone_programmed_entry(INode self)
        {
            IRecord ownerRec = self.Parent as IRecord;
            IRecord selTgRecord = GetSelectedTg(ownerRec);
            bool item_value = true;
            IListField self_instance_tg_prog = self as IListField;

            // 1) Only valid when InsTmoZone selected TG
            if (selTgRecord != null && IsUsedEntry(ownerRec))
            {
                if (self.IsSelfValidating == false)
                {
                    // Called When Index_of_Tg is reference by one record
                    if (TmoTg.IsAlwaysScannedTgEntry(selTgRecord)) 
                    {
                        self_instance_tg_prog.Value = (int)TmoTg.Tg_Prog_Value.ENABLE_ALWAYS_SCAN;
                    }
                }
                else
                {
                    if (TmoTg.IsAlwaysScannedTgEntry(selTgRecord)
                        && self_instance_tg_prog.Value == (int)TmoTg.Tg_Prog_Value.ENABLE_NOT_SCAN_OR_ALARM)
                    {
                        TmoTg.SetAlwaysScanTgEntryToDefault(selTgRecord); // set always scanned Tg entry index_of_tg to default value
                    }
                }
            }

            // 2) if instanceTG is used, index_of_tg must be valid
            if (selTgRecord != null && IsUsedEntry(ownerRec))
            {
                if (self.IsSelfValidating == false)
                {
                    if (self_instance_tg_prog.Value != (int)TmoTg.Tg_Prog_Value.DISABLE_NOT_SCAN_OR_ALARM)
                    {
                        // Enable InstanceTG Entry must exclude CdAA and DuAA NaN.
                        int _entry_index = Convert.ToInt32(((self as IField).Cursor.GetValue(0)));
                        IRecord _CdAA_NaN_tgInZone = get_TgIndex_from_RefField(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/disaster_alert_tx_talkgroup");
                        IRecord _DuAA_NaN_tgInZone = get_TgIndex_from_RefField(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/announcement_call_tx_talkgroup");

                        if (_CdAA_NaN_tgInZone != null && _CdAA_NaN_tgInZone.RecNum == selTgRecord.RecNum)
                        {
                            self_instance_tg_prog.Value = (int)TmoTg.Tg_Prog_Value.ENABLE_ALWAYS_SCAN;
                        }
                        else if (_DuAA_NaN_tgInZone != null && _DuAA_NaN_tgInZone.RecNum == selTgRecord.RecNum)
                        {
                            self_instance_tg_prog.Value = (int)TmoTg.Tg_Prog_Value.ENABLE_ALWAYS_SCAN;
                        }
                    }
                }
            }

            // item_value is never changed, so this constraint only adjusts values and always
            // returns true.
            return item_value;
        }


        /// <summary>
        /// This static function is used to find the TG index of reference of CdAA and DuAA
        /// </summary>
        public static IRecord get_TgIndex_from_RefField(INode self, string fld_path)
        {
            IRecord tgIndex = null;
            IRefField fld_ref_NaN = self.GetField(fld_path) as IRefField;
            if (fld_ref_NaN != null
                && fld_ref_NaN.AbsIndex > 0) // fld_ref_NaN.AbsIndex = 0 means RefField is not inited
            {
                IRecord tgInorNaN = fld_ref_NaN.SelRecord;
                if (tgInorNaN != null)
                {
                    tgIndex = GetSelectedTg(tgInorNaN);
                }
             }
            return tgIndex;
        }

        public static bool Editable_Constraint_TmoTgInZone_programmed_entry(INode self)
        {
            IRecord sgRec = GetSelectedFolder(self.Parent as IRecord );
            if (sgRec != null)
            {
                return TmoZone.IsEnabledTgFolder(sgRec);
            }
            else
            {
                return false;
            }
        }
#endregion

        /// <summary>
        /// The folder reference is never user editable; Valid_Constraint_TmoTgInZone_Folder assigns
        /// it.
        /// </summary>
        public static bool Editable_Constraint_TmoTgInZone_Folder(INode self)
        {
            return false;
        }

        public static bool Valid_Constraint_TmoTgInZone_Folder(INode self)
        {
            // Only record 0 does the work, and it rewrites the folder reference of every entry in
            // the list.
            int folderPos = (self.Parent as IRecord).RecNum;
            if (folderPos != 0)
            {
                return true;
            }

			IRecSet tgInZoneSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
			IRecSet tmoZone = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;

			int offset = 0;
			// Zone n owns the next talkgroup_list_entries entries, and their folder gets AbsIndex
			// n + 1. The last zone record is excluded by TotalNum - 1. For example, with counts 3
			// and 2 ahead of the last zone, entries 0 to 2 point at folder 1, entries 3 and 4 at
			// folder 2, and all remaining entries get 0. Counts that run past the end of the set
			// make the indexer go out of range.
			for (int n = 0; n < tmoZone.TotalNum - 1; ++n)
			{
				int talkgroup_list_entries = (int)((IRangeField)tmoZone[n, "talkgroup_list_entries"]).Value;

				for (int i = offset; i < offset + talkgroup_list_entries; ++i)
				{
				    IRefField fld = (IRefField)tgInZoneSet[i, "folder"];  // reference tg folder
				    fld.AbsIndex = n + 1;
				}

				offset += talkgroup_list_entries;
			}

			// Entries past the counted blocks get AbsIndex 0, meaning no folder, so they fail the
			// folder checks used by the editable and visible constraints.
			for (int i = offset; i < tgInZoneSet.TotalNum; ++i)
			{
			    IRefField fld = (IRefField)tgInZoneSet[i, "folder"];  // reference tg folder
			    fld.AbsIndex = 0;
			}

			return true;
        }

        public static string SelRecordsAlias_Constraint_TmoTgInZone_Folder(INode self)
        {
            IRecord rec = (self as IRefField).SelRecord;
            return TmoZone.GetTgFolderRecurName(rec);
        }

        /// <summary>
        /// A record is shown only when it has a folder and that folder is not in a DGNA record, as
        /// reported by TmoZone.IsInDGNARecord.
        /// </summary>
        public static bool Visible_Constraint_TmoTgInZone_Record(INode node)
        {
            var temp = node.Parent as IRecord;
            IRecord sgRec = GetSelectedFolder(temp);
            if (sgRec != null && TmoZone.IsInDGNARecord(sgRec) == false)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared by all callers of ValueChoiceMap_Constraint_mni_index. It is cleared and refilled
        /// in place, so a list returned earlier reflects later rebuilds.
        /// </summary>
        private static List<KeyValuePair<int, string>> AssignedNetworkList = new List<KeyValuePair<int, string>>();
    }
}
