/*
 * Constraint callbacks for a data-layer document tree, covering fields of DMO folder records and
 * DMO talkgroup records: validity, editability, pre-change checks, min/max bounds, choice lists
 * and the text and filter for reference selections. Each folder owns a contiguous slice of the
 * shared talkgroup record set. The slice start is the sum of the talkgroup_list_entries of earlier
 * folders, and first_talkgroup_index stores that start plus one, or 0 for an empty slice. When a
 * folder's count changes, the talkgroup records of later folders are moved and their stored
 * indexes shifted, and each talkgroup's range text is rebuilt from the zone list. Most talkgroup
 * handlers read the sibling programmed_entry through GetProgrammedStatusValue, which accepts a
 * bool field or a list field. Handlers that write other fields call DisableDepReg first and
 * EnableDepReg in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Stateless holder of the constraint handlers. Every method works only on the INode it is
    /// given and on nodes reached from it by relative or absolute path.
    /// </summary>
    public static class DMOTalkgroups
    {
        /// <summary>
        /// Written into key_group when the outgoing security class is set to
        /// SECURITY_CLASS_1_VALUE.
        /// </summary>
        private const int KEY_GROUP_NO_KG_VALUE = 0xFF;
        /// <summary>
        /// Forced into the id of Individual_Only talkgroups, and compared against the id to lock
        /// the security and key-group fields.
        /// </summary>
        private const int OPEN_SSI = 0xffffff;
        /// <summary>
        /// Compared with the outgoing_security_class list value, both to lock key_group and to
        /// reset it.
        /// </summary>
        private const int SECURITY_CLASS_1_VALUE = 0;
        #region dmo_last_selected_TG

        /// <summary>
        /// Keeps the last-selected-talkgroup reference inside this folder's slice and pointing at a
        /// programmed talkgroup. The reference stores the record number plus one, with 0 meaning no
        /// selection. It always returns true, because it corrects the value instead of rejecting
        /// it.
        /// </summary>
        public static bool Valid_Constraint_dmo_last_selected_TG(INode self)
        {

            IRefField last_selected_tg = self as IRefField;
            IBoolField programedEntry = last_selected_tg.GetSibling("programmed_entry") as IBoolField;
            IRangeField talkgroupListEntries = last_selected_tg.GetSibling("talkgroup_list_entries") as IRangeField;

            // Verify if first TG index is valid
            if ((programedEntry.Value == true) && (talkgroupListEntries.Value > 0.0))
            {
                // One-based start of this folder's slice, as maintained by
                // Valid_Constraint_dmo_folderlist_talkgroup_list_entries.
                IRangeField first_tg_index = last_selected_tg.GetSibling("first_talkgroup_index") as IRangeField;
                IRecSet dmo_tg_list = last_selected_tg.GetNode("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;

                // Converts the one-based index to a zero-based record number. With
                // first_talkgroup_index 3 and 4 entries, the start record is 2, the last record is
                // 5, and AbsIndex values 3 to 6 are accepted.
                int startTgRecordNum = (int)first_tg_index.Value - 1;
                int lastTgRecordNum = startTgRecordNum + (int)talkgroupListEntries.Value - 1;  

                // A reference of 0 or one outside the slice is moved to the first programmed
                // talkgroup in the slice.
                if ((last_selected_tg.AbsIndex == 0) || (last_selected_tg.AbsIndex < startTgRecordNum + 1) || (last_selected_tg.AbsIndex > lastTgRecordNum + 1))
                {
                    Set2FirstActiveDmoTgIndex(last_selected_tg, dmo_tg_list, startTgRecordNum, lastTgRecordNum);
                }
                else
                {
                    // SelRecord is the talkgroup record the reference currently points at. If that
                    // record is inside the slice but not programmed, a programmed one is picked
                    // instead.
                    IField progEntry = last_selected_tg.SelRecord["programmed_entry"];

                    if (!IsProgrammedStatus(progEntry))
                    {
                        Set2FirstActiveDmoTgIndex(last_selected_tg, dmo_tg_list, startTgRecordNum, lastTgRecordNum);                  
                    }
                }

                return true;
            }
            else
            {
                // A folder that is not programmed or has no entries cannot hold a selection, so
                // the reference is cleared.
                last_selected_tg.AbsIndex = 0;
                return true;
            }

        }

        /// <summary>
        /// Scans zero-based records firstTgIdx to lastTgIdx inclusive and stores the first
        /// programmed one as record number plus one. If the slice has none, it stores 0.
        /// </summary>
        private static void Set2FirstActiveDmoTgIndex(IRefField lastSelTgField, IRecSet dmlTgRecSet, int firstTgIdx, int lastTgIdx)
        {
            for (int tgIndex = firstTgIdx; tgIndex <= lastTgIdx; tgIndex++)
            {
                // IsProgrammedStatus counts any non-zero status, so Individual_Only talkgroups can
                // also be selected here.
                IField statusField = dmlTgRecSet[(int)tgIndex]["programmed_entry"];

                if (IsProgrammedStatus(statusField))
                {
                    lastSelTgField.AbsIndex = (int)tgIndex + 1;
                    return;
                }
            }

            // Reached only when no record in the slice is programmed, including when the range is
            // empty because firstTgIdx is greater than lastTgIdx.
            lastSelTgField.AbsIndex = 0;
        }

        #endregion

        #region dmo_folderlist_alias

        /// <summary>
        /// A folder alias is invalid only when the folder is programmed and the alias is null or
        /// empty. An unprogrammed folder may have any alias.
        /// </summary>
        public static bool Valid_Constraint_dmo_folderlist_alias(INode alias)
        {
            INode dmoFolderListRecord = alias.Parent.Parent;

            IBoolField programmedEntry = alias.GetSibling("programmed_entry") as IBoolField;

            if (programmedEntry.Value && string.IsNullOrEmpty((alias as IStrField).Value))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region dmo_folderlist_programmed_entry

        /// <summary>
        /// Runs before programmed_entry changes. Turning it on is always allowed. Turning it off is
        /// allowed only while at least one other folder stays programmed, so the last programmed
        /// folder cannot be disabled.
        /// </summary>
        public static bool PreCheck_Constraint_dmo_folderlist_programmed_entry(INode programmed_entry, bool value)
        {

            if (value)
            {
                return true;
            }
            else
            {
                // RecNum is this folder's zero-based position, used to skip itself in the loop.
                int currentNum = ((programmed_entry.Parent as IRecord).RecNum);
                IRecSet folderListRecordSet = programmed_entry.Parent.Parent as IRecSet;

                for (int i = 0; i < folderListRecordSet.TotalNum; i++)
                {
                    if (i != currentNum)
                    {
                        // Reads the same-named status field in each other folder record.
                        if ((folderListRecordSet[i][programmed_entry.Name] as IBoolField).Value)
                        {
                            // This is the count of the folder being disabled, not of the other
                            // folder found. The warning is only informative and the change still
                            // proceeds.
                            IRangeField tgListEntriesField = programmed_entry.GetSibling("talkgroup_list_entries") as IRangeField;

                            if (tgListEntriesField.Value > 0)
                            {
                                programmed_entry.SendWarningMessage("DMO Folders List", "__WarningMessage_Dmo_Folder_TgDisable");
                            }
                                
                            // The first other programmed folder is enough to allow the change.
                            return true;
                        }
                    }
                }

                // Reached when no other folder is programmed, including in a set with one record.
                programmed_entry.SendWarningMessage("DMO Folders List", "__WarningMessage_Dmo_Folder_StatusCannotDisable");

                return false;
            }
        }

        #endregion

        #region dmo_folderlist_talkgroup_list_entries

        /// <summary>
        /// Runs after a folder's talkgroup count changes. It recomputes this folder's
        /// first_talkgroup_index, moves the talkgroup records of the following folders by the
        /// change in count, and shifts their stored indexes to match. The work is done only when
        /// this field itself is being validated, so the indirect validations triggered by these
        /// writes do not repeat it.
        /// </summary>
        public static bool Valid_Constraint_dmo_folderlist_talkgroup_list_entries(INode tgListEntriesField)
        {
            int currentNum = ((tgListEntriesField.Parent as IRecord).RecNum);

            IRangeField talkgroupListEntries = tgListEntriesField as IRangeField;

            IRecSet dmo_tg_list = tgListEntriesField.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;

            IRecSet folderListRecordSet = tgListEntriesField.Parent.Parent as IRecSet;

            if (tgListEntriesField.IsSelfValidating)
            {
                tgListEntriesField.DisableDepReg();
                try
                {
                    // New count of this folder, already stored in the field that the sums below
                    // also read.
                    int tgListEntriesValue = Convert.ToInt32(talkgroupListEntries.Value);

                    // Sum of the counts of earlier folders, which is this folder's zero-based
                    // start record. It does not depend on this folder's own count.
                    int startTgRecordNum = GetStartTgRecordNum4ThisFolder(currentNum, folderListRecordSet);

                    // Sum over every folder, including this folder's new count.
                    int oldTotalTgInFolderList = CalDmoFolderDefinedTGEntries(folderListRecordSet);

                    // Previous one-based start, read before it is overwritten below. It is 0 if
                    // the folder was empty.
                    int thisFolderOldFirstTgRecordNum = (int)(tgListEntriesField.GetSibling("first_talkgroup_index") as IRangeField).Value;

                   

                    // An empty folder stores 0. Otherwise the one-based start is stored, so with 5
                    // entries in earlier folders the value is 6.
                    if (tgListEntriesValue == 0)
                    {
                        (tgListEntriesField.GetSibling("first_talkgroup_index") as IRangeField).Value = 0;
                    }
                    else
                    {
                        (tgListEntriesField.GetSibling("first_talkgroup_index") as IRangeField).Value = startTgRecordNum + 1;
                    }

                    // Stored one-based start of the next non-empty folder, or -1 if none follows.
                    // With -1 there are no later slices, so nothing has to move.
                    int nextFolderNumNotZeroFirstTgIndex = GetFirstNoneZeroFirstTgIndexValue(currentNum + 1, folderListRecordSet);

                    if (nextFolderNumNotZeroFirstTgIndex != -1)
                    {
                        int moveRecordsStartIndex;

                        // A folder that had no slice before contributed no records, so its old
                        // count is taken as 0.
                        if(thisFolderOldFirstTgRecordNum == 0)
                        {
                            moveRecordsStartIndex = 0;
                        }
                        else
                        {
                            // The next non-empty slice starts right after this folder's old slice,
                            // so the difference is the old count. For example, old start 3 and
                            // next start 7 give an old count of 4.
                            moveRecordsStartIndex = nextFolderNumNotZeroFirstTgIndex - thisFolderOldFirstTgRecordNum;
                        }

                        // Signed change in count. Growing from 4 to 6 gives +2, and shrinking to 1
                        // gives -3.
                        int entriesChanged = tgListEntriesValue - moveRecordsStartIndex;

                        // Number of records owned by later folders: the total minus the earlier
                        // records minus this folder's new count. With a total of 20, a start of 2
                        // and a new count of 6, the result is 12.
                        int moveCount = oldTotalTgInFolderList - startTgRecordNum - tgListEntriesValue;

                        // The MoveRecord arguments are the first record after this folder's old
                        // slice, the number of later records, and the signed change.
                        if(entriesChanged != 0)
                        {
                            //move down
                            dmo_tg_list.MoveRecord(startTgRecordNum + moveRecordsStartIndex, moveCount, entriesChanged);

                            //Update the right side value
                            for (int i = currentNum + 1; i < folderListRecordSet.TotalNum; i++)
                            {
                                // Later folders' one-based starts move by the same amount as their
                                // records. Empty folders keep 0.
                                IRangeField tgListIndex = folderListRecordSet[i]["first_talkgroup_index"] as IRangeField;

                                if (tgListIndex.Value != 0)
                                {
                                    tgListIndex.Value += entriesChanged;
                                }
                            }

                        }
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Runs even when a step throws, so dependency registration is not left
                    // disabled.
                    tgListEntriesField.EnableDepReg();
                }

            }

            return true;
        }

        /// <summary>
        /// Runs before a folder's talkgroup count changes. It rejects negative values and totals
        /// larger than the talkgroup record set. When a programmed folder shrinks, it rejects the
        /// change if any talkgroup that would drop out of the slice is programmed. Each rejection
        /// except the negative one sends a warning.
        /// </summary>
        public static bool PreCheck_Constraint_dmo_folderlist_talkgroup_list_entries(INode self, Double value)
        {
  
            bool allow = true;

            IRangeField tgListField = self as IRangeField;
            Double currentValue = tgListField.Value;

            if (value < 0.0)
            {
                allow = false;
            }
            else
            {
                IRecSet dmo_tg_list = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;
                IRecSet dmoFolderRecordSet = self.Parent.Parent as IRecSet;

                int oldTotalTgInFolderList = CalDmoFolderDefinedTGEntries(dmoFolderRecordSet);

                // The total with this folder's current count replaced by the proposed one. For
                // example, a total of 18 with this folder at 4 and a proposed 7 gives 21, which is
                // rejected if the set holds 20 records.
                int newTotalTgInFolderList = oldTotalTgInFolderList - (int)tgListField.Value + (int)value;

                if (newTotalTgInFolderList > dmo_tg_list.TotalNum)
                {
                    self.SendWarningMessage("DMO Folders List", "__WarningMessage_Dmo_Folder_TgEntryOverFlow");
                    allow = false;
                }

                else if (value < tgListField.Value)
                {
                    // Dropped-tail talkgroups are checked only for a programmed folder. An
                    // unprogrammed folder can shrink freely.
                    IBoolField status = self.GetSibling("programmed_entry") as IBoolField;

                    if (status.Value)
                    {
                        int currentNum = ((self.Parent as IRecord).RecNum);
                        int startTgRecordNum = GetStartTgRecordNum4ThisFolder(currentNum, dmoFolderRecordSet);
                        // Checks the records that would leave the slice. With start 2, current
                        // count 5 and proposed 3, records 5 and 6 are checked.
                        for (int i = startTgRecordNum + ((int)value); i < (startTgRecordNum + (int)currentValue); i++)
                        {

                            if (IsProgrammedStatus(dmo_tg_list[i]["programmed_entry"]))
                            {
                                self.SendWarningMessage("DMO Folders List", "__WarningMessage_Dmo_Folder_TgEntryCannotChange");
                                allow = false;
                                break;
                            }
                        }
                    }
                }
            }

            return allow;
        }

        /// <summary>
        /// Adds talkgroup_list_entries over records 0 to currentNum-1, giving the zero-based start
        /// record of folder currentNum. The first folder gets 0.
        /// </summary>
        private static int GetStartTgRecordNum4ThisFolder(int currentNum, IRecSet dmoZoneRecordSet)
        {
            int result = 0;

            for (int i = 0; i < currentNum; i++)
            {
                IRangeField rangeField = dmoZoneRecordSet[i, "talkgroup_list_entries"] as IRangeField;

                result += (int)rangeField.Value;
            }

            return result;
        }

        /// <summary>
        /// Returns the stored one-based first_talkgroup_index of the first record from startRecNum
        /// that is not 0. It returns -1 when every remaining record is 0 or startRecNum is past the
        /// end.
        /// </summary>
        private static int GetFirstNoneZeroFirstTgIndexValue(int startRecNum, IRecSet dmoZoneRecordSet)
        {
            for (int i = startRecNum; i < dmoZoneRecordSet.TotalNum; i++)
            {
                IRangeField rangeField = dmoZoneRecordSet[i, "first_talkgroup_index"] as IRangeField;

                if(rangeField.Value != 0)
                {
                    return (int)rangeField.Value;
                }                
            }

            return -1;
        }

        /// <summary>
        /// Total of talkgroup_list_entries over all folder records, summed as double and truncated
        /// to int. An empty set gives 0.
        /// </summary>
        public static int CalDmoFolderDefinedTGEntries(IRecSet dmoFolderRecordSet)
        {
            double dmoTgEntries = 0.0;

            for (int i = 0; i < dmoFolderRecordSet.TotalNum; i++)
            {
                dmoTgEntries += (dmoFolderRecordSet[i, "talkgroup_list_entries"] as IRangeField).Value;
            }

            return (int)dmoTgEntries;
        }

        #endregion

        #region dmo_folderlist_timer_1

        /// <summary>
        /// Timer 1 is locked when the record two levels up is marked receive_only.
        /// </summary>
        public static bool Editable_Constraint_dmo_folderlist_timer_1(INode timer_1)
        {
            IBoolField for_receive_only = timer_1.Parent.Parent.GetField("receive_only") as IBoolField;

            return !for_receive_only.Value;
        }

        /// <summary>
        /// Forces timer_1 to 0 for receive-only records and always returns true.
        /// </summary>
        public static bool Valid_Constraint_dmo_folderlist_timer_1(INode timer_1)
        {
            IRecord parent_record = timer_1.Parent.Parent as IRecord;

            IBoolField fieldReceiveOnly = parent_record.GetField("receive_only") as IBoolField;

            if (fieldReceiveOnly.Value)
            {
                (timer_1 as IRangeField).Value = 0;
            }

            return true;
        }

        #endregion

        #region dmo_folderlist_timer_2

        /// <summary>
        /// Same receive_only lock as timer_1.
        /// </summary>
        public static bool Editable_Constraint_dmo_folderlist_timer_2(INode timer_2)
        {
            IBoolField for_receive_only = timer_2.Parent.Parent.GetField("receive_only") as IBoolField;

            return !for_receive_only.Value;
        }

        /// <summary>
        /// Lower bound of timer_2 is 80% of timer_1, rounded down. Timer_1 values of 10 and 7 give
        /// 8 and 5.
        /// </summary>
        public static double Min_Constraint_dmo_folder_list_timer_2(INode self)
        { 
            IRangeField timer_1_Field = self.GetSibling("timer_1") as IRangeField;

            double minvalue = Math.Floor(timer_1_Field.Value * 0.8);
          
            return minvalue;
        }

        /// <summary>
        /// Upper bound of timer_2 is one less than timer_1, or 0 when timer_1 is 0. With timer_1 at
        /// 10, timer_2 is limited to 8 through 9.
        /// </summary>
        public static double Max_Constraint_dmo_folder_list_timer_2(INode self)
        { 
            IRangeField timer_1_Field = self.GetSibling("timer_1") as IRangeField;

            if(timer_1_Field.Value != 0)
            {
                return timer_1_Field.Value - 1.0;
            }

            return 0;
        }

        /// <summary>
        /// Forces timer_2 to 0 for receive-only records and always returns true.
        /// </summary>
        public static bool Valid_Constraint_dmo_folderlist_timer_2(INode timer_2)
        {
            IRecord parent_record = timer_2.Parent.Parent as IRecord;

            IBoolField fieldReceiveOnly = parent_record.GetField("receive_only") as IBoolField;

            if (fieldReceiveOnly.Value)
            {
                (timer_2 as IRangeField).Value = 0;
            }

            return true;
        }

        #endregion

        #region dmo_talkgroup_list_mcc

        /// <summary>
        /// mcc sits one level below the talkgroup record, so the talkgroup's own fields are reached
        /// through Parent. Individual_Only entries get a fixed value. Other entries copy dmo_mcc
        /// from the referenced call-network record, and keep their own value when no network is
        /// referenced. It always returns true.
        /// </summary>
        public static bool Valid_Constraint_dmo_talkgrouplist_mcc(INode self)
        {
            IField progStatus = self.Parent.GetSibling("programmed_entry") as IField;
            IRangeField mccField = self as IRangeField;

            if (GetProgrammedStatusValue(progStatus) == (int)Tg_Prog_Value.Individual_Only)
            {
                mccField.Value = 1023;
            }
            else 
            {
                /* Fill in MCC based upon the reference
                 * 1st. Check if the reference is pointed to a meaningful record
                */
                IRefField callNetworkField = self.Parent.GetSibling("receiving_call_from_other_networks") as IRefField;
                if (callNetworkField.AbsIndex != 0)
                {
                    IRangeField callNetworkMCC = callNetworkField.SelRecord["dmo_mcc"] as IRangeField;
                    mccField.Value = callNetworkMCC.Value;
                }
            }

            return true;
        }

        /// <summary>
        /// mcc is editable only when it is neither fixed by Individual_Only nor copied from a
        /// referenced call network, which are the two cases Valid_Constraint_dmo_talkgrouplist_mcc
        /// overwrites.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_mcc(INode mcc)
        {
            IField progStatus = mcc.Parent.GetSibling("programmed_entry") as IField;

            if (GetProgrammedStatusValue(progStatus) == (int)Tg_Prog_Value.Individual_Only)
            {
                return false;
            }

            IRefField callNetwork = mcc.Parent.GetSibling("receiving_call_from_other_networks") as IRefField;
            
           
            return callNetwork.AbsIndex == 0;
        }

        #endregion

        #region dmo_talkgroup_list_mnc

        /// <summary>
        /// Same rule as mcc, using the dmo_mnc field of the referenced record and its own fixed
        /// value for Individual_Only.
        /// </summary>
        public static bool Valid_Constraint_dmo_talkgrouplist_mnc(INode self)
        {
            IRangeField mncField = self as IRangeField;
            IField progStatus = self.Parent.GetSibling("programmed_entry") as IField;

            if (GetProgrammedStatusValue(progStatus) == (int)Tg_Prog_Value.Individual_Only)
            {
                mncField.Value = 16383;
            }
            else 
            {
                /* Fill in MNC based upon the reference
                 * 1st. Check if the reference is pointed to a meaningful record
                */
                IRefField callNetworkField = self.Parent.GetSibling("receiving_call_from_other_networks") as IRefField;
                if (callNetworkField.AbsIndex != 0)
                {
                    IRangeField callNetworkMNC = callNetworkField.SelRecord["dmo_mnc"] as IRangeField;
                    mncField.Value = callNetworkMNC.Value;
                }
            }

            return true;

        }

        /// <summary>
        /// Editable only when no Individual_Only status and no call-network reference fix the
        /// value.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_mnc(INode mcc)
        {
            IField progStatus = mcc.Parent.GetSibling("programmed_entry") as IField;

            if (GetProgrammedStatusValue(progStatus) == (int)Tg_Prog_Value.Individual_Only)
            {
                return false;
            }

            IRefField callNetwork = mcc.Parent.GetSibling("receiving_call_from_other_networks") as IRefField;

            
            return callNetwork.AbsIndex == 0;
        }

        #endregion

        #region dmo_talkgroup_list_alias

        /// <summary>
        /// An alias is required only for status Programmed (1). Individual_Only and Not_Programmed
        /// talkgroups may leave it empty.
        /// </summary>
        public static bool Valid_Constraint_dmo_talkgrouplist_alias(INode alias)
        {
            bool result = true;
            IField progStatus = alias.GetSibling("programmed_entry") as IField;

            if (GetProgrammedStatusValue(progStatus) == (int)Tg_Prog_Value.Programmed)
            {
                if (string.IsNullOrEmpty((alias as IStrField).Value))
                {
                    result = false;
                }
            }

            return result;
        }

        #endregion

        #region dmo_talkgroup_list_callnetwork

        /// <summary>
        /// The call-network reference can be edited for any non-zero status.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_callnetwork(INode callnetwork)
        {
            IField progStatus = callnetwork.GetSibling("programmed_entry") as IField;
            return IsProgrammedStatus(progStatus);
        }

        /// <summary>
        /// Only call-network records with a non-zero dmo_mcc can be selected.
        /// </summary>
        public static bool ValidSelRecord_Constraint_dmo_talkgrouplist_callnetwork(INode callnetwork)
        {
            IRecord selected_record = (callnetwork as IRefField).SelRecord;

            IRangeField mcc_field = selected_record["dmo_mcc"] as IRangeField;
            
            return mcc_field.Value != 0;
        }

        /// <summary>
        /// Display text for a call-network choice, using the one-based record number. For example,
        /// record 2 with MCC 262 and MNC 1 shows as "3.MCC:262 MNC:1".
        /// </summary>
        public static string SelRecordsAlias_Constraint_dmo_talkgrouplist_callnetwork(INode callnetwork)
        {
            string result = string.Empty;
            IRecord selected_record = (callnetwork as IRefField).SelRecord;

            int selected_record_idx = selected_record.RecNum;
            IRangeField mcc_field = selected_record["dmo_mcc"] as IRangeField;
            IRangeField mnc_field = selected_record["dmo_mnc"] as IRangeField;

             result = string.Format("{0}.MCC:{1} MNC:{2}",(selected_record_idx+1).ToString(),
                 mcc_field.Value,mnc_field.Value );

            return result;

        }

        /// <summary>
        /// The handler runs ValidateConsInternal itself for the standard reference check. When that
        /// check passes, it copies the chosen network to every other talkgroup with the same id,
        /// mcc and mnc. It returns the standard check's result.
        /// </summary>
        [ConstraintMethod("OverWrite")]
        public static bool Valid_Constraint_dmo_talkgrouplist_callnetwork(INode callnetwork)
        {
            IRefField self = callnetwork as IRefField;

            bool valid = self.ValidateConsInternal(self);
            if (!valid)
            {
                // A reference that fails the standard check is reset to 0.
                self.Index = 0;
            }
            else
            {
                // Copying is done only when this field is the one being validated, so the writes
                // to other records below do not start further copying.
                if (callnetwork.IsSelfValidating)
                {
                    callnetwork.DisableDepReg();
                    try
                    {
                        IRecSet callNetworkSet = callnetwork.Parent.Parent as IRecSet;
                        // The talkgroup's id and network address together identify duplicates of
                        // this talkgroup in the list.
                        double destIdValue = (self.GetSibling("id") as IRangeField).Value;
                        double destMccValue = (self.Parent.GetField("network_address/mcc") as IRangeField).Value;
                        double destMncValue = (self.Parent.GetField("network_address/mnc") as IRangeField).Value;
                        int currentNum = ((callnetwork.Parent as IRecord).RecNum);

                        for (int i = 0; i < callNetworkSet.TotalNum; i++)
                        {
                            if (currentNum != i)
                            {
                                IRecord record = callNetworkSet[i];
                                IRangeField MCCField = record.GetField("network_address/mcc") as IRangeField;
                                IRangeField MNCField = record.GetField("network_address/mnc") as IRangeField;
                                IRangeField IDField = record["id"] as IRangeField;

                                if (IDField.Value == destIdValue && MCCField.Value == destMccValue && MNCField.Value == destMncValue)
                                {
                                    IRefField destRefField = record[self.Name] as IRefField;

                                    // The loop stops at the first duplicate that already holds the
                                    // same reference, and records after it are not visited.
                                    if (destRefField.AbsIndex == self.AbsIndex)
                                    {
                                        break;
                                    }

                                    destRefField.AbsIndex = self.AbsIndex;
                                }

                            }
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        callnetwork.EnableDepReg();
                    }
                }
            }

            return valid;
        }

        #endregion
        
        #region dmo_talkgroup_list_commtype

        /// <summary>
        /// Raw list values of dmo_communication_mode, matched against ValueChoiceMap keys and the
        /// current field value.
        /// </summary>
        private enum CommunicationTypeValue
        {
            DIRECT = 170,
            REPEATER = 171,
            GATEWAY = 172,
            GATEWAY_REPEATER = 173,
        }

        /// <summary>
        /// Builds the mode choices from the field's value-to-text map. Gateway needs the
        /// dmo_gateway flag, repeater needs dmo_repeater, and gateway-repeater needs both. DIRECT
        /// and any other key are always offered.
        /// </summary>
        public static string[] Choices_Constraint_dmo_talkgrouplist_commtype(INode commType)
        {

            IBoolField gatewayEnabledField = commType.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_gateway") as IBoolField;
            IBoolField repeaterEnabledField = commType.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_repeater") as IBoolField;

            List<string> choices = new List<string>();

            IListField commTypeField = commType as IListField;

            foreach (KeyValuePair<int,string> item in commTypeField.ValueChoiceMap)
            {

                switch ((CommunicationTypeValue)item.Key)
                {
                    case CommunicationTypeValue.GATEWAY:
                        if (gatewayEnabledField.Value)
                        {
                            choices.Add(item.Value);
                        }
                        break;

                    case CommunicationTypeValue.GATEWAY_REPEATER:
                        if (gatewayEnabledField.Value && repeaterEnabledField.Value)
                        {
                            choices.Add(item.Value);
                        }
                        break;

                    case CommunicationTypeValue.REPEATER:
                        if (repeaterEnabledField.Value)
                        {
                            choices.Add(item.Value);
                        }
                        break;

                    default:
                        choices.Add(item.Value);
                        break;
                }

            }

            return choices.ToArray();
        }

        /// <summary>
        /// An invalid mode is replaced by DIRECT instead of being rejected, so the method always
        /// returns true.
        /// </summary>
        public static bool Valid_Constraint_dmo_talkgrouplist_commtype(INode commType)
        {
            bool valid = commType.ValidateConsInternal(commType);
            if (!valid)
            {
                (commType as IListField).Value = (int)CommunicationTypeValue.DIRECT;
            }

            return true;
        }

        #endregion

        #region dmo_talkgroup_list_dmofreq

        /// <summary>
        /// The DMO frequency applies only to talkgroups with a non-zero status.
        /// </summary>
        public static bool Applicable_Constraint_dmo_talkgrouplist_dmofreq(INode dmofreq)
        {
            IField progStatus = dmofreq.GetSibling("programmed_entry") as IField;
            
            return IsProgrammedStatus(progStatus);
        }

        //Read REQD DMO frequency from another place
        public static double Min_Constraint_dmo_talkgrouplist_dmofreq(INode dmofreq)
        {
            IRangeField reqd_dmofreq = dmofreq.GetField("/cp_all_t/cp_net_block/net_data/DMO_range/min_rx_freq") as IRangeField;

            // The stored frequency (Hz, the device value, as 006's DMO frequency transform reads
            // it) is divided by 1,000,000 for display. For example, a stored value of 380000000
            // becomes 380.
            return Convert.ToDouble(reqd_dmofreq.CPValue)/1000000;
        }

        //Read REQD DMO frequency from another place
        public static double Max_Constraint_dmo_talkgrouplist_dmofreq(INode dmofreq)
        {
            // Upper bound, read from max_rx_freq with the same scaling as the lower bound.
            IRangeField reqd_dmofreq = dmofreq.GetField("/cp_all_t/cp_net_block/net_data/DMO_range/max_rx_freq") as IRangeField;

            return Convert.ToDouble(reqd_dmofreq.CPValue) / 1000000;
        }

        #endregion

        #region dmo_talkgroup_list_gatewayselection
        /// <summary>
        /// Implicit values 0, 1 and 2, compared with the raw list value of the gateway-selection
        /// field.
        /// </summary>
        private enum GateWaySelectionValue
        {
            NONE,
            SPECIFIC,
            AUTOMATIC,
        }

        /// <summary>
        /// Direct and repeater modes force NONE. Gateway modes replace NONE with AUTOMATIC but keep
        /// SPECIFIC. Any other mode value leaves the selection untouched.
        /// </summary>
        public static bool Valid_Constraint_dmo_talkgrouplist_gatewayselection(INode self)
        {
            IListField selectionField = self as IListField;
            IListField commTypeField = self.GetSibling("dmo_communication_mode") as IListField;

            if ((commTypeField.Value == (int)CommunicationTypeValue.DIRECT) || (commTypeField.Value == (int)CommunicationTypeValue.REPEATER))
            {
                selectionField.Value = (int)GateWaySelectionValue.NONE;
            }
            else if ((commTypeField.Value == (int)CommunicationTypeValue.GATEWAY) || (commTypeField.Value == (int)CommunicationTypeValue.GATEWAY_REPEATER))
            {
                if (selectionField.Value == (int)GateWaySelectionValue.NONE)
                {
                    selectionField.Value = (int)GateWaySelectionValue.AUTOMATIC;
                }
            }

            return true;
        }

        /// <summary>
        /// In gateway modes NONE is removed from the choices, which matches the validity rule
        /// above. In other modes all choices are shown, though the field is not editable then.
        /// </summary>
        public static string[] Choice_Constraint_dmo_talkgrouplist_gatewayselection(INode self)
        {
            IListField selectionField = self as IListField;
            IListField commTypeField = self.GetSibling("dmo_communication_mode") as IListField;

            if ((commTypeField.Value == (int)CommunicationTypeValue.GATEWAY) || (commTypeField.Value == (int)CommunicationTypeValue.GATEWAY_REPEATER))
            {
                List<string> choices = new List<string>();
                foreach (var item in selectionField.ValueChoiceMap)
                {
                    if (item.Key == (int)GateWaySelectionValue.NONE)
                    {
                        continue;
                    }

                    choices.Add(item.Value);
                }

                return choices.ToArray();
            }
            else
            {
                return (self as IListField).AllChoices;
            }
        }

        public static bool Editable_Constraint_dmo_talkgrouplist_gatewayselection(INode self)
        {
            IListField commTypeField = self.GetSibling("dmo_communication_mode") as IListField;

            return ((commTypeField.Value == (int)CommunicationTypeValue.GATEWAY) || (commTypeField.Value == (int)CommunicationTypeValue.GATEWAY_REPEATER));
        }

        #endregion
      
        #region dmo_talkgroup_list_id

        /// <summary>
        /// Individual_Only talkgroups get the OPEN_SSI id. When a user edit leaves this id at 0 and
        /// every id in the list is 0, it warns and turns off the direct_mode feature flag and, if
        /// present, direct_mode_selected. It always returns true.
        /// </summary>
        public static bool Valid_Constraint_dmo_talkgrouplist_id(INode self)
        {
            IRangeField idField = self as IRangeField;
            IField progStatus = idField.GetSibling("programmed_entry") as IField;

            if (GetProgrammedStatusValue(progStatus) == (int)Tg_Prog_Value.Individual_Only)
            {
                idField.Value = (int)OPEN_SSI;
            }

            if ((idField.Value == 0) && (idField.IsSelfValidating))
            {

                // IsAllIdAreZero re-reads every record, including this one, whose id is already 0
                // here.
                if (IsAllIdAreZero(self))
                {
                    self.SendWarningMessage("DMO Talkgroup", "__WarningMessage_Dmo_Tg_IDInvalid");

                    IBoolField directModeFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/direct_mode") as IBoolField;
                    IBoolField directModeSelected = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/direct_mode_selected") as IBoolField;
                    if (directModeFeature != null)
                    {
                        directModeFeature.Value = false;
                        if (directModeSelected != null)
                        {
                            directModeSelected.Value = false;
                        }
                    }

                }

                return true;
            }
            
            return true;
        }

        public static bool Editable_Constraint_dmo_talkgrouplist_id(INode self)
        {
            IField progStatus = self.GetSibling("programmed_entry") as IField;

            if (GetProgrammedStatusValue(progStatus) == (int)Tg_Prog_Value.Individual_Only)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when no record in the set has an id greater than 0. An empty set also gives true.
        /// </summary>
        private static bool IsAllIdAreZero(INode self)
        {
            IRecSet tg_list = self.Parent.Parent as IRecSet;
            
            int currentNum = ((self.Parent as IRecord).RecNum);

            double checkedId;

            for (int i = 0; i < tg_list.TotalNum; i++)
            {
                    checkedId = (tg_list[i][self.Name] as IRangeField).Value;

                    if (checkedId > 0)
                    {
                        return false;
                    }
            }

            return true;
        }

        #endregion

        #region dmo_talkgroup_list_incallminsecu
        
        /// <summary>
        /// The incoming minimum security class is editable only when Enhanced_Security is on, the
        /// id is not OPEN_SSI, and the dmo_sck flag is set. Convert.ToInt32 turns a false bool into
        /// 0.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_incallminsecu(INode incallminsecu)
        {
            IBoolField dmo_sck_key = incallminsecu.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IRangeField idField = incallminsecu.GetSibling("id") as IRangeField;

            IBoolField enhanced_security_field = incallminsecu.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security") as IBoolField;
            if (Convert.ToInt32(enhanced_security_field.Value) == 0)
            {
                return false;
            }

            if (Convert.ToInt32(idField.Value) == OPEN_SSI)
            {
                return false;
            }

            if (!dmo_sck_key.Value)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region dmo_talkgroup_list_keygroup

        /// <summary>
        /// The key group is editable only with the dmo_sck flag set, an outgoing class other than
        /// SECURITY_CLASS_1_VALUE, and an id other than OPEN_SSI.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_keygroup(INode keygroup)
        {
            IRangeField idField = keygroup.GetSibling("id") as IRangeField;

            IBoolField dmo_sck_key = keygroup.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IListField securityClassField = keygroup.GetSibling("outgoing_security_class") as IListField;

            if ((dmo_sck_key.Value) && (securityClassField.Value != SECURITY_CLASS_1_VALUE) && (Convert.ToInt32(idField.Value) != OPEN_SSI))
            {
                return true;
            }
            return false;
           
        }

        public static bool Valid_Constraint_dmo_talkgrouplist_keygroup(INode keygroup)
        {
            return true;
        }
        /// <summary>
        /// Offers the first n choices, with n taken from DMOParameters, plus the last choice of the
        /// full list. With n at 3 and 10 choices, choices 0, 1, 2 and 9 are offered.
        /// </summary>
        public static string[] Choices_Constraint_dmo_talkgrouplist_key_group(INode self)
        {
            int numberOfKeyGroup = DMOParameters.getKeyGroupingMethodnK(self);

            string[] allChoices = (self as IListField).AllChoices;
            string[] validPartKeyGroupChoices = new string[numberOfKeyGroup + 1];

            for (int i = 0; i < numberOfKeyGroup; i++)
            {
                validPartKeyGroupChoices[i] = allChoices[i];
            }

            validPartKeyGroupChoices[numberOfKeyGroup] = allChoices[allChoices.Length-1];

            return validPartKeyGroupChoices;
        }

        /// <summary>
        /// Sets key_group in every talkgroup record back to its default. It is internal, so only
        /// code in this assembly can call it.
        /// </summary>
        internal static void Reset_dmo_talkgrouplist_key_group(IDLDocument doc)
        {
            IRecSet dmoTgListRS = doc.Root.GetNode("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;

            foreach(IRecord record in dmoTgListRS)
            {
                IListField keyGroupField = record["key_group"] as IListField;

                keyGroupField.Value = keyGroupField.Default;
            }
        }

        #endregion

        #region dmo_talkgroup_list_outcallsecu

        /// <summary>
        /// Same three conditions as the incoming minimum security class: Enhanced_Security on, an
        /// id other than OPEN_SSI, and the dmo_sck flag set.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_outcallsecu(INode outcallsecu)
        {
            IBoolField dmo_sck_key = outcallsecu.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;
            IRangeField idField = outcallsecu.GetSibling("id") as IRangeField;
            IBoolField enhanced_security_field = outcallsecu.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security") as IBoolField;
            if (!enhanced_security_field.Value)
            {
                return false;
            }

            if (Convert.ToInt32(idField.Value) == OPEN_SSI)
            {
                return false;
            }

            if (!dmo_sck_key.Value)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// When the user sets the outgoing class to SECURITY_CLASS_1_VALUE, key_group is set to the
        /// no-key-group value. In every case the record is invalid when the incoming minimum class
        /// sits at a higher list position than the outgoing class.
        /// </summary>
        public static bool Valid_Constraint_dmo_talkgrouplist_outcallsecu(INode outcallsecu)
        {
            IListField outgoingSecu = outcallsecu as IListField;
            IListField keyGroup;

            if ((outcallsecu.IsSelfValidating) && (outgoingSecu.Value == SECURITY_CLASS_1_VALUE))
            {
                keyGroup = outcallsecu.GetSibling("key_group") as IListField;

                if (keyGroup != null)
                {
                    keyGroup.Value = DMOTalkgroups.KEY_GROUP_NO_KG_VALUE;
                }
            }

            IListField incMinSecu = outcallsecu.GetSibling("incoming_min_security_class") as IListField;
            // The comparison uses the list positions (AbsIndex) of both fields, not their raw
            // values.
            if (incMinSecu.AbsIndex > outgoingSecu.AbsIndex)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region dmo_talkgroup_list_range 

        //override the standard UIS range population logic
        [ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_dmo_talkgrouplist_range(INode self)
        {
            // Only the handler on record 0 does the work, and it rewrites the range text of the
            // whole talkgroup set in one pass. Handlers on other records return at once.
            bool valid = true;

            int currentNum = ((self.Parent as IRecord).RecNum);
            if (currentNum != 0)
            {
                return true;
            }

            IRecSet tg_list_set = (self.Parent.Parent as IRecSet);
            IRecSet zone_list_set = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_zone_list") as IRecSet;

            // Running zero-based start of the current zone's slice.
            int tg_list_index = 0;

            for (int i = 0; i < zone_list_set.TotalNum; i++)
            {
                double tg_list_entries = ((zone_list_set[i, "talkgroup_list_entries"]) as IRangeField).Value;
                string alias = ((zone_list_set[i, "alias"]) as IStrField).Value;

                // Talkgroups in a programmed zone get "zone number:alias", and those in an
                // unprogrammed zone get an empty string. For example, zone 0 with alias "Ops" and
                // 3 entries writes "1:Ops" into records 0 to 2.
                if (((zone_list_set[i, "programmed_entry"]) as IBoolField).Value)
                {
                    for (int j = tg_list_index; j < tg_list_index + tg_list_entries; j++)
                    {
                        IRecord tg = tg_list_set[j];
                        (tg["range"] as IStrField).Value = string.Format("{0}:{1}", i + 1, alias);
                    }
                }
                else
                {
                    for (int j = tg_list_index; j < tg_list_index + tg_list_entries; j++)
                    {
                        IRecord tg = tg_list_set[j];
                        (tg["range"] as IStrField).Value = string.Empty;
                    }
                }

                // Each zone's count moves the start of the next slice, whether or not the zone is
                // programmed.
                tg_list_index += (int)tg_list_entries;
            }

            // Records past every zone's slice belong to no zone and get an empty range.
            for (int j = tg_list_index; j < tg_list_set.TotalNum; j++)
            {
                IRecord tg = tg_list_set[j];
                (tg["range"] as IStrField).Value = string.Empty;
            }


            return valid;
        }

        #endregion

        #region dmo_talkgroup_list_programmed_entry

        /// <summary>
        /// A bool field maps true to 1 and false to 0. A list field returns its raw value. A null
        /// field or any other type gives Not_Programmed.
        /// </summary>
        public static int GetProgrammedStatusValue(IField status)
        {
            int value = (int)Tg_Prog_Value.Not_Programmed;

            IBoolField boolStatus = status as IBoolField;

            if (boolStatus != null)
            {
                value = boolStatus.Value ? (int)Tg_Prog_Value.Programmed : (int)Tg_Prog_Value.Not_Programmed;
            }
            else
            {
                IListField listStatus = status as IListField;

                if (listStatus != null)
                {
                    value = listStatus.Value;
                }

            }

            return value;
        }

        /// <summary>
        /// True for a programmed entry and for one in the individual-only (EA) status; in this
        /// version IsProgrammedStatus already counts both, so only Not_Programmed gives false.
        /// </summary>
        public static bool IsProgrammedOrEAStatus(IField status)
        {
            return IsProgrammedStatus(GetProgrammedStatusValue(status));
        }

        /// <summary>
        /// Reads the status through GetProgrammedStatusValue, so both bool and list fields are
        /// handled.
        /// </summary>
        public static bool IsProgrammedStatus(IField status)
        {
            int value = GetProgrammedStatusValue(status);
            return IsProgrammedStatus(value);
        }

        /// <summary>
        /// Only 0 counts as not programmed. Individual_Only (5) and any other list value count as
        /// programmed.
        /// </summary>
        public static bool IsProgrammedStatus(int val)
        {
            return (val != (int)Tg_Prog_Value.Not_Programmed);

           
        }

        /// <summary>
        /// Values match the raw list values of a list-type programmed_entry. A bool field maps onto
        /// 0 and 1 only.
        /// </summary>
        public enum Tg_Prog_Value
        {
            Not_Programmed = 0,
            Programmed = 1,
            Individual_Only = 5
        }

        /// <summary>
        /// An empty range means the talkgroup lies outside every programmed zone slice, as written
        /// by Valid_Constraint_dmo_talkgrouplist_range, so its status is forced off. It always
        /// returns true.
        /// </summary>
        public static bool Valid_Constraint_dmo_talkgrouplist_programmed_entry(INode programmed_entry)
        {
            IStrField Range = programmed_entry.GetSibling("range") as IStrField;
            if (string.IsNullOrEmpty(Range.Value))
            {
                IBoolField boolStatus = programmed_entry as IBoolField;

                if (boolStatus != null)
                {
                    boolStatus.Value = false;
                }
                else
                {
                    IListField listStatus = programmed_entry as IListField;

                    if (listStatus != null)
                    {
                        listStatus.Value = 0;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// The status can be edited only while the talkgroup has a range, matching the forced reset
        /// above.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_programmed_entry(INode programmed_entry)
        {
            IStrField Range = programmed_entry.GetSibling("range") as IStrField;
            return !(string.IsNullOrEmpty(Range.Value));
        }
        

        /// <summary>
        /// Turning a talkgroup on is always allowed. Turning it off is refused with a warning when
        /// all the listed emergency feature conditions hold and entry [2] of the priority list has
        /// the same id, mcc and mnc as this talkgroup. If any of these fields is missing, the check
        /// does not apply.
        /// </summary>
        public static bool PreCheck_Constraint_dmo_talkgrouplist_programmed_entry(INode self, bool value)
        {

            if (value)
            {
                return true;
            }

            IBoolField dmo_emergency_call = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IListField tmoEmergencyService = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[2]") as IListField;
            IListField neighbourCellEmergencyMapping = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[2]") as IListField;
            IRangeField ECTGId = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/short_subscriber_identity") as IRangeField;
            IRangeField ECTGMcc = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_country_code") as IRangeField;
            IRangeField ECTGMnc = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_network_code") as IRangeField;
            IRangeField tgId = self.GetSibling("id") as IRangeField;
            IRangeField tcMcc = self.Parent.GetField("network_address/mcc") as IRangeField;
            IRangeField tcMnc = self.Parent.GetField("network_address/mnc") as IRangeField;
            
            IBoolField dmo_secu = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;

            if ((dmo_secu != null) && (dmo_secu.Value) && (dmo_emergency_call != null) && (dmo_emergency_call.Value) && (tmoEmergencyService != null) && (tmoEmergencyService.Value == 1) 
                && (emergencyCallType != null) && (emergencyCallType.Value == 0) && (neighbourCellEmergencyMapping != null) && (neighbourCellEmergencyMapping.Value == 1) 
                && (ECTGId != null) && (tgId != null) && (ECTGId.Value == tgId.Value) && (ECTGMcc != null) && (tcMcc != null) && (ECTGMcc.Value == tcMcc.Value)
                && (ECTGMnc != null) && (tcMnc != null) && (ECTGMnc.Value == tcMnc.Value))
            {
                self.SendWarningMessage("DMO Talkgroup List", "__WarningMessage_DMOIDSelectedByEmergency");
                return false;
            }


            return true;
        }

        /// <summary>
        /// List-type status values are mapped to on or off through IsProgrammedStatus, so choosing
        /// Individual_Only counts as turning the talkgroup on.
        /// </summary>
        public static bool PreCheck_Constraint_dmo_talkgrouplist_programmed_entry_list(INode self, int value)
        {
            return PreCheck_Constraint_dmo_talkgrouplist_programmed_entry(self, IsProgrammedStatus(value));
        }


        #endregion

        #region dmo_talkgroup_list_tmomap

        /// <summary>
        /// The TMO mapping can be edited for any non-zero status.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_tmomap(INode tmomap)
        {
            IField progStatus = tmomap.GetSibling("programmed_entry") as IField;

            return IsProgrammedStatus(progStatus);
        }
        /// <summary>
        /// When the standard reference check fails, the mapping is cleared and a warning is sent.
        /// It always returns true.
        /// </summary>
        [ConstraintMethod("OverWrite")]
        public static bool Valid_Constraint_dmo_talkgrouplist_tmomap(INode tmomap)
        {

            if (!tmomap.ValidateConsInternal(tmomap))
            {
                (tmomap as IRefField).AbsIndex = 0;
                tmomap.SendWarningMessage("TmoTg", "__WarningMessage_TmoTg_mapping_erased");
            }

            return true;
        }
        /// <summary>
        /// A TMO talkgroup record can be chosen only when its folder name and alias are not empty,
        /// its id is not 0, and its list status is exactly 1.
        /// </summary>
        public static bool ValidSelRecord_Constraint_dmo_talkgrouplist_tmomap_milan2(INode tmomap)
        {
            bool result = true;

            IRefField tmo_tg_field = tmomap as IRefField;
            IRecord selected_record = tmo_tg_field.SelRecord;

            IStrField Folders_List_Name = selected_record["Folders_List_Name"] as IStrField;
            IRangeField Record_Id = selected_record["id"] as IRangeField;
            IListField   programmed_entry = selected_record["programmed_entry"] as IListField;
            IStrField Record_Alias = selected_record["alias"] as IStrField;

            if (string.IsNullOrEmpty(Folders_List_Name.Value) || Convert.ToInt64(Record_Id.Value) == 0 || programmed_entry.Value != 1 || string.IsNullOrEmpty(Record_Alias.Value))
            {
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Display text made from the one-based record number, the alias, and the part of
        /// Folders_List_Name after the first ':'. For example, record 3 with alias "Patrol" in
        /// folder "2:Ops" shows as "4: Patrol : Ops".
        /// </summary>
        public static string SelRecordsAlias_Constraint_dmo_talkgrouplist_tmomap_milan2(INode tmomap)
        {
            string result = "";
            IRefField tmo_tg_field = tmomap as IRefField;
            IRecord selected_record = tmo_tg_field.SelRecord;
            Char[] charToTrimm = { ':' };
            IStrField Record_Alias = selected_record["alias"] as IStrField;
            IStrField Folders_List_Name = selected_record["Folders_List_Name"] as IStrField;
            result = string.Format("{0}: {1} : {2}", (selected_record.RecNum + 1).ToString(),
                Record_Alias.Value, Folders_List_Name.Value.Split(charToTrimm)[1]);
            return result;
        }

        /// <summary>
        /// A TMO record can be chosen only when its status is exactly 1, its index_of_tg points at
        /// a DMO talkgroup record, and that record's id is not 0.
        /// </summary>
        public static bool ValidSelRecord_Constraint_dmo_talkgrouplist_tmomap(INode tmomap)
        {
            bool result = true;

            IRefField tmo_tg_field = tmomap as IRefField;
            IRecord selected_record = tmo_tg_field.SelRecord;

            IListField programmed_entry = selected_record["programmed_entry"] as IListField;
            IRefField index_of_tg = selected_record["index_of_tg"] as IRefField;
            IRecord selected_dmo_tg = index_of_tg.SelRecord;

            if (programmed_entry.Value != 1 || selected_dmo_tg == null)
            {
                result = false;
            }
            else
            {
                IRangeField dmo_tg_id = selected_dmo_tg["id"] as IRangeField;

                if (Convert.ToInt64(dmo_tg_id.Value) == 0)
                {
                    result = false;
                }
            }

            return result;
        }

        public static string SelRecordsAlias_Constraint_dmo_talkgrouplist_tmomap(INode tmomap)
        {
            string result = string.Empty;

            IRefField tmo_tg_field = tmomap as IRefField;
            IRecord selectedRecord = tmo_tg_field.SelRecord;

            // Builds the text with the same helper used for the TMO zone view.
            result = TmoTgInZone.GetTgInstanceRecordAlias(selectedRecord);

            return result;
        }
        #endregion

        #region dmo_talkgroup_list_gatewayaddr

        /// <summary>
        /// With SPECIFIC gateway selection, an empty address is refilled from the value kept in
        /// Tag, or "0" if none is kept, and is valid only as an integer from 0 to 1023. For
        /// example, "12" is valid and "1500" is not. With any other selection the address is kept
        /// in Tag and then cleared.
        /// </summary>
        [ConstraintMethod("OverWrite")]
        public static bool Valid_Constraint_dmo_talkgrouplist_gatewayaddr(INode gatewayaddr)
        {
            IStrField gwTowerField = gatewayaddr as IStrField;
            IListField gwSelField = gatewayaddr.GetSibling("gw_selection_method") as IListField;

            if (gwSelField.Value == (int)GateWaySelectionValue.SPECIFIC)
            {

                if (string.IsNullOrEmpty(gwTowerField.Value))
                {
                    if (gwTowerField.Tag == null)
                    {
                        gwTowerField.Value = "0";
                    }
                    else
                    {
                        gwTowerField.Value = gwTowerField.Tag.ToString();
                    }
                }

                int val;
                return (Int32.TryParse(gwTowerField.Value, out val) && (val >= 0) && (val < 1024));

            }
            else
            {
                if (!string.IsNullOrEmpty(gwTowerField.Value))
                {
                    // Tag keeps the last non-empty address, so switching back to SPECIFIC restores
                    // it.
                    gwTowerField.Tag = gwTowerField.Value;
                }
                gwTowerField.Value = string.Empty;
                return true;
            }
        }

        /// <summary>
        /// The address can be edited only with SPECIFIC selection. In every other selection
        /// Valid_Constraint_dmo_talkgrouplist_gatewayaddr clears it.
        /// </summary>
        public static bool Editable_Constraint_dmo_talkgrouplist_gatewayaddr(INode gatewayaddr)
        {
            IListField gwSelField = gatewayaddr.GetSibling("gw_selection_method") as IListField;

            return (gwSelField.Value == (int)GateWaySelectionValue.SPECIFIC);
        }

        #endregion

    }
}
