/*
 * Holds the rule methods for the TMO zone folder list (nam1_zone_list), whose records are folders
 * with a programmed flag, alias, talkgroup count, parent_folder reference, receive-only flag and
 * two timers. The method name prefix (Editable_, Valid_, PreCheck_, Visible_, Applicable_,
 * Min_/Max_, ValidSelRecord_, SelRecordsAlias_) gives the kind of rule each one supplies for a
 * field. Folders form a tree through parent_folder, with AbsIndex 0 meaning top level, and each
 * folder's child list is cached in its record Tag. Talkgroup records in nam1_tg_in_zone_list
 * (nam1_tg_list for the ZoneOld variants) sit in contiguous blocks in folder order, each sized by
 * talkgroup_list_entries. A count change therefore shifts the later blocks, and a status change
 * rewrites every record in the folder's block. PreCheck methods get the proposed value while the
 * field still holds the old one; Valid methods read the stored value.
 */
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tetra.Packet.Constraints
{
    public static class TmoZone
    {
        /// <summary>
        /// Record index of the DGNA folder. IsInDGNARecord also requires this record to be the last
        /// in the set, while IsDgnaFolderIndex also accepts the next index.
        /// </summary>
        private const int DGNA_FOLDER_INDEX = 256;

        /// <summary>
        /// A usable folder must pass all four tests: programmed, a non-empty alias, at least one
        /// talkgroup slot, and not the DGNA record.
        /// </summary>
        public static bool IsEnabledTgFolder(IRecord folderEntry)
        {
            return IsInEnabledEntry(folderEntry) && IsValidEntry(folderEntry) && IsTgAssignable(folderEntry) &&
                   !IsInDGNARecord(folderEntry);
        }

        /// <summary>
        /// Looser than IsEnabledTgFolder: a folder that is either programmed or named is enough,
        /// but it still needs talkgroup slots and must not be the DGNA record.
        /// </summary>
        public static bool IsEnabledTgFolder2(IRecord folderEntry)
        {
            return (IsInEnabledEntry(folderEntry) || IsValidEntry(folderEntry)) && IsTgAssignable(folderEntry) &&
                   !IsInDGNARecord(folderEntry);
        }

        public static int GetTgRangeOfFolder(IRecord entry)
        {
            // The count is stored as a double in the range field and is truncated by the cast.
            var rangeKey = ((IRangeField)entry["talkgroup_list_entries"]);
            return (int) rangeKey.Value;
        }

        /// <summary>
        /// Sums talkgroup_list_entries over every folder record to get the number of talkgroup
        /// records the folders claim; counts 3, 5 and 0 give 8. Dependency registration is switched
        /// off while summing and switched back on afterwards.
        /// </summary>
        public static int CalculateAllTmoFolderDefinedTGEntries(INode node)
        {
            IRecSet zoneListSet = (IRecSet)node.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list");
            zoneListSet.DisableDepReg();
            double num = 0;
            for (int i = 0; i < zoneListSet.TotalNum; i++)
            {
                // The sum is kept in a double, because that is the range field's type, and is
                // truncated only once at the end.
                num += ((IRangeField)zoneListSet[i, "talkgroup_list_entries"]).Value;
            }
            zoneListSet.EnableDepReg();
            return (int) num;
        }

        /// <summary>
        /// Gives the index where this folder's talkgroup block starts, by summing the counts of the
        /// records before it in the set. For the record at RecNum 2, after counts 3 and 5, the
        /// result is 8.
        /// </summary>
        public static int CalTmoFolderDefinedStartOrPreTgEntries(IRecord folderEntry)
        {
            folderEntry.DisableDepReg();
            var zoneListSet = (IRecSet)folderEntry.Parent;
            double num = 0;

            // RecNum is zero-based, so the loop covers exactly the preceding records; the first
            // folder gets 0.
            for (int i = 0; i < folderEntry.RecNum; i++)
            {
                num += ((IRangeField)zoneListSet[i, "talkgroup_list_entries"]).Value;
            }

            folderEntry.EnableDepReg();
            return (int) num;
        }

        /// <summary>
        /// Accepts any node inside a folder record; GetEntry climbs to the record before its
        /// programmed_entry flag is read.
        /// </summary>
        private static bool IsInEnabledEntry(INode node)
        {
            var entry = GetEntry(node);
            if (((IBoolField) entry["programmed_entry"]).Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An entry counts as valid when its alias is neither null nor empty; top-level and parent
        /// checks depend on this.
        /// </summary>
        private static bool IsValidEntry(INode node)
        {
            var entry = GetEntry(node);
            if (!String.IsNullOrEmpty(((IStrField)entry["alias"]).Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the folder reserves at least one talkgroup record.
        /// </summary>
        private static bool IsTgAssignable(INode node)
        {
            var entry = GetEntry(node);
            if (((IRangeField) entry["talkgroup_list_entries"]).Value > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks up Parent links until it reaches an IRecord, and returns the node itself if it is
        /// already one. Callers must pass a node that is a record or lies under one.
        /// </summary>
        private static IRecord GetEntry(INode node)
        {
            while (node as IRecord == null)
            {
                node = node.Parent;
            }

            return (IRecord)node;
        }

        /// <summary>
        /// Reads the receive_only flag of the enclosing record; both timer rules use it.
        /// </summary>
        private static bool IsReceiveOnlyEntry(INode node)
        {
            IRecord entry = GetEntry(node);
            if (((IBoolField) entry["receive_only"]).Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts the end index into a span length for MoveRecord: start 8 and end 12 move 4
        /// records by step.
        /// </summary>
        private static void TmoMoveRecord(IRecSet recordSet, int startRecNum, int endRecNum, int step)
        {
            recordSet.MoveRecord(startRecNum, endRecNum - startRecNum, step);
        }

        /// <summary>
        /// Prefixes the alias with the one-based record position, so record 2 named "Ops" gives
        /// "3:Ops".
        /// </summary>
        public static string GetTgFolderAliasName(IRecord selFolder)
        {
            string aliasValue = ((IStrField)selFolder["alias"]).Value;
            return $"{selFolder.RecNum + 1}:{aliasValue}";
        }

        /// <summary>
        /// Builds a name only one level deep, "parent:child". A top-level folder returns its own
        /// alias, and a non-top-level folder with no parent selected returns an empty string.
        /// </summary>
        public static string GetTgFolderRecurName_retire(IRecord selFolder)
        {
            if (selFolder == null)
            {
                return string.Empty;
            }

            string aliasValue = ((IStrField)selFolder["alias"]).Value;
            if (!IsTopLevelFolder(selFolder))
            {
                IRecord parEntry = GetParentEntry(selFolder);
                if (parEntry == null)
                {
                    return string.Empty;
                }

                string parAliasValue = ((IStrField) parEntry["alias"]).Value;
                return $"{parAliasValue}:{aliasValue}";
            }
            return aliasValue;
        }

        /// <summary>
        /// Recurses up the parent chain and joins the aliases with ':', so C under B under A gives
        /// "A:B:C". The recursion ends because GetParentEntry returns null at a top-level folder,
        /// and it relies on the chain having no cycle.
        /// </summary>
        public static string GetTgFolderRecurName(IRecord selFolder)
        {
            if (selFolder == null)
            {
                return String.Empty;
            }

            string aliasValue = ((IStrField)selFolder["alias"]).Value;
            string parentDataName = GetTgFolderRecurName(GetParentEntry(selFolder));
            // A parent chain that yields an empty string, such as no parent at all, adds no
            // prefix.
            if (!String.IsNullOrEmpty(parentDataName))
            {
                return $"{parentDataName}:{aliasValue}";
            }
            return aliasValue;
        }

        /// <summary>
        /// Counts the parent links up to a folder with no parent: a top-level folder is 0, its
        /// child 1, its grandchild 2.
        /// </summary>
        public static int GetTgFolderDepth(IRecord selFolder)
        {
            var parEntry = GetParentEntry(selFolder);
            if (parEntry == null)
            {
                return 0;
            }

            var depth = GetTgFolderDepth(parEntry);
            depth++;
            return depth;

        }

        /// <summary>
        /// Reads the maximum folder depth from the header. When that field does not exist it falls
        /// back to 1, which limits parents to top-level folders.
        /// </summary>
        public static int GetTgFolderMaxLevel(INode node)
        {
            var field = node.GetField("/cp_all_t/cp_call_block/fixed_struct/nam_header/nam_hdr_data/max_tmo_tg_folder_depth") as IRangeField;
            if (field != null)
            {
                return (int) field.Value;
            }
            return 1;
        }

        /// <summary>
        /// True when assumeFolder is found anywhere on folder's parent chain (parent, grandparent
        /// and so on). A folder is not treated as its own ancestor.
        /// </summary>
        public static bool IsParentTgRecur(IRecord assumeFolder, IRecord folder)
        {
            IRecord parent = GetParentEntry(folder);
            if (parent == null)
            {
                return false;
            }

            if (assumeFolder == parent)
            {
                return true;
            }

            return IsParentTgRecur(assumeFolder, parent);
        }

        /// <summary>
        /// Returns the height of the subtree below selFolder: 0 for a folder with no children, and
        /// 2 for A when A has child B and B has child C.
        /// </summary>
        public static int GetTGFolder_slevel(IRecord selFolder)
        {
            int num = 0;
            // The children list is cached in Tag. PreCheck_Constraint_TmoZone_parent_folder
            // refreshes it on moves; when it is missing it is rebuilt from the set and stored.
            var children = selFolder.Tag as IList<IRecord>;
            if (children == null)
            {
                children = CreateChildrenListOfFolder(selFolder, null, true);
                selFolder.Tag = children;
            }

            if (children != null)
            {
                if (children.Count == 0)
                {
                    return 0;
                }
                // Each child adds one level to its own height, and the tallest branch wins.
                foreach (var child in children)
                {
                    int cnum = GetTGFolder_slevel(child);
                    cnum++;
                    if (num < cnum)
                    {
                        num = cnum;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// A receive-only folder cannot edit timer_1.
        /// </summary>
        public static bool Editable_Constraint_TmoZone_timer_1(INode timer_1)
        {
            if (IsReceiveOnlyEntry(timer_1.Parent))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Always accepts, but forces timer_1 to 0 on a receive-only folder so the hidden value
        /// stays neutral.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_timer_1(INode timer_1)
        {
            if (IsReceiveOnlyEntry(timer_1.Parent))
            {
                IRangeField rangeField = (IRangeField)timer_1;
                rangeField.Value = 0;
            }
            return true;
        }

        public static bool Editable_Constraint_TmoZone_timer_2(INode timer_2)
        {
            if (IsReceiveOnlyEntry(timer_2.Parent))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The lower bound for timer_2 is 80% of timer_1, rounded down; timer_1 = 10 gives 8.
        /// </summary>
        public static double Min_Constraint_TmoZone_timer_2(INode self)
        {
            IRangeField timer_1 = (IRangeField)self.GetSibling("timer_1");
            return Math.Floor(timer_1.Value * 0.8);
        }

        /// <summary>
        /// The upper bound for timer_2 is one less than timer_1, but never below 0. timer_1 = 10
        /// gives 9, so timer_2 must lie in 8..9; timer_1 = 0 or 1 gives 0..0.
        /// </summary>
        public static double Max_Constraint_TmoZone_timer_2(INode self)
        {
            IRangeField timer_1 = (IRangeField)self.GetSibling("timer_1");
            return Math.Max(0, timer_1.Value - 1);
        }

        /// <summary>
        /// Like the timer_1 rule: always accepts, but zeroes timer_2 on a receive-only folder.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_timer_2(INode timer_2)
        {
            if (IsReceiveOnlyEntry(timer_2.Parent))
            {
                IRangeField rangeField = (IRangeField)timer_2;
                rangeField.Value = 0;
            }
            return true;
        }

        /// <summary>
        /// An empty alias is refused, with a warning, only when the folder is programmed;
        /// unprogrammed folders may stay unnamed.
        /// </summary>
        public static bool PreCheck_Constraint_TmoZone_Alias_EmptyName(INode alias, string aliasValue)
        {
            if (String.IsNullOrEmpty(aliasValue))
            {
                if (IsInEnabledEntry(alias))
                {
                    alias.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Alias_Empty");
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// A programmed folder must keep a non-empty alias; an unprogrammed one always passes.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_alias(INode alias)
        {
            if (IsInEnabledEntry(alias))
            {
                string aliasValue = ((IStrField) alias).Value;
                if (string.IsNullOrEmpty(aliasValue))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Stricter variant: the alias must be non-empty whatever the programmed state.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_alias_Tom(INode alias)
        {
            string aliasValue = ((IStrField) alias).Value;
            if (string.IsNullOrEmpty(aliasValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the field only for the first record. The field may sit directly in the record or
        /// one level below it, in which case the grandparent is taken as the record.
        /// </summary>
        public static bool Visible_Constraint_TmoZone_list_Tom(INode self)
        {
            var parentRecord = self.Parent as IRecord;
            if (parentRecord == null)
            {
                var grandParentRecord = (IRecord)self.Parent.Parent;
                if (grandParentRecord.RecNum == 0)
                {
                    return true;
                }
                return false;
            }
            if (parentRecord.RecNum == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Empty names go to the empty-name rule. Otherwise a programmed folder may not share its
        /// alias with any other folder under the same parent, whether that folder is programmed or
        /// not. The comparison is exact and case-sensitive.
        /// </summary>
        public static bool PreCheck_Constraint_TmoZone_alias(INode alias, string aliasValue)
        {
            if (String.IsNullOrEmpty(aliasValue))
            {
                return PreCheck_Constraint_TmoZone_Alias_EmptyName(alias, aliasValue);
            }
            var parEntryField = (IRefField) alias.Parent.GetField("parent_folder");
            var parentEntry = parEntryField.SelRecord;

            if (IsInEnabledEntry(alias))
            {
                IList<IRecord> list = GetEntrisBelongsToSameFolder((IRecord)alias.Parent, parentEntry, true);
                foreach (var enabledEntry in list)
                {
                    string entryAliasValue = ((IStrField)enabledEntry["alias"]).Value;
                    if (entryAliasValue.Equals(aliasValue))
                    {
                        alias.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Alias_Duplicate");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// First checks the field's own Min/Max. Then it checks that the total claimed by all
        /// folders, with this folder's old count replaced by the new one, fits in the talkgroup
        /// set. With a set of 100, a total of 90 and a current count of 10, a new value of 20
        /// passes (100) and 21 fails (101).
        /// </summary>
        public static bool PreCheck_Constraint_TmoZone_entries(INode self, double newValue)
        {
            var rangeField = (IRangeField)self;

            if (rangeField.Min > newValue || rangeField.Max < newValue)
            {
                self.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Entries_OutRange");
                return false;
            }

            IRecSet tgFolderSet = (IRecSet) self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list");
            int allocatedNum = CalculateAllTmoFolderDefinedTGEntries(self);
            allocatedNum = allocatedNum - (int) rangeField.Value + (int) newValue;

            if (allocatedNum > tgFolderSet.TotalNum)
            {
                self.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Entries_ExceedRange");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs after the count is stored. If the folder has more enabled talkgroups than the new
        /// count, it warns and lets TmoTgInZone trim them; then it shifts the later folders'
        /// blocks.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_entries(INode self)
        {
            int newValue = (int) ((IRangeField) self).Value;
            int newMax = newValue;

            var selFolder = (IRecord)self.Parent;
            if (TmoTgInZone.GetAllEnabledEntriesBelongsToFolder(selFolder).Count > newMax)
            {
                self.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_Tmozone_New_Range_Insufficient_groups_were_be_removed");
                TmoTgInZone.DisableInstanceTgWhenDecrease(selFolder, newMax);
            }

            IRecSet tgZoneListSet = (IRecSet) self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list");

            if(self.IsSelfValidating)
            {
                // oldNum is the folder's current record count from TmoTgInZone, and num is the
                // change in size.
                int oldNum = TmoTgInZone.GetAllEntriesBelongsToFolder((IRecord)self.Parent).Count;
                int num = newValue - oldNum;
                // For counts 3, 5 and 4 with the middle folder growing from 5 to 7: start = 3 + 5
                // = 8, the end of its old block. The total is now 14, so end = 14 - 7 + 5 = 12,
                // the end of the old used area. Records 8..11 therefore move by +2.
                int startMoveRecNum = CalTmoFolderDefinedStartOrPreTgEntries((IRecord)self.Parent) + oldNum;
                int endMoveRecNum = CalculateAllTmoFolderDefinedTGEntries(self) - newValue + oldNum;
                TmoMoveRecord(tgZoneListSet, startMoveRecNum, endMoveRecNum, num);
            }
            return true;
        }

        /// <summary>
        /// Allows only a named top-level folder other than the entry itself as parent. A programmed
        /// entry also needs a programmed parent.
        /// </summary>
        public static bool ValidSelRecord_Constraint_TmoZone_parent_folder_retire(INode self)
        {
            var selParentfolder = ((IRefField) self).SelRecord;
            var curEntry = (IRecord) self.Parent;

            if (selParentfolder == curEntry)
            {
                return false;
            }
            if (IsTopLevelFolder(selParentfolder) && IsValidEntry(selParentfolder))
            {
                if (IsInEnabledEntry(self) && !IsInEnabledEntry(selParentfolder))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks a proposed parent for the entry: not itself, named, not one of its descendants,
        /// within the depth limit, not the DGNA record, and programmed if the entry is programmed.
        /// </summary>
        public static bool ValidSelRecord_Constraint_TmoZone_parent_folder(INode self)
        {
            var selParentfolder = ((IRefField) self).SelRecord;
            var curEntry = (IRecord) self.Parent;

            if (selParentfolder == curEntry)
            {
                return false;
            }
            if (!IsValidEntry(selParentfolder))
            {
                return false;
            }

            //- cannot be an ancestor of self  
            if (IsParentTgRecur(curEntry, selParentfolder))
            {
                return false;
            }

            // - not more than max-depth 
            int maxDepth = GetTgFolderMaxLevel(self);
            // The candidate must leave room for a child: with maxDepth 3 a candidate at depth 3 is
            // refused.
            int selDepth = GetTgFolderDepth(selParentfolder);
            if (maxDepth <= selDepth)
            {
                return false;
            }

            // - met max-depth by self.desendents depth 
            int curslevel = GetTGFolder_slevel(curEntry);
            int cur_sel_level = curslevel + selDepth;
            if (maxDepth <= cur_sel_level)
            {
                return false;
            }

            // An unprogrammed entry may go under any non-DGNA folder; a programmed entry needs a
            // programmed one.
            if (!IsInDGNARecord(selParentfolder))
            {
                if (IsInEnabledEntry(self))
                {
                    if (IsInEnabledEntry(selParentfolder))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows only the selected parent's own alias.
        /// </summary>
        public static string SelRecordsAlias_TmoZone_parent_folder_retire(INode self)
        {
            var selfield = (IRefField) self;
            var selParentfolder = selfield.SelRecord;
            var strField = (IStrField) selParentfolder["alias"];
            return $"{strField.Value}";
        }

        /// <summary>
        /// Shows the selected parent as a full colon-joined path from its top-level ancestor.
        /// </summary>
        public static string SelRecordsAlias_TmoZone_parent_folder(INode self)
        {
            var selfield = (IRefField)self;
            var selected = selfield.SelRecord;
            String folderPath = GetTgFolderRecurName(selected);
            return folderPath;
        }

        /// <summary>
        /// When the internal validation of the selection fails, the reference is reset to index 0,
        /// which makes the entry top level. The rule itself always returns true.
        /// </summary>
        [ConstraintMethod("OverWrite")]
        public static bool Valid_Constraint_TmoZone_parent_folder(INode self)
        {
            if (!self.ValidateConsInternal(self))
            {
                ((IRefField)self).AbsIndex = 0;
            }
            return true;
        }

        /// <summary>
        /// A non-top-level entry is always editable. A top-level entry is editable only when it has
        /// no sub-folders and another top-level folder exists, which must be programmed if this
        /// entry is. This keeps at least one top-level folder.
        /// </summary>
        public static bool Editable_Constraint_TmoZone_parent_folder_old(INode self)
        {
            var entry = (IRecord) self.Parent;

            if (IsTopLevelFolder(entry))
            {
                if (GetAllSubFolders(entry).Count != 0)
                {
                    return false;
                }
                if (HasMoreTopLevelFolder(entry, IsInEnabledEntry(self)))
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// When the header has a max-depth field, the parent reference is always editable and depth
        /// is checked on selection; otherwise the older top-level rule applies.
        /// </summary>
        public static bool Editable_Constraint_TmoZone_parent_folder(INode self)
        {
            var maxDepthNode = self.GetField("/cp_all_t/cp_call_block/fixed_struct/nam_header/nam_hdr_data/max_tmo_tg_folder_depth") as IRangeField;
            if(maxDepthNode != null)
            {
                return true;
            }

            return Editable_Constraint_TmoZone_parent_folder_old(self);
        }

        /// <summary>
        /// newValue is a one-based index into the folder set, with 0 meaning no parent, so 3
        /// selects record 2. First it checks that the move creates no duplicate alias; then it
        /// updates the cached child lists of the new and old parent.
        /// </summary>
        public static bool PreCheck_Constraint_TmoZone_parent_folder(INode self, int newValue)
        {
            IRecSet tgZoneSet = (IRecSet)self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list");
            IRecord refEntry = null;
            if(newValue > 0)
            {
                refEntry = tgZoneSet[newValue - 1];
            }
            
            IStrField aliasNameNode = (IStrField) self.Parent.GetField("alias");
            if (!String.IsNullOrEmpty(aliasNameNode.Value))
            {
                IList<IRecord> list = GetEntrisBelongsToSameFolder((IRecord)self.Parent, refEntry, true);
                foreach (var enabledEntry in list)
                {
                    string entryAliasValue = ((IStrField)enabledEntry["alias"]).Value;
                    // A clash counts only when both this entry and the sibling under the new
                    // parent are programmed.
                    if (entryAliasValue.Equals(aliasNameNode.Value) 
                        && ((IBoolField)enabledEntry["programmed_entry"]).Value
                        && ((IBoolField)self.GetSibling("programmed_entry")).Value)
                    {
                        self.SendWarningMessage("TmoZone", "__WarningMessage_TmoZone_ParentFolder_Duplicate");
                        return false;
                    }
                }
            }

            // The new parent's cache is rebuilt with this entry added, so depth checks see the
            // move before Tag is rebuilt from the set.
            if(refEntry != null)
            {
                refEntry.Tag = CreateChildrenListOfFolder(refEntry, (IRecord)self.Parent, true);
            }

            // The field still holds the old parent here, so that parent's cache is rebuilt without
            // this entry.
            var oldParentRecord = ((IRefField)((IRecord)self.Parent)["parent_folder"]).SelRecord;
            if(oldParentRecord != null)
            {
                oldParentRecord.Tag = CreateChildrenListOfFolder(oldParentRecord, (IRecord)self.Parent, false);
            }
            return true;
        }

        /// <summary>
        /// Enabling requires the alias to be unique among programmed folders under the same parent.
        /// Disabling is refused unless another programmed top-level folder exists.
        /// </summary>
        public static bool PreCheck_Constraint_TmoZone_programme_entry(INode programmed_entry, bool value)
        {
            if (value)
            {
                var alias = (IStrField) programmed_entry.GetSibling("alias");
                bool valid = IsFolderNameValid(alias, alias.Value, value);
                if (!valid)
                {
                    alias.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Alias_Duplicate_Enable_Folder");
                }

                return valid;
            }

            var curEntry = (IRecord)programmed_entry.Parent;
            IRecSet tgFolderSet = (IRecSet)programmed_entry.Parent.Parent;
            foreach (var entry in tgFolderSet)
            {
                if (entry != curEntry && IsInEnabledEntry(entry) && IsTopLevelFolder(entry))
                {
                    return true;
                }
            }

            programmed_entry.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Status_Disable_DisAllow");
            return false;
        }

        /// <summary>
        /// Acts only on the field's own validation. Enabling updates just this folder; disabling
        /// warns and cascades to every descendant folder.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_programme_entry(INode programmed_entry)
        {
            var curEntry = (IRecord)programmed_entry.Parent;
            bool programValue = ((IBoolField)programmed_entry).Value;
            if (programmed_entry.IsSelfValidating)
            {
                if (programValue)
                {
                    ChangeOneTgFolderStatus(curEntry, true);
                }
                else
                {
                    programmed_entry.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Status_Disable_SubFolder");
                    DisableFolderStatusRecursive(curEntry);
                }
            }
            return true;
        }

        /// <summary>
        /// A folder under an unprogrammed parent cannot change its programmed state; a top-level
        /// folder always can.
        /// </summary>
        public static bool Editable_Constraint_TmoZone_programme_entry(INode programmed_entry)
        {
            var parFolder = GetParentEntry(programmed_entry);
            if (parFolder != null && !IsInEnabledEntry(parFolder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the folder's programmed flag and then clears programmed_entry on every talkgroup
        /// record in its block, in both directions. The block starts at the prefix sum of earlier
        /// counts and runs for this folder's count.
        /// </summary>
        private static void ChangeOneTgFolderStatus(IRecord curEntry, bool active)
        {
            // enable or disable current folder
            ((IBoolField)curEntry["programmed_entry"]).Value = active;

            int tgPreNum = CalTmoFolderDefinedStartOrPreTgEntries(curEntry);
            int folderTgNum = (int)((IRangeField)curEntry["talkgroup_list_entries"]).Value;

            if (tgPreNum >= 0 && folderTgNum > 0)
            {
                IRecSet tgSet = (IRecSet)curEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list");
                for (int i = tgPreNum; i < tgPreNum + folderTgNum; i++)
                {
                    IRecord tgRecord = tgSet[i];
                    ((IListField)tgRecord["programmed_entry"]).Value = 0;
                }
            }
        }

        /// <summary>
        /// Empty names always pass. When the folder is being programmed, the name conflicts only
        /// with programmed siblings under the same parent.
        /// </summary>
        private static bool IsFolderNameValid(INode alias, string aliasValue, bool programmedValue)
        {
            if (String.IsNullOrEmpty(aliasValue))
            {
                return true;
            }

            var parEntryField = (IRefField) alias.Parent.GetField("parent_folder");
            var parentEntry = parEntryField.SelRecord;

            if (programmedValue)
            {
                IList<IRecord> list = GetEntrisBelongsToSameFolder((IRecord)alias.Parent, parentEntry, true);
                foreach (var enabledEntry in list)
                {
                    string entryAliasValue = ((IStrField)enabledEntry["alias"]).Value;
                    if (entryAliasValue.Equals(aliasValue) && 
                        ((IBoolField)enabledEntry["programmed_entry"]).Value)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Refuses the change unless some other folder in the set is programmed, at any level. The
        /// value argument is not consulted, so the same check applies whether the flag is being set
        /// or cleared.
        /// </summary>
        public static bool PreCheck_Constraint_TmoZone_programme_entry_Tom(INode programmed_entry, bool value)
        {
            var curEntry = (IRecord)programmed_entry.Parent;
            IRecSet tgFolderSet = (IRecSet)programmed_entry.Parent.Parent;
            foreach (var entry in tgFolderSet)
            {
                if (entry != curEntry && IsInEnabledEntry(entry))
                {
                    return true;
                }
            }

            programmed_entry.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Status_Disable_DisAllow_Tom");
            return false;
        }

        /// <summary>
        /// Depth-first: disables this folder and its talkgroup block first, then each direct child
        /// in turn. It ends because the parent links contain no cycle.
        /// </summary>
        private static void DisableFolderStatusRecursive(IRecord curFolderEntry)
        {
            ChangeOneTgFolderStatus(curFolderEntry, false);
            IList<IRecord> childFolders = GetAllSubFolders(curFolderEntry);

            foreach (var child in childFolders)
            {
                DisableFolderStatusRecursive(child);
            }
        }

        /// <summary>
        /// Receive-only cannot be edited under a receive-only parent, because the child inherits
        /// it.
        /// </summary>
        public static bool Editable_Constraint_TmoZone_receive_only(INode receiveOnly)
        {
            var parEntry = GetParentEntry(receiveOnly);
            if (parEntry != null)
            {
                var parEntryRxOnly = (IBoolField) parEntry["receive_only"];
                if (parEntryRxOnly.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Top-level folders keep their own setting. Below them, a child of a receive-only parent
        /// is switched back to receive-only with a warning if it was cleared.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_receive_only(INode receiveOnly)
        {
            if (IsTopLevelFolder(receiveOnly.Parent as IRecord))
            {
                return true;
            }

            var rxOnly = (IBoolField) receiveOnly;

            var parEntry = GetParentEntry(receiveOnly);
            if (parEntry != null)
            {
                var parEntryRxOnly = (IBoolField) parEntry["receive_only"];
                if (parEntryRxOnly.Value && !rxOnly.Value)
                {
                    receiveOnly.SendWarningMessage("__Feature_TmoZone",
                        "__WarningMessage_TmoZone_RxOnly_Enable_DisAllow");
                    rxOnly.Value = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Hides every field of the DGNA record.
        /// </summary>
        public static bool Visible_Constraint_TmoZone_Record(INode self)
        {
            IRecord entry = GetEntry(self);
            if (IsInDGNARecord(entry))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks every field of the DGNA record as not applicable, matching the visibility rule.
        /// </summary>
        public static bool Applicable_Constraint_TmoZone_Record(INode self)
        {
            IRecord entry = GetEntry(self);
            if (IsInDGNARecord(entry))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same first-record test as Visible_Constraint_TmoZone_list_Tom, for applicability.
        /// </summary>
        public static bool Applicable_Constraint_TmoZone_list_Tom(INode self)
        {
            var parentRecord = self.Parent as IRecord;
            if (parentRecord == null)
            {
                var grandParentRecord = (IRecord)self.Parent.Parent;
                if (grandParentRecord.RecNum == 0)
                {
                    return true;
                }
                return false;
            }
            if (parentRecord.RecNum == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null for a top-level folder. Otherwise it returns whatever parent_folder
        /// selects, which can itself be null for an unnamed entry with no parent.
        /// </summary>
        public static IRecord GetParentEntry(INode node)
        {
            IRecord selfEntry = GetEntry(node);
            if (IsTopLevelFolder(selfEntry))
            {
                return null;
            }

            IRefField parEntryField = (IRefField)selfEntry["parent_folder"];
            return parEntryField.SelRecord;
        }

        /// <summary>
        /// Folder indexes 256 (DGNA folder) and 257 (foreign DGNA folder) of nam1_zone_list.
        /// </summary>
        public static bool IsDgnaFolderIndex(int folderIndex)
        {
            return folderIndex == DGNA_FOLDER_INDEX || folderIndex == DGNA_FOLDER_INDEX + 1;
        }

        /// <summary>
        /// The last folder index before the DGNA folders.
        /// </summary>
        public static int GetMaxNonDgnaFolderIndex()
        {
            return DGNA_FOLDER_INDEX - 1;
        }

        /// <summary>
        /// Both conditions must hold: index 256 and last in the set. In a set of 257 records,
        /// record 256 qualifies; in a set of 258, no record does.
        /// </summary>
        public static bool IsInDGNARecord(IRecord entry)
        {
            if (entry == null)
            {
                return false;
            }
            if (entry.RecNum == DGNA_FOLDER_INDEX && entry.RecNum == ((IRecSet) entry.Parent).TotalNum - 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Top level means a named, non-DGNA record whose parent_folder index is 0. An unnamed
        /// record without a parent is not top level.
        /// </summary>
        public static bool IsTopLevelFolder(INode node)
        {
            if (node == null)
            {
                return false;
            }
            var entry = GetEntry(node);
            if (IsInDGNARecord(entry))
            {
                return false;
            }
            if (IsValidEntry(entry) && ((IRefField) entry["parent_folder"]).AbsIndex == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the folders whose parent_folder selects the same record as parentEntry,
        /// compared by reference. A null parentEntry matches every entry with no parent selected.
        /// With excludingSelf the entry itself is skipped.
        /// </summary>
        private static IList<IRecord> GetEntrisBelongsToSameFolder(IRecord selfEntry, IRecord parentEntry, bool excludingSelf)
        {
            IList<IRecord> list = new List<IRecord>();
            IRecSet tgFolderSet = (IRecSet)selfEntry.Parent;

            foreach (var entry in tgFolderSet)
            {
                if (entry != selfEntry || !excludingSelf)
                {
                    var parEntryField = (IRefField)entry["parent_folder"];
                    var curParentEntry = parEntryField.SelRecord;
                    if (curParentEntry == parentEntry)
                    {
                        list.Add(entry);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Scans the whole set for direct children only; grandchildren are not included.
        /// </summary>
        public static IList<IRecord> GetAllSubFolders(IRecord curFolder)
        {
            IList<IRecord> childFolders = new List<IRecord>();

            IRecSet tgFolderSet = (IRecSet)curFolder.Parent;
            foreach (var entry in tgFolderSet)
            {
                var parField = (IRefField) entry["parent_folder"];
                if (parField.SelRecord == curFolder)
                {
                    childFolders.Add(entry);
                }
            }

            return childFolders;
        }

        /// <summary>
        /// Predicts the parent's child list after a move: bAdd adds curFolder if it is absent, and
        /// otherwise removes it if present. The list never holds curFolder twice.
        /// </summary>
        public static IList<IRecord> CreateChildrenListOfFolder(IRecord parentFolder, IRecord curFolder, bool bAdd)
        {
            IList<IRecord> childFolders = GetAllSubFolders(parentFolder);

            if (curFolder != null)
            {
                if (bAdd)
                {
                    if (!childFolders.Contains(curFolder))
                    {
                        childFolders.Add(curFolder);
                    }
                }
                else
                {
                    if (childFolders.Contains(curFolder))
                    {
                        childFolders.Remove(curFolder);
                    }
                }
            }
            return childFolders;
        }

        /// <summary>
        /// Looks for a top-level folder other than curFolder; with enabledOnly it must also be
        /// programmed.
        /// </summary>
        private static bool HasMoreTopLevelFolder(IRecord curFolder, bool enabledOnly)
        {
            IRecSet tgFolderSet = (IRecSet)curFolder.Parent;

            foreach (var entry in tgFolderSet)
            {
                if (curFolder != entry && IsTopLevelFolder(entry))
                {
                    if (enabledOnly)
                    {
                        if (IsInEnabledEntry(entry))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same range and capacity checks as the newer rule, but against nam1_tg_list. It also
        /// refuses to shrink below the folder's existing talkgroups, with no automatic trimming.
        /// </summary>
        public static bool PreCheck_Constraint_TmoZone_entries_ZoneOld(INode self, double newValue)
        {
            IRangeField selfField = (IRangeField)self;

            if (selfField.Min > newValue || selfField.Max < newValue)
            {
                self.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Entries_OutRange");
                return false;
            }

            IRecSet tgFolderSet = (IRecSet) self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list");
            int allocatedNum = CalculateAllTmoFolderDefinedTGEntries(self);
            allocatedNum = allocatedNum - (int) selfField.Value + (int) newValue;

            if (allocatedNum > tgFolderSet.TotalNum)
            {
                self.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Entries_ExceedRange");
                return false;
            }

            int max = (int)newValue;
            var selFolder = (IRecord) self.Parent;

            if (TmoTg.GetAllEntriesBelongsToSelectedFolder(selFolder, true).Count > max)
            {
                self.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Entries_Less");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shifts the later blocks of nam1_tg_list with the same start and end arithmetic as
        /// Valid_Constraint_TmoZone_entries.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_entries_ZoneOld(INode self)
        {
            IRecSet tmoTgSet = (IRecSet) self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list");
            if (self.IsSelfValidating)
            {
                int oldNum = TmoTg.GetAllEntriesBelongsToSelectedFolder((IRecord) self.Parent, false).Count;
                int newValue = (int) ((IRangeField) self).Value;
                int num = newValue - oldNum;

                int startMoveRecNum = CalTmoFolderDefinedStartOrPreTgEntries((IRecord) self.Parent) + oldNum;
                int endMoveRecNum = CalculateAllTmoFolderDefinedTGEntries(self) - newValue + oldNum;
                TmoMoveRecord(tmoTgSet, startMoveRecNum, endMoveRecNum, num);
            }
            return true;
        }

        /// <summary>
        /// Enabling is always allowed, and so is disabling a folder with no enabled talkgroup.
        /// Otherwise another programmed folder with an enabled talkgroup must exist. The warning
        /// tells apart having no other programmed folder from having ones that hold no enabled
        /// talkgroup.
        /// </summary>
        public static bool PreCheck_Constraint_TmoZone_programme_entry_ZoneOld(INode programmed_entry, bool value)
        {
            if (value)
            {
                return true;
            }

            var curEntry = (IRecord) programmed_entry.Parent;
            if (!TmoTg.IsFolderContainEnabeldTg(curEntry))
            {
                return true;
            }

            bool otherRootExist = false;
            IRecSet tgFolderSet = (IRecSet) programmed_entry.Parent.Parent;
            foreach (var entry in tgFolderSet)
            {
                if (entry != curEntry && IsInEnabledEntry(entry))
                {
                    otherRootExist = true;
                    if (TmoTg.IsFolderContainEnabeldTg(entry))
                    {
                        return true;
                    }
                }
            }

            if (!otherRootExist)
            {
                programmed_entry.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Status_Disable_DisAllow");
            }
            else
            {
                programmed_entry.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Status_Disable_OneTgLeft");
            }
            
            return false;
        }

        /// <summary>
        /// Unlike the newer rule, disabling affects only this folder and does not cascade to
        /// sub-folders.
        /// </summary>
        public static bool Valid_Constraint_TmoZone_programme_entry_ZoneOld(INode programmed_entry)
        {
            var curEntry = (IRecord) programmed_entry.Parent;
            bool programValue = ((IBoolField) programmed_entry).Value;

            if (programmed_entry.IsSelfValidating)
            {
                // enable or disable current folder
                if (programValue)
                {
                    ChangeOneTgFolderStatus_ZoneOld(curEntry, true);
                }
                else
                {
                    programmed_entry.SendWarningMessage("__Feature_TmoZone", "__WarningMessage_TmoZone_Status_Disable_SubFolder");
                    ChangeOneTgFolderStatus_ZoneOld(curEntry, false);
                }
            }
            return true;
        }

        /// <summary>
        /// Same status change as ChangeOneTgFolderStatus, applied to the blocks in nam1_tg_list.
        /// </summary>
        public static void ChangeOneTgFolderStatus_ZoneOld(IRecord curEntry, bool active)
        {
            // enable or disable current folder
            ((IBoolField)curEntry["programmed_entry"]).Value = active;

            int tgPreNum = CalTmoFolderDefinedStartOrPreTgEntries(curEntry);
            int folderTgNum = (int) ((IRangeField) curEntry["talkgroup_list_entries"]).Value;
            if (tgPreNum >= 0 && folderTgNum > 0)
            {
                IRecSet tgSet = (IRecSet)curEntry.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list");
                for (int i = tgPreNum; i < tgPreNum + folderTgNum; i++)
                {
                    IRecord tgRecord = tgSet[i];
                    ((IListField)tgRecord["programmed_entry"]).Value = 0;
                }
            }
        }
    }
}
