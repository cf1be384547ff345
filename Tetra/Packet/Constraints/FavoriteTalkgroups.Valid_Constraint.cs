/*
 * Holds the validation, pre-check and selection hooks for favorite talkgroup lists. The public
 * methods are thin wrappers: the plain, "array" and MR513 variants each pass either a fixed
 * absolute path or a path built from a sibling into a private Internal_ helper. The rules enforced
 * are: counts are derived from the selected indexes, the maximum must not fall below that count,
 * names must be non-empty and unique, erasable needs a selection, and changing mode clears the
 * selection. The index reference is resolved to the TMO or DMO talkgroup list according to the
 * mode, and duplicate talkgroups are refused. A return value of false rejects the value, with a
 * warning shown under the "My Favorite Talkgroup" title.
 */
using System;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Constraints
{
    public static partial class FavoriteTaklgroups
    {
        /// <summary>
        /// Compares the current favorite count at the given path with this maximum. For example,
        /// with a count of 12 and a maximum of 10, the maximum is reset to its Default and a
        /// warning is sent. The method still returns true, so the reset value stands instead of the
        /// edit being refused.
        /// </summary>
        private static bool Internal_Valid_Constraint_max_tg_in_favorite_range(INode self, string numOfFavoriteTGsPath)
        {
            IRangeField maxTalkgroupInFavoriteRange = self as IRangeField;
            IRangeField numOfFavoriteTGs = self.GetField(numOfFavoriteTGsPath) as IRangeField;
            int num_of_favorite_TGs = Convert.ToInt32(numOfFavoriteTGs.Value);
            if (num_of_favorite_TGs > maxTalkgroupInFavoriteRange.Value)
            {
                maxTalkgroupInFavoriteRange.Value = maxTalkgroupInFavoriteRange.Default;
                self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_MaxTGInFavoriteLargeThanNumInFavorite");
            }

            return true;
        }

        /// <summary>
        /// The non-array layout keeps its count at one fixed absolute path.
        /// </summary>
        public static bool Valid_Constraint_max_tg_in_favorite_range(INode self)
        {
            string num_of_favorite_TGs = "/cp_all_t/cp_call_block/fixed_struct/favorite_range_list/num_of_favorite_TGs";
            return Internal_Valid_Constraint_max_tg_in_favorite_range(self, num_of_favorite_TGs);
        }

        public static bool Valid_Constraint_array_max_tg_in_favorite_range(INode self)
        {
            // Array records resolve the count through their own sibling's FullName, so each record
            // is checked against its own count.
            string num_of_favorite_TGs = (self.GetSibling("num_of_favorite_TGs") as IRangeField).FullName;
            return Internal_Valid_Constraint_max_tg_in_favorite_range(self, num_of_favorite_TGs);
        }

        public static bool Valid_Constraint_array_max_tg_in_favorite_range_MR513(INode self)
        {
            // The MR513 layout names its count field "num_of_favorite_elements" but is checked by
            // the same rule.
            string num_of_favorite_elements = (self.GetSibling("num_of_favorite_elements") as IRangeField).FullName;
            return Internal_Valid_Constraint_max_tg_in_favorite_range(self, num_of_favorite_elements);
        }

        public static bool PreCheck_Constraint_my_group_alias(INode self, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_NameOfMyFavoriteTGcannotEmpty");
                return false;
            }
            return true;
        }

        /// <summary>
        /// First rejects an empty or null name. It then compares the value with field fld_path in
        /// every other record of the same record set (self.Parent.Parent). The comparison is exact
        /// and case-sensitive, so "Ops" and "ops" count as different names.
        /// </summary>
        private static bool Internal_PreCheck_Constraint_array_my_group_alias(INode self, string value, string fld_path)
        {
            if (string.IsNullOrEmpty(value))
            {
                self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_NameOfMyFavoriteTGcannotEmpty");
                return false;
            }
            IRecSet rs = self.Parent.Parent as IRecSet;
            int recNum = (self.Parent as IRecord).RecNum;
            for (int i = 0; i < rs.TotalNum; i++)
            {
                // The edited record is skipped so it does not collide with its own stored value.
                if (i != recNum)
                {
                    IStrField other_favorite_list_name = rs[i, fld_path] as IStrField;
                    if (value == other_favorite_list_name.StrValue)
                    {
                        self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_NameOfMultiMyFavoriteTGcannotSame");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Group aliases and folder aliases are each checked for uniqueness only within their own
        /// field.
        /// </summary>
        public static bool PreCheck_Constraint_array_my_group_alias(INode self, string value)
        {
            return Internal_PreCheck_Constraint_array_my_group_alias(self, value, "my_group_alias");
        }

        public static bool PreCheck_Constraint_array_folder_alias(INode self, string value)
        {
            return Internal_PreCheck_Constraint_array_my_group_alias(self, value, "folder_alias");
        }

        /// <summary>
        /// When IsSelfValidating is true, setting erasable to true without a selected index is
        /// refused with a warning. When it is false, erasable is quietly forced to false if no
        /// index is selected, and the call succeeds.
        /// </summary>
        private static bool Internal_Valid_Constraint_favorite_list_erasable(INode self)
        {
            IRefField index = self.GetSibling("index") as IRefField;
            IBoolField erasable = self as IBoolField;
            if (self.IsSelfValidating)
            {
                if (index.AbsIndex == 0 && erasable.Value)
                {
                    self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_FavoriteTGEraseAndTalkgroupIndex");
                    return false;
                }
                else
                    return true;
            }
            else
            {
                if (index.AbsIndex == 0)
                    erasable.Value = false;
                return true;
            }
        }

        public static bool Valid_Constraint_favorite_list_erasable(INode self)
        {
            return Internal_Valid_Constraint_favorite_list_erasable(self);
        }

        public static bool Valid_Constraint_array_favorite_list_erasable(INode self)
        {
            return Internal_Valid_Constraint_favorite_list_erasable(self);
        }

        /// <summary>
        /// When IsSelfValidating is true, the mode change clears the sibling index. The index
        /// points into whichever list the mode picks (see the RecSetPath hook), so keeping the old
        /// selection would point into the wrong list.
        /// </summary>
        private static bool Internal_Valid_Constraint_favorite_list_mode(INode self)
        {
            IRefField index = self.GetSibling("index") as IRefField;
            if (self.IsSelfValidating)
                index.AbsIndex = 0;
            return true;
        }

        public static bool Valid_Constraint_favorite_list_mode(INode self)
        {
            return Internal_Valid_Constraint_favorite_list_mode(self);
        }

        public static bool Valid_Constraint_array_favorite_list_mode(INode self)
        {
            return Internal_Valid_Constraint_favorite_list_mode(self);
        }

        /// <summary>
        /// Counts the records in the list at favoriteListPath whose "index" has a non-zero
        /// AbsIndex, and writes that count into this field. For example, indexes 3, 0, 7, 0, 1 give
        /// a count of 3.
        /// </summary>
        private static bool Internal_Valid_Constraint_num_of_favorite_TGs(INode self, string favoriteListPath)
        {
            int counter = 0;
            IRecSet favoriteTGList = self.GetSet(favoriteListPath) as IRecSet;
            for (int i = 0; i < favoriteTGList.TotalNum; i++)
            {
                IRefField f = favoriteTGList[i, "index"] as IRefField;
                if (f.AbsIndex != 0)
                    counter++;
            }
            (self as IRangeField).Value = counter;
            return true;
        }

        public static bool Valid_Constraint_num_of_favorite_TGs(INode self)
        {
            string favorite_TG_path_index = "/cp_all_t/cp_call_block/fixed_struct/favorite_range_list/favorite_TG_index_list";
            return Internal_Valid_Constraint_num_of_favorite_TGs(self, favorite_TG_path_index);
        }

        public static bool Valid_Constraint_array_num_of_favorite_TGs(INode self)
        {
            // Array records find their list through the parent record, which keeps each record's
            // count tied to its own list.
            string favorite_TG_path_index = (self.Parent as IRecord).GetSet("favorite_TG_index_list").FullName;
            return Internal_Valid_Constraint_num_of_favorite_TGs(self, favorite_TG_path_index);
        }

        public static bool Valid_Constraint_num_of_favorite_elements(INode self)
        {
            // The MR513 layout counts the sibling "favorite_elements_list" with the same helper.
            IRecSet favoriteTGList = self.GetSibling("favorite_elements_list") as IRecSet;
            string favorite_TG_path_index = favoriteTGList.FullName;
            return Internal_Valid_Constraint_num_of_favorite_TGs(self, favorite_TG_path_index);
        }

        /// <summary>
        /// Decides whether a target record may be offered as a choice. A TMO entry needs
        /// "programmed_entry" to equal 1. A DMO entry is judged by
        /// DMOTalkgroups.IsProgrammedStatus. Records from any other path are all accepted.
        /// </summary>
        private static bool Internal_ValidSelRecord_Constraint_favorite_TG_index(INode self)
        {
            IRefField f = self as IRefField;
            if (f.RecSetPath == "/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list")
            {
               IRecord r = f.SelRecord; 
                IListField programmed_entry = r["programmed_entry"] as IListField;
                if (programmed_entry.Value != 1)
                    return false;
            }
            else if (f.RecSetPath == "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list")
            {
                IRecord r = f.SelRecord;
                IField programmed_entry = r["programmed_entry"];
                if (!DMOTalkgroups.IsProgrammedStatus(programmed_entry))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the text shown for the selected record. For TMO with bApplyNew false, record 4
        /// with alias "Ops" and Folders_List_Name "2:North" gives "5:Ops:North", because RecNum is
        /// shifted to be 1-based and the second ':'-separated part is used. With bApplyNew true,
        /// the text is "alias:id", such as "Ops:100". DMO uses the three-part form with "range"
        /// whatever bApplyNew is. Any other path gives an empty string.
        /// </summary>
        private static string Internal_SelRecordsAlias_Constraint_favorite_TG_index(INode self, bool bApplyNew)
        {
            string sRet = string.Empty;
            IRefField f = self as IRefField;
            IRecord r = f.SelRecord;
            char[] chSplit = { ':' };

            if (f.RecSetPath == "/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list")
            {
                if (!bApplyNew)
                {
                    IStrField alias = r["alias"] as IStrField;
                    IStrField groupListName = r["Folders_List_Name"] as IStrField;
                    // Expects Folders_List_Name to contain a ':'; without one, index 1 of the
                    // split result does not exist.
                    sRet = string.Format("{0}:{1}:{2}", r.RecNum + 1, alias.Value, groupListName.Value.Split(chSplit)[1]);
                }
                else
                {
                    IStrField alias = r["alias"] as IStrField;
                    IRangeField id = r["id"] as IRangeField;
                    sRet = string.Format("{0}:{1}",alias.Value,Convert.ToInt32(id.Value));
                }
                return sRet;
            }
            else if (f.RecSetPath == "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list")
            {
                IStrField alias = r["alias"] as IStrField;
                IStrField groupRange = r["range"] as IStrField;
                sRet = string.Format("{0}:{1}:{2}", r.RecNum + 1, alias.Value, groupRange.Value.Split(chSplit)[1]);
            }
            return sRet;
        }

        /// <summary>
        /// A mode value of 0 picks the TMO list, and any other value picks the DMO list. tg_type
        /// names the sibling that holds the selector.
        /// </summary>
        private static string Internal_RecSetPath_Constraint_favorite_TG_index(INode self, string tg_type)
        {
            string sRet = string.Empty;
            IListField mode = self.GetSibling(tg_type) as IListField;
            if (mode.Value == 0)
            {
                sRet = "/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list";
            }
            else
            {
                sRet = "/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list";
            } 
            return sRet;
        }

        private static bool Internal_Valid_Constraint_favorite_TG_index_NotAllowDuplicate(INode self)
        {
            IRefField f = self as IRefField;
            // A selection that is no longer a valid choice is reset to 0 with a warning. The
            // method returns true so that the reset is kept.
            if (!f.IsSelChoiceValid)
            {
                f.Index = 0;
                self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_FavoriteTG_TMODMOunavialable");
                return true;
            }

            IRecord r = f.SelRecord;
            // When nothing is selected, there is nothing to compare for duplicates.
            if (r == null)
                return true;

            return IsDuplicateTG(self, f.AbsIndex);
        }

        /// <summary>
        /// Performs the same invalid-choice reset as the duplicate-checking variant but skips the
        /// duplicate check, so array records may repeat a talkgroup.
        /// </summary>
        private static bool Internal_Valid_Constraint_favorite_TG_index(INode self)
        {
            IRefField f = self as IRefField;
            if (!f.IsSelChoiceValid)
            {
                f.Index = 0;
                self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_FavoriteTG_TMODMOunavialable");
                return true;
            }
            return true;
        }

        private static bool Internal_PreCheck_Constraint_favorite_TG_index(INode self, int value)
        {
            // A value of 0 (no selection) is always allowed. Any other value must pass the
            // duplicate scan.
            return value == 0 || IsDuplicateTG(self, value);
        }

        /// <summary>
        /// Returns false with a warning when another record in the same set has the same mode and
        /// points to the same talkgroup, and returns true otherwise. value is a 1-based AbsIndex,
        /// so value - 1 indexes the source list. In TMO mode the key is id plus alias; in DMO mode
        /// it is id plus the network address's mcc and mnc.
        /// </summary>
        private static bool IsDuplicateTG(INode self, int value)
        {
            IRecSet rs = self.Parent.Parent as IRecSet;
            IRecSet dmo_group = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;
            IRecSet group = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            IRefField refFld = self as IRefField;
            int recNum = (self.Parent as IRecord).RecNum;
            IListField fldMode = refFld.GetSibling("mode") as IListField;
            double old_id = 0;
            double old_mcc = 0;
            double old_mnc = 0;
            string old_alias = string.Empty;
            if (fldMode.Value == 0)
            {
                old_id = (group[value - 1, "id"] as IRangeField).Value;
                old_alias = (group[value - 1, "alias"] as IStrField).Value;
            }
            else
            {
                old_id = (dmo_group[value - 1, "id"] as IRangeField).Value;
                old_mcc = (dmo_group[value - 1, "network_address/mcc"] as IRangeField).Value;
                old_mnc = (dmo_group[value - 1, "network_address/mnc"] as IRangeField).Value;
            }
            for (int i = 0; i < rs.TotalNum; i++)
            {
                if (recNum != i)
                {
                    IRefField rf = rs[i, "index"] as IRefField;
                    IListField lf = rs[i, "mode"] as IListField;
                    IRecord dataRc = rf.SelRecord;
                    if (dataRc != null)
                    {
                        // The -1 defaults stay in place for records with a different mode, and the
                        // mode check on the condition below also keeps those records from ever
                        // matching.
                        double id = -1;
                        double mcc = -1;
                        double mnc = -1;
                        string alias = string.Empty;

                        if (fldMode.Value == lf.Value)
                        {
                            if (lf.Value == 0)
                            {
                                id = (dataRc["id"] as IRangeField).Value;
                                alias = (dataRc["alias"] as IStrField).Value;
                            }
                            else
                            {
                                id = (dataRc["id"] as IRangeField).Value;
                                // The mcc and mnc are read from the DMO list at the selected
                                // record's RecNum.
                                mcc = (dmo_group[dataRc.RecNum, "network_address/mcc"] as IRangeField).Value;
                                mnc = (dmo_group[dataRc.RecNum, "network_address/mnc"] as IRangeField).Value;
                            }
                        }

                        // Example: this record picks TMO id 100 with alias "A". Another TMO record
                        // already showing id 100 and alias "A" causes a rejection, while id 100
                        // with alias "B" is accepted.
                        if ((old_id == id) && fldMode.Value == lf.Value)
                        {
                            if (fldMode.Value == 0 && string.CompareOrdinal(old_alias, alias) == 0)
                            {
                                self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_MultiFavoriteTGShouldnothaveSameGSSI");
                                return false;
                            }
                            else if (fldMode.Value == 1 && (old_mcc == mcc && old_mnc == mnc))
                            {
                                self.SendWarningMessage("My Favorite Talkgroup", "__WarningMessage_MultiFavoriteTGShouldnothaveSameGSSI");
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        public static bool PreCheck_Constraint_favorite_TG_index(INode self, int value)
        {
            return Internal_PreCheck_Constraint_favorite_TG_index(self, value);
        }

        public static bool PreCheck_Constraint_array_favorite_TG_index(INode self, int value)
        {
            return Internal_PreCheck_Constraint_favorite_TG_index(self, value);
        }

        public static bool ValidSelRecord_Constraint_favorite_TG_index(INode self)
        {
            return Internal_ValidSelRecord_Constraint_favorite_TG_index(self);
        }

        public static bool ValidSelRecord_Constraint_array_favorite_TG_index(INode self)
        {
            return Internal_ValidSelRecord_Constraint_favorite_TG_index(self);
        }

        public static string SelRecordsAlias_Constraint_favorite_TG_index(INode self)
        {
                // The plain variant shows the numbered three-part text.
                return Internal_SelRecordsAlias_Constraint_favorite_TG_index(self, false);
        }

        public static string SelRecordsAlias_Constraint_array_favorite_TG_index(INode self)
        {
            // The array variant shows the "alias:id" form for TMO entries.
            return Internal_SelRecordsAlias_Constraint_favorite_TG_index(self, true);
        }

        public static string RecSetPath_Constraint_favorite_TG_index(INode self)
        {
            string tg_type = "mode";
            return Internal_RecSetPath_Constraint_favorite_TG_index(self, tg_type);
        }

        public static string RecSetPath_Constraint_array_favorite_TG_index(INode self)
        {
            string tg_type = "mode";
            return Internal_RecSetPath_Constraint_favorite_TG_index(self, tg_type);
        }

        public static string RecSetPath_Constraint_array_favorite_TG_index_MR513(INode self)
        {
            // The MR513 layout keeps its TMO/DMO selector in a sibling named "type" instead of
            // "mode".
            string tg_type = "type";
            return Internal_RecSetPath_Constraint_favorite_TG_index(self, tg_type);
        }

        public static bool Valid_Constraint_favorite_TG_index(INode self)
        {
            // The plain and pre-MR511 variants refuse duplicate talkgroups; the array variant only
            // resets invalid choices.
            return Internal_Valid_Constraint_favorite_TG_index_NotAllowDuplicate(self);
        }

        public static bool Valid_Constraint_array_favorite_TG_index(INode self)
        {
            return Internal_Valid_Constraint_favorite_TG_index(self);
        }

        public static bool Valid_Constraint_array_favorite_TG_index_beforeMR511(INode self)
        {
            return Internal_Valid_Constraint_favorite_TG_index_NotAllowDuplicate(self);
        }
    }

}
