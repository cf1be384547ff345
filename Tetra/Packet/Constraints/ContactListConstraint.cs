/*
 * Implements the validity checks, pre-checks, editability rules and alias length limit for contact
 * list, dialling scheme table and handset table fields of a document tree. Every public method
 * receives the INode being checked. Valid_ methods return whether the field is valid and also tidy
 * sibling fields of the same record, while PreCheck_ methods vet a proposed value and send a
 * warning when they reject it. Speed-dial numbers held in the phone index fields are kept unique
 * across enabled entries of the record set, in the range 1 to 1000. Outside copy mode a missing
 * number is assigned at once; in copy mode the touched index fields are collected in the set's Tag
 * and reconciled later by a registered handler. The Tag of programmed_entry carries 0 or 1 markers
 * between the two validation passes of that field.
 */
using System;
using System.Collections.Generic;

using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Constraints
{
    public static partial class ContactListConstraint
    {
        #region Internal Class
        /// <summary>
        /// Helpers that read sibling fields of one contact record and test or change them; each
        /// assumes the named siblings exist with the field types it casts to.
        /// </summary>
        internal static class ContactListUtil
        {
            #region Constant
            /// <summary>
            /// Upper bound for speed-dial numbers: SearchMinAvailableIndex tries 1 through this
            /// value and returns 0 when all of them are taken.
            /// </summary>
            public const int Max_Record_Num = 1000;
            public const int Max_Issi = 16777215;
            #endregion

            #region Public Method

            /// <summary>
            /// Reads the ID from the node itself and drops the bounds; the node must be an
            /// IStrField in a document that has the radio ID range fields.
            /// </summary>
            public static bool IsPrivate_ID_Out_Of_Range(INode privateID)
            {
                int maxValue = 0;
                int minValue = 0;

                return Private_ID_Is_Out_Of_Range(privateID.Document, (privateID as IStrField).Value, out maxValue, out minValue);
            }
            /// <summary>
            /// An empty ID counts as in range. Otherwise the ID's ISSI (the whole ID when it has
            /// 8 digits or fewer) must lie within the document's radio_id_min and radio_id_max, inclusive. The bounds are always returned
            /// through the out parameters for use in the warning text.
            /// </summary>
            public static bool Private_ID_Is_Out_Of_Range(IDLDocument doc, string privateId, out int maxValue, out int minValue)
            {
                maxValue = 0;
                minValue = 0;

                if (String.IsNullOrEmpty(privateId))
                {
                    return false;
                }

                // The bounds sit at fixed paths in the document rather than on the contact record,
                // so every contact is checked against the same range.
                IRangeField max = doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/radio_id_max") as IRangeField;
                IRangeField min = doc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/radio_id_min") as IRangeField;
                // The int copies only feed the warning text; the comparison below uses the double
                // field values directly.
                maxValue = Convert.ToInt32(max.Value);
                minValue = Convert.ToInt32(min.Value);

                // A contact's private ID may be a whole ITSI (MCC, MNC and ISSI, as the virtual
                // contact list shows one of another network): the radio ID range holds the ISSI.
                string mcc, mnc, issi;
                Tetra.Packet.Constants.Common_Util.GetITSIAddressParts(privateId, out mcc, out mnc, out issi);
                // Example: with radio_id_min 1 and radio_id_max 100, an ISSI of 150 returns true,
                // while 100 returns false because both ends are inclusive.
                if (Convert.ToDouble(issi) < min.Value ||
                    Convert.ToDouble(issi) > max.Value)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// True only when private_id and all five phone strings (home, mobile, other, pabx,
            /// work) are null or empty; an enabled entry in this state is reported invalid by the
            /// phone and private ID constraints.
            /// </summary>
            public static bool Private_ID_And_Phone_Is_Empty(INode privateID)
            {
                IStrField pri = privateID as IStrField;
                IStrField home = pri.GetSibling("home_phone") as IStrField;
                IStrField mobil = pri.GetSibling("mobile_phone") as IStrField;
                IStrField other = pri.GetSibling("other_phone") as IStrField;
                IStrField pabx = pri.GetSibling("pabx_phone") as IStrField;
                IStrField work = pri.GetSibling("work_phone") as IStrField;

                return string.IsNullOrEmpty(pri.Value) &&
                       string.IsNullOrEmpty(home.Value) &&
                       string.IsNullOrEmpty(mobil.Value) &&
                       string.IsNullOrEmpty(other.Value) &&
                       string.IsNullOrEmpty(pabx.Value) &&
                       string.IsNullOrEmpty(work.Value);
            }
            /// <summary>
            /// Tests the five phone index fields for zero; the values are doubles, so anything
            /// below 1e-07 counts as zero instead of an exact == test.
            /// </summary>
            public static bool All_The_Index_Is_Zero(INode privateID)
            {
                IRangeField indexHome = privateID.GetSibling("home_phone_index") as IRangeField;
                IRangeField indexMobil = privateID.GetSibling("mobile_phone_index") as IRangeField;
                IRangeField indexOther = privateID.GetSibling("other_phone_index") as IRangeField;
                IRangeField indexPABX = privateID.GetSibling("pabx_number_index") as IRangeField;
                IRangeField indexWork = privateID.GetSibling("work_phone_index") as IRangeField;

                return indexHome.Value < 1e-07 &&
                       indexMobil.Value < 1e-07 &&
                       indexOther.Value < 1e-07 &&
                       indexPABX.Value < 1e-07 &&
                       indexWork.Value < 1e-07;
            }

            /// <summary>
            /// programmed_entry may be a bool field or a list field. A list counts as enabled for
            /// any value above 0, and a node of neither type counts as disabled.
            /// </summary>
            public static bool Programmed_Entry_Is_Enabled(INode programmed_entry)
            {
                IBoolField boolField = programmed_entry as IBoolField;
                if (boolField != null)
                {
                    return boolField.Value;
                }

                IListField listField = programmed_entry as IListField;
                if (listField != null)
                {
                    return listField.Value > 0 ? true : false;
                }
                return false;
            }
            /// <summary>
            /// Sets a list to index 1 or a bool to true; a node of any other type fails the
            /// IBoolField cast.
            /// </summary>
            public static void Enable_Programmed_Entry(INode programmed_entry)
            {
                IListField listField = programmed_entry as IListField;
                if (listField != null)
                {
                    listField.Index = 1;
                    return;
                }

                ((IBoolField)programmed_entry).Value = true;
            }

            /// <summary>
            /// Builds a mask of the one-touch table rows that point at this entry. Bit recNum is
            /// set when a row's function_ID equals functionID and its matching index field
            /// (index_private_call for 11, index_phone_call for 12, index_pabx_call for 13) equals
            /// the entry's record number plus one. Example: rows 0 and 3 pointing at record 4 with
            /// value 5 give 1 + 8 = 9. Any other function ID gives 0.
            /// </summary>
            public static int GetOneTouchButtonBitmap(INode self, int functionID)
            {
                int bitmap = 0;
                IRecSet oneTouchTable = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table") as IRecSet;
                for (int recNum = 0; recNum < oneTouchTable.TotalNum; recNum++)
                {
                    IRecord record = oneTouchTable[recNum];
                    IListField function = record["function_ID"] as IListField;
                    if (functionID == function.Value)
                    {
                        if (functionID == 13)
                        {
                            IListField pabxIndex = record["index_pabx_call"] as IListField;
                            // The table's index values are 1-based while RecNum is 0-based, hence
                            // the minus one.
                            if (pabxIndex.Value-1 == (self.Parent as IRecord).RecNum)
                            {
                                bitmap += (1 << recNum);
                            }
                        }
                        else if (functionID == 12)
                        {
                            IListField phoneIndex = record["index_phone_call"] as IListField;
                            if (phoneIndex.Value-1 == (self.Parent as IRecord).RecNum)
                            {
                                bitmap += (1 << recNum);
                            }
                        }
                        else if (functionID == 11)
                        {
                            IListField privateIndex = record["index_private_call"] as IListField;
                            if (privateIndex.Value-1 == (self.Parent as IRecord).RecNum)
                            {
                                bitmap += (1 << recNum);
                            }
                        }
                    }
                }
                return bitmap;
            }

            /// <summary>
            /// Maps a phone index field to its phone string. The pabx pair uses differing names
            /// (pabx_number_index and pabx_phone). Any other name gives null.
            /// </summary>
            public static INode GetRelatedPhone(INode index)
            {
                if (index.Name == "home_phone_index")
                {
                    return index.GetSibling("home_phone");
                }
                if (index.Name == "mobile_phone_index")
                {
                    return index.GetSibling("mobile_phone");
                }
                if (index.Name == "other_phone_index")
                {
                    return index.GetSibling("other_phone");
                }
                if (index.Name == "pabx_number_index")
                {
                    return index.GetSibling("pabx_phone");
                }
                if (index.Name == "work_phone_index")
                {
                    return index.GetSibling("work_phone");
                }
                return null;
            }
            /// <summary>
            /// Inverse of GetRelatedPhone over the same five pairs; any other field name gives
            /// null.
            /// </summary>
            public static INode GetRelatedIndex(INode phone)
            {
                if (phone.Name == "home_phone")
                {
                    return phone.GetSibling("home_phone_index");
                }
                if (phone.Name == "mobile_phone")
                {
                    return phone.GetSibling("mobile_phone_index");
                }
                if (phone.Name == "other_phone")
                {
                    return phone.GetSibling("other_phone_index");
                }
                if (phone.Name == "pabx_phone")
                {
                    return phone.GetSibling("pabx_number_index");
                }
                if (phone.Name == "work_phone")
                {
                    return phone.GetSibling("work_phone_index");
                } 
                return null;
            }
            #endregion
        }
        #endregion

        #region Public Method

        #region Phone pointer
        /// <summary>
        /// Phone index fields of a virtual contact, in the order of their phone pointer numbers.
        /// </summary>
        private static readonly string[] PHONE_INDEX_FIELD_NAMES =
        {
            "home_phone_index", "mobile_phone_index", "work_phone_index", "pabx_number_index", "other_phone_index"
        };

        /// <summary>
        /// The phone pointer number (phone_number_list_contact_index) of one phone of a contact:
        /// contact record index times the number of phone kinds, plus the kind, plus 1, so 0 means
        /// no phone. An unknown field name gives 0.
        /// </summary>
        public static int GetPhonePointerNumByIdxAndTypeName(int contactIdx, string phoneIdxFieldName)
        {
            // kind is the position in PHONE_INDEX_FIELD_NAMES, so the order of that array fixes
            // the pointer numbering.
            int kind = Array.IndexOf(PHONE_INDEX_FIELD_NAMES, phoneIdxFieldName);
            if (kind < 0 || contactIdx < 0)
            {
                return 0;
            }
            // Example: contact 2 with pabx_number_index (kind 3) gives 2 * 5 + 3 + 1 = 14; contact
            // 0 with home_phone_index gives 1.
            return contactIdx * PHONE_INDEX_FIELD_NAMES.Length + kind + 1;
        }

        /// <summary>
        /// The inverse of GetPhonePointerNumByIdxAndTypeName: the phone_number_list index held by
        /// the phone that the pointer names in the virtual contact list. 0 when the pointer names no
        /// record of the set.
        /// </summary>
        public static int GetPhoneNumIndexByPhonePointer(IRecSet virtualContactSet, int phonePointer)
        {
            if (virtualContactSet == null || phonePointer <= 0)
            {
                return 0;
            }
            // Undoes the encoding: pointer 14 gives contactIdx 13 / 5 = 2 and kind 13 % 5 = 3, the
            // pabx_number_index of record 2.
            int contactIdx = (phonePointer - 1) / PHONE_INDEX_FIELD_NAMES.Length;
            int kind = (phonePointer - 1) % PHONE_INDEX_FIELD_NAMES.Length;
            if (contactIdx >= virtualContactSet.TotalNum)
            {
                return 0;
            }
            IField phoneIndex = virtualContactSet[contactIdx, PHONE_INDEX_FIELD_NAMES[kind]];
            // Returns the speed-dial number stored in that index field, read through CPValue and
            // converted to int; a missing field gives 0.
            return phoneIndex == null ? 0 : Convert.ToInt32(phoneIndex.CPValue);
        }
        #endregion

        #region Speed Dial Constraint

        #region contact_list_phone

        /// <summary>
        /// Checks one phone string of a contact and keeps its index in step. It is invalid when the
        /// entry is enabled and the private ID and all phones are empty, or when the entry is
        /// enabled, this phone's index is above 0 and the phone is empty.
        /// </summary>
        public static bool Valid_Constraint_contact_list_phone(INode self)
        {
            IStrField phone = self as IStrField;
            bool result = true;
            INode programmed_entry = self.GetSibling("programmed_entry");

            if (result)
            {
                INode privateID = self.GetSibling("private_id");
                if (ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry) &&
                    ContactListUtil.Private_ID_And_Phone_Is_Empty(privateID))
                {
                    result = false;
                }
            }

            if (result)
            {
                if (ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry) &&
                    ((IRangeField)ContactListUtil.GetRelatedIndex(self)).Value > 0 &&
                    String.IsNullOrEmpty(phone.Value))
                {
                    result = false;
                }
            }

            // On a pass that is not self-validating, a disabled entry has its phone cleared, so
            // disabled records keep no numbers.
            if (!self.IsSelfValidating &&
                !ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
            {
                phone.Value = String.Empty;
            }

            IRangeField index = ContactListUtil.GetRelatedIndex(self) as IRangeField;
            // Emptying a phone while it validates frees its speed-dial number by setting the index
            // to 0, which lets BuildIndexMap hand the number out again.
            if (self.IsSelfValidating &&
                String.IsNullOrEmpty(phone.Value))
            {
                index.Value = 0;
            }

            // In copy mode a pasted phone without an index gets 1. Set_Index_Copy_Mode, when
            // registered by the index field's validation, resolves clashes by moving a touched
            // index to a free number.
            if (self.Document.IsInCopyMode &&
                !String.IsNullOrEmpty(phone.Value) &&
                ((IRangeField)ContactListUtil.GetRelatedIndex(self)).Value < 1e-07)
            {
                ((IRangeField)ContactListUtil.GetRelatedIndex(self)).Value = 1;
            }
            
            return result;
        }
        /// <summary>
        /// Vets a new phone string before it is stored. Copy mode, an empty value, or a phone that
        /// already has an index always pass; otherwise a free speed-dial number must exist so that
        /// one can be assigned.
        /// </summary>
        public static bool PreCheck_Constraint_contact_list_phone(INode self, string value)
        {
            if (self.Document.IsInCopyMode)
            {
                return true;
            }

            if (String.IsNullOrEmpty(value) ||
                ((IRangeField)ContactListUtil.GetRelatedIndex(self)).Value > 0)
            {
                return true;
            }
            
            // self.Parent.Parent is the record set that holds every contact, so the map covers the
            // whole list. A result of 0 means enabled entries already use all 1000 numbers.
            Dictionary<double, double> indexMap = BuildIndexMap(self.Parent.Parent as IRecSet, null);
            double recNum = SearchMinAvailableIndex(indexMap, null);
            if (recNum > 0)
            {
                return true;
            }

            self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                    "__WarningMessage_Contact_List_Phone_List_Is_Full");
            return false;
        }

        #endregion

        #region Contact_list_phone_index

        /// <summary>
        /// Keeps a phone index consistent with its phone and the entry's state, and always returns
        /// true; the value itself is vetted in PreCheck_Constraint_contact_list_phone_index.
        /// </summary>
        public static bool Valid_Constraint_contact_list_phone_index(INode self)
        {
            IStrField phone = ContactListUtil.GetRelatedPhone(self) as IStrField;
            INode programmed_entry = self.GetSibling("programmed_entry");
            IRangeField index = self as IRangeField;

            if (!self.IsSelfValidating &&
                !ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
            {
                index.Value = 0;
                return true;
            }

            // The reverse of the phone rule: setting an index to 0 clears its phone, so a phone
            // does not stay without a number after its index is edited.
            if (self.IsSelfValidating &&
                index.Value < 1e-07)
            {
                phone.Value = String.Empty;
            }

            if (self.Document.IsInCopyMode)
            {
                string value = ((IStrField)ContactListUtil.GetRelatedPhone(self)).Value;
                // The set's Tag holds a dictionary of the index fields touched during this copy.
                // It is created on first use and reset to null by Set_Index_Copy_Mode.
                if (self.Parent.Parent.Tag == null)
                {
                    self.Parent.Parent.Tag = new Dictionary<INode, INode>();
                }
                // Only the first self-validating pass of each field adds it and registers
                // Set_Index_Copy_Mode, which reads every collected field from the Tag when it
                // runs.
                if (self.IsSelfValidating &&
                    !((Dictionary<INode, INode>)self.Parent.Parent.Tag).ContainsKey(self))
                {
                    ((Dictionary<INode, INode>)self.Parent.Parent.Tag)[self] = self;

                    self.Document.AppendLastValidHandler(Set_Index_Copy_Mode,
                                                         self.Parent.Parent,
                                                         AppendOption.ExecuteOnce);
                }
            }

            if (!self.Document.IsInCopyMode &&
                 !self.IsSelfValidating)
            {
                // Outside copy mode, a phone with no index is given the lowest free number right
                // away.
                Set_Index_Normal_Mode(index);
            }
            
            return true;
        }
        /// <summary>
        /// Rejects numbers above 1000. Then, unless copy mode is on and the phone is non-empty, it
        /// rejects any number already held by an enabled entry. 0 is never in the map, so clearing
        /// an index always passes.
        /// </summary>
        public static bool PreCheck_Constraint_contact_list_phone_index(INode self, double value)
        {
            if (value > 1000)
            {
                self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                        "__WarningMessage_Contact_List_Phone_Index_Is_Not_In_Range");
                return false;
            }

            if (self.Document.IsInCopyMode &&
                !String.IsNullOrEmpty(((IStrField)ContactListUtil.GetRelatedPhone(self)).Value))
            {
                return true;
            }

            Dictionary<double, double> indexMap = BuildIndexMap(self.Parent.Parent as IRecSet, null);
            if (!indexMap.ContainsKey(value))
            {
                return true;
            }

            self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                           "__WarningMessage_Contact_List_Invalid_Speed_Dial");
            return false;
        }

        /// <summary>
        /// Collects every positive speed-dial number held by enabled entries of the set, keyed by
        /// the number. Fields in touched_map are skipped so copy mode can place them again.
        /// Example: an entry with home 1 and work 4, plus a disabled entry with home 2, gives {1,
        /// 4}.
        /// </summary>
        private static Dictionary<double, double> BuildIndexMap(IRecSet virtual_contact_list, 
                                            Dictionary<INode, INode> touched_map)
        {
            Dictionary<double, double> indexMap = new Dictionary<double, double>();
            try
            {
                // DisableDepReg is paired with EnableDepReg in the finally block, so the second
                // call runs even when a field read throws.
                virtual_contact_list.DisableDepReg();
                foreach (IRecord contact_list in virtual_contact_list)
                {
                    if (!ContactListUtil.Programmed_Entry_Is_Enabled(contact_list["programmed_entry"]))
                    {
                        continue;
                    }

                    IRangeField indexHome = contact_list["home_phone_index"] as IRangeField;
                    if (indexHome.Value > 0 && 
                        !InTouchedMap(touched_map, indexHome))
                    {
                        indexMap[indexHome.Value] = indexHome.Value;
                    }

                    IRangeField indexMobil = contact_list["mobile_phone_index"] as IRangeField;
                    if (indexMobil.Value > 0 && 
                        !InTouchedMap(touched_map, indexMobil))
                    {
                        indexMap[indexMobil.Value] = indexMobil.Value;
                    }

                    IRangeField indexOther = contact_list["other_phone_index"] as IRangeField;
                    if (indexOther.Value > 0 &&
                        !InTouchedMap(touched_map, indexOther)) 
                    {
                        indexMap[indexOther.Value] = indexOther.Value;
                    }

                    IRangeField indexPABX = contact_list["pabx_number_index"] as IRangeField;
                    if (indexPABX.Value > 0 &&
                        !InTouchedMap(touched_map, indexPABX)) 
                    {
                        indexMap[indexPABX.Value] = indexPABX.Value;
                    }

                    IRangeField indexWork = contact_list["work_phone_index"] as IRangeField;
                    if (indexWork.Value > 0 &&
                        !InTouchedMap(touched_map, indexWork)) 
                    {
                        indexMap[indexWork.Value] = indexWork.Value;
                    }
                }
            }
            finally
            {
                virtual_contact_list.EnableDepReg();
            }
            
            return indexMap;
        }
        /// <summary>
        /// A null map excludes nothing.
        /// </summary>
        private static bool InTouchedMap(Dictionary<INode, INode> touched_map, INode indexNode)
        {
            if (touched_map == null)
            {
                return false;
            }

            if (touched_map.ContainsKey(indexNode))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns the smallest number from 1 to Max_Record_Num that is in neither map; either map
        /// may be null. Example: used {1, 2, 4} and reserved {3} give 5. Returns 0 when none is
        /// free.
        /// </summary>
        private static double SearchMinAvailableIndex(Dictionary<double, double> used_map,
                                                      Dictionary<double, double> reserved_map)
        {
            for (int recNum = 0; recNum < ContactListUtil.Max_Record_Num; recNum++)
            {
                if (used_map == null ||
                    !used_map.ContainsKey(recNum + 1))
                {
                    if (reserved_map == null ||
                        !reserved_map.ContainsKey(recNum + 1))
                    {
                        return (recNum + 1);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Gives a non-empty phone with index 0 the lowest free number of the whole list; a phone
        /// that already has a number keeps it.
        /// </summary>
        private static void Set_Index_Normal_Mode(IRangeField indexField)
        {
            IStrField phone = ContactListUtil.GetRelatedPhone(indexField) as IStrField;
            if (!String.IsNullOrEmpty(phone.Value) &&
                indexField.Value < 1e-07)
            {
                Dictionary<double, double> indexMap = null;
                indexMap = BuildIndexMap(indexField.Parent.Parent as IRecSet, null);

                indexField.Value = SearchMinAvailableIndex(indexMap, null);
            }
        }
        #region map
        /// <summary>
        /// Runs after a copy to make the touched index fields unique. Untouched enabled entries
        /// keep their numbers. Each touched field keeps its own number if that number is still
        /// free; otherwise it takes the lowest number that nobody uses and no touched field holds.
        /// If none is left, both the index and its phone are cleared.
        /// </summary>
        private static void Set_Index_Copy_Mode(INode virtual_contact_list)
        {
            try
            {
                Dictionary<double, double> indexMap
                                = BuildIndexMap(virtual_contact_list as IRecSet,
                                                virtual_contact_list.Tag as Dictionary<INode, INode>);
                // Reserving all touched values first stops a relocated field from taking a number
                // that a later touched field holds and would keep. Example: touched A=3 and B=5,
                // with 3 used elsewhere; A skips 5 even when 5 is the lowest free number, so B can
                // keep 5.
                Dictionary<double, double> reservedIndex = new Dictionary<double, double>();

                foreach (IRangeField index in ((Dictionary<INode, INode>)virtual_contact_list.Tag).Keys)
                {
                    reservedIndex[index.Value] = index.Value;
                }

                foreach (IRangeField index in ((Dictionary<INode, INode>)virtual_contact_list.Tag).Keys)
                {
                    IStrField phone = ContactListUtil.GetRelatedPhone(index) as IStrField;
                    // A touched slot with neither a phone nor a number needs nothing.
                    if (String.IsNullOrEmpty(phone.Value) &&
                        index.Value < 1e-07)
                    {
                        continue;
                    }

                    if (!indexMap.ContainsKey(index.Value))
                    {
                        indexMap[index.Value] = index.Value;
                    }
                    else
                    {
                        double recNumber = SearchMinAvailableIndex(indexMap, reservedIndex);
                        if (recNumber > 0)
                        {
                            index.Value = recNumber;
                            indexMap[recNumber] = recNumber;
                        }
                        else
                        {
                            index.Value = 0;
                            ((IStrField)ContactListUtil.GetRelatedPhone(index)).Value = String.Empty;
                        }
                    }
                }
            }
            finally
            {
                // Clearing the Tag in finally lets the next copy start a fresh dictionary even if
                // reconciliation throws.
                virtual_contact_list.Tag = null;
            }
        }
        #endregion
        #endregion

        #region contact_list_private_id

        /// <summary>
        /// Invalid when the private ID lies outside the radio ID range, when encryption is on with
        /// no ID, or when the enabled entry has no ID and no phone.
        /// </summary>
        public static bool Valid_Constraint_contact_list_private_id(INode self)
        {
            bool result = true;

            IStrField privateId = self as IStrField;
            if (result)
            {
                result = !ContactListUtil.IsPrivate_ID_Out_Of_Range(self);
            }

            if (result)
            {
                IBoolField encryption = self.GetSibling("encryption") as IBoolField;
                if (encryption.Value && string.IsNullOrEmpty(privateId.Value))
                {
                    result = false;
                }
            }

            if (result)
            {
                INode programmed_entry = self.GetSibling("programmed_entry");
                if (ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry) &&
                    ContactListUtil.Private_ID_And_Phone_Is_Empty(self))
                {
                    result = false;
                }
            }

            // Disabled entries drop their ID on passes that are not self-validating.
            if (!self.IsSelfValidating)
            {
                INode programmed_entry = self.GetSibling("programmed_entry");
                if (!ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
                {
                    privateId.Value = String.Empty;
                }
            }

            // Encryption needs an ID, so emptying the ID switches encryption off.
            if (self.IsSelfValidating)
            {
                IBoolField encryption = self.GetSibling("encryption") as IBoolField;
                if (String.IsNullOrEmpty(privateId.Value))
                {
                    encryption.Value = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Numbers contacts that have a private ID. A zero index gets the lowest number from 1 to
        /// the record count that no record's private_id_index uses. A disabled entry or an empty ID
        /// gets 0, and an existing number is kept. The field is always valid.
        /// </summary>
        public static bool Valid_Constraint_contact_list_private_id_index(INode self)
        {
            if (self.IsSelfValidating)
            {
                return true;
            }

            IStrField privateId = self.GetSibling("private_id") as IStrField;
            IRangeField index = self as IRangeField;
            if (!ContactListUtil.Programmed_Entry_Is_Enabled(self.GetSibling("programmed_entry")) ||
                string.IsNullOrEmpty(privateId.Value))
            {
                index.Value = 0;
                return true;
            }

            if (index.Value > 0)
            {
                return true;
            }

            try
            {
                // DisableDepReg on this field is paired with EnableDepReg in finally around the
                // write below.
                index.DisableDepReg();
                Dictionary<int, int> indexMap = new Dictionary<int, int>();
                IRecSet set = self.Parent.Parent as IRecSet;
                // Values of all records are collected, zeros included, whether their entries are
                // enabled or not.
                for (int i = 0; i < set.TotalNum; i++)
                {
                    int currentIndex = (int)((IRangeField)((INoneRecSet)set[i])["private_id_index"]).Value;
                    indexMap[currentIndex] = currentIndex;
                }

                // This record's own index is 0 here, so at most TotalNum − 1 positive values exist
                // and some number in 1..TotalNum is free. Example: four records holding 1, 0, 2, 0
                // give this one 3.
                for (int i = 0; i < set.TotalNum; i++)
                {
                    if (!indexMap.ContainsKey(i + 1))
                    {
                        index.Value = i + 1;
                        break;
                    }
                }
            }
            finally
            {
                index.EnableDepReg();
            }

            return true;
        }

        #endregion

        #region contact_list_programmed_entry

        /// <summary>
        /// Keeps programmed_entry in step with the record's content. On a pass that is not
        /// self-validating, any alias, ID, phone, nonzero index or encryption enables the entry,
        /// and a record with none of these is disabled. On the self-validating pass, the alias is
        /// fitted to the chosen list index and disabling the entry warns the user.
        /// </summary>
        public static bool Valid_Constraint_contact_list_programmed_entry(INode self)
        {
            IListField listItem = self as IListField;
            if (self.IsSelfValidating)
            {
                if (listItem != null)
                {
                    IStrField alias = (IStrField)self.GetSibling("alias");
                    if (listItem.Index == 1)
                    {
                        // Index 1 allows at most 12 characters, and longer text is cut to its
                        // first 12.
                        if (alias.Value.Length > 12)
                        {
                            alias.Value = alias.Value.Substring(0, 12);

                            // Tag 1 marks that the alias was changed here; the next
                            // non-self-validating pass that finds the record empty removes this
                            // marker instead of disabling the entry.
                            self.Tag = 1;
                        }
                    }
                    else if (listItem.Index == 2)
                    {
                        // Round trip through code page 1252: if any character cannot be encoded,
                        // the decoded text differs and the alias is emptied rather than altered.
                        byte[] bytes = CodepageUtil.GetEncoding(1252).GetBytes(alias.Value);
                        string str = CodepageUtil.GetEncoding(1252).GetString(bytes);
                        if (str != alias.Value)
                        {
                            alias.Value = String.Empty;

                            self.Tag = 1;
                        }
                    }
                }

                if (!ContactListUtil.Programmed_Entry_Is_Enabled(self))
                {
                    String message = "__WarningMessage_Contact_List_Clear_Entry_Warning";
                    // Tag 0 means the other branch disabled the entry automatically, so the marker
                    // is removed with no warning; any other disable gets the warning.
                    if (self.Tag != null && Convert.ToInt32(self.Tag) == 0)
                    {
                        self.Tag = null;
                    }
                    else
                    {
                        self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                                message);
                    }
                }
            }
            else
            {
                IStrField privateId = self.GetSibling("private_id") as IStrField;
                if (!String.IsNullOrEmpty(((IStrField)self.GetSibling("alias")).Value) ||
                    !ContactListUtil.Private_ID_And_Phone_Is_Empty(privateId) ||
                    !ContactListUtil.All_The_Index_Is_Zero(privateId) ||
                    ((IBoolField)self.GetSibling("encryption")).Value)
                {
                    if (!ContactListUtil.Programmed_Entry_Is_Enabled(self))
                    {
                        ContactListUtil.Enable_Programmed_Entry(self);
                    }
                }
                else if (ContactListUtil.Programmed_Entry_Is_Enabled(self))
                {
                    // A Tag of 1 from the alias step prevents one automatic disable, and the
                    // marker is then removed.
                    if (self.Tag != null &&
                        Convert.ToInt32(self.Tag) == 1)
                    {
                        self.Tag = null;
                    }
                    else
                    {
                        if (listItem != null)
                        {
                            listItem.Index = 0;
                        }
                        else
                        {
                            ((IBoolField)self).Value = false;
                        }

                        // Marks this disable as automatic so the self-validating pass skips its
                        // warning.
                        self.Tag = 0;
                    }
                }
            }
            
            return true;
        }

        #endregion
        #endregion

        #region Dialling Scheme Table
        /// <summary>
        /// Accepts a base ISSI only if it is a valid value of its range field; otherwise it warns
        /// and rejects.
        /// </summary>
        public static bool PreCheck_Constraint_dialling_scheme_table_id(INode self, double value)
        {
            if (ValidRangeValue((self as IRangeField), value))
            {
                return true;
            }

            self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                    "__WarningMessage_Contact_List_Invalid_Base_ISSI");
            return false;
        }
        public static bool Editable_Constraint_dialling_scheme_table_id(INode self)
        {
            // Only rows 0 to 6 are editable.
            return (self.Parent as IRecord).RecNum < 7;
        }
        #region Util
        /// <summary>
        /// A value is valid when it lies in [Min, Max] and equals Min plus a whole number of Steps,
        /// allowing a 1e-09 floating remainder. Example: with Min 0 and Step 10, 30 passes, while
        /// 25 leaves a remainder of 5 and fails.
        /// </summary>
        private static bool ValidRangeValue(IRangeField field, double value)
        {
            if (value < field.Min)
            {
                return false;
            }
            if (value > field.Max)
            {
                return false;
            }
            if (((value - field.Min) % field.Step) > 1e-09)
            {
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Same range-and-step test as the base ISSI, with its own warning text.
        /// </summary>
        public static bool PreCheck_Constraint_dialling_scheme_table_mcc(INode self, double value)
        {
            if (ValidRangeValue((self as IRangeField), value))
            {
                return true;
            }

            self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                    "__WarningMessage_Contact_List_Invalid_Base_MCC");
            return false;
        }

        public static bool Editable_Constraint_dialling_scheme_table_mcc(INode self)
        {
            // Only rows 0 to 14 are editable.
            return (self.Parent as IRecord).RecNum < 15;
        }

        public static bool PreCheck_Constraint_dialling_scheme_table_mnc(INode self, double value)
        {
            if (ValidRangeValue((self as IRangeField), value))
            {
                return true;
            }

            self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                    "__WarningMessage_Contact_List_Invalid_Base_MNC");
            return false;
        }

        public static bool Editable_Constraint_dialling_scheme_table_mnc(INode self)
        {
            // Only rows 0 to 11 are editable.
            return (self.Parent as IRecord).RecNum < 12;
        }
        #endregion

        #region Handset Table

        /// <summary>
        /// Holds the one-touch table bitmap for function ID 11, or 0 when the entry is disabled;
        /// the field is always valid.
        /// </summary>
        public static bool Valid_Constraint_nam1_id_list_Indexed_ML(INode self)
        {
            IRangeField idx = self as IRangeField;
            if (!ContactListUtil.Programmed_Entry_Is_Enabled(self.GetSibling("programmed_entry")))
            {
                idx.Value = 0;
            }
            else
            {
                idx.Value = ContactListUtil.GetOneTouchButtonBitmap(self, 11);
            }
            return true;
        }

        /// <summary>
        /// Holds the one-touch table bitmap for function ID 13, or 0 when the entry is disabled;
        /// the field is always valid.
        /// </summary>
        public static bool Valid_Constraint_pabx_list_Indexed_ML(INode self)
        {
            IRangeField idx = self as IRangeField;
            if (!ContactListUtil.Programmed_Entry_Is_Enabled(self.GetSibling("programmed_entry")))
            {
                idx.Value = 0;
            }
            else
            {
                idx.Value = ContactListUtil.GetOneTouchButtonBitmap(self, 13);
            }
            return true;
        }

        /// <summary>
        /// An enabled PABX entry needs a number; an empty one is reported and marked invalid.
        /// </summary>
        public static bool Valid_Constraint_pab_list_pab_list_phone_number_ML(INode self)
        {
            if (ContactListUtil.Programmed_Entry_Is_Enabled(self.GetSibling("programmed_entry")) &&
                String.IsNullOrEmpty((self as IStrField).Value))
            {
                self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                        "__WarningMessage_Contact_List_Pls_Enter_PABX_Number_ML2");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Holds the one-touch table bitmap for function ID 12, or 0 when the entry is disabled;
        /// the field is always valid.
        /// </summary>
        public static bool Valid_Constraint_phone_list_indexed_ML(INode self)
        {
            IRangeField idx = self as IRangeField;
            if (!ContactListUtil.Programmed_Entry_Is_Enabled(self.GetSibling("programmed_entry")))
            {
                idx.Value = 0;
            }
            else
            {
                idx.Value = ContactListUtil.GetOneTouchButtonBitmap(self, 12);
            }
            return true;
        }

        /// <summary>
        /// An enabled phone entry needs a number; an empty one is reported and marked invalid.
        /// </summary>
        public static bool Valid_Constraint_phone_list_phone_number_ML(INode self)
        {
            if (ContactListUtil.Programmed_Entry_Is_Enabled(self.GetSibling("programmed_entry")) &&
                String.IsNullOrEmpty((self as IStrField).Value))
            {
                self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                        "__WarningMessage_Contact_List_Pls_Enter_Phone_Number_ML2");
                return false;
            }
            return true;
        }

        public static bool Valid_Constraint_private_list_id_ML(INode self)
        {
            return !ContactListUtil.IsPrivate_ID_Out_Of_Range(self);
        }

        /// <summary>
        /// Runs the same range test on the proposed value. The warning text is a resource format
        /// string that receives the minimum as {0} and the maximum as {1}.
        /// </summary>
        public static bool PreCheck_Constraint_private_list_id_ML(INode self, string value)
        {
            int maxValue = 0;
            int minValue = 0;
            if (ContactListUtil.Private_ID_Is_Out_Of_Range(self.Document, value, out maxValue, out minValue))
            {
                string message = ResourceServiceSingleton.LanguageResource().GetString("__WarningMessage_Contact_List_Private_ID_Not_In_Range");
                self.SendWarningMessage("__WarningMessage_Contact_List_Feature_Name",
                                string.Format(message, minValue, maxValue));
                return false;
            }

            return true;
        }

        #endregion

        #region Private List
        /// <summary>
        /// An enabled entry needs an alias; a disabled one has its alias cleared on passes that are
        /// not self-validating.
        /// </summary>
        public static bool Valid_Constraint_contact_list_alias(INode self)
        {
            bool result = true;
            IStrField alias = self as IStrField;
            INode programmed_entry = self.GetSibling("programmed_entry");
            if (result &&
                ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry) &&
                String.IsNullOrEmpty(alias.Value))
            {
                result = false;
            }

            if (!self.IsSelfValidating &&
                !ContactListUtil.Programmed_Entry_Is_Enabled(programmed_entry))
            {
                alias.Value = String.Empty;
            }
            return result;
        }

        /// <summary>
        /// 24 characters when programmed_entry is a list whose value is 2; a bool entry or any
        /// other list value gives 12.
        /// </summary>
        public static int MaxLength_Constraint_contact_list_alias(INode self)
        {
            INode programmed_entry = self.GetSibling("programmed_entry");
            int maxLength = 12;
            IListField list = programmed_entry as IListField;
            if (list != null && list.Value == 2)
            {
                maxLength = 24;
            }
            return maxLength;
        }

        /// <summary>
        /// Turns encryption off for a disabled entry on passes that are not self-validating; the
        /// field is always reported valid.
        /// </summary>
        public static bool Valid_Constraint_contact_list_encryption(INode self)
        {
            if (!self.IsSelfValidating &&
                !ContactListUtil.Programmed_Entry_Is_Enabled(self.GetSibling("programmed_entry")))
            {
                (self as IBoolField).Value = false;
                return true;
            }
            return true;
        }
        #endregion
        #endregion
    }
}
