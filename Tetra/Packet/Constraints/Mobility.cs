/*
 * Supplies the constraint callbacks for mobility settings. Each method takes the node being
 * checked and reads or writes other fields by absolute path or by relative path. They return a
 * validity flag, an editable or visible flag, a numeric bound, exclusion ranges or a value/label
 * list. Several validators also write to other fields: they keep counters in step with their
 * lists, mirror MNI alias entries into the MNI array, and reset dependent fields to their
 * defaults. Where a row index is needed, it is read from the node's Cursor at position 0. The
 * private IsMniEmpty helper is the shared test for whether an MNI alias row has been filled in.
 */
using System;
using System.Collections.Generic;

using BELVEVEX.DL;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class Mobility
    {
        /// <summary>
        /// The channel spec is accepted without checks when the range_size field two levels up is
        /// 0. Otherwise the node's own internal validation decides.
        /// </summary>
        [ConstraintMethod("OverWrite")]
        public static bool Valid_Constraint_first_channel_spec(INode self)
        {
            IRangeField f1 = self.Parent.Parent.GetField("range_size") as IRangeField;
            if (f1 != null && f1.Value == 0)
            {
                return true;
            }

            return self.ValidateConsInternal(self);
        }

        /// <summary>
        /// Only gives a warning and always returns true. When this count is above zero and the
        /// first channel spec of cell list 3 fails its own internal check, the user is warned. The
        /// check runs only while the node is validating itself.
        /// </summary>
        public static bool Valid_Constraint_Num_of_Frequencies_List3(INode self)
        {
            IRangeField f = self.GetField("/cp_all_t/cp_mm_block/mm_data/cell_list3/first_channel_spec/channel_spec") as IRangeField;
            if (f != null && self.IsSelfValidating)
            {
                IRangeField num_node = self as IRangeField;
                if (num_node.Value > 0 && !f.ValidateConsInternal(f))
                {
                    self.SendWarningMessage("Mobility", "__WarningMessage_FirstScan_Frequency_Is_Invalid");
                }
            }

            return true;
        }

        /// <summary>
        /// Same as the list 3 check, but it reads the first channel spec of cell list 4.
        /// </summary>
        public static bool Valid_Constraint_Num_of_Frequencies_List4(INode self)
        {
            IRangeField f = self.GetField("/cp_all_t/cp_mm_block/mm_data/cell_list4/first_channel_spec/channel_spec") as IRangeField;
            if (f != null && self.IsSelfValidating)
            {
                IRangeField num_node = self as IRangeField;
                if (num_node.Value > 0 && !f.ValidateConsInternal(f))
                {
                    self.SendWarningMessage("Mobility", "__WarningMessage_FirstScan_Frequency_Is_Invalid");
                }
            }

            return true;
        }

        /// <summary>
        /// Whether the type 1 flag can be edited is left to the shared checkbox helper, which is
        /// given the type2_reselection_enabled path.
        /// </summary>
        public static bool Editable_Constraint_type1_reselection_enabled(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_mm_block/mm_data/mobility_block/type2_reselection_enabled");
        }

        /// <summary>
        /// Uses the same helper result as the editable check above. Whenever the flag is not
        /// editable, its value is forced to false, so a hidden or locked checkbox cannot stay set.
        /// </summary>
        public static bool Valid_Constraint_type1_reselection_enabled(INode self)
        {
            IBoolField bf = self as IBoolField;
            bool b = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_mm_block/mm_data/mobility_block/type2_reselection_enabled");
            if (b == false)
            {
                bf.Value = false;
            }
            return true;
        }

        public static double Min_Constraint_Mobility_Frequency(INode self)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns the highest max_rx_freq in the TMO range table, divided by one million. Rows at
        /// zero or below are ignored. Example: rows of 380000000 and 410000000 give 380 and then
        /// 410. The comparison multiplies fMax back up, so it is made in raw units.
        /// </summary>
        public static double Max_Constraint_Mobility_Frequency(INode self)
        {
            IRecSet receveFreqSet = self.GetSet("/cp_all_t/cp_net_block/net_data/TMO_range_table") as IRecSet;

            double fMax = 0.0;

            for (int i = 0; i < receveFreqSet.TotalNum; i++)
            {
                IRangeField maxRxFreq_INode = ((INoneRecSet)receveFreqSet[i])["max_rx_freq"] as IRangeField;
                // fMax is kept in the scaled unit, so it is multiplied by one million here to
                // compare it against the raw field value.
                if (maxRxFreq_INode.Value > 0 && maxRxFreq_INode.Value > (fMax * (1000 * 1000)))
                {
                    fMax = maxRxFreq_INode.Value / (1000 * 1000);
                }
            }

            return fMax;
        }

        /// <summary>
        /// The step is in the same divided-by-one-million scale as the min and max. It equals 6250
        /// raw units.
        /// </summary>
        public static double Step_Constraint_Mobility_Frequency(INode self)
        {
            return 0.00625;
        }

        /// <summary>
        /// Builds the list of frequency ranges to exclude from the TMO range table. Slot 0 always
        /// holds {0,0}. A row whose min or max is non-zero is scaled by one million and placed at
        /// slot i+1, unless the same pair is already in slots 0..i. The non-null slots are then
        /// packed and handed to DLUtil.ConvertRange.
        /// </summary>
        public static Double[][] Exclude_Constraint_Mobility_Frequency(INode self)
        {
            IRecSet receveFreqSet = self.GetSet("/cp_all_t/cp_net_block/net_data/TMO_range_table") as IRecSet;
            // One slot for the fixed {0,0} entry plus one slot per table row. Skipped rows leave
            // their slot null.
            Double[][] excludeAllRange = new Double[receveFreqSet.TotalNum + 1][];
            Double min, max;
            int rangeNum = 0;
            min = 0;
            max = 0;
            excludeAllRange[rangeNum] = new double[] { min, max };
            rangeNum++;

            for (int i = 0; i < receveFreqSet.TotalNum; i++)
            {
                IRangeField minRxFreq_INode = ((INoneRecSet)receveFreqSet[i])["min_rx_freq"] as IRangeField;
                IRangeField maxRxFreq_INode = ((INoneRecSet)receveFreqSet[i])["max_rx_freq"] as IRangeField;
                // A row with both bounds at zero is unused and adds no range. Because of this it
                // can never duplicate the fixed {0,0} entry.
                if (minRxFreq_INode.Value > 0
                    || maxRxFreq_INode.Value > 0)
                {
                    bool flag = false;
                    min = minRxFreq_INode.Value / 1000 / 1000;
                    max = maxRxFreq_INode.Value / 1000 / 1000;

                    // Scans the slots filled so far for an identical pair. Example: rows
                    // (380e6,390e6) and (380e6,390e6) give {0,0},{380,390},null.
                    for (int j = 0; j < i + 1; j++)
                    {
                        if (excludeAllRange[j] != null
                            && excludeAllRange[j][0] == min
                            && excludeAllRange[j][1] == max)
                        {
                            flag = true;
                        }
                    }

                    if (!flag)
                    {
                        excludeAllRange[i + 1] = new double[] { min, max };
                        rangeNum++;
                    }
                }
            }

            // rangeNum counts the non-null slots, so this array holds them exactly, in table
            // order.
            double[][] excludeRange = new double[rangeNum][];
            int n = 0;

            for (int i = 0; i < receveFreqSet.TotalNum + 1; i++)
            {
                if (excludeAllRange[i] != null)
                {
                    excludeRange[n] = new double[2] { excludeAllRange[i][0], excludeAllRange[i][1] };
                    n++;
                }
            }

            // The output buffer has the same length as excludeAllRange. ConvertRange fills it
            // through the ref parameter, and it also gives back min and max.
            Double[][] rlt = new Double[receveFreqSet.TotalNum + 1][];

            DLUtil.ConvertRange(excludeRange, out min, out max, ref rlt);

            return rlt;
        }

        /// <summary>
        /// The row index comes from the cursor. An alias name is rejected with a warning when it is
        /// non-empty but its row has neither mnc nor mcc set. An empty name always passes.
        /// </summary>
        public static bool Valid_Constraint_Mni_Alias(INode self)
        {
            IStrField f = self as IStrField;

            int mni = Convert.ToInt32(f.Cursor.GetValue(0));

            if (f.Value.Length > 0
                && IsMniEmpty(self, mni))
            {
                f.SendWarningMessage("Mobility", "__WarningMessage_MNI_LIST_ALIAS_NAME_INVALID");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Internal validation runs first and its result is what gets returned. Clearing the flag
        /// on an empty MNI row afterwards does not change that result.
        /// </summary>
        public static bool Valid_Constraint_Constraint_AIM_flags(INode self)
        {
            bool rtn = self.ValidateConsInternal(self);

            IBoolField bf = self as IBoolField;

            int mni = Convert.ToInt32(bf.Cursor.GetValue(0));

            if (IsMniEmpty(self, mni))
            {
                bf.Value = false;
            }

            return rtn;
        }

        /// <summary>
        /// Row 0 is never editable. Other rows can be edited only when the air interface migration
        /// tiering flag exists and is true.
        /// </summary>
        public static bool Editable_Constraint_AIM_flags(INode self)
        {
            IBoolField bf = self as IBoolField;

            int mni = Convert.ToInt32(bf.Cursor.GetValue(0));

            if (mni == 0)
            {
                return false;
            }

            IBoolField aim_bf = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/air_interface_migration") as IBoolField;

            if (aim_bf != null && aim_bf.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the alias list or its mnc or mcc column cannot be found. It also
        /// returns true when both range values at row cur are zero or below. It returns false when
        /// either value is above zero, or when either cell is not a range field.
        /// </summary>
        private static bool IsMniEmpty(INode self, int cur)
        {
            bool bLoaded = false;
            IRecSet mni_list = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as IRecSet;
            if (mni_list == null)
            {
                return true;
            }
            // The columns are indexed by cur with no bounds check. The caller's cursor index must
            // be within the list.
            IList<IField> mnc = mni_list["mnc"];
            IList<IField> mcc = mni_list["mcc"];

            if (mnc == null || mcc == null)
            {
                return true;
            }

            IRangeField mnc_rf = mnc[cur] as IRangeField;
            IRangeField mcc_rf = mcc[cur] as IRangeField;

            if (mnc_rf != null && mcc_rf != null)
            {
                double mncValue = mnc_rf.Value;
                double mccValue = mcc_rf.Value;

                if (mncValue > 0 || mccValue > 0)
                {
                    bLoaded = false;
                }
                else
                {
                    bLoaded = true;
                }
            }
            else
            {
                bLoaded = false;
            }

            return bLoaded;
        }

        /// <summary>
        /// Called with a proposed channel_spec value before it is stored. A positive value is
        /// rejected with a warning if any row of cell list 2 already holds it, including the row
        /// being edited. A value of zero or below is never rejected.
        /// </summary>
        public static bool PreCheck_Constraint_Frequency_List2(INode self, double value)
        {
            IRecSet receveFreqSet = self.GetSet("/cp_all_t/cp_mm_block/mm_data/cell_list2/cell_list2_array") as IRecSet;

            for (int i = 0; i < receveFreqSet.TotalNum; i++)
            {
                IRangeField channel_spec = ((INoneRecSet)receveFreqSet[i])["channel_spec"] as IRangeField;
                if (value > 0 && channel_spec.Value == value)
                {
                    self.SendWarningMessage("Mobility", "__WarningMessage_FrequencyListDuplicated");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Recomputes N_of_freq as the number of cell list 2 rows with channel_spec above zero. It
        /// always returns true. The count is written on every call, whatever the current N_of_freq
        /// value is.
        /// </summary>
        public static bool Valid_Constraint_Frequency_List2(INode self)
        {
            bool flag = true;
            IRecSet receveFreqSet = self.GetSet("/cp_all_t/cp_mm_block/mm_data/cell_list2/cell_list2_array") as IRecSet;
            IRangeField num_of_freq = self.GetField("/cp_all_t/cp_mm_block/mm_data/cell_list2/N_of_freq") as IRangeField;

            if (receveFreqSet == null || num_of_freq == null)
            {
                return flag;
            }

            int count = 0;
            for (int i = 0; i < receveFreqSet.TotalNum; i++)
            {
                IRangeField channel_spec = ((INoneRecSet)receveFreqSet[i])["channel_spec"] as IRangeField;
                if (channel_spec.Value > 0)
                {
                    count++;
                }
            }

            num_of_freq.Value = count;

            return flag;
        }

        /// <summary>
        /// Places no constraint and always accepts.
        /// </summary>
        public static bool Valid_Constraint_Constraint_MNI_Programmed_Entry(INode self)
        {
            return true;
        }

        /// <summary>
        /// Sets programmed_entry for the cursor's row of the alias list. It becomes false when
        /// IsMniEmpty reports the row empty and true otherwise. This happens only while the node is
        /// validating itself.
        /// </summary>
        public static bool Valid_Constraint_Constraint_mni_alias_programmed_entry(INode self)
        {
            IRangeField rf = self as IRangeField;
            if (rf != null)
            {
                int index = Convert.ToInt32(rf.Cursor.GetValue(0));

                IRecSet mni_list = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as IRecSet;
                IBoolField programmed = mni_list[index, "programmed_entry"] as IBoolField;

                if (programmed != null && self.IsSelfValidating)
                {
                    if (IsMniEmpty(self, index))
                    {
                        programmed.Value = false;
                    }
                    else
                    {
                        programmed.Value = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Copies this alias MNC into the same row of MNI_array, so the two lists stay in step. The
        /// programmed_entry flag is then recomputed. This must happen after the copy, because
        /// IsMniEmpty reads the alias list values.
        /// </summary>
        public static bool Valid_Constraint_Constraint_mni_alias_MNC(INode self)
        {
            IRangeField rf = self as IRangeField;
            if (rf != null)
            {
                IRecSet mni_array = self.GetSet("/cp_all_t/cp_mm_block/mm_data/MNI_array") as IRecSet;
                IRecSet mni_list = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as IRecSet;

                int index = Convert.ToInt32(rf.Cursor.GetValue(0));

                IRangeField mnc = mni_array[index, "mnc"] as IRangeField;

                if (mnc != null)
                {
                    mnc.Value = rf.Value;
                }
            }

            Valid_Constraint_Constraint_mni_alias_programmed_entry(self);
            return true;
        }

        /// <summary>
        /// Does the same for MCC: it mirrors the value into MNI_array and then refreshes
        /// programmed_entry.
        /// </summary>
        public static bool Valid_Constraint_Constraint_mni_alias_MCC(INode self)
        {
            IRangeField rf = self as IRangeField;
            if (rf != null)
            {
                IRecSet mni_array = self.GetSet("/cp_all_t/cp_mm_block/mm_data/MNI_array") as IRecSet;
                int index = Convert.ToInt32(rf.Cursor.GetValue(0));

                IRangeField mcc = mni_array[index, "mcc"] as IRangeField;

                IRecSet mni_list = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as IRecSet;

                if (mcc != null)
                {
                    mcc.Value = rf.Value;
                }
            }

            Valid_Constraint_Constraint_mni_alias_programmed_entry(self);
            return true;
        }

        /// <summary>
        /// Counts the alias rows with mnc or mcc above zero and writes that count into this field.
        /// It does nothing while the node is validating itself. It sets
        /// DisableWarning4SetValueInLoading before writing. The mcc column is indexed by the mnc
        /// column's count, so the two columns must be the same length.
        /// </summary>
        public static bool Valid_Constraint_Constraint_Num_Of_MNIs(INode self)
        {
            if (self.IsSelfValidating)
            {
                return true;
            }
            self.DisableWarning4SetValueInLoading = true;
            IRecSet mni_list = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as IRecSet;
            if (mni_list == null)
            {
                return true;
            }
            IList<IField> mnc = mni_list["mnc"];
            IList<IField> mcc = mni_list["mcc"];

            if (mnc == null || mcc == null)
            {
                return true;
            }

            int num = 0;
            for (int i = 0; i < mnc.Count; i++)
            {
                IRangeField mnc_rf = mnc[i] as IRangeField;
                IRangeField mcc_rf = mcc[i] as IRangeField;

                if (mnc_rf != null && mcc_rf != null)
                {
                    if (mnc_rf.Value > 0 || mcc_rf.Value > 0)
                    {
                        num++;
                    }
                }
            }

            (self as IRangeField).Value = num;

            return true;
        }

        /// <summary>
        /// Builds 300 choices from 100 to 30000 in steps of 100. Each label is the key divided by
        /// 1000, so 100 is shown as 0.1 and 30000 as 30. The decimal separator follows the current
        /// culture.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_Mobility_Failure_Timeout(INode self)
        {
            IList<KeyValuePair<int, string>> vc = new List<KeyValuePair<int, string>>();

            for (int i = 100; i <= 30000; i = i + 100)
            {
                double d = i / 1000.0;
                String s = String.Format("{0}", d.ToString());
                vc.Add(new KeyValuePair<int, string>(i, s));
            }

            return vc;
        }

        /// <summary>
        /// Editable unless the sc_by_group feature flag exists and is true. A missing flag leaves
        /// the field editable.
        /// </summary>
        public static bool Editable_Constraint_Mobility_behaviour_on_SC_mismatch(INode self)
        {
            IBoolField mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sc_by_group") as IBoolField;
            if (mode != null)
            {
                if (mode.Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the result of internal validation, which is taken before any change. When
        /// sc_by_group is on, the list value is then forced to eNormalRanking, matching the locked
        /// state set by the editable check above.
        /// </summary>
        public static bool Valid_Constraint_Mobility_behaviour_on_SC_mismatch(INode self)
        {
            bool result = self.ValidateConsInternal(self);
            IBoolField mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sc_by_group") as IBoolField;
            IListField constraint = self as IListField;

            if (mode != null)
            {
                if (mode.Value == true)
                {
                    constraint.Value = (Int32)EnumBehaviourOnSC.eNormalRanking;
                }
            }
            return result;
        }

        /// <summary>
        /// The lower bound of the major timeout is the current minor timeout. This makes major at
        /// least minor.
        /// </summary>
        public static double Min_Constraint_Mobility_Major_Congestion_Timeout(INode self)
        {
            IRangeField rf = self.GetField("/cp_all_t/cp_mm_block/mm_data/mobility_block/congested_cells/minor_congestion_timeout") as IRangeField;

            return rf.Value;
        }

        /// <summary>
        /// Outside self-validation, a major timeout below the minor one is raised to match it.
        /// Example: minor 30 and major 20 makes major 30. It always returns true.
        /// </summary>
        public static bool Valid_Constraint_Mobility_Major_Congestion_Timeout(INode self)
        {
            IRangeField major_congestion_time = self as IRangeField;
            IRangeField minor_congestion_time = self.GetField("/cp_all_t/cp_mm_block/mm_data/mobility_block/congested_cells/minor_congestion_timeout") as IRangeField;

            if (!self.IsSelfValidating && minor_congestion_time != null && minor_congestion_time.Value > major_congestion_time.Value)
            {
                major_congestion_time.Value = minor_congestion_time.Value;
            }

            return true;
        }

        /// <summary>
        /// Editable only when the congested cells feature flag exists and is set.
        /// </summary>
        public static bool Editable_Constraint_Congestion_Cells(INode self)
        {
            IBoolField bf = self.GetField("/cp_all_t/cp_mm_block/mm_data/mobility_block/congested_cells/congested_cells_feature_flag") as IBoolField;

            if (bf != null && bf.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Enforces that home location areas are filled without gaps. If this entry is 0 and any
        /// later entry is above 0, that later entry gets the warning and validation fails. Example:
        /// [5,0,7] checked at index 1 fails on index 2.
        /// </summary>
        public static bool Valid_Constraint_Constraint_Home_Location_Areas(INode self)
        {
            IRangeField rf = self as IRangeField;

            int index = Convert.ToInt32(rf.Cursor.GetValue(0));

            IFieldCollection home_la_array = self.GetNode("/cp_all_t/cp_mm_block/mm_data/home_la_array") as IFieldCollection;
            for (int i = index + 1; i < home_la_array.Count; i++)
            {
                IRangeField home_la = home_la_array[i] as IRangeField;

                if (rf.Value == 0 && home_la.Value > 0)
                {
                    home_la.SendWarningMessage("Home Location Area", "__WarningMessage_HomeLA_Must_Be_Consecutive");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same gap rule, but the array is read as a record set and the value is taken from its
        /// home_la column.
        /// </summary>
        public static bool Valid_Constraint_Constraint_Home_Location_Areas_MR513(INode self)
        {
            IRangeField rf = self as IRangeField;

            int index = Convert.ToInt32(rf.Cursor.GetValue(0));

            IRecSet home_la_array = self.GetNode("/cp_all_t/cp_mm_block/mm_data/home_la_array") as IRecSet;
            for (int i = index + 1; i < home_la_array.TotalNum; i++)
            {
                IRangeField home_la = home_la_array[i,"home_la"] as IRangeField;

                if (rf.Value == 0 && home_la.Value > 0)
                {
                    home_la.SendWarningMessage("Home Location Area", "__WarningMessage_HomeLA_Must_Be_Consecutive");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the count of home location area entries above zero into this field. The count is
        /// recomputed in full on every call.
        /// </summary>
        public static bool Valid_Constraint_Constraint_num_of_home_la(INode self)
        {
            IRangeField rf = self as IRangeField;

            int num = 0;

            IFieldCollection home_la_array = self.GetNode("/cp_all_t/cp_mm_block/mm_data/home_la_array") as IFieldCollection;
            for (int i = 0; i < home_la_array.Count; i++)
            {
                IRangeField home_la = home_la_array[i] as IRangeField;
                if (home_la.Value > 0)
                {
                    num++;
                }
            }

            rf.Value = num;

            return true;
        }

        /// <summary>
        /// Same count, read from the home_la column of the record-set form of the array.
        /// </summary>
        public static bool Valid_Constraint_Constraint_num_of_home_la_MR513(INode self)
        {
            IRangeField rf = self as IRangeField;

            int num = 0;

            IRecSet home_la_array = self.GetNode("/cp_all_t/cp_mm_block/mm_data/home_la_array") as IRecSet;
            for (int i = 0; i < home_la_array.TotalNum; i++)
            {
                IRangeField home_la = home_la_array[i,"home_la"] as IRangeField;
                if (home_la.Value > 0)
                {
                    num++;
                }
            }

            rf.Value = num;

            return true;
        }

        /// <summary>
        /// The upper bound is the current value of the sibling home_la_cro field, found by relative
        /// path.
        /// </summary>
        public static double Max_Constraint_Cell_Attraction_Offset(INode self)
        {
            IRangeField rf = self.GetField("../home_la_cro") as IRangeField;

            return rf.Value;
        }

        /// <summary>
        /// Shown only when the air interface migration tiering flag exists and is true.
        /// </summary>
        public static bool Visible_Constraint_Mobility_loc_upd_type_on_home_return(INode self)
        {
            IBoolField bf = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/air_interface_migration") as IBoolField;

            if (bf != null && bf.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Locked when SC mismatch behaviour is eNeverRegister. A missing list field leaves it
        /// editable.
        /// </summary>
        public static bool Editable_Constraint_mm_timer_T_SC_ACQUISITION(INode self)
        {
            IListField mode = self.GetField("/cp_all_t/cp_mm_block/mm_data/mobility_block/behaviour_on_SC_mismatch") as IListField;
            if (mode != null && mode.Value == (Int32)EnumBehaviourOnSC.eNeverRegister)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Editable only when the SCCH sale feature flag exists and is true.
        /// </summary>
        public static bool Editable_Constraint_Common_SCCH(INode self)
        {
            IBoolField bf = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/SCCH") as IBoolField;
            if (bf != null && bf.Value)
            {
                return true;
            }

            return false;
        }
        #region TXI

        /// <summary>
        /// Keeps the TXI activate and deactivate status ids paired while the node is validating
        /// itself. Resetting activate to its default also resets deactivate. Setting activate while
        /// deactivate is still at its default gives a warning but is accepted.
        /// </summary>
        public static bool Valid_Constraint_Constraint_Mobility_TXI_Activate(INode self)
        {
            if (self.IsSelfValidating)
            {
                IRangeField activate = self as IRangeField;
                IRangeField deactivate = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_id_txi_deactivate") as IRangeField;
                if (activate.Value == activate.Default)
                {
                    deactivate.Value = deactivate.Default;
                }
                else if (deactivate.Value == deactivate.Default)
                {
                    self.SendWarningMessage("Mobility", "__WarningMessage_Mobility_TXI_Set_Activate");
                }
            }
            return true;
        }

        /// <summary>
        /// Mirror of the activate check. Resetting deactivate resets activate, and setting
        /// deactivate alone gives a warning.
        /// </summary>
        public static bool Valid_Constraint_Constraint_Mobility_TXI_Deactivate(INode self)
        {
            if (self.IsSelfValidating)
            {
                IRangeField deactivate = self as IRangeField;
                IRangeField activate = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_id_txi_activate") as IRangeField;
                if (deactivate.Value == deactivate.Default)
                {
                    activate.Value = activate.Default;
                }
                else if (activate.Value == activate.Default)
                {
                    self.SendWarningMessage("Mobility", "__WarningMessage_Mobility_TXI_Set_Deactivate");
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Editable unless the toggle_rf_power_class flag exists and is false. A missing flag
        /// leaves it editable.
        /// </summary>
        public static bool Editable_Constraint_RF_Power_Class_Selected(INode self)
        {
            IBoolField bf = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/toggle_rf_power_class") as IBoolField;
            if (bf != null && !bf.Value)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Forces this flag to false whenever aging is disabled. When aging is enabled or the aging
        /// field is missing, the value is left as it is.
        /// </summary>
        public static bool Valid_Constraint_Aging_Recovery_Enable(INode self)
        {
            IBoolField aging = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/aging_data/aging_enabled") as IBoolField;

            IBoolField bf = self as IBoolField;

            if (aging != null && !aging.Value)
            {
                bf.Value = aging.Value;
            }

            return true;
        }

        #region Feature requirement 138923

        /// <summary>
        /// Editable only when the air interface migration tiering flag exists and is true.
        /// </summary>
        public static bool Editable_Constraint_AIM_Network_and_Tones(INode self)
        {
            IBoolField bf = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/air_interface_migration") as IBoolField;
            if (bf != null && bf.Value)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region 

        /// <summary>
        /// Editable only when the dual channel master_slave list value is exactly 1. Any other
        /// value, or a missing field, locks it.
        /// </summary>
        public static bool Editable_Constraint_NGCH_Dual_CH(INode self)
        {            
            IListField lf = self.GetField("/cp_all_t/cp_ngch_block/ngch_data/dual_ch_data/master_slave") as IListField;
            if ( lf != null && lf.Value == 1)
            {
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// These are the integer values stored in the behaviour_on_SC_mismatch list field. They are
        /// compared and assigned through Int32 casts.
        /// </summary>
        private enum EnumBehaviourOnSC : int
        {
            eNeverRegister = 0,
            eNormalRanking = 1
        };

    }

}
