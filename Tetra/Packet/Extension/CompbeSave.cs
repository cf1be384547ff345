/*
 * Runs before the document is packed. It compacts list elements named in a node-id table, keeping
 * only rows whose model and version filters match the radio. It then tidies DMO and TMO zone
 * folders and the trailing-space flags of local-language messages. OnPrePackData walks the table
 * and hands each node id to CompactListSingleton, expanding two of the ids into one id per record
 * of their record sets. After the table it calls CheckDmoFolder, CheckTmoFolder and
 * Milan2LLSTrailingSpace in that order; the other two hooks do nothing, and the class keeps no
 * state of its own.
 */
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using BELVEVEX.CPService;
using Tetra.Packet.Constraints;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Packet.Extension
{
    public class CompbeSave : ICpServiceExt
    {
        public void OnCreatedDefaultData(IDLDocument doc) { }

        public void OnUnpackedData(IDLDocument doc) { }
        public void OnPrePackData(IDLDocument doc)
        {
            // The table is a two-dimensional string array: column 0 holds the node id, column 2 an
            // optional model list and column 3 an optional version range. GetLength(0) gives its
            // row count.
            int length = TetraCompactFunctionConstants.NODE_ID_COMPACT_FUNCTION_TABLE.GetLength(0);
            string version = doc.RadioInfor.Version;
            string model = doc.RadioInfor.Model;
            for (int index = 0; index < length; index++)
            {
                // An empty model cell means the row applies to every model; otherwise the row is
                // skipped unless the radio model is in that list.
                if (!string.IsNullOrEmpty(TetraCompactFunctionConstants.NODE_ID_COMPACT_FUNCTION_TABLE[index, 2]) &&
                    !ModelHandlerFactorySingleton.GetInstance().InModelList(model,
                        TetraCompactFunctionConstants.NODE_ID_COMPACT_FUNCTION_TABLE[index, 2]))
                {
                    continue;
                }
                // Same rule for the version cell: empty means no restriction, otherwise the radio
                // version must fall in the given range.
                if (!string.IsNullOrEmpty(TetraCompactFunctionConstants.NODE_ID_COMPACT_FUNCTION_TABLE[index, 3]) &&
                    !ModelHandlerFactorySingleton.GetInstance().InVersionRange(version,
                        TetraCompactFunctionConstants.NODE_ID_COMPACT_FUNCTION_TABLE[index, 3]))
                {
                    continue;
                }

                string nodeId = TetraCompactFunctionConstants.NODE_ID_COMPACT_FUNCTION_TABLE[index, 0];

                // This id is compacted per element: with three records in network_list the ids
                // passed are 90510_0, 90510_1 and 90510_2. A missing set compacts nothing.
                if (nodeId == "90510")
                {
                    var network_List = ((doc.Root as INode).GetSet(@"/cp_all_t/cp_call_block/fixed_struct/network_list") as IRecSet);
                    if (network_List != null)
                    {
                        for (int i = 0; i < network_List.TotalNum; i++)
                        {
                            CompactListSingleton.getInstance().CompactListElement(doc, nodeId + "_" + i);
                        }
                    }
                }
                else if (nodeId == "93820")
                {
                    // Same per-element expansion, counted over the records of tg_linked_mni_list.
                    var tg_linked_mni_list = ((doc.Root as INode).GetSet(@"/cp_all_t/cp_call_block/fixed_struct/tg_linked_mni_list") as IRecSet);
                    if (tg_linked_mni_list != null)
                    {
                        for (int i = 0; i < tg_linked_mni_list.TotalNum; i++)
                        {
                            CompactListSingleton.getInstance().CompactListElement(doc, nodeId + "_" + i);
                        }
                    }
                }
                else
                {
                    // Every other id is compacted once, as it stands.
                    CompactListSingleton.getInstance().CompactListElement(doc, nodeId);
                }
            }
            // The folder checks and the trailing-space pass run once after the table loop, whether
            // or not any row matched.
            CheckDmoFolder(doc);
            CheckTmoFolder(doc);
            Milan2LLSTrailingSpace(doc);
        }

        /// <summary>
        /// Sets add_trailing_space to "True" on each lls record whose message is exactly as long as
        /// its default message while the flag is "False". For example, message "Hello" against
        /// default "World" (five characters each) gets the flag. Records with differing lengths or
        /// already "True" are left as they are, and nothing happens if the lls set is absent.
        /// </summary>
        private void Milan2LLSTrailingSpace(IDLDocument doc)
        {
            IRecSet recSet = (doc.Root as INode).GetNode(@"/cp_all_t/cp_ergo_block/ergo_data/local_language/lls") as IRecSet;
            if (recSet == null)
                return;
            foreach (var record in recSet)
            {
                if (record["message"].StrValue.Length == record["default_message"].StrValue.Length && record["add_trailing_space"].StrValue == "False")
                {
                    record["add_trailing_space"].StrValue = "True";
                }
            }
        }

        /// <summary>
        /// Finds programmed DMO zones that count as targets and keeps one back if no zone passed
        /// the talkgroup check. It then either warns on the first remaining target, when the
        /// document has a record tracker, or unprogrammes every remaining target, when it has none.
        /// </summary>
        private void CheckDmoFolder(IDLDocument doc)
        {
            // The warning key is removed first, so a warning left from an earlier call does not
            // remain when no target is found now.
            if (doc.RecordTracker != null)
                doc.RecordTracker.Warnings.Remove("__WarningMessage_Dmo_Folder_Empty");
            IRecSet zoneSet = (doc.Root as INode).GetNode(@"/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_zone_list") as IRecSet;
            if (zoneSet == null)
                return;
            bool has_one_empty_folder_exist = false;
            IList<IBoolField> contain_target_record_folder_set = new List<IBoolField>();
            foreach (var record in zoneSet)
            {
                IBoolField programmed_entry = record["programmed_entry"] as IBoolField;
                if (programmed_entry != null && programmed_entry.Value)
                {
                    // first_talkgroup_index is 1-based: a stored 0 gives StartIdx -1, and such a
                    // zone becomes a target without any list lookup.
                    int StartIdx = (int)((programmed_entry as INode).GetSibling(@"first_talkgroup_index") as IRangeField).Value - 1;
                    if (StartIdx < 0)
                    {
                        contain_target_record_folder_set.Add(programmed_entry);
                        continue;
                    }
                    // The zone's first talkgroup is looked up in nam1_dmo_tg_list at the 0-based
                    // index. A zone whose talkgroup passes IsProgrammedOrEAStatus sets the flag
                    // and is not a target; any other zone becomes one.
                    if (DMOTalkgroups.IsProgrammedOrEAStatus(((programmed_entry as INode).GetNode(@"/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet)[StartIdx, @"programmed_entry"]))
                    {
                        has_one_empty_folder_exist = true;
                        continue;
                    }
                    contain_target_record_folder_set.Add(programmed_entry);

                }
            }
            // Nothing to warn about or change when no programmed zone is a target.
            if (contain_target_record_folder_set.Count == 0)
                return;
            // When no zone passed the talkgroup check, the first target is dropped so one zone
            // stays programmed. Example: three programmed zones, all with index 0, leave the
            // second and third as targets.
            if (!has_one_empty_folder_exist)
                contain_target_record_folder_set.RemoveAt(0);
            // With a tracker the data is not changed: only the first remaining target is flagged
            // and the key recorded, and the method returns before the unprogramming loop.
            if (doc.RecordTracker != null)
            {
                if (contain_target_record_folder_set.Count > 0)
                {
                    (contain_target_record_folder_set[0] as INode).SendWarningMessage("DMO Folder", "__WarningMessage_Dmo_Folder_Empty");
                    doc.RecordTracker.Warnings.Add("__WarningMessage_Dmo_Folder_Empty");
                }
                return;
            }
            // Without a tracker, each remaining target is unprogrammed by clearing its
            // programmed_entry.
            foreach (IBoolField temp_Field in contain_target_record_folder_set)
            {
                temp_Field.Value = false;
            }
        }

        /// <summary>
        /// Unprogrammes programmed TMO zones that hold no talkgroup entries, keeping the first
        /// empty zone if no programmed zone has entries. It runs only when nam1_zone_list exists
        /// and nam1_tg_in_zone_list does not.
        /// </summary>
        private void CheckTmoFolder(IDLDocument doc)
        {
            IRecSet zoneList = (doc.Root as INode).GetNode(@"/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
            if (zoneList == null)
                return;
            IRecSet zoneLink = (doc.Root as INode).GetNode(@"/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
            // When the zone-link set exists, the method returns without checking any zone.
            if (zoneLink != null)
                return;

            bool hasNonEmptyFolder = false;
            IList<IBoolField> emptyFolder = new List<IBoolField>();

            foreach (var record in zoneList)
            {
                IBoolField programmed_entry = record["programmed_entry"] as IBoolField;
                // Unprogrammed zones take no part in the check. programmed_entry is read without a
                // null test, so each zone record is expected to have that boolean field.
                if (!programmed_entry.Value)
                    continue;
                // A zone counts as empty when GetAllEntriesBelongsToSelectedFolder returns no
                // entries for it.
                if (TmoTg.GetAllEntriesBelongsToSelectedFolder(record, true).Count < 1)
                {
                    emptyFolder.Add(programmed_entry);
                }
                else
                {
                    hasNonEmptyFolder = true;
                }
            }
            if (emptyFolder.Count == 0)
                return;
            // Example: zones A and B are programmed, both empty, and no zone has entries, so A is
            // removed from the list and stays programmed while B is unprogrammed. With one
            // non-empty zone present, both A and B would be unprogrammed.
            if (!hasNonEmptyFolder)
                emptyFolder.RemoveAt(0);
            foreach (IBoolField field in emptyFolder)
            {
                field.Value = false;
            }
        }
    }
}
