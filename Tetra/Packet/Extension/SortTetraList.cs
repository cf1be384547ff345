/*
 * Recomputes the alphabetical order of several radio call lists just before the document is
 * packed, and stores that order as one-based previous/next links in each list's sort_data and in a
 * header record. OnPrePackData stores the document and reads the language and CJK sorting settings
 * into fields that every comparer created later uses, then runs each list's sort in turn. Each
 * sort resets the old links to 0, collects the alias and index of every entry that qualifies, and
 * sorts them with a multi-byte or Unicode comparer. It then hands the result to WriteToLab, which
 * writes a circular chain of links. Contact-style lists share ContactBookSort, while talkgroup
 * lists first filter entries by zone assignment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using BELVEVEX.Controller.Tetra;
using BELVEVEX.CPService;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility;
using Tetra.Packet.Constraints;
using Tetra.Packet.Extension.Mask.SIM;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// sort过程：
    /// 1.在pre_pack时，修改头部数据，重新添加节点数据，并写入到物理数据
    /// </summary>
    public class SortTetraList : ICpServiceExt
    {
        /// <summary>
        /// Set only in OnPrePackData, and every private method reads it, so none of them may run
        /// before that call.
        /// </summary>
        IDLDocument Document;
        /// <summary>
        /// Language value from the document, passed to each ListCompareUnicode; it keeps its
        /// previous value if a later document lacks the field.
        /// </summary>
        private int languageId = 0;
        /// <summary>
        /// Sorting method for CJK text, passed to each ListCompareUnicode alongside languageId; it
        /// is also kept across documents when neither source field is present.
        /// </summary>
        private int CJK_SORTING_METHOD = 0;

        /// <summary>
        /// Builds the path of one entry's prev_alias field; for "/a/list" and 3 it yields
        /// "/a/list[3]/sort_data/prev_alias".
        /// </summary>
        private string BuildPrevFullPath(string listFullPath, int index)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(listFullPath).Append("[").Append(index.ToString()).Append("]/");
            sb.Append("sort_data/prev_alias");
            return sb.ToString();
        }

        /// <summary>
        /// Resets every entry's links to 0, then returns the enabled entries as CompareData items
        /// sorted by comparerMethod. It returns null when the list or any of its per-entry field
        /// lists is missing; the caller writes the links from the result.
        /// </summary>
        private ArrayList ContactBookSort(string listFullPath, IComparer comparerMethod)
        {
            IRecSet RecSet = Document.Root.GetSet(listFullPath) as IRecSet;
            if (RecSet == null) { return null; }

            IList pro_entry_list = RecSet["programmed_entry"] as IList;
            IList<IField> next_list = RecSet["sort_data/next_alias"];
            IList<IField> prev_list = RecSet["sort_data/prev_alias"];
            IList alias_list = RecSet["alias"] as IList;
            // For the virtual contact list the links live in the sibling contact_list record set,
            // so both link lists are taken from there, while entries and aliases still come from
            // the virtual list.
            if (listFullPath == "/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list")
            {
                IRecSet contact_list = RecSet.GetSibling("contact_list") as IRecSet;
                next_list = contact_list["sort_data/next_alias"];
                prev_list = contact_list["sort_data/prev_alias"];  
            }             
            

            // Any missing list aborts before any link is touched, which lets the caller try
            // another list path.
            if (pro_entry_list == null || next_list == null || prev_list == null || alias_list == null)
            {
                return null;
            }
            ArrayList SortList = new ArrayList();

            OptaRadioMask Mask = null;
            // With this SIM option enabled, a mask built from the filter is applied to the aliases
            // of entries that ContactListIsOptaContact accepts, so those entries sort by their
            // masked text rather than the stored alias.
            if (Constraint_SIM.GetBSIEnabledSIM(RecSet))
            {
                Mask = new OptaRadioMask(Constraint_SIM.GetOPTAFilter(RecSet));
            }

            // The loop indexes the link and alias lists with the same i as programmed_entry, so
            // all four lists must hold at least as many items.
            for (int i = 0; i < pro_entry_list.Count; i++)
            {
                (prev_list[i] as IRangeField).Value = 0;
                (next_list[i] as IRangeField).Value = 0;
                if (Contact_List_Programmed_Entry_Is_Enabled(pro_entry_list[i] as INode))
                {
                    IStrField tempField = alias_list[i] as IStrField;
                    if (Mask != null && ContactListIsOptaContact(pro_entry_list[i] as INode))
                    {
                        SortList.Add(new CompareData(Mask.GetMaskedString(tempField.Value), i));
                    }
                    else
                    {
                        SortList.Add(new CompareData(tempField.Value, i));
                    }
                }
            }
            // After sorting, position 0 holds the first entry in order, and each item carries the
            // entry index that WriteToLab uses to locate its fields.
            SortList.Sort(comparerMethod);

            pro_entry_list.Clear();
            next_list.Clear();
            prev_list.Clear();
            alias_list.Clear();

            return SortList;
        }

        /// <summary>
        /// True only when the programmed entry is a list field whose value is 2; a boolean
        /// programmed entry is never treated this way.
        /// </summary>
        private bool ContactListIsOptaContact(INode programmed_entry)
        {
            IListField listField = programmed_entry as IListField;
            return listField != null && listField.Value == 2;
        }

        /// <summary>
        /// A boolean field gives its own value, a list field counts as enabled for any value above
        /// 0, and any other field type counts as disabled.
        /// </summary>
        private bool Contact_List_Programmed_Entry_Is_Enabled(INode programmed_entry)
        {
            IBoolField boolField = programmed_entry as IBoolField;
            IListField enumField = programmed_entry as IListField;

            if (boolField != null)
            {
                return boolField.Value;
            }
            else if (enumField != null)
            {
                return enumField.Value > 0;
            }
            return false;
        }

        /// <summary>
        /// Writes the sorted order as a circular, one-based doubly linked chain: the header at
        /// sortPath gets the first entry as next and the last as prev, and each entry links to its
        /// neighbours. For example, entries 4, 1, 7 in that order give header next 5 and prev 8;
        /// entry 4 gets prev 8 and next 2; entry 1 gets prev 5 and next 8; entry 7 gets prev 2 and
        /// next 5.
        /// </summary>
        private bool WriteToLab(string listFullPath, ArrayList sortedList, string sortPath)
        {
            if (listFullPath == null || sortedList == null || sortPath == null)
            {
                return false;
            }
            IRangeField PreLabField = Document.Root.GetField(sortPath + "/prev_alias") as IRangeField;
            IRangeField NextLabField = Document.Root.GetField(sortPath + "/next_alias") as IRangeField;

            if (PreLabField == null || NextLabField == null)
            {
                return false;
            }

            // An empty result sets the header to 0/0, matching the per-entry links the caller has
            // already zeroed.
            if (sortedList.Count == 0)
            {
                PreLabField.Value = 0;
                NextLabField.Value = 0;
                return true;
            }

            // Stored values are the entry index plus one, so 0 stays free to mean no link.
            NextLabField.Value = ((CompareData)sortedList[0]).EntryNum + 1;
            PreLabField.Value = ((CompareData)sortedList[sortedList.Count - 1]).EntryNum + 1;

            IRecSet ListRecSet = Document.Root.GetSet(listFullPath) as IRecSet;
            if (ListRecSet == null)
            {
                return false;
            }

            for (int i = 0; i < sortedList.Count; i++)
            {
                // Adding Count before the modulo keeps the index non-negative, so i = 0 wraps to
                // the last item; with 3 items, i = 0 gives pre 2 and next 1. With a single item,
                // both neighbours are the item itself.
                int pre = (i - 1 + sortedList.Count) % sortedList.Count;
                int next = (i + 1) % sortedList.Count;
                CompareData preData = sortedList[pre] as CompareData;
                CompareData currData = sortedList[i] as CompareData;
                CompareData nextData = sortedList[next] as CompareData;

                IRangeField PrevField = ListRecSet[currData.EntryNum, "sort_data/prev_alias"] as IRangeField;
                IRangeField NextField = ListRecSet[currData.EntryNum, "sort_data/next_alias"] as IRangeField;
                // Mirrors ContactBookSort: the virtual contact list's links are written into the
                // sibling contact_list at the same entry index.
                if (listFullPath == "/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list")
                {
                    IRecSet contact_list_recset = ListRecSet.GetSibling("contact_list") as IRecSet;
                    PrevField = contact_list_recset[currData.EntryNum, "sort_data/prev_alias"] as IRangeField;
                    NextField = contact_list_recset[currData.EntryNum, "sort_data/next_alias"] as IRangeField;
                }


                // A missing link field stops the loop, leaving earlier entries already rewritten.
                if (PrevField == null || NextField == null)
                {
                    return false;
                }
                PrevField.Value = preData.EntryNum + 1;
                NextField.Value = nextData.EntryNum + 1;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when the TMO talkgroup list is absent; otherwise it picks the old or new
        /// structure's filter rule, and both write to tmo_tg_sort_data.
        /// </summary>
        private void SortList_TMO_Talkgroup_List()
        {
            if (Document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet == null)
            {
                return;
            }
            if (!TmoTg.IsNewTmoTgStructure(Document.Root))
            {
                SortList_TMO_Talkgroup_List_OldTG();
                return;
            }

            SortList_TMO_Talkgroup_List_NewTG();

        }

        /// <summary>
        /// Old-structure rule: an entry is sorted only if its programmed_entry index is at least 1
        /// and the zone named by its Folders_List_Name value has programmed_entry set.
        /// </summary>
        private void SortList_TMO_Talkgroup_List_OldTG()
        {
            IComparer compareMethod = null;
            if (!TmoTg.IsNewTmoTgStructure(Document.Root))
            {
                compareMethod = new ListCompareMutilByte();
            }
            else
            {
                compareMethod = new ListCompareUnicode(languageId, CJK_SORTING_METHOD);
            }

            IRecSet RecSet = Document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            IList pro_entry_list = RecSet["programmed_entry"] as IList;
            IList<IField> default_zone_list = RecSet["default_zone"];
            IList zone_list = RecSet["Folders_List_Name"] as IList;
            IList alias_list = RecSet["alias"] as IList;
            IList<IField> next_list = RecSet["sort_data/next_alias"];
            IList<IField> prev_list = RecSet["sort_data/prev_alias"];

            // The zone text is split on colons and spaces with empty pieces dropped, and the first
            // piece is read as a one-based zone number. For "3: Name" the tokens are "3" and
            // "Name", so zone 3 maps to nam1_zone_list[2].
            char[] sep = { ':', ' ' };
            ArrayList SortList = new ArrayList();
            for (int i = 0; i < pro_entry_list.Count; i++)
            {
                (prev_list[i] as IRangeField).Value = 0;
                (next_list[i] as IRangeField).Value = 0;
                if ((pro_entry_list[i] as IListField).Index >= 1)
                {
                    string[] zoneValue = (zone_list[i] as IStrField).Value.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                    int zoneIndex = 0;
                    // A blank or separator-only zone text yields no tokens, and the entry is left
                    // out of the sort with its links at 0.
                    if (zoneValue.Length > 0)
                    {
                        // A first token that is not a number leaves this entry out of the sort.
                        if (!int.TryParse(zoneValue[0], out zoneIndex))
                        {
                            continue;
                        }
                        bool zoneAssignmentsEnable = (Document.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list[" + (zoneIndex - 1) + "]/programmed_entry") as BELVEVEX.DL.Interface.IBoolField).Value;
                        if (zoneAssignmentsEnable)
                        {
                            IStrField TempField = alias_list[i] as IStrField;
                            SortList.Add(new CompareData(TempField.Value, i));
                        }
                    }
                }
            }
            SortList.Sort(compareMethod);
            WriteToLab("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list", SortList, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/list_sorting_header/tmo_tg_sort_data");
        }

        /// <summary>
        /// New-structure rule: programmed_entry value 2 always joins the sort. Value 1 joins only
        /// when its default_zone reference has AbsIndex 0x101 or 0x102 or an Index above 0, and any
        /// other value is left out.
        /// </summary>
        private void SortList_TMO_Talkgroup_List_NewTG()
        {
            IComparer compareMethod = null;
            if (!TmoTg.IsNewTmoTgStructure(Document.Root))
            {
                compareMethod = new ListCompareMutilByte();
            }
            else
            {
                compareMethod = new ListCompareUnicode(languageId, CJK_SORTING_METHOD);
            }

            IRecSet tmo_talkgroups = Document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            IList pro_entry_list = tmo_talkgroups["programmed_entry"] as IList;
            IList defaultZoneList = tmo_talkgroups["default_zone"] as IList;
            IList aliasList = tmo_talkgroups["alias"] as IList;
            IList<IField> next_list = tmo_talkgroups["sort_data/next_alias"];
            IList<IField> prev_list = tmo_talkgroups["sort_data/prev_alias"];

            ArrayList SortList = new ArrayList();
            for (int i = 0; i < pro_entry_list.Count; i++)
            {
                (prev_list[i] as IRangeField).Value = 0;
                (next_list[i] as IRangeField).Value = 0;
                IListField programmedEntry = pro_entry_list[i] as IListField;
                IRefField defaultZone = defaultZoneList[i] as IRefField;
                if (programmedEntry.Value == 1 || programmedEntry.Value == 2)
                {
                    if ((defaultZone != null && (defaultZone.AbsIndex == 0x101 || defaultZone.AbsIndex == 0x102 || defaultZone.Index > 0)) || programmedEntry.Value == 2)
                    {
                        IStrField aliasField = aliasList[i] as IStrField;
                        SortList.Add(new CompareData(aliasField.Value, i));
                    }
                }
            }
            SortList.Sort(compareMethod);
            WriteToLab("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list", SortList, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/list_sorting_header/tmo_tg_sort_data");
        }



        /// <summary>
        /// DMO talkgroups use the multi-byte comparer on models that ModelGroup.IsMilan2 accepts
        /// and the Unicode comparer otherwise. They apply the same zone-text rule as the old TMO
        /// structure, checked against nam1_dmo_zone_list.
        /// </summary>
        private void SortList_DMO_Talkgroup_List()
        {
            IComparer compareMethod = null;
            if (ModelGroup.IsMilan2(Document.RadioInfor.Model))
            {
                compareMethod = new ListCompareMutilByte();
            }
            else
            {
                compareMethod = new ListCompareUnicode(languageId, CJK_SORTING_METHOD);
            }

            IRecSet RecSet = Document.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;

            if (RecSet == null)
            {
                return;
            }
            // A set whose first entry has no programmed_entry field is skipped before any link is
            // reset.
            if (RecSet[0, "programmed_entry"] == null)
            {
                return;
            }

            IList pro_entry_list = RecSet["programmed_entry"] as IList;
            IList range_list = RecSet["range"] as IList;
            IList alias_list = RecSet["alias"] as IList;
            IList<IField> next_list = RecSet["sort_data/next_alias"];
            IList<IField> prev_list = RecSet["sort_data/prev_alias"];

            char[] sep = { ':', ' ' };
            ArrayList SortList = new ArrayList();
            for (int i = 0; i < pro_entry_list.Count; i++)
            {
                (prev_list[i] as IRangeField).Value = 0;
                (next_list[i] as IRangeField).Value = 0;

                // DMOTalkgroups.IsProgrammedStatus decides which entries count, and the zone
                // number here comes from the range field rather than a folder name.
                if (DMOTalkgroups.IsProgrammedStatus(pro_entry_list[i] as IField))
                {
                    string[] zoneValue = (range_list[i] as IStrField).Value.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                    int zoneIndex = 0;
                    if (zoneValue.Length > 0)
                    {
                        if (!int.TryParse(zoneValue[0], out zoneIndex))
                        {
                            continue;
                        }
                        bool zoneAssignmentsEnable = (Document.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_zone_list[" + (zoneIndex - 1) + "]/programmed_entry") as BELVEVEX.DL.Interface.IBoolField).Value;
                        if (zoneAssignmentsEnable)
                        {
                            IStrField TempField = alias_list[i] as IStrField;
                            SortList.Add(new CompareData(TempField.Value, i));
                        }
                    }
                }
            }
            SortList.Sort(compareMethod);
            WriteToLab("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list", SortList, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/list_sorting_header/dmo_tg_sort_data");
        }

        /// <summary>
        /// Tries the virtual contact list first and falls back to contact_list when ContactBookSort
        /// returns null for it. Either way, the result is written to contact_sort_data using the
        /// list path that succeeded.
        /// </summary>
        private void SortList_Contact_List()
        {
            if (Document.Root.GetSet("/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list") as IRecSet == null)
            {
                return;
            }
            // Contacts always use the Unicode comparer, unlike the phone, PABX and private call
            // lists.
            IComparer compareMethod = new ListCompareUnicode(languageId, CJK_SORTING_METHOD);
            string sortPath = "/cp_all_t/cp_call_block/fixed_struct/call_list_header/list_sorting_header/contact_sort_data";
            string listPath = "/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list";
            ArrayList SortList = ContactBookSort(listPath, compareMethod);
            if (SortList == null)
            {
                listPath = "/cp_all_t/cp_call_block/fixed_struct/contact_list";
                SortList = ContactBookSort(listPath, compareMethod);
            }
            // If both attempts fail, the header links are left unchanged.
            if (SortList == null) { return; }

            WriteToLab(listPath, SortList, sortPath);
            // Clearing here only empties the local sorted list after WriteToLab has used it.
            SortList.Clear();
        }

        /// <summary>
        /// Runs only for models that ModelGroup.IsMilan2 accepts; the list, if present, is sorted
        /// by ContactBookSort with the multi-byte comparer and written to phone_sort_data.
        /// </summary>
        private void SortList_Phone_List()
        {
            if (!ModelGroup.IsMilan2(Document.RadioInfor.Model))
            {
                return;
            }
            IComparer compareMethod = new ListCompareMutilByte();
            string sortPath = "/cp_all_t/cp_call_block/fixed_struct/call_list_header/list_sorting_header/phone_sort_data";
            string listPath = "/cp_all_t/cp_call_block/fixed_struct/phone_list";
            ArrayList SortList = ContactBookSort(listPath, compareMethod);
            if (SortList == null) { return; }

            WriteToLab(listPath, SortList, sortPath);
            SortList.Clear();

        }

        /// <summary>
        /// Same pattern as the phone list, applied to pabx_list and pabx_sort_data.
        /// </summary>
        private void SortList_PABX_List()
        {
            if (!ModelGroup.IsMilan2(Document.RadioInfor.Model))
            {
                return;
            }
            IComparer compareMethod = new ListCompareMutilByte();
            string sortPath = "/cp_all_t/cp_call_block/fixed_struct/call_list_header/list_sorting_header/pabx_sort_data";
            string listPath = "/cp_all_t/cp_call_block/fixed_struct/pabx_list";
            ArrayList SortList = ContactBookSort(listPath, compareMethod);
            if (SortList == null) { return; }

            WriteToLab(listPath, SortList, sortPath);
            SortList.Clear();
        }

        /// <summary>
        /// Same pattern as the phone list, applied to nam1_id_list and written to
        /// nam1_id_sort_data.
        /// </summary>
        private void SortList_Private_Call_List()
        {
            if (!ModelGroup.IsMilan2(Document.RadioInfor.Model))
            {
                return;
            }
            IComparer compareMethod = new ListCompareMutilByte();
            string sortPath = "/cp_all_t/cp_call_block/fixed_struct/call_list_header/list_sorting_header/nam1_id_sort_data";
            string listPath = "/cp_all_t/cp_call_block/fixed_struct/nam1_id_list";
            ArrayList SortList = ContactBookSort(listPath, compareMethod);
            if (SortList == null) { return; }

            WriteToLab(listPath, SortList, sortPath);
            SortList.Clear();

        }
        #region ICpServiceExt 成员
        /// <summary>
        /// No work is done when default data is created; the ordering is rebuilt at pre-pack.
        /// </summary>
        public void OnCreatedDefaultData(IDLDocument doc)
        {

        }

        /// <summary>
        /// Entry point for sorting; it must store doc first because every sort method reads
        /// Document and the comparer settings set here.
        /// </summary>
        public void OnPrePackData(IDLDocument doc)
        {
            Document = doc;

            IListField language_choice = Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/language_choice") as IListField;
            if (language_choice != null)
            {
                languageId = language_choice.Value;
            }

            // chinese_sorting_method takes precedence, and cjk_sorting_method is read only when
            // the first is absent.
            IListField ChineseSortingMethod_field = Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/chinese_sorting_method") as IListField; // CP10
            IListField CjkSortingMethod_field = Document.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/cjk_sorting_method") as IListField;// CP11, 12
            if (ChineseSortingMethod_field != null)
            {
                CJK_SORTING_METHOD = ChineseSortingMethod_field.Value;
            }
            else if (CjkSortingMethod_field != null)
            {
                CJK_SORTING_METHOD = CjkSortingMethod_field.Value;
            }
            // Each sort returns early when its own record set or field lists are missing, so one
            // absent list does not stop the others.
            SortList_TMO_Talkgroup_List();
            SortList_DMO_Talkgroup_List();
            SortList_Contact_List();
            SortList_Phone_List();
            SortList_PABX_List();
            SortList_Private_Call_List();
        }

        /// <summary>
        /// Nothing is rebuilt on unpack; the links written at pre-pack remain in the document.
        /// </summary>
        public void OnUnpackedData(IDLDocument doc)
        {

        }
        #endregion
    }
}
