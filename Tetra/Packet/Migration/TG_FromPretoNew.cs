/*
 * Moves talkgroup folders and talkgroups between a layout with nam1_tg_in_zone_list and one
 * without, and does so only when exactly one of the two nodes has that set. The folder pass copies
 * the zone list, names used folders that have no alias and sets the first talkgroup index of the
 * last folder. The talkgroup pass copies the talkgroup list and fills the instance list from it.
 * It also builds a list of (dropped index, kept index) pairs for talkgroups that share an id. That
 * one list is then passed, in order, to the step that resets the dropped records and to the step
 * that remaps associated_tg_index.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.Linq;

using BELVEVEX.DL.Interface;

using Tetra.MigrationHandler;

#endregion

namespace Tetra.Packet.Migration
{
    /// <summary>
    ///  This step migrates talkgroup folders and unique talkgroups to the new layout
    /// </summary>
    [MigrationName("TG_FromPretoNew", MigrationType.Step)]
    internal class TG_FromPretoNew : MigrationAction
    {
        #region Public Methods
        /// <summary>
        ///  Do Migration
        /// </summary>
        /// <param name="srcNode">Reference Node for this migration</param>
        /// <param name="destNode">Node that needs to be fixed (contents modified)</param>
        public override void DoMigration(INode srcNode, INode destNode)
        {
            // Without both nodes there is nothing to compare, so nothing is changed.
            if (srcNode == null || destNode == null)
                return;

            // If node is found in both source and destination, or in neither, just bail out
            if (srcNode.GetNode(@"/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") != null &&
                destNode.GetNode(@"/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") != null)
            {
                // Both nodes already have the set, so they share a layout and no migration is
                // needed.
                return;
            }
            if (srcNode.GetNode(@"/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") == null &&
                destNode.GetNode(@"/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") == null)
            {
                // Neither node has the set, which also means the layouts match.
                return;
            }

            // Folders are handled first, then the talkgroup lists; each helper reads its own sets
            // from both nodes.
            TmoTgMigration_Folder(srcNode, destNode);
            TmoTgMigration_UniqueTG(srcNode, destNode);
        }

        #endregion

        #region Private Methods
        /// <summary>
        ///  TmoTgMigration Folder
        /// </summary>
        /// <param name="srcNode">Source Node</param>
        /// <param name="destNode">Destination Node</param>
        private void TmoTgMigration_Folder(INode srcNode, INode destNode)
        {
            var nam1_zone_list_Source = srcNode.GetSet(@"/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            var nam1_zone_list_Dest = destNode.GetSet(@"/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            // The destination zone list is overwritten with the source zone list before any fixing
            // is done.
            StandardActions.DoCopy(nam1_zone_list_Source, nam1_zone_list_Dest);

            // Every slot up to MaxNum is visited, programmed or not.
            for (int iter = 0; iter < nam1_zone_list_Dest.MaxNum; iter++)
            {
                IField entryAvailable = nam1_zone_list_Dest[iter, @"programmed_entry"];
                IField totalTGEntries = nam1_zone_list_Dest[iter, @"talkgroup_list_entries"];
                IField alias = nam1_zone_list_Dest[iter, @"alias"];

                // A folder with an empty alias is named only if it is in use, meaning its
                // programmed flag or its talkgroup count is nonzero; slot 3 would get "Folder 3".
                // Unused empty slots keep their empty alias.
                if (string.IsNullOrEmpty(alias.CPValue.ToString()))
                {
                    if ((Convert.ToInt32(entryAvailable.CPValue) != 0) ||
                        (Convert.ToInt32(totalTGEntries.CPValue) != 0))
                    {
                        alias.CPValue = string.Format("Folder {0}", iter);
                    }
                }
            }

            int allEntriesbefoeLast = 0;
            // The last record sits at MaxNum - 1. Its first_talkgroup_index becomes the sum of
            // talkgroup_list_entries over every earlier folder, plus one; earlier counts of 2, 0
            // and 5 give 8.
            IRecord lastfolderEntry = nam1_zone_list_Dest[nam1_zone_list_Dest.MaxNum - 1];
            allEntriesbefoeLast = GetAllEntriesBefoeFolder(lastfolderEntry);

            lastfolderEntry[@"first_talkgroup_index"].CPValue = allEntriesbefoeLast + 1;
        }

        /// <summary>
        ///  TmoTgMigration - UniqueTG
        /// </summary>
        /// <param name="srcNode">Source Node</param>
        /// <param name="destNode">Destination Node</param>
        private void TmoTgMigration_UniqueTG(INode srcNode, INode destNode)
        {
            var nam1_tg_list_source = srcNode.GetSet(@"/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            var nam1_tg_list_dest = destNode.GetSet(@"/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            var nam1_tg_in_zone_list_dest = destNode.GetSet(@"/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
            // The source talkgroup list replaces the destination one first, so every later step
            // reads and edits the copied destination data.
            StandardActions.DoCopy(nam1_tg_list_source, nam1_tg_list_dest);
            // The empty list created here is replaced by the list returned on the next line.
            IList<KeyValuePair<int, int>> tgIndexList = new List<KeyValuePair<int, int>>();
            tgIndexList = CopyInstanceTgAndReturnDuplicatedTg(nam1_tg_list_dest, nam1_tg_in_zone_list_dest);
            // The dropped records must be reset before associated indices are remapped, and both
            // steps depend on the pairs collected just before.
            RemoveUniqueTgRecord(nam1_tg_list_dest, tgIndexList);
            CorrectAssociateTgMapping(nam1_tg_list_dest, tgIndexList);
        }

        /// <summary>
        /// Copy values from Unique TG to Instance Tg 
        /// </summary>
        /// <param name="destUniqueTG">Destination Unique TG DL</param>
        /// <param name="instanceTG">Destination Instance TG DL</param>
        /// <returns>List of KeyValuePair for tg index and associated tg index</returns>
        private IList<KeyValuePair<int, int>> CopyInstanceTgAndReturnDuplicatedTg(IRecSet destUniqueTG, IRecSet instanceTG)
        {
            // Maps a talkgroup id to (kept index, programmed_entry at that index); the returned
            // list holds (dropped index, kept index) pairs.
            var tgEntryDict = new Dictionary<int, KeyValuePair<int, int>>();
            IList<KeyValuePair<int, int>> _duplicatedTgIndexList = new List<KeyValuePair<int, int>>();

            for (int index = 0; index < destUniqueTG.MaxNum; index++)
            {
                IField uniqueTGId = destUniqueTG[index, @"id"];
                IField programmedEntry = destUniqueTG[index, @"programmed_entry"];
                int tgId = Convert.ToInt32(uniqueTGId.CPValue);
                int programmedentryint = Convert.ToInt32(programmedEntry.CPValue);
                // An id of zero or below marks an unused entry and takes the else branch.
                if (tgId > 0)
                {
                    if (!tgEntryDict.ContainsKey(tgId))
                    {
                        tgEntryDict.Add(tgId, new KeyValuePair<int, int>(index, programmedentryint));
                    }
                    else
                    {
                        KeyValuePair<int, int> previousTgEntry;
                        previousTgEntry = tgEntryDict[tgId];
                        // The entry already kept stays if it is programmed or the new one is not;
                        // otherwise the new programmed entry takes its place. Example: id 42 sits
                        // at index 2 with programmed 0 and at index 5 with programmed 1, so the
                        // pair (2, 5) is added and the dictionary now points to 5.
                        if (previousTgEntry.Value != 0 || programmedentryint == 0)
                        {
                            int indexTG = previousTgEntry.Key;
                            _duplicatedTgIndexList.Add(new KeyValuePair<int, int>(index, indexTG));
                        }
                        else
                        {
                            _duplicatedTgIndexList.Add(new KeyValuePair<int, int>(previousTgEntry.Key, index));
                            tgEntryDict[tgId] = new KeyValuePair<int, int>(index, programmedentryint);
                        }

                    }
                    int actualIndex = tgEntryDict[tgId].Key;
                    // index_of_tg is one-based, so a kept index of 5 is stored as 6.
                    instanceTG[index, @"index_of_tg"].CPValue = actualIndex + 1;
                    instanceTG[index, @"programmed_entry"].CPValue = programmedentryint;
                }
                else
                {
                    // correct alias field - set it to blank, unused entries shouldn't have an alias
                    destUniqueTG[index, @"alias"].CPValue = string.Empty;
                    // Zero in index_of_tg stands for an entry with no talkgroup, which is why the
                    // one-based offset above is needed.
                    instanceTG[index, @"index_of_tg"].CPValue = 0;
                    instanceTG[index, @"programmed_entry"].CPValue = programmedentryint;
                }
            }

            return _duplicatedTgIndexList;
        }

        /// <summary>
        /// Remove unique Tg if index is present in tgIndexList
        /// </summary>
        /// <param name="destUniqueTG">Unique TG Dl</param>
        /// <param name="tgIndexList">List of Keypair deplicated Tg</param>
        private void RemoveUniqueTgRecord(IRecSet destUniqueTG, IList<KeyValuePair<int, int>> tgIndexList)
        {
            // A missing set has nothing to reset.
            if (destUniqueTG == null)
                return;
            IRecord firstEmptyRecord = null;
            foreach (IRecord fItem in destUniqueTG)
            {
                IRangeField fID = fItem[@"id"] as IRangeField;
                // The first record whose id range default is 0 is used as a template for resetting
                // values.
                if (fID.Default == 0)
                {
                    firstEmptyRecord = fItem;
                    break;
                }
            }
            for (int ktgIndex = 0; ktgIndex < tgIndexList.Count; ktgIndex++)
            {
                // The Key of each pair is the dropped index; that record gets all of its fields
                // set back to defaults.
                IRecord currentTgId = destUniqueTG[tgIndexList[ktgIndex].Key];

                if (firstEmptyRecord != null)
                {
                    for (int i = 0; i < currentTgId.FieldList.Count; i++)
                    {
                        // Field i takes the default of field i in the template record, which
                        // relies on both records having the same field order.
                        currentTgId.FieldList[i].CPValue = firstEmptyRecord.FieldList[i].DefaultCPValue;
                    }
                }
                else
                {
                    foreach (var item in currentTgId.FieldList)
                    {
                        // With no template record, each field falls back to its own default.
                        item.CPValue = item.DefaultCPValue;
                    }
                }
            }
        }

        /// <summary>
        /// Correct Talk group index in associated Tg
        /// </summary>
        /// <param name="destUniqueTG">Destimnation Unique Tg DL</param>
        /// <param name="tgIndexList">List of keypair duplicated Tg</param>
        private void CorrectAssociateTgMapping(IRecSet destUniqueTG, IList<KeyValuePair<int, int>> tgIndexList)
        {
            for (int index = 0; index < destUniqueTG.MaxNum; index++)
            {
                IField assoTgId = destUniqueTG[index, @"associated_tg_index"];
                // The stored value is looked up as a dropped index; the example pair (2, 5) turns
                // 2 into 5, and -1 means the value was not dropped and stays.
                int actualIndex = GetNewFromOldIndex(Convert.ToInt32(assoTgId.CPValue), tgIndexList);
                if (actualIndex >= 0)
                {
                    assoTgId.CPValue = actualIndex;
                }
            }
        }

        /// <summary>
        /// Correct Tg Emergency Dl
        /// </summary>
        /// <param name="destNode">Destination Node</param>
        /// <param name="tgIndexList">List of keypair duplicated Tg</param>
        private void CorrectEmergencyTgMap(INode destNode, IList<KeyValuePair<int, int>> tgIndexList)
        {
            IField emergancyTgId = destNode.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/emer_dmo_to_tmo_tg");
            // Uses the same lookup as CorrectAssociateTgMapping, but a result of 0 is treated like
            // "not found" because of the > 0 test.
            int actualIndex = GetNewFromOldIndex(Convert.ToInt32(emergancyTgId.CPValue), tgIndexList);
            if (actualIndex > 0)
            {
                emergancyTgId.CPValue = actualIndex;
            }
        }

        /// <summary>
        /// Get new from Old index
        /// </summary>
        /// <param name="oldIndex">Old Index</param>
        /// <param name="tgIndexList">talkgroup index</param>
        /// <returns>new index on success, -1 otherwise</returns>
        private int GetNewFromOldIndex(int oldIndex, IList<KeyValuePair<int, int>> tgIndexList)
        {
            // A linear search where the first matching pair wins; the result is -1 when no pair
            // matches.
            for (int insIndex = 0; insIndex < tgIndexList.Count; insIndex++)
            {
                var item = tgIndexList[insIndex];
                if (item.Key == oldIndex)
                {
                    return tgIndexList[insIndex].Value;
                }
            }
            return -1;
        }

        /// <summary>
        /// Get All Entries Before Folder
        /// </summary>
        /// <param name="folderEntry">folder Entry</param>
        /// <returns>Number of Entries</returns>
        private int GetAllEntriesBefoeFolder(IRecord folderEntry)
        {
            // The reads below are bracketed by DisableDepReg and EnableDepReg on the folder
            // record.
            folderEntry.DisableDepReg();
            IRecSet nam1_zone_list_Dest = folderEntry.Parent as IRecSet;
            int allEntriesbefoeLast = 0;

            // Parent is the set that holds the record, and RecNum is its position, so records 0 to
            // RecNum - 1 are summed.
            for (int iter = 0; iter < folderEntry.RecNum; iter++)
            {
                allEntriesbefoeLast += Convert.ToInt32(nam1_zone_list_Dest[iter, @"talkgroup_list_entries"].CPValue);
            }
            folderEntry.EnableDepReg();
            return allEntriesbefoeLast;
        }
        #endregion
    }
}
