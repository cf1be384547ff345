/*
 * Holds the audio constraint callbacks for a configuration tree of INode objects. Each method
 * takes the node being checked and returns one of these: whether the node is valid, editable or
 * visible; a computed minimum, maximum or default; or a list of value choices. Methods find
 * related data through absolute paths with GetField and GetSet, through sibling names with
 * GetSibling, and through record numbers read from parent IRecord nodes. Many Valid_ methods copy
 * a value from a source record into other records or shift a value, and PreCheck_ methods test a
 * proposed value against a sibling before it is stored, warning through SendWarningMessage. The
 * audio tone methods share one AudioToneXml, created on first use and kept on the Tag of the
 * virtual_cache_audio_tone field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Tetra.Packet.Constants;
using BELVEVEX.Tetra.PackManager;
using System.Linq;
using BELVEVEX.Base;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// The methods keep no state of their own. The only shared state is the document fields they
    /// read and write and the AudioToneXml cached on a field's Tag. Most Valid_ methods return true
    /// even after changing a value, so their effect comes from the writes rather than from the
    /// result.
    /// </summary>
    public static class Audio
    {
		/// <summary>
		/// Shifts every field named in TetraConstants.ALERT_TONES_ATTENUATED_ARRAY, in every record
		/// of audio_tones_volume_range_table, by 16. The shift goes down when this list field is 1
		/// and up when it is 0. Nothing moves for other values, or when IsSelfValidating is false.
		/// The shift is relative and applied once per call; e.g. a value of 20 becomes 4 on
		/// switching to 1 and becomes 20 again on switching back to 0. While alert_tones_attenuated
		/// is 1, the Min_..._Milan2E methods allow values down to -16, the lowest that a 0 can
		/// reach after this shift.
		/// </summary>
		public static bool Valid_Constraint_alert_tones_attenuated(INode self)
        {
            // The cast is not checked. When IsSelfValidating is true, self must be an IListField,
            // or reading Value below throws NullReferenceException.
            IListField currentField = self as IListField;

            // A validation that is not self-validating leaves the table untouched and still
            // returns true.
            if (self.IsSelfValidating)
            {
                if (currentField.Value == 1)
                {
                    IRecSet setAudioVolumeRangeTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table") as IRecSet;
                    // The outer loop walks the field names and the inner loop walks the records,
                    // so each named field is shifted in every record once per call.
                    for (int j = 0; j < TetraConstants.ALERT_TONES_ATTENUATED_ARRAY.Length; j++)
                    {
                        for (int i = 0; i < setAudioVolumeRangeTable.Children.Length; i++)
                        {
                            // The two-key indexer takes a record number and a field name. A field
                            // that is missing or is not a range field comes back null and is
                            // skipped.
                            IRangeField rangeField = setAudioVolumeRangeTable[i, TetraConstants.ALERT_TONES_ATTENUATED_ARRAY[j]] as IRangeField;
                            if (rangeField != null)
                            {
                                // The flag is set on each target just before its write, the same
                                // step taken before writes across this class.
                                rangeField.DisableWarning4SetValueInLoading = true;
                                // Subtracts 16 from the stored value with no clamping here, so a
                                // value below 16 goes negative (e.g. 5 becomes -11).
                                rangeField.Value -= 16;
                            }
                        }
                    }
                }
                else if (currentField.Value == 0)
                {
                    // Mirror of the branch above: the same fields in the same records are moved up
                    // by 16, undoing one earlier lowering.
                    IRecSet setAudioVolumeRangeTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table") as IRecSet;
                    for (int j = 0; j < TetraConstants.ALERT_TONES_ATTENUATED_ARRAY.Length; j++)
                    {
                        for (int i = 0; i < setAudioVolumeRangeTable.Children.Length; i++)
                        {
                            IRangeField rangeField = setAudioVolumeRangeTable[i, TetraConstants.ALERT_TONES_ATTENUATED_ARRAY[j]] as IRangeField;
                            if (rangeField != null)
                            {
                                rangeField.DisableWarning4SetValueInLoading = true;
                                rangeField.Value += 16;
                            }
                        }
                    }
                }
            }
            return true;
        }

		/// <summary>
		/// Editability is the inverse of alert_tones_attenuated: a value of 1 locks the field, and
		/// any other value or a missing field leaves it editable.
		/// </summary>
		public static bool Editable_Constraint_Alert_Tones_Attenuated(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            if (aboMilanField != null)
            {
                if (aboMilanField.Value == 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            return true;
        }
		
		/// <summary>
		/// Shows the field at only one cursor index per accessory type. The visible index is 5 *
		/// type + 4 for types 0 to 6, and 39 for any other type. E.g. type 2 shows only at index
		/// 14, and type 9 shows only at 39. Returns false when accy_type_selection is missing.
		/// </summary>
		public static bool Visible_Constraint_Ambience_SS_AL_EMG_Gain(INode self)
        {
            IListField accessoryType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/accy_type_selection") as IListField;
            // Cursor position 0 gives the index being drawn. self must be an IField, and that
            // cursor value must convert to int.
            int index = Convert.ToInt32(((IField)self).Cursor.GetValue(0));

            if (accessoryType != null)
            {
                switch (accessoryType.Value)
                {
                    case 0:
                        {
                            if (index == 4)
                            {
                                return true;
                            }
                            break;
                        }
                    case 1:
                        {
                            if (index == 9)
                            {
                                return true;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (index == 14)
                            {
                                return true;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (index == 19)
                            {
                                return true;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (index == 24)
                            {
                                return true;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (index == 29)
                            {
                                return true;
                            }
                            break;
                        }
                    case 6:
                        {
                            if (index == 34)
                            {
                                return true;
                            }
                            break;
                        }
                    // Types outside 0 to 6, including negatives, all fall here and share index 39.
                    default:
                        {
                            if (index == 39)
                            {
                                return true;
                            }
                            break;
                        }
                }
            }

            // Reached when the index did not match its type's slot, or when the accessory field is
            // missing.
            return false;
        }

		/// <summary>
		/// Fixed upper bound of 31 for alert_vol_max. The min-side methods below derive their
		/// bounds from the sibling's stored value instead.
		/// </summary>
		public static double Max_Constraint_alert_vol_max(INode self)
        {
            return 31;
        }

		/// <summary>
		/// The lower bound of the maximum sits one above the sibling minimum, so a maximum equal to
		/// the minimum falls below this floor. E.g. alert_vol_min 5 gives a floor of 6, and a
		/// missing sibling gives 1.
		/// </summary>
		public static double Min_Constraint_alert_vol_max(INode self)
        {
            IRangeField alert_vol_minField = self.GetSibling("alert_vol_min") as IRangeField;
            return Comm_max_Min_Audio_Parameters(alert_vol_minField);
        }

		/// <summary>
		/// Same floor as above, raised to at least 1 while alert_tones_attenuated is 1, when the
		/// minimum may be as low as -16. E.g. alert_vol_min -16 gives -15 from the helper, which is
		/// returned as 1; alert_vol_min 7 still gives 8.
		/// </summary>
		public static double Min_Constraint_alert_vol_max_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            IRangeField alert_vol_minField = self.GetSibling("alert_vol_min") as IRangeField;

            double min = Comm_max_Min_Audio_Parameters(alert_vol_minField);
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                if (min < 1)
                {
                    return 1;
                }
                else
                {
                    return min;
                }
            }

            return min;
        }

		/// <summary>
		/// Reads alert_vol_max from record 0 of audio_tones_volume_range_table and hands it to the
		/// helper. The helper copies it into records 1 to 5 and leaves record 0 and records 6 and
		/// above unchanged. The lookup is not null-checked, so the table and record 0's field must
		/// exist.
		/// </summary>
		public static bool Valid_Constraint_alert_vol_max(INode self)
        {
            IRecSet setAudioVolumeRangeTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table") as IRecSet;
            IRangeField rangeField = setAudioVolumeRangeTable[0, "alert_vol_max"] as IRangeField;
            double value = rangeField.Value;
            return Comm_Valid_Constraint_alert_ring_click_vol_min_max(self, value);
        }

		/// <summary>
		/// Milan2E variant with one copy rule: record 2 takes the value of record 1, and every
		/// other record keeps its own value.
		/// </summary>
		public static bool Valid_Constraint_alert_vol_max_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "alert_vol_max", indexList, valueList);
        }

		/// <summary>
		/// Rejects a proposed alert_vol_max below the sibling alert_vol_min, but only in records 0,
		/// 1 and 6. Other records accept any value from this check.
		/// </summary>
		public static bool PreCheck_Constraint_Alert_Vol_Max(INode self, double value)
        {
            int[] recList = { 0, 1, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "alert_vol_min", true, recList);
        }

	/// <summary>
	/// Same check, extended to records 0 through 6.
	/// </summary>
	public static bool PreCheck_Constraint_Alert_Vol_Max_Spypod(INode self, double value)
        {
            int[] recList = { 0, 1, 2, 3, 4, 5, 6};
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "alert_vol_min", true, recList);
        }

		/// <summary>
		/// Upper bound of the minimum, taken from the sibling maximum. Record 1 uses the capped
		/// rule, which never exceeds 9, and every other record uses max - 1 floored at 0. E.g.
		/// alert_vol_max 15 gives 9 in record 1 and 14 in record 3; alert_vol_max 0 gives 0 in
		/// both.
		/// </summary>
		public static double Max_Constraint_alert_vol_min(INode self)
        {
            IRangeField alert_vol_maxField = self.GetSibling("alert_vol_max") as IRangeField;
            // self.Parent must be an IRecord; otherwise the as-cast yields null and reading RecNum
            // throws.
            int recNum = (self.Parent as IRecord).RecNum;
            if (recNum == 1)
            {
                return Comm_min_Max_Audio_Parameters_type2(alert_vol_maxField);
            }
            else
            {
                return Comm_min_Max_Audio_Parameters(alert_vol_maxField);
            }
        }

		/// <summary>
		/// Frodo variant: takes max - 1 without the 0 floor, then returns 0 for any positive
		/// result, so the bound is 0 or below. E.g. alert_vol_max 10 gives 9, returned as 0;
		/// alert_vol_max 0 gives -1, returned as -1; a missing sibling gives 0.
		/// </summary>
		public static double  Max_Constraint_alert_vol_min_Frodo(INode self) 
        {
            IRangeField alert_vol_maxField = self.GetSibling("alert_vol_max") as IRangeField;
            double minValus = Comm_min_Max_Audio_Parameters_Frodo(alert_vol_maxField);
            if(0 < minValus)
            {
                   return 0;
            }
            else
             {
                 return minValus;
             }
        }

		/// <summary>
		/// Fixed floor of 0 for alert_vol_min when no attenuation rule applies.
		/// </summary>
		public static double Min_Constraint_alert_vol_min(INode self)
        {
            return 0;
        }

		/// <summary>
		/// Lowest alert_vol_min is -16 while alert_tones_attenuated is 1 and 0 otherwise, matching
		/// the 16-step that Valid_Constraint_alert_tones_attenuated applies.
		/// </summary>
		public static double Min_Constraint_alert_vol_min_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                return -16;
            }
            else
            {
                return 0;
            }
        }

		/// <summary>
		/// Same copy scheme as Valid_Constraint_alert_vol_max, for the minimum: record 0's
		/// alert_vol_min goes to records 1 to 5.
		/// </summary>
		public static bool Valid_Constraint_alert_vol_min(INode self)
        {
            IRecSet setAudioVolumeRangeTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table") as IRecSet;
            IRangeField rangeField = setAudioVolumeRangeTable[0, "alert_vol_min"] as IRangeField;
            double value = rangeField.Value;
            return Comm_Valid_Constraint_alert_ring_click_vol_min_max(self, value);
        }

		/// <summary>
		/// Record 2 copies alert_vol_min from record 1, and other records are left alone.
		/// </summary>
		public static bool Valid_Constraint_alert_vol_min_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "alert_vol_min", indexList, valueList);
        }

		/// <summary>
		/// Rejects a proposed alert_vol_min above the sibling alert_vol_max in records 0, 1 and 6.
		/// Passing isMax false makes the helper treat self as the minimum side.
		/// </summary>
		public static bool PreCheck_Constraint_Alert_Vol_Min(INode self, double value)
        {
            int[] recList = { 0, 1, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "alert_vol_max", false, recList);
        }

		/// <summary>
		/// Spypod form: the same test over records 0 through 6.
		/// </summary>
		public static bool PreCheck_Constraint_Alert_Vol_Min_Spypod(INode self, double value)
        {
            int[] recList = { 0, 1, 2, 3, 4, 5, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "alert_vol_max", false, recList);
        }

		/// <summary>
		/// callout_vol_max follows the same bounds scheme as alert_vol_max, capped at 31.
		/// </summary>
		public static double Max_Constraint_callout_vol_max(INode self)
        {
            return 31;
        }

		/// <summary>
		/// The floor is callout_vol_min + 1, or 1 without the sibling; e.g. 3 gives 4.
		/// </summary>
		public static double Min_Constraint_callout_vol_max(INode self)
        {
            IRangeField callout_vol_minField = self.GetSibling("callout_vol_min") as IRangeField;
            return Comm_max_Min_Audio_Parameters(callout_vol_minField);
        }

		/// <summary>
		/// Same shape as Min_Constraint_alert_vol_max_Milan2E for callout volumes: the floor is at
		/// least 1 while attenuation is on. E.g. callout_vol_min -10 gives -9, returned as 1.
		/// </summary>
		public static double Min_Constraint_callout_vol_max_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            IRangeField callout_vol_minField = self.GetSibling("callout_vol_min") as IRangeField;

            double min = Comm_max_Min_Audio_Parameters(callout_vol_minField);
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                if (min < 1)
                {
                    return 1;
                }
                else
                {
                    return min;
                }
            }

            return min;
        }

		/// <summary>
		/// Record 2 copies callout_vol_max from record 1 of audio_tones_volume_range_table.
		/// </summary>
		public static bool Valid_Constraint_callout_vol_max_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "callout_vol_max", indexList, valueList);
        }

		/// <summary>
		/// Record 1 gets the capped rule and other records get max - 1 floored at 0. E.g.
		/// callout_vol_max 12 gives 9 in record 1 and 11 elsewhere.
		/// </summary>
		public static double Max_Constraint_callout_vol_min(INode self)
        {
            IRangeField callout_vol_maxField = self.GetSibling("callout_vol_max") as IRangeField;
            int recNum = (self.Parent as IRecord).RecNum;
            if (recNum == 1)
            {
                return Comm_min_Max_Audio_Parameters_type2(callout_vol_maxField);
            }
            else
            {
                return Comm_min_Max_Audio_Parameters(callout_vol_maxField);
            }
        }

	/// <summary>
	/// The bound is 0 or below: a positive max - 1 is replaced by 0, while callout_vol_max 0 yields
	/// -1.
	/// </summary>
	public static double Max_Constraint_callout_vol_min_Frodo(INode self)
        {
            IRangeField  callout_vol_maxField = self.GetSibling("callout_vol_max") as IRangeField;
            double minValus =  Comm_min_Max_Audio_Parameters_Frodo(callout_vol_maxField);
            if(0 <minValus)
            {
                return 0;
            }
            else
            {
                return minValus;
            }
        }

        /// <summary>
        /// Fixed floor of 0 for callout_vol_min.
        /// </summary>
        public static double Min_Constraint_callout_vol_min(INode self)
        {
            return 0;
        }

        /// <summary>
        /// Returns -16 while attenuation is on, so a minimum lowered by the 16-step stays in range.
        /// </summary>
        public static double Min_Constraint_callout_vol_min_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                return -16;
            }
            else
            {
                return 0;
            }
        }

		/// <summary>
		/// Record 2 copies callout_vol_min from record 1.
		/// </summary>
		public static bool Valid_Constraint_callout_vol_min_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "callout_vol_min", indexList, valueList);
        }

		/// <summary>
		/// Fixed cap of 31 for click_vol_max.
		/// </summary>
		public static double Max_Constraint_click_vol_max(INode self)
        {
            return 31;
        }
		
		/// <summary>
		/// The floor is click_vol_min + 1; e.g. 0 gives 1, and a missing sibling also gives 1.
		/// </summary>
		public static double Min_Constraint_click_vol_max(INode self)
        {
            IRangeField click_vol_minField = self.GetSibling("click_vol_min") as IRangeField;
            return Comm_max_Min_Audio_Parameters(click_vol_minField);
        }

		/// <summary>
		/// Attenuation-aware floor for click_vol_max, identical in shape to the alert and callout
		/// forms.
		/// </summary>
		public static double Min_Constraint_click_vol_max_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            IRangeField click_vol_minField = self.GetSibling("click_vol_min") as IRangeField;

            double min = Comm_max_Min_Audio_Parameters(click_vol_minField);
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                if (min < 1)
                {
                    return 1;
                }
                else
                {
                    return min;
                }
            }

            return min;
        }

		/// <summary>
		/// Copies record 0's click_vol_max into records 1 to 5 through the shared helper. The
		/// source value is read before the helper checks the record number, so record 0 also
		/// performs the lookup.
		/// </summary>
		public static bool Valid_Constraint_click_vol_max(INode self)
        {
            IRecSet setAudioVolumeRangeTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table") as IRecSet;
            IRangeField rangeField = setAudioVolumeRangeTable[0, "click_vol_max"] as IRangeField;
            double value = rangeField.Value;
            return Comm_Valid_Constraint_alert_ring_click_vol_min_max(self, value);
        }

		/// <summary>
		/// Record 2 copies click_vol_max from record 1.
		/// </summary>
		public static bool Valid_Constraint_click_vol_max_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "click_vol_max", indexList, valueList);
        }

		/// <summary>
		/// click_vol_max may not drop below click_vol_min in records 0, 1 and 6.
		/// </summary>
		public static bool PreCheck_Constraint_Click_Vol_Max(INode self, double value)
        {
            int[] recList = { 0, 1, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "click_vol_min", true, recList);
        }

		/// <summary>
		/// Same two rules as for alert_vol_min: capped in record 1, and max - 1 floored at 0
		/// elsewhere.
		/// </summary>
		public static double Max_Constraint_click_vol_min(INode self)
        {
            IRangeField click_vol_maxField = self.GetSibling("click_vol_max") as IRangeField;
            int recNum = (self.Parent as IRecord).RecNum;
            if (recNum == 1)
            {
                return Comm_min_Max_Audio_Parameters_type2(click_vol_maxField);
            }
            else
            {
                return Comm_min_Max_Audio_Parameters(click_vol_maxField);
            }
        }

		/// <summary>
		/// Frodo bound for click_vol_min: 0 when the sibling maximum is 1 or more, otherwise max -
		/// 1. E.g. max 1 gives 0, and max -2 gives -3.
		/// </summary>
		public static double Max_Constraint_click_vol_min_Frodo(INode self)
        {
            IRangeField click_vol_maxField = self.GetSibling("click_vol_max") as IRangeField;
            double minValus = Comm_min_Max_Audio_Parameters_Frodo(click_vol_maxField);
            if(0 < minValus)
            {
                return 0;
            }
            else
            {
                return minValus;
            }
        }
		
        /// <summary>
        /// Fixed floor of 0 for click_vol_min.
        /// </summary>
        public static double Min_Constraint_click_vol_min(INode self)
        {
            return 0;
        }

        /// <summary>
        /// Returns -16 for click_vol_min while alert_tones_attenuated is 1, and 0 otherwise.
        /// </summary>
        public static double Min_Constraint_click_vol_min_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                return -16;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Copies record 0's click_vol_min into records 1 to 5 of its set.
        /// </summary>
        public static bool Valid_Constraint_click_vol_min(INode self)
        {
            IRecSet setAudioVolumeRangeTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table") as IRecSet;
            IRangeField rangeField = setAudioVolumeRangeTable[0, "click_vol_min"] as IRangeField;
            double value = rangeField.Value;
            return Comm_Valid_Constraint_alert_ring_click_vol_min_max(self, value);
        }

        /// <summary>
        /// Record 2 copies click_vol_min from record 1.
        /// </summary>
        public static bool Valid_Constraint_click_vol_min_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "click_vol_min", indexList, valueList);
        }

		/// <summary>
		/// Refuses a click_vol_min above click_vol_max in records 0, 1 and 6.
		/// </summary>
		public static bool PreCheck_Constraint_Click_Vol_Min(INode self, double value)
        {
            int[] recList = { 0, 1, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "click_vol_max", false, recList);
        }

		/// <summary>
		/// Upper bound for a minimum: one below the maximum, floored at 0. E.g. 12 gives 11, 0
		/// gives 0 and -3 gives 0; a missing maximum also gives 0.
		/// </summary>
		public static double Comm_min_Max_Audio_Parameters(IRangeField max)
        {
            if (max == null)
            {
                return 0;
            }
            else if (0 < max.Value)
            {
                return max.Value - 1;
            }
            return 0;
        }

	/// <summary>
	/// No floor here: the result is max - 1 for any value, so 0 gives -1, and only a missing field
	/// gives 0. The Frodo callers then turn positive results into 0.
	/// </summary>
	public static double  Comm_min_Max_Audio_Parameters_Frodo(IRangeField max) 
        {
            if (max == null)
            {
                return 0;
            }
            return max.Value - 1;
        }

        /// <summary>
        /// Capped variant: 10 and above give 9, 1 to 9 give value - 1, and values below 1 or a
        /// missing field give 0. E.g. 25 gives 9, 6 gives 5, and 0.5 gives 0.
        /// </summary>
        public static double Comm_min_Max_Audio_Parameters_type2(IRangeField max)
        {
            if (max == null)
            {
                return 0;
            }
            else if (10 <= max.Value)
            {
                return 9;
            }
            else if (max.Value < 10 && 1 <= max.Value)
            {
                return max.Value - 1;
            }
            return 0;
        }

        /// <summary>
        /// Lower bound for a maximum: one above the minimum, or 1 when there is no minimum. No
        /// clamp is applied; e.g. 5 gives 6 and -16 gives -15.
        /// </summary>
        public static double Comm_max_Min_Audio_Parameters(IRangeField min)
        {
            if (min == null)
            {
                return 1;
            }
            return min.Value + 1;
        }

        /// <summary>
        /// Copies the given value into self when self sits in record 1 to 5 of its set. Record 0 is
        /// the source the callers read from, so it returns at once, and records 6 and above pass
        /// through unchanged. The result is always true, so the copy is the only effect. In records
        /// 1 to 5, self must be an IRangeField or the write throws.
        /// </summary>
        public static bool Comm_Valid_Constraint_alert_ring_click_vol_min_max(INode self, double audio)
        {
            // Set before any write, and also for records that end up unchanged.
            self.DisableWarning4SetValueInLoading = true;
            int recNum = (self.Parent as IRecord).RecNum;
            if (recNum == 0)
            {
                return true;
            }
            switch (recNum)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    (self as IRangeField).Value = audio;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Generic copy driven by two tables. Row i of valueList lists the record numbers that take
        /// fieldName's value from record indexList[i] of the set at arrayNode. The first matching
        /// cell copies and returns; with no match, self keeps its value. The -1 cells fill out
        /// shorter rows of the rectangular array. E.g. with indexList {0, 12} and row 1 holding 13,
        /// 36, ..., self in record 36 receives spkr_vol_max from record 12. indexList needs at
        /// least as many entries as valueList has rows.
        /// </summary>
        public static bool Comm_Valid_Constraint_Audio_Parameters(INode self, string arrayNode, string fieldName, int[] indexList, int[,] valueList)
        {
            self.DisableWarning4SetValueInLoading = true;
            int recNum = (self.Parent as IRecord).RecNum;
            IRecSet setAudioVolumeRangeTable = self.GetSet(arrayNode) as IRecSet;

            int i = 0;
            int j = 0;
            // GetLength(0) counts the rows, one per source record, and GetLength(1) counts the
            // cells per row.
            for (i = 0; i < valueList.GetLength(0); ++i)
            {
                for (j = 0; j < valueList.GetLength(1); ++j)
                {
                    if (recNum == valueList[i, j])
                    {
                        // The source lookup is not null-checked, so the record indexList[i] must
                        // hold a range field named fieldName.
                        IRangeField rangeField = setAudioVolumeRangeTable[indexList[i], fieldName] as IRangeField;
                        (self as IRangeField).Value = rangeField.Value;
                        return true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Editability follows the hot_mic feature flag when it exists; otherwise tmo_hotmic
        /// decides; with neither flag present the field stays editable. E.g. hot_mic false with
        /// tmo_hotmic true gives false, because hot_mic is checked first.
        /// </summary>
        public static bool Comm_Editable_Constraint_Audio_hot_mic_related(INode self)
        {
            bool res = true;
            IBoolField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/hot_mic") as IBoolField;
            IBoolField m1_3Field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic") as IBoolField;
            if (aboMilanField != null)
            {
                res = aboMilanField.Value;
            }
            else if (m1_3Field != null)
            {
                res = m1_3Field.Value;
            }
            else
            {
                return true;
            }

            return res;
        }

        /// <summary>
        /// MR514 form: editable when either the group or the private flag is set and the matching
        /// Emergency editability check for that flag also returns true. Missing flags count as not
        /// set, and with neither condition met the field is locked.
        /// </summary>
        public static bool Comm_Editable_Constraint_Audio_hot_mic_related_MR514(INode self)
        {
            bool res = false;
            IBoolField groupCallTMRField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic") as IBoolField;
            IBoolField privateCallTMRField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_private_hotmic") as IBoolField;

            if(groupCallTMRField!=null && groupCallTMRField.Value &&
            Emergency.Editable_Constraint_TMO_Group_HotMic_MR514(groupCallTMRField))
            {
                res = true;
            }

            if(privateCallTMRField !=null && privateCallTMRField.Value &&
            Emergency.Editable_Constraint_TMO_Private_HotMic(privateCallTMRField))
            {
                res = true;
            }

            return res;

        }

        /// <summary>
        /// Mirrors the dmo_hotmic flag; a missing flag leaves the field editable.
        /// </summary>
        public static bool Comm_Editable_Constraint_DMO_Hot_Mic(INode self)
        {
            bool res = true;
            IBoolField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_hotmic") as IBoolField;
            if (aboMilanField != null)
            {
                res = aboMilanField.Value;
            }
            return res;
        }

        /// <summary>
        /// Stricter MR514 form: the flag must exist, be true and pass DMOParameters' own
        /// editability check. Anything else locks the field.
        /// </summary>
        public static bool Comm_Editable_Constraint_DMO_Hot_Mic_MR514(INode self)
        {
            bool res = false;
            IBoolField dmoField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_hotmic") as IBoolField;
            if(dmoField !=null && 
               dmoField.Value &&
               DMOParameters.Editable_Constraint_dmo_hotmic(dmoField))
            {
                res = true;
            }
            return res;

        }
		/// <summary>
		/// Warns when the DMO hot-mic duration reaches 60 times tmr_dmo_alt_hot_mic. The proposed
		/// value replaces whichever of the two stored values self is, so the test sees the pending
		/// change. It always returns true, so the warning never blocks the value. E.g. duration 120
		/// with alt 2 gives 120 &gt;= 120 and sends the warning, while 119 passes silently. With
		/// either field missing, no warning is sent.
		/// </summary>
		public static bool Comm_PreCheck_Constraint_TMR_DMO_hot_mic_Milan2E(INode self, double value)
        {
            IRangeField dmoField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dmo_hotmic_duration") as IRangeField;
            IRangeField tmrField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_dmo_alt_hot_mic") as IRangeField;

            double dmoValue = dmoField != null ? dmoField.Value : 0;
            double tmrValue = tmrField != null ? tmrField.Value : 0;

            // A case-insensitive match on the full path decides which side self is. A node at
            // neither path keeps both stored values, and the test runs on those alone.
            if (string.Compare(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/dmo_hotmic_duration", StringComparison.OrdinalIgnoreCase) == 0)
            {
                dmoValue = value;
            }

            if (string.Compare(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_dmo_alt_hot_mic", StringComparison.OrdinalIgnoreCase) == 0)
            {
                tmrValue = value;
            }

            if (dmoField != null && tmrField != null && dmoValue >= (tmrValue * 60))
            {
                self.SendWarningMessage("Audio", "__WarningMessage_HotMicDMO");
            }

            return true;
        }

	/// <summary>
	/// MR514 form of the same check without the factor of 60. Duration 120 with alt 2 now warns,
	/// and so does any duration equal to alt.
	/// </summary>
	public static bool Comm_PreCheck_Constraint_TMR_DMO_hot_mic_MR514(INode self, double value)
        {
            IRangeField dmoField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dmo_hotmic_duration") as IRangeField;
            IRangeField tmrField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_dmo_alt_hot_mic") as IRangeField;

            double dmoValue = dmoField != null ? dmoField.Value : 0;
            double tmrValue = tmrField != null ? tmrField.Value : 0;

            if (string.Compare(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/dmo_hotmic_duration", StringComparison.OrdinalIgnoreCase) == 0)
            {
                dmoValue = value;
            }

            if (string.Compare(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_dmo_alt_hot_mic", StringComparison.OrdinalIgnoreCase) == 0)
            {
                tmrValue = value;
            }

            if (dmoField != null && tmrField != null && dmoValue >= tmrValue )
            {
                self.SendWarningMessage("Audio", "__WarningMessage_HotMicDMO");
            }

            return true;
        }

		/// <summary>
		/// Same substitute-and-warn scheme for the trunked hot mic. It warns when
		/// tmr_hot_mic_duration is at least 60 times tmr_tmo_alt_hot_mic (e.g. 600 against 10) and
		/// returns true in every case.
		/// </summary>
		public static bool Comm_PreCheck_Constraint_TMR_TMO_hot_mic_Milan2E(INode self, double value)
        {
            IRangeField hotMicDurationField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_hot_mic_duration") as IRangeField;
            IRangeField hotMicAltField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_tmo_alt_hot_mic") as IRangeField;

            double hotMicDuration = hotMicDurationField != null ? hotMicDurationField.Value : 0;
            double hotMicAlt = hotMicAltField != null ? hotMicAltField.Value : 0;

            if (string.Compare(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_hot_mic_duration", StringComparison.OrdinalIgnoreCase) == 0)
            {
                hotMicDuration = value;
            }

            if (string.Compare(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_tmo_alt_hot_mic", StringComparison.OrdinalIgnoreCase) == 0)
            {
                hotMicAlt = value;
            }

            if (hotMicDurationField != null && hotMicAltField != null && hotMicDuration >= (hotMicAlt * 60))
            {
                self.SendWarningMessage("Audio", "__WarningMessage_HotMicTMO");
            }

            return true;
        }

	/// <summary>
	/// MR514 form comparing the two values directly; e.g. duration 30 with alt 30 warns, and 29
	/// does not.
	/// </summary>
	public static bool Comm_PreCheck_Constraint_TMR_TMO_hot_mic_MR514(INode self, double value)
        {
            IRangeField hotMicDurationField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_hot_mic_duration") as IRangeField;
            IRangeField hotMicAltField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_tmo_alt_hot_mic") as IRangeField;

            double hotMicDuration = hotMicDurationField != null ? hotMicDurationField.Value : 0;
            double hotMicAlt = hotMicAltField != null ? hotMicAltField.Value : 0;

            if (string.Compare(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_hot_mic_duration", StringComparison.OrdinalIgnoreCase) == 0)
            {
                hotMicDuration = value;
            }

            if (string.Compare(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_tmo_alt_hot_mic", StringComparison.OrdinalIgnoreCase) == 0)
            {
                hotMicAlt = value;
            }

            if (hotMicDurationField != null && hotMicAltField != null && hotMicDuration >= hotMicAlt )
            {
                self.SendWarningMessage("Audio", "__WarningMessage_HotMicTMO");
            }

            return true;
        }

        //Constraint for Max and Min volumn change
        public static bool Comm_PreCheck_Constraint_Max_Min_Volume(INode self, double value, string compareField, bool isMax, int[] recList)
        {
            // Shared max/min check. isMax says whether self is the maximum, with compareField
            // naming the minimum, or the minimum. The proposed value is tested against the
            // sibling's stored value, but only when self's record number is in recList. A crossing
            // sends the warning and returns false to refuse the value. E.g. a proposed
            // alert_vol_max of 4 in record 1 with alert_vol_min 6 is refused, while the same value
            // in record 3 passes. Equal values pass, because both tests are strict.
            self.DisableWarning4SetValueInLoading = true;

            IRangeField maxFiled = null;
            IRangeField minField = null;
            IRangeField currentField = self as IRangeField;

            if (isMax)
            {
                maxFiled = currentField;
                minField = self.GetSibling(compareField) as IRangeField;
            }
            else
            {
                maxFiled = self.GetSibling(compareField) as IRangeField;
                minField = currentField;
            }

            // Without both sides there is nothing to compare, so the value is accepted.
            if (maxFiled == null || minField == null)
            {
                return true;
            }

            // Read only after the null checks, but self.Parent must still be an IRecord.
            int recNum = (self.Parent as IRecord).RecNum;

            for (int i = 0; i < recList.Length; i++)
            {
                if (recNum == recList[i])
                {
                    if (isMax)
                    {
                        if (value < minField.Value)
                        {
                            self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                            return false;
                        }
                    }
                    else
                    {
                        if (maxFiled.Value < value)
                        {
                            self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                            return false;
                        }
                    }
                    // The break stops at the first match, so a duplicate in recList changes
                    // nothing.
                    break;
                }
            }

            return true;
        }

		/// <summary>
		/// Editable only when the gcai_lookup_table row matching this node's record holds a
		/// non-empty model number. The row number comes from the record six Parent levels above
		/// self, so self must be an IRangeField whose sixth ancestor is an IRecord. A missing table
		/// or model_number field locks the field, unlike the two supported-earpiece editability
		/// checks below, which return true for a missing table.
		/// </summary>
		public static bool Comm_Editable_Constraint_Gcai_Lookup_Table_Audio_Modes_Tbl(INode self)
        {
            IRangeField accessoryTypeField = self as IRangeField;
            IRecord gcaiLookupRecord = accessoryTypeField.Parent.Parent.Parent.Parent.Parent.Parent as IRecord;
            int recNum = gcaiLookupRecord.RecNum;
            IRecSet hwConstGcaiLookupTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
            if (hwConstGcaiLookupTableSet == null)
            {
                return false;
            }

            IStrField modelNumberField = hwConstGcaiLookupTableSet[recNum, "model_number"] as IStrField;
            if (modelNumberField != null)
            {
                if (!string.IsNullOrEmpty(modelNumberField.Value))
                {
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// Choices for the default core earpiece: gcai_lookup_table rows whose model_type is 1 and
		/// accessory_type is 2.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_core_earpiece(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_gcai_lookup_table(self, (double model_type, double accessory_type) =>
            {
                return model_type == 1 && accessory_type == 2;
            });
        }

		/// <summary>
		/// ADD_table form: model_type 1 with accessory_type 5.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_core_earpiece_add_table(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_add_table(self, (double model_type, double accessory_type) =>
            {
                return model_type == 1 && accessory_type == 5;
            });
        }

		// CommonMethod
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_in_gcai_lookup_table(INode self, GCAI_Lookup_Table_Filter filter)
        {
            // Builds the choice list from gcai_lookup_table. Each row whose model_number,
            // model_type and accessory_type fields all exist, whose model number is non-empty and
            // which passes the filter contributes the pair (row index, model number). A final
            // entry of (255, localized Unassigned text) is appended; e.g. if rows 0 and 3 pass,
            // the keys are 0, 3 and 255. A missing table gives an empty list without the 255
            // entry.
            IList<KeyValuePair<int, string>> valueChoiceMap = new List<KeyValuePair<int, string>>();
            IRecSet hwConstGcaiLookupTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
            if (hwConstGcaiLookupTableSet == null)
            {
                return valueChoiceMap;
            }
            for (int i = 0; i < hwConstGcaiLookupTableSet.TotalNum; ++i)
            {
                IStrField modelNumberField = hwConstGcaiLookupTableSet[i, "model_number"] as IStrField;
                // model_type and accessory_type are range fields in this table, and their double
                // values go straight to the filter.
                IRangeField modelTypeField = hwConstGcaiLookupTableSet[i, "model_type"] as IRangeField;
                IRangeField accessoryTypeField = hwConstGcaiLookupTableSet[i, "accessory_type"] as IRangeField;

                if (modelNumberField != null
                    && modelTypeField != null
                    && accessoryTypeField != null
                    && !string.IsNullOrEmpty(modelNumberField.Value)
                    && filter(modelTypeField.Value, accessoryTypeField.Value))
                {
                    valueChoiceMap.Add(new KeyValuePair<int, string>(i, modelNumberField.Value));
                }
            }
            // The Unassigned label is fetched by key from the language resource service.
            IResourceService resourceService = ResourceServiceSingleton.LanguageResource();
            string choiceUnassigned = resourceService.GetString("__Choices_General_Unassigned");
            // Key 255 is the same extra value that
            // Valid_Constraint_Gcai_Lookup_Table_Supported_Earpiece accepts besides row indices.
            valueChoiceMap.Add(new KeyValuePair<int, string>(255, choiceUnassigned));
            return valueChoiceMap;
        }

	// CommonMethod
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_in_add_table(INode self, ADD_Table_Filter filter)
        {
            // Same construction over ADD_table, with the same empty-list result for a missing
            // table and the same trailing 255 entry.
            IList<KeyValuePair<int, string>> valueChoiceMap = new List<KeyValuePair<int, string>>();
            IRecSet hwConstGcaiLookupTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as IRecSet;
            if (hwConstGcaiLookupTableSet == null)
            {
                return valueChoiceMap;
            }
            for (int i = 0; i < hwConstGcaiLookupTableSet.TotalNum; ++i)
            {
                IStrField modelNumberField = hwConstGcaiLookupTableSet[i, "model_number"] as IStrField;
                // Here the type fields are list fields. Their int values widen to double for the
                // filter, so the filters compare whole numbers.
                IListField modelTypeField = hwConstGcaiLookupTableSet[i, "model_type"] as IListField;
                IListField accessoryTypeField = hwConstGcaiLookupTableSet[i, "accessory_type"] as IListField;

                if (modelNumberField != null
                    && modelTypeField != null
                    && accessoryTypeField != null
                    && !string.IsNullOrEmpty(modelNumberField.Value)
                    && filter(modelTypeField.Value, accessoryTypeField.Value))
                {
                    valueChoiceMap.Add(new KeyValuePair<int, string>(i, modelNumberField.Value));
                }
            }
            IResourceService resourceService = ResourceServiceSingleton.LanguageResource();
            string choiceUnassigned = resourceService.GetString("__Choices_General_Unassigned");
            valueChoiceMap.Add(new KeyValuePair<int, string>(255, choiceUnassigned));
            return valueChoiceMap;
        }

		/// <summary>
		/// Core rsm_phf choices from gcai_lookup_table: model_type 1 with accessory_type 0 or 1.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_core_rsm_phf(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_gcai_lookup_table(self, (double model_type, double accessory_type) =>
            {
                return model_type == 1 && (accessory_type == 0 || accessory_type == 1);
            });
        }

		/// <summary>
		/// ADD_table form: model_type 1 with accessory_type 2, 3 or 4.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_core_rsm_phf_add_table(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_add_table(self, (double model_type, double accessory_type) =>
            {
                return model_type == 1 && (accessory_type == 2 || accessory_type == 3 || accessory_type == 4);
            });
        }

		/// <summary>
		/// Other earpiece from gcai_lookup_table: model_type 2 with accessory_type 2.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_other_earpiece(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_gcai_lookup_table(self, (double model_type, double accessory_type) =>
            {
                return model_type == 2 && accessory_type == 2;
            });
        }

		/// <summary>
		/// The ADD_table form accepts model_type 2 or 3 with accessory_type 5.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_other_earpiece_add_table(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_add_table(self, (double model_type, double accessory_type) =>
            {
                return (model_type == 2 || model_type == 3) && accessory_type == 5;
            });
        }

		/// <summary>
		/// Other rsm_phf: model_type 2 with accessory_type 0 or 1.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_other_rsm_phf(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_gcai_lookup_table(self, (double model_type, double accessory_type) =>
            {
                return model_type == 2 && (accessory_type == 0 || accessory_type == 1);
            });
        }

		/// <summary>
		/// ADD_table form: model_type 2 or 3 with accessory_type 2, 3 or 4.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_default_other_rsm_phf_add_table(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_add_table(self, (double model_type, double accessory_type) =>
            {
                return (model_type == 2 || model_type == 3) && (accessory_type == 2 || accessory_type == 3 || accessory_type == 4);
            });
        }

		/// <summary>
		/// The DMO hot-mic duration may not go below the pending value, and 1 is the floor when
		/// dmo_hotmic_pending is missing. Together with Max_Constraint_dmo_hot_mic_pending, this
		/// keeps pending no larger than the duration.
		/// </summary>
		public static double Min_Constraint_dmo_hot_mic_duration(INode self)
        {
            IRangeField dmoPendingField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dmo_hotmic_pending") as IRangeField;
            if (dmoPendingField == null)
            {
                return 1;
            }
            return dmoPendingField.Value;
        }

		/// <summary>
		/// Editable when the dmo_hotmic feature flag is set or absent.
		/// </summary>
		public static bool Editable_Constraint_dmo_hot_mic_duration_Milan2E(INode self)
        {
            return Comm_Editable_Constraint_DMO_Hot_Mic(self);
        }

	/// <summary>
	/// Delegates to the shared DMO check, which warns when the duration is at least 60 times the
	/// alt value.
	/// </summary>
	public static bool PreCheck_Constraint_dmo_hot_mic_duration_Milan2E(INode self, double value)
        {
            return Comm_PreCheck_Constraint_TMR_DMO_hot_mic_Milan2E(self, value);
        }

	/// <summary>
	/// MR514 form: warns when the duration is at least the alt value.
	/// </summary>
	public static bool PreCheck_Constraint_dmo_hot_mic_duration_MR514(INode self, double value)
        {
            return Comm_PreCheck_Constraint_TMR_DMO_hot_mic_MR514(self, value);
        }

	/// <summary>
	/// Same flag rule as the duration field: editable when dmo_hotmic is set or absent.
	/// </summary>
	public static bool Editable_Constraint_dmo_hot_mic_pending_Milan2E(INode self)
        {
            return Comm_Editable_Constraint_DMO_Hot_Mic(self);
        }

		/// <summary>
		/// Pending is bounded by the duration and capped at 60. E.g. duration 90 gives 60 and
		/// duration 45 gives 45; a missing duration field gives 1.
		/// </summary>
		public static double Max_Constraint_dmo_hot_mic_pending(INode self)
        {
            IRangeField dmoDurationField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dmo_hotmic_duration") as IRangeField;
            if (dmoDurationField == null)
            {
                return 1;
            }
            if (dmoDurationField.Value > 60)
            {
                return 60;
            }
            return dmoDurationField.Value;
        }

		/// <summary>
		/// Fixed cap of 31 for DTMF_vol_max.
		/// </summary>
		public static double Max_Constraint_DTMF_vol_max(INode self)
        {
            return 31;
        }

		/// <summary>
		/// The floor is DTMF_vol_min + 1, or 1 with no sibling.
		/// </summary>
		public static double Min_Constraint_DTMF_vol_max(INode self)
        {
            IRangeField DTMF_vol_minField = self.GetSibling("DTMF_vol_min") as IRangeField;
            return Comm_max_Min_Audio_Parameters(DTMF_vol_minField);
        }

		/// <summary>
		/// Attenuation-aware floor for DTMF_vol_max: at least 1 while alert_tones_attenuated is 1.
		/// </summary>
		public static double Min_Constraint_DTMF_vol_max_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            IRangeField DTMF_vol_minField = self.GetSibling("DTMF_vol_min") as IRangeField;

            double min = Comm_max_Min_Audio_Parameters(DTMF_vol_minField);
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                if (min < 1)
                {
                    return 1;
                }
                else
                {
                    return min;
                }
            }

            return min;
        }

		/// <summary>
		/// Record 2 copies DTMF_vol_max from record 1.
		/// </summary>
		public static bool Valid_Constraint_DTMF_vol_max_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "DTMF_vol_max", indexList, valueList);
        }

		/// <summary>
		/// Refuses a DTMF_vol_max below DTMF_vol_min in records 0, 1 and 6.
		/// </summary>
		public static bool PreCheck_Constraint_DTMF_Vol_Max(INode self, double value)
        {
            int[] recList = { 0, 1, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "DTMF_vol_min", true, recList);
        }

		/// <summary>
		/// Unlike the alert, callout, click and ring minimums, every record uses the capped rule
		/// here. E.g. DTMF_vol_max 12 gives 9, and 4 gives 3.
		/// </summary>
		public static double Max_Constraint_DTMF_vol_min(INode self)
        {
            IRangeField DTMF_vol_maxField = self.GetSibling("DTMF_vol_max") as IRangeField;
            return Comm_min_Max_Audio_Parameters_type2(DTMF_vol_maxField);
        }

       /// <summary>
       /// Fixed floor of 0 for DTMF_vol_min.
       /// </summary>
       public static double Min_Constraint_DTMF_vol_min(INode self)
        {
            return 0;
        }

		/// <summary>
		/// Returns -16 while alert_tones_attenuated is 1, and 0 otherwise.
		/// </summary>
		public static double Min_Constraint_DTMF_vol_min_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                return -16;
            }
            else
            {
                return 0;
            }
        }

		/// <summary>
		/// Record 2 copies DTMF_vol_min from record 1.
		/// </summary>
		public static bool Valid_Constraint_DTMF_vol_min_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "DTMF_vol_min", indexList, valueList);
        }

		/// <summary>
		/// Refuses a DTMF_vol_min above DTMF_vol_max in records 0, 1 and 6.
		/// </summary>
		public static bool PreCheck_Constraint_DTMF_Vol_Min(INode self, double value)
        {
            int[] recList = { 0, 1, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "DTMF_vol_max", false, recList);
        }

		/// <summary>
		/// Derives echo_canceller_enable from the sibling echo_control: control 0 or 1 clears it, 2
		/// or 3 sets it, and any other value leaves it. It runs only for records whose record
		/// number, three levels up, is in the list; others return true untouched. The three echo
		/// methods share one mapping: canceller and suppressor (0,0) or (0,1) give control 0, (1,0)
		/// gives 2 and (1,1) gives 3.
		/// </summary>
		public static bool Valid_Constraint_Echo_Canceller(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            // A self-validating call returns before anything is read, so the value just set on
            // this field is kept.
            if (self.IsSelfValidating)
            {
                return true;
            }

            int recNum = (self.Parent.Parent.Parent as IRecord).RecNum;
            int[] ifNotDisabledRecNum = { 3, 5, 8, 9, 12, 13, 16, 17, 25, 26, 34, 35 };

            int index;
            // Linear search. When nothing matches, index ends equal to the array length, which the
            // next test treats as not found.
            for (index = 0; index < ifNotDisabledRecNum.Length; index++)
            {
                if (recNum == ifNotDisabledRecNum[index])
                {
                    break;
                }
            }

            if (ifNotDisabledRecNum.Length <= index)
            {
                return true;
            }

            IListField echoControlField = self.GetSibling("echo_control") as IListField;
            if (null == echoControlField)
            {
                return true;
            }

            IRangeField echoCancellerField = self as IRangeField;
            if (null == echoCancellerField)
            {
                return true;
            }

            // The two tests are separate ifs, but their value sets do not overlap, so at most one
            // write happens.
            if (0 == echoControlField.Value || 1 == echoControlField.Value)
            {
                echoCancellerField.Value = 0;
            }
            if (2 == echoControlField.Value || 3 == echoControlField.Value)
            {
                echoCancellerField.Value = 1;
            }
            return true;
        }

		/// <summary>
		/// Inverse direction: sets echo_control from the two enable flags. E.g. canceller 1 with
		/// suppressor 0 gives 2, and canceller 0 gives 0 whatever the suppressor is. Any other pair
		/// of values leaves echo_control unchanged. The same record list and self-validating skip
		/// apply.
		/// </summary>
		public static bool Valid_Constraint_Echo_Control(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            if (self.IsSelfValidating)
            {
                return true;
            }
            int recNum = (self.Parent.Parent.Parent as IRecord).RecNum;
            int[] ifNotDisabledRecNum = { 3, 5, 8, 9, 12, 13, 16, 17, 25, 26, 34, 35 };

            int index;
            for (index = 0; index < ifNotDisabledRecNum.Length; index++)
            {
                if (recNum == ifNotDisabledRecNum[index])
                {
                    break;
                }
            }

            if (ifNotDisabledRecNum.Length <= index)
            {
                return true;
            }

            // Both enable flags must exist; if either is missing, the control value is not
            // touched.
            IRangeField echoCancellerField = self.GetSibling("echo_canceller_enable") as IRangeField;
            IRangeField echoSuppressorField = self.GetSibling("echo_suppressor_enable") as IRangeField;
            if (null == echoCancellerField || null == echoSuppressorField)
            {
                return true;
            }

            IListField echoContrlField = self as IListField;
            if (null == echoContrlField)
            {
                return true;
            }

            if ((0 == echoCancellerField.Value && 0 == echoSuppressorField.Value)
                || (0 == echoCancellerField.Value && 1 == echoSuppressorField.Value))
            {
                echoContrlField.Value = 0;
            }
            if (1 == echoCancellerField.Value && 0 == echoSuppressorField.Value)
            {
                echoContrlField.Value = 2;
            }
            if (1 == echoCancellerField.Value && 1 == echoSuppressorField.Value)
            {
                echoContrlField.Value = 3;
            }
            return true;
        }

		/// <summary>
		/// Derives echo_suppressor_enable: only echo_control 3 sets it, while 0, 1 and 2 clear it.
		/// E.g. control 2 gives canceller 1 through Valid_Constraint_Echo_Canceller and suppressor
		/// 0 here, a pair that maps back to control 2.
		/// </summary>
		public static bool Valid_Constraint_Echo_Supressor(INode self)
        {

            self.DisableWarning4SetValueInLoading = true;

            if (self.IsSelfValidating)
            {
                return true;
            }
            int recNum = (self.Parent.Parent.Parent as IRecord).RecNum;
            int[] ifNotDisabledRecNum = { 3, 5, 8, 9, 12, 13, 16, 17, 25, 26, 34, 35 };

            int index;
            for (index = 0; index < ifNotDisabledRecNum.Length; index++)
            {
                if (recNum == ifNotDisabledRecNum[index])
                {
                    break;
                }
            }

            if (ifNotDisabledRecNum.Length <= index)
            {
                return true;
            }

            IListField echoControlField = self.GetSibling("echo_control") as IListField;
            if (null == echoControlField)
            {
                return true;
            }

            IRangeField echoSuppressorField = self as IRangeField;
            if (null == echoSuppressorField)
            {
                return true;
            }

            if (0 == echoControlField.Value || 1 == echoControlField.Value || 2 == echoControlField.Value)
            {
                echoSuppressorField.Value = 0;
            }
            if (3 == echoControlField.Value)
            {
                echoSuppressorField.Value = 1;
            }
            return true;

        }

        /// <summary>
        /// Delegates to the shared check, which needs a non-empty model number in the matching
        /// gcai_lookup_table row.
        /// </summary>
        public static bool Editable_Constraint_Gcai_Lookup_Table_Audio_Modes_Tbl(INode self)
        {
            return Comm_Editable_Constraint_Gcai_Lookup_Table_Audio_Modes_Tbl(self);
        }

		/// <summary>
		/// Editable only for a gcai_lookup_table row, chosen by self's parent record number, whose
		/// accessory_type is 0 and whose model number exactly matches one of the three listed
		/// strings (a case-sensitive match). A missing table, accessory_type field or model_number
		/// field does not lock the field, but an empty model number does. self must be an
		/// IListField directly inside an IRecord.
		/// </summary>
		public static bool Editable_Constraint_gcai_lookup_table_supported_earpiece(INode self)
        {
            string[] carkitModeGcaiLookupTable = new string[] {
                "PMMN4025",
                "PMMN4062",
                "PMMN4050"
            };
            IListField accessoryTypeField = self as IListField;
            IRecord gcaiLookupRecord = accessoryTypeField.Parent as IRecord;
            int recNum = gcaiLookupRecord.RecNum;
            IRecSet hwConstGcaiLookupTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
            if (hwConstGcaiLookupTableSet == null)
            {
                return true;
            }

            IRangeField accessoryTypeOfCurGcaiLookupTableRec = hwConstGcaiLookupTableSet[recNum, "accessory_type"] as IRangeField;
            IStrField modelNumberOfCurGcaiLookupTableRec = hwConstGcaiLookupTableSet[recNum, "model_number"] as IStrField;
            if (accessoryTypeOfCurGcaiLookupTableRec != null && accessoryTypeOfCurGcaiLookupTableRec.Value != 0)
            {
                return false;
            }

            if (modelNumberOfCurGcaiLookupTableRec != null)
            {
                // Can't be empty.
                if (string.IsNullOrEmpty(modelNumberOfCurGcaiLookupTableRec.Value))
                {
                    return false;
                }

                int i;
                // Same "index reaches the length" not-found test as in the echo methods.
                for (i = 0; i < carkitModeGcaiLookupTable.Length; ++i)
                {
                    if (modelNumberOfCurGcaiLookupTableRec.Value == carkitModeGcaiLookupTable[i])
                    {
                        break;
                    }
                }
                if (carkitModeGcaiLookupTable.Length <= i)
                {
                    return false;
                }

            }
            return true;
        }

		/// <summary>
		/// MR513 form: editable only when the row's accessory_type exists and is 0, and its
		/// jack_connector_present flag exists and is true. A missing table returns true; any other
		/// missing field locks the field.
		/// </summary>
		public static bool Editable_Constraint_gcai_lookup_table_supported_earpiece_MR513(INode self)
        {
              IListField accessoryTypeField = self as IListField;
              IRecord gcaiLookupRecord = accessoryTypeField.Parent as IRecord;
              int recNum = gcaiLookupRecord.RecNum;
              IRecSet hwConstGcaiLookupTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
              if (hwConstGcaiLookupTableSet == null)
              {
                  return true;
              }

              IRangeField accessoryTypeOfCurGcaiLookupTableRec = hwConstGcaiLookupTableSet[recNum, "accessory_type"] as IRangeField;
              IBoolField jackConnectorPresentOfCurrentGcaiLookupTableRec = hwConstGcaiLookupTableSet[recNum, "jack_connector_present"] as IBoolField;
              bool editable = false;
              if (accessoryTypeOfCurGcaiLookupTableRec != null 
                  && accessoryTypeOfCurGcaiLookupTableRec.Value == 0
                  && jackConnectorPresentOfCurrentGcaiLookupTableRec!=null
                  && jackConnectorPresentOfCurrentGcaiLookupTableRec.Value)
             {
                // The condition has already required the flag to be true, so this stores true.
                editable = jackConnectorPresentOfCurrentGcaiLookupTableRec.Value;
              }
            return editable;
        }

        /// <summary>
        /// Offers the gcai_lookup_table rows that have a non-empty model number and accessory_type
        /// 3, as (row index, model number) pairs. No 255 entry is added, unlike the default choice
        /// maps above, and a missing table gives an empty list.
        /// </summary>
        public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_gcai_lookup_table_supported_earpiece(INode self)
        {
            IListField accessoryTypeField = self as IListField;
            IRecord gcaiLookupRecord = accessoryTypeField.Parent as IRecord;
            int recNum = gcaiLookupRecord.RecNum;
            IList<KeyValuePair<int, string>> valueChoiceMap = new List<KeyValuePair<int, string>>();
            IRecSet hwConstGcaiLookupTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
            if (hwConstGcaiLookupTableSet == null)
            {
                return valueChoiceMap;
            }

            for (int i = 0; i < hwConstGcaiLookupTableSet.TotalNum; ++i)
            {
                IStrField modelNumberField = hwConstGcaiLookupTableSet[i, "model_number"] as IStrField;
                IRangeField accessoryTypeField2 = hwConstGcaiLookupTableSet[i, "accessory_type"] as IRangeField;

                if (modelNumberField != null
                    && accessoryTypeField2 != null
                    && !string.IsNullOrEmpty(modelNumberField.Value)
                    && accessoryTypeField2.Value == 3)
                {
                    valueChoiceMap.Add(new KeyValuePair<int, string>(i, modelNumberField.Value));
                }
            }
            return valueChoiceMap;
        }

	/// <summary>
	/// Accepts a value that is a row index below TotalNum of gcai_lookup_table, or 255. E.g. with 8
	/// rows, 7 and 255 pass and 8 fails. A missing table accepts anything, and self must be an
	/// IListField.
	/// </summary>
	[ConstraintMethodAttribute("OverWrite")]
        public static bool Valid_Constraint_Gcai_Lookup_Table_Supported_Earpiece(INode self)
        {
            IRecSet hwConstGcaiLookupTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/gcai_lookup_table") as IRecSet;
            if (hwConstGcaiLookupTableSet == null)
            {
                return true;
            }
            IListField curLocationField = self as IListField;
            // Constraint: This field must be the index number of the table pointing to the Model number of the selected accessory. 
            // Or equal to 255 = Not Used.
            if (curLocationField.Value < hwConstGcaiLookupTableSet.TotalNum || curLocationField.Value == 255)
            {
                return true;
            }
            // Invalid value.
            return false;
        }

		/// <summary>
		/// Delegates to the hot_mic / tmo_hotmic editability check.
		/// </summary>
		public static bool Editable_Constraint_hot_mic_gain_delta(INode self)
        {
            return Comm_Editable_Constraint_Audio_hot_mic_related(self);
        }

		/// <summary>
		/// Locks the field only when all three feature flags exist and all are false. If any flag
		/// is missing or any is true, the field stays editable.
		/// </summary>
		public static bool Editable_Constraint_hot_mic_gain_delta_MR514(INode self)
        {
            IBoolField groupCallTMRField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic") as IBoolField;
            IBoolField dmoHotMicField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_hotmic") as IBoolField;
            IBoolField privateHotMicField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_private_hotmic") as IBoolField;

            if( groupCallTMRField!=null && dmoHotMicField!=null && privateHotMicField!=null&&
                !groupCallTMRField.Value && !dmoHotMicField.Value && !privateHotMicField.Value)
            {
                return false;
            }

			return true;
        }

		/// <summary>
		/// Records 8, 9 and 10 of audio_mode_table take mic_ID from record 7. Record 7 is the
		/// source and keeps its value, and other records are not changed. Record 7's field is
		/// fetched before the record test, so it must exist even when self is record 7.
		/// </summary>
		public static bool Valid_Constraint_mic_ID(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRecSet audioModeTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
            int recNum = (self.Parent as IRecord).RecNum;

            IListField changedMicId = (audioModeTableSet[7, "mic_ID"] as IListField);

            if (recNum == 7)
            {
                return true;
            }

            switch (recNum)
            {
                case 8:
                case 9:
                case 10:
                    {
                        (self as IListField).Value = changedMicId.Value;
                        break;
                    }
            }

            return true;
        }

		/// <summary>
		/// When the call is not self-validating, shifts the mic gain by 7: down when the
		/// audio_profiles row at self's parent record number has audio_agc set, and up when it is
		/// clear. Only the listed records, counted three levels up, are shifted; e.g. a value of 20
		/// becomes 13 with audio_agc true and 27 with it false. The shift is relative and applies
		/// once per call. A self-validating call defers to ValidateConsInternal and returns its
		/// result.
		/// </summary>
		public static bool Valid_Constraint_Mic_Txpga_Portable(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRangeField rangefield = self as IRangeField;

            if (self.IsSelfValidating)
            {
                return self.ValidateConsInternal(self);
            }

            // Two record numbers are read: the parent gives the profile row, and the record three
            // levels up decides whether the shift applies.
            int profileIndex = (self.Parent as IRecord).RecNum;
            int parentIndex = (self.Parent.Parent.Parent as IRecord).RecNum;
            IRecSet profileSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_profiles") as IRecSet;
            if (profileSet == null)
            {
                return true;
            }
            IBoolField fastAGCEnableField = profileSet[profileIndex, "audio_agc"] as IBoolField;
            if (fastAGCEnableField == null)
            {
                return true;
            }

            int[] notAdjustRecList = { 0, 2, 4, 7, 19, 20, 22, 23, 24, 28, 29, 30, 31, 33, 34, 35, 36, 38, 39, 41 };
            for (int i = 0; i < notAdjustRecList.Length; ++i)
            {
                if (parentIndex == notAdjustRecList[i])
                {
                    if (fastAGCEnableField.Value)
                    {
                        rangefield.Value = rangefield.Value - 7;
                    }
                    else
                    {
                        rangefield.Value = rangefield.Value + 7;
                    }
                    break;
                }
            }

            return true;
        }

		/// <summary>
		/// Fred2 form: the same shift of 7 over a shorter list of records three levels up, one that
		/// has none of 33, 34, 35, 36 and 38.
		/// </summary>
		public static bool Valid_Constraint_Mic_Txpga_Fred2(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRangeField rangefield = self as IRangeField;

            if (self.IsSelfValidating)
            {
                return self.ValidateConsInternal(self);
            }

            int profileIndex = (self.Parent as IRecord).RecNum;
            int parentIndex = (self.Parent.Parent.Parent as IRecord).RecNum;
            IRecSet profileSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_profiles") as IRecSet;
            if (profileSet == null)
            {
                return true;
            }
            IBoolField fastAGCEnableField = profileSet[profileIndex, "audio_agc"] as IBoolField;
            if (fastAGCEnableField == null)
            {
                return true;
            }

            int[] notAdjustRecList = { 0, 2, 4, 7, 19, 20, 22, 23, 24, 28, 29, 30, 31, 39, 41 };
            for (int i = 0; i < notAdjustRecList.Length; ++i)
            {
                if (parentIndex == notAdjustRecList[i])
                {
                    if (fastAGCEnableField.Value)
                    {
                        rangefield.Value = rangefield.Value - 7;
                    }
                    else
                    {
                        rangefield.Value = rangefield.Value + 7;
                    }
                    break;
                }
            }

            return true;
        }

		/// <summary>
		/// Spypod form. With audio_agc set, only records 31 and 36 (three levels up) are lowered by
		/// 7, and a value under 7 becomes 0 instead. With audio_agc clear, every listed record
		/// rises by 7, except that in records 31 and 36 a value above 23 becomes 30. E.g. record 36
		/// with agc set turns 5 into 0 and 12 into 5; with agc clear it turns 25 into 30 and 20
		/// into 27. Record 4 with agc set keeps its value.
		/// </summary>
		public static bool Valid_Constraint_Mic_Txpga_Spypod(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRangeField rangefield = self as IRangeField;

            if (self.IsSelfValidating)
            {
                return self.ValidateConsInternal(self);
            }

            int profileIndex = (self.Parent as IRecord).RecNum;
            int parentIndex = (self.Parent.Parent.Parent as IRecord).RecNum;
            IRecSet profileSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_profiles") as IRecSet;
            if (profileSet == null)
            {
                return true;
            }
            IBoolField fastAGCEnableField = profileSet[profileIndex, "audio_agc"] as IBoolField;
            if (fastAGCEnableField == null)
            {
                return true;
            }
            int[] notAdjustRecList = { 0, 2, 4, 7, 19, 20, 22, 23, 24, 28, 29, 30, 31, 33, 34, 35, 36, 38, 39, 41 };
            for (int i = 0; i < notAdjustRecList.Length; ++i)
            {
                if (parentIndex == notAdjustRecList[i])
                {
                    if (fastAGCEnableField.Value)
                    {
                        if (parentIndex == 31 || parentIndex == 36)
                        {
                            if (rangefield.Value < 7)
                            {
                                rangefield.Value = 0;
                                // continue moves to the next list entry. The entries are distinct,
                                // so no later entry matches, and the loop ends with the same
                                // result as break.
                                continue;
                            }
                            else
                            {
                                rangefield.Value = rangefield.Value - 7;
                            }
                        }
                        else
                        {
                            // Listed records other than 31 and 36 leave the loop here unchanged
                            // when audio_agc is set.
                            break;
                        }
                    }
                    else
                    {
                        if (parentIndex == 31 || parentIndex == 36)
                        {
                            if (rangefield.Value > 23)
                            {
                                rangefield.Value = 30;
                                continue;
                            }
                        }
                        // With audio_agc clear, every listed record reaches this +7, including 31
                        // and 36 at values of 23 or less.
                        rangefield.Value = rangefield.Value + 7;
                    }
                    break;
                }
            }

            return true;
        }

		/// <summary>
		/// Records 1 to 6 of audio_mode_table copy mic_txpga from record 0, and records 8 to 10
		/// copy it from record 7. Records 0 and 7 are the sources and keep their values, and higher
		/// records are untouched. Both source fields are read first, so records 0 and 7 must exist
		/// for every call.
		/// </summary>
		public static bool Valid_Constraint_mic_txpga(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRecSet audioModeSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
            int recNum = (self.Parent as IRecord).RecNum;

            IRangeField headsetLoCBField = (audioModeSet[0, "mic_txpga"] as IRangeField);
            IRangeField headsetLoCDField = (audioModeSet[7, "mic_txpga"] as IRangeField);
            double headsetLoCBValue = headsetLoCBField.Value;
            double headsetLoCDValue = headsetLoCDField.Value;

            if (recNum == 0 || recNum == 7)
            {
                return true;
            }

            IRangeField rangefield = self as IRangeField;
            switch (recNum)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    {
                        rangefield.Value = headsetLoCBValue;
                        break;
                    }
                case 8:
                case 9:
                case 10:
                    {
                        rangefield.Value = headsetLoCDValue;
                        break;
                    }
            }

            return true;
        }

		/// <summary>
		/// Milan2E copy table: each row pairs a source record in indexList with the records that
		/// copy its mic_txpga. E.g. records 6, 12 and 18 copy from record 0, records 54, 60 and 66
		/// copy from record 48, and record 42 copies from record 36 alone, with its -1 cells
		/// filling out the row.
		/// </summary>
		public static bool Valid_Constraint_mic_txpga_Milan2E(INode self)
        {
            int[] indexList = { 0, 1, 3, 4, 27, 28, 36, 37, 39, 40, 48, 49, 51, 52, 72, 73, 75, 76, 96, 97, 99, 100, 120, 121, 123, 124 };
            int[,] valueList = {  { 6, 12, 18 }, { 7, 13, 19 }, { 9, 15, 21 }, { 10, 16, 22 },
                                { 33, -1, -1 }, { 34, -1, -1 },
                                { 42, -1, -1 }, { 43, -1, -1 }, { 45, -1, -1 }, { 46, -1, -1 },
                                { 54, 60, 66 }, { 55, 61, 67 }, { 57, 63, 69 }, { 58, 64, 70 },
                                { 78, 84, 90 }, { 79, 85, 91 }, { 81, 87, 93 }, { 82, 88, 94 },
                                { 102, 108, 114 }, { 103, 109, 115 }, { 105, 111, 117 }, { 106, 112, 118 },
                                { 126, 132, 138 }, { 127, 133, 139 }, { 129, 135, 141 }, { 130, 136, 142 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table", "mic_txpga", indexList, valueList);
        }

		/// <summary>
		/// When the call is not self-validating, sets this bool to the noise_suppressor_TX flag of
		/// the audio_profiles row that has the same record number as self's parent. Neither the
		/// table nor that field is null-checked.
		/// </summary>
		public static bool Valid_Constraint_noise_supressor_RX(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            if (self.IsSelfValidating)
            {
                return true;
            }

            int recNum = (self.Parent as IRecord).RecNum;
            IRecSet audioProfileSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_profiles") as IRecSet;
            IBoolField enableNoiseFieldOfAudioProfileRecord = audioProfileSet[recNum, "noise_suppressor_TX"] as IBoolField;
            (self as IBoolField).Value = enableNoiseFieldOfAudioProfileRecord.Value;
            return true;
        }

		/// <summary>
		/// Editable when dmo_hotmic is set or absent.
		/// </summary>
		public static bool Editable_Constraint_Tmr_Dmo_Hot_Mic(INode self)
        {
            return Comm_Editable_Constraint_DMO_Hot_Mic(self);
        }

		/// <summary>
		/// Delegates to the DMO check with the factor of 60.
		/// </summary>
		public static bool PreCheck_Constraint_tmr_dmo_hot_mic_Milan2E(INode self, double value)
        {
            return Comm_PreCheck_Constraint_TMR_DMO_hot_mic_Milan2E(self, value);
        }

		/// <summary>
		/// Delegates to the MR514 DMO check, which compares directly.
		/// </summary>
		public static bool PreCheck_Constraint_tmr_dmo_hot_mic_MR514(INode self, double value)
        {
            return Comm_PreCheck_Constraint_TMR_DMO_hot_mic_MR514(self, value);
        }

		/// <summary>
		/// Same dmo_hotmic rule as the field above.
		/// </summary>
		public static bool Editable_Constraint_Tmr_Dmo_Hot_Mic_Off(INode self)
        {
            return Comm_Editable_Constraint_DMO_Hot_Mic(self);
        }

		/// <summary>
		/// Upper bound of 30 * 60 = 1800.
		/// </summary>
		public static double Max_Constraint_tmr_hot_mic_duration(INode self)
        {
            return 30 * 60;
        }

		/// <summary>
		/// The lower bound is the current tmr_hot_mic_pending value, or 1 if that field is missing.
		/// </summary>
		public static double Min_Constraint_tmr_hot_mic_duration(INode self)
        {
            IRangeField tmrHotMicPendingField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_hot_mic_pending") as IRangeField;
            if (tmrHotMicPendingField == null)
            {
                return 1;
            }
            return tmrHotMicPendingField.Value ;
        }

		/// <summary>
		/// Editable according to the hot_mic, then tmo_hotmic, flag.
		/// </summary>
		public static bool Editable_Constraint_tmr_hot_mic_duration(INode self)
        {
            return Comm_Editable_Constraint_Audio_hot_mic_related(self);
        }

		/// <summary>
		/// Warns when the duration is at least 60 times tmr_tmo_alt_hot_mic.
		/// </summary>
		public static bool PreCheck_Constraint_tmr_hot_mic_duration_Milan2E(INode self, double value)
        {
            return Comm_PreCheck_Constraint_TMR_TMO_hot_mic_Milan2E(self, value);
        }

		/// <summary>
		/// MR514 form: warns when the duration is at least the alt value.
		/// </summary>
		public static bool PreCheck_Constraint_tmr_hot_mic_duration_MR514(INode self, double value)
        {
            return Comm_PreCheck_Constraint_TMR_TMO_hot_mic_MR514(self, value);
        }

		/// <summary>
		/// Pending may not exceed the duration and is capped at 60. E.g. duration 1800 gives 60 and
		/// duration 40 gives 40; a missing duration field gives 1.
		/// </summary>
		public static double Max_Constraint_tmr_hot_mic_pending(INode self)
        {
            IRangeField tmrHotMicDurationField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_hot_mic_duration") as IRangeField;
            if (tmrHotMicDurationField == null)
            {
                return 1;
            }
            if (tmrHotMicDurationField.Value > 60)
            {
                return 60;
            }
            return tmrHotMicDurationField.Value;
        }

		/// <summary>
		/// Fixed floor of 10 for pending.
		/// </summary>
		public static double Min_Constraint_tmr_hot_mic_pending(INode self)
        {
            return 10;
        }

		/// <summary>
		/// Same hot-mic editability rule as the duration.
		/// </summary>
		public static bool Editable_Constraint_tmr_hot_mic_pending(INode self)
        {
            return Comm_Editable_Constraint_Audio_hot_mic_related(self);
        }

	/// <summary>
	/// Same TMO check as the duration, run from the alt field; the path match substitutes the
	/// proposed value on this side.
	/// </summary>
	public static bool PreCheck_Constraint_tmr_tmo_hot_mic_Milan2E(INode self, double value)
        {
            return Comm_PreCheck_Constraint_TMR_TMO_hot_mic_Milan2E(self, value);
        }

	/// <summary>
	/// MR514 form, run from the alt field.
	/// </summary>
	public static bool PreCheck_Constraint_tmr_tmo_hot_mic_MR514(INode self, double value)
        {
            return Comm_PreCheck_Constraint_TMR_TMO_hot_mic_MR514(self, value);
        }
		/// <summary>
		/// Editable according to the hot_mic, then tmo_hotmic, flag.
		/// </summary>
		public static bool Editable_Constraint_Tmr_Tmo_Hot_Mic(INode self)
        {
            return Comm_Editable_Constraint_Audio_hot_mic_related(self);
        }

		/// <summary>
		/// Same hot-mic editability rule.
		/// </summary>
		public static bool Editable_Constraint_Tmr_Tmo_Hot_Mic_Off(INode self)
        {
            return Comm_Editable_Constraint_Audio_hot_mic_related(self);
        }

		/// <summary>
		/// Warns when tpt_option is being set to 0, but still accepts it: the result is true for
		/// every value.
		/// </summary>
		public static bool PreCheck4SetValue_Constraint_tpt_option(INode self, int value)
        {
            if (value == 0)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_TPT_OPTION");
            }
            return true;
        }

	/// <summary>
	/// Bool form: warns when the option is being turned off, and accepts the change either way.
	/// </summary>
	public static bool PreCheck4SetValue_Constraint_tpt_option_ForFrodo(INode self, bool value) 
        {
            if(!value){
                self.SendWarningMessage("Audio", "__WarningMessage_TPT_OPTION");
            }

            return true;
        }	
        /// <summary>
        /// Editing hi_vol_max in record 0 of its set copies the value into hi_vol_max of every
        /// later record of audio_mode_table (1 to TotalNum - 1). Edits in other records copy
        /// nothing. Each target must be a range field, because the loop does not null-check it.
        /// </summary>
        public static bool Valid_Constraint_volumeSetting_Loudspeaker_Max(INode self)
        {
            int index = (self.Parent as IRecord).RecNum;
            IRangeField Loudspeaker_MaxField = self as IRangeField;
            if (index == 0 && Loudspeaker_MaxField != null)
            {
                IRecSet audioModeTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
                for (int i = 1; i < audioModeTableSet.TotalNum; i++)
                {
                    IRangeField loudspeakerMaxof1 = audioModeTableSet[i, "hi_vol_max"] as IRangeField;
                    loudspeakerMaxof1.Value = Loudspeaker_MaxField.Value;
                }
            }
            return true;
        }

	/// <summary>
	/// Frodo check, for record 0 only: a proposed hi_vol_max below hi_vol_min is refused with a
	/// warning. Other records and missing siblings pass.
	/// </summary>
	public static bool PreCheck_Constraint_volumeSetting_Loudspeaker_Max_Frodo(INode self, double value) 
        {
            IRangeField rangeMax =  self as IRangeField;
            IRangeField rangeMin = self.GetSibling("hi_vol_min") as  IRangeField;
            if(rangeMax == null || rangeMin == null)
            {
                return true;
            }
            int index = (self.Parent as IRecord).RecNum;
            if(index == 0 && value < rangeMin.Value)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
            }

            return true;
        }

		/// <summary>
		/// Same propagation as for the maximum, copying hi_vol_min from record 0.
		/// </summary>
		public static bool Valid_Constraint_volumeSetting_Loudspeaker_Min(INode self)
        {
            int index = (self.Parent as IRecord).RecNum;
            IRangeField Loudspeaker_MinField = self as IRangeField;
            if (index == 0 && Loudspeaker_MinField != null)
            {
                IRecSet audioModeTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
                for (int i = 1; i < audioModeTableSet.TotalNum; i++)
                {
                    IRangeField loudspeakerMinof1 = audioModeTableSet[i, "hi_vol_min"] as IRangeField;
                    loudspeakerMinof1.Value = Loudspeaker_MinField.Value;
                }
            }
            return true;
        }

	/// <summary>
	/// Record 0 only: a proposed hi_vol_min above hi_vol_max is refused, and equal values pass.
	/// </summary>
	public static bool PreCheck_Constraint_volumeSetting_Loudspeaker_Min_Frodo(INode self, double value) 
        {
            IRangeField rangeMax =  self.GetSibling("hi_vol_max") as IRangeField;
            IRangeField rangeMin = self as  IRangeField;
            if(rangeMax == null || rangeMin == null)
            {
                return true;
            }
            int index = (self.Parent as IRecord).RecNum;
            if(index == 0 && rangeMax.Value < value)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
            }

            return true;
        }

		/// <summary>
		/// Propagates lo_vol_min from record 0 of audio_mode_table to every later record.
		/// </summary>
		public static bool Valid_Constraint_volumeSetting_GCAIHandsetVolume_Min(INode self)
        {
            int index = (self.Parent as IRecord).RecNum;
            IRangeField GCAIHandsetVolume_MinField = self as IRangeField;
            if (index == 0 && GCAIHandsetVolume_MinField != null)
            {
                IRecSet audioModeTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
                for (int i = 1; i < audioModeTableSet.TotalNum; i++)
                {
                    IRangeField GCAIHandsetVolumeMin = audioModeTableSet[i, "lo_vol_min"] as IRangeField;
                    GCAIHandsetVolumeMin.Value = GCAIHandsetVolume_MinField.Value;
                }
            }
            return true;
        }

        /// <summary>
        /// AfterMR10_2 layout: spec is the record two levels above self, and parent is the record
        /// two levels above spec. lo_vol_min is copied only when parent is record 0 or 1 and self
        /// belongs to spec record 0. The copy goes into records 1 to TotalNum - 1 of spec's own
        /// set, through the nested name audio_mode_values/lo_vol_min. Other positions copy nothing.
        /// </summary>
        public static bool Valid_Constraint_volumeSetting_GCAIHandsetVolume_Min_AfterMR10_2(INode self)
        {
            IRecord spec = self.Parent.Parent as IRecord;
            // Neither cast is null-checked, so both ancestors must be IRecord nodes.
            IRecord parent = spec.Parent.Parent as IRecord;

            if( parent.RecNum!=0 && parent.RecNum!=1)
            {
                return true;
            }
            int index = spec.RecNum;
            IRangeField GCAIHandsetVolume_MinField = self as IRangeField;
            if (index == 0 && GCAIHandsetVolume_MinField != null)
            {
                // The target set is spec's parent rather than a fixed path, so the copies stay
                // within the set under parent 0 or parent 1.
                IRecSet audioModeTableSet = spec.Parent as IRecSet;
                for (int i = 1; i < audioModeTableSet.TotalNum; i++)
                {
                    IRangeField GCAIHandsetVolumeMin = audioModeTableSet[i, "audio_mode_values/lo_vol_min"] as IRangeField;
                    GCAIHandsetVolumeMin.Value = GCAIHandsetVolume_MinField.Value;
                }
            }
            return true;
        }

		/// <summary>
		/// Refuses a lo_vol_min above lo_vol_max, for record 0 only.
		/// </summary>
		public static bool PreCheck_Constraint_volumeSetting_GCAIHandsetVolume_Min_Frodo(INode self, double value) 
        {
            IRangeField rangeMax =  self.GetSibling("lo_vol_max") as IRangeField;
            IRangeField rangeMin = self as  IRangeField;
            if(rangeMax == null || rangeMin == null)
            {
                return true;
            }
            int index = (self.Parent as IRecord).RecNum;
            if(index == 0 && rangeMax.Value < value)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
            }

            return true;
        }

		/// <summary>
		/// AfterMR10_2 form: the check applies when the record four levels above self is 0 or 1.
		/// That is the same ancestor the Valid_ method above tests as parent.
		/// </summary>
		public static bool PreCheck_Constraint_volumeSetting_GCAIHandsetVolume_Min_AfterMR10_2(INode self, double value) 
        {
            IRangeField rangeMax =  self.GetSibling("lo_vol_max") as IRangeField;
            IRangeField rangeMin = self as  IRangeField;
            if(rangeMax == null || rangeMin == null)
            {
                return true;
            }
            int index = (self.Parent.Parent.Parent.Parent as IRecord).RecNum;
            if(index == 0 || index == 1)
            {
                if(rangeMax.Value < value)
                {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
                }
            }

            return true;
        }

		/// <summary>
		/// Propagates lo_vol_max from record 0 of audio_mode_table to every later record.
		/// </summary>
		public static bool Valid_Constraint_volumeSetting_GCAIHandsetVolume_Max(INode self)
        {
            int index = (self.Parent as IRecord).RecNum;
            IRangeField GCAIHandsetVolume_MaxField = self as IRangeField;
            if (index == 0 && GCAIHandsetVolume_MaxField != null)
            {
                IRecSet audioModeTableSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
                for (int i = 1; i < audioModeTableSet.TotalNum; i++)
                {
                    IRangeField GCAIHandsetVolumeMax = audioModeTableSet[i, "lo_vol_max"] as IRangeField;
                    GCAIHandsetVolumeMax.Value = GCAIHandsetVolume_MaxField.Value;
                }
            }
            return true;
        }

        /// <summary>
        /// AfterMR10_2 copy of lo_vol_max, with the same ancestor tests and target set as the
        /// lo_vol_min form.
        /// </summary>
        public static bool Valid_Constraint_volumeSetting_GCAIHandsetVolume_Max_AfterMR10_2(INode self)
        {
            IRecord spec = self.Parent.Parent as IRecord;
            IRecord parent = spec.Parent.Parent as IRecord;

            if( parent.RecNum!=0 && parent.RecNum!=1)
            {
                return true;
            }

            int index = spec.RecNum;
            IRangeField GCAIHandsetVolume_MaxField = self as IRangeField;
            if (index == 0 && GCAIHandsetVolume_MaxField != null)
            {
                IRecSet audioModeTableSet = spec.Parent as IRecSet;
                for (int i = 1; i < audioModeTableSet.TotalNum; i++)
                {
                    IRangeField GCAIHandsetVolumeMax = audioModeTableSet[i, "audio_mode_values/lo_vol_max"] as IRangeField;
                    GCAIHandsetVolumeMax.Value = GCAIHandsetVolume_MaxField.Value;
                }
            }
            return true;
        }

		/// <summary>
		/// Record 0 only: refuses a lo_vol_max below lo_vol_min.
		/// </summary>
		public static bool PreCheck_Constraint_volumeSetting_GCAIHandsetVolume_Max_Frodo(INode self, double value) 
        {
            IRangeField rangeMax =  self as IRangeField;
            IRangeField rangeMin = self.GetSibling("lo_vol_min") as  IRangeField;
            if(rangeMax == null || rangeMin == null)
            {
                return true;
            }
            int index = (self.Parent as IRecord).RecNum;
            if(index == 0 && value < rangeMin.Value)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refuses a lo_vol_max below lo_vol_min when the record four levels up is 0 or 1.
        /// </summary>
        public static bool PreCheck_Constraint_volumeSetting_GCAIHandsetVolume_Max_AfterMR10_2(INode self, double value) 
        {
            IRangeField rangeMax =  self as IRangeField;
            IRangeField rangeMin = self.GetSibling("lo_vol_min") as  IRangeField;
            if(rangeMax == null || rangeMin == null)
            {
                return true;
            }
            int index = (self.Parent.Parent.Parent.Parent as IRecord).RecNum;
            if(index == 0 || index == 1)
            {
                if(value < rangeMin.Value)
                {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
                }
            }

            return true;
        }

		/// <summary>
		/// ADD_table rows with model_type 4 and accessory_type 5.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_supported_earpiece_add_table(INode self)
        {
            return ValueChoiceMap_Constraint_default_in_add_table(self, (double model_type, double accessory_type) =>
            {
                return model_type == 4 && accessory_type == 5;
            });
        }

	/// <summary>
        /// AudioTones Scale Factor.
        /// </summary>
        // Default Value
        public static double Default_Constraint_AudioTones_Category_Scale_Factor(INode self)
        {
            // Starts ten below the field's own Max; e.g. a Max of 30 gives a default of 20, and a
            // Max of 12 gives 2. self must be an IRangeField.
            IRangeField currentField = self as IRangeField;
            return currentField.Max - 10;
        }

        // Valid Value
		public static bool Valid_AudioTones_Category_Scale_Factor_common(INode self)
        {
            // Clamps only from above: a value over Max is lowered to Max, and a value below any
            // minimum is left as it is. Always returns true.
            IRangeField currentField = self as IRangeField;
            if (currentField.Value > currentField.Max)
            {
                currentField.Value = currentField.Max;
            }
            return true;
        }

        // Max Value
        public static double Max_AudioTones_Category_Scale_Factor_idle_Mobile(INode self)
        {
            // Upper bound for an idle category scale factor. The category record number picks the
            // idle event node (Speaker 0 to SpeakerIdle 0, Earpiece 1 to EarpieceIdle 2, LineOut 2
            // to LineOutIdle 4), and the column path picks the category type. With both known, the
            // bound is the smallest absolute scale factor among that node's shown speaker rows of
            // the same category, never above 30. Otherwise the bound is 30.
            int categoryNodeIndex = (self.Parent as IRecord).RecNum;
            int EventNodeIndex = getIdleCorrespondingEventNodeIndex(categoryNodeIndex);

            CategoryType categoryType = getCategoryType(self.FullName);

            int temp = 30;

            if (-1 != EventNodeIndex && CategoryType.Invalid != categoryType)
            {
                return Max_AudioTones_Category_Scale_Factor_common(self, EventNodeIndex, categoryType, temp);
            }
            else
            {
                return 30;
            }
        }

        /// <summary>
        /// Same as the idle Mobile bound, with 80 as both the cap and the fallback.
        /// </summary>
        public static double Max_AudioTones_Category_Scale_Factor_idle_Eighty(INode self)
        {
            int categoryNodeIndex = (self.Parent as IRecord).RecNum;
            int EventNodeIndex = getIdleCorrespondingEventNodeIndex(categoryNodeIndex);

            CategoryType categoryType = getCategoryType(self.FullName);

            int temp = 80;

            if (-1 != EventNodeIndex && CategoryType.Invalid != categoryType)
            {
                return Max_AudioTones_Category_Scale_Factor_common(self, EventNodeIndex, categoryType, temp);
            }
            else
            {
                return 80;
            }
        }

        /// <summary>
        /// In-call form: record 0 maps to SpeakerInCall 1, record 1 to EarpieceInCall 3 and record
        /// 2 to LineOutInCall 5, with cap and fallback 30.
        /// </summary>
        public static double Max_AudioTones_Category_Scale_Factor_call_Mobile(INode self)
        {
            int categoryNodeIndex = (self.Parent as IRecord).RecNum;
            int EventNodeIndex = getInCallCorrespondingEventNodeIndex(categoryNodeIndex);

            int temp = 30;

            CategoryType categoryType = getCategoryType(self.FullName);

            if (-1 != EventNodeIndex && CategoryType.Invalid != categoryType)
            {
                return Max_AudioTones_Category_Scale_Factor_common(self, EventNodeIndex, categoryType, temp);
            }
            else
            {
                return 30;
            }
        }

        /// <summary>
        /// In-call form with 80 as the cap and fallback.
        /// </summary>
        public static double Max_AudioTones_Category_Scale_Factor_call_Eighty(INode self)
        {
            int categoryNodeIndex = (self.Parent as IRecord).RecNum;
            int EventNodeIndex = getInCallCorrespondingEventNodeIndex(categoryNodeIndex);

            int temp = 80;

            CategoryType categoryType = getCategoryType(self.FullName);

            if (-1 != EventNodeIndex && CategoryType.Invalid != categoryType)
            {
                return Max_AudioTones_Category_Scale_Factor_common(self, EventNodeIndex, categoryType, temp);
            }
            else
            {
                return 80;
            }
        }

        private static double Max_AudioTones_Category_Scale_Factor_common(INode self, int EventNodeIndex, CategoryType categoryType, int temp)
        {
            // Scans the first num speaker rows of the event node, where num is the count of rows
            // the AudioTone map shows, and lowers temp to each matching row's absolute scale
            // factor. A row matches when its category list value equals the type's code: 1 keypad,
            // 2 alert, 3 ring, 4 callout, 5 voice, the same numbers as CategoryType. E.g. temp 30
            // with matching scale factors -12 and 40 gives 12, and no matching row leaves 30.
            IRecSet AudioTones = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/event_scale_factor") as IRecSet;

            // The event node is addressed by position in event_scale_factor, and its speaker child
            // set holds the rows.
            IRecSet speaker = ((IRecord)AudioTones[EventNodeIndex]).GetChild("speaker") as IRecSet;

            int num = getDisplayOnGuiNum(speaker);

            for (int i = 0; i < num; ++i)
            {
                IRecord childRecord = speaker[i];
                if (childRecord != null)
                {
                    IListField CategoryNode = (childRecord as INoneRecSet)["category"] as IListField;

                    IField scaleFactorNode = (childRecord as INoneRecSet)["scale_factor"];
                    if (CategoryNode != null && scaleFactorNode != null)
                    {
                        // Convert.ToInt32 accepts the boxed range or list value. A null from
                        // ScaleFactorValue becomes 0, which pulls temp down to 0 for a matching
                        // row.
                        int value = Convert.ToInt32(ScaleFactorValue(scaleFactorNode));
                        if ((categoryType == CategoryType.Keypad && CategoryNode.Value == 1)
                           || (categoryType == CategoryType.Alert && CategoryNode.Value == 2)
                           || (categoryType == CategoryType.Ring && CategoryNode.Value == 3)
                           || (categoryType == CategoryType.CallOut && CategoryNode.Value == 4)
                           || (categoryType == CategoryType.Voice && CategoryNode.Value == 5))
                        {
                            temp = Math.Min(temp, Math.Abs(value));
                        }
                    }
                }
            }
            return temp;
        }

        /// <summary>
        /// Classifies a column path by removing the first bracketed record index and comparing the
        /// rest, case-insensitively, with the ten category-table column paths. The _idle and _call
        /// columns of a category give the same type. E.g.
        /// .../audio_tones_category_table[1]/ring_call becomes
        /// .../audio_tones_category_table/ring_call, giving Ring; anything else is Invalid. The
        /// path must contain a '[', because without one Substring receives -1 and throws.
        /// </summary>
        private static CategoryType getCategoryType(string fullName)
        {
            int startIndex = fullName.IndexOf("[", StringComparison.Ordinal);
            int endIndex = fullName.IndexOf("]", StringComparison.Ordinal);
            string exceptIndexPath = fullName.Substring(0, startIndex) + fullName.Substring(endIndex + 1);

            if (0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/click_idle", StringComparison.OrdinalIgnoreCase)
            || 0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/click_call", StringComparison.OrdinalIgnoreCase))
            {
                return CategoryType.Keypad;
            }
            else if (0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/alert_idle", StringComparison.OrdinalIgnoreCase)
            || 0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/alert_call", StringComparison.OrdinalIgnoreCase))
            {
                return CategoryType.Alert;
            }
            else if (0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/ring_idle", StringComparison.OrdinalIgnoreCase)
            || 0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/ring_call", StringComparison.OrdinalIgnoreCase))
            {
                return CategoryType.Ring;
            }
            else if (0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/callout_idle", StringComparison.OrdinalIgnoreCase)
            || 0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/callout_call", StringComparison.OrdinalIgnoreCase))
            {
                return CategoryType.CallOut;
            }
            else if (0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/voice_idle", StringComparison.OrdinalIgnoreCase)
            || 0 == string.Compare(exceptIndexPath, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table/voice_call", StringComparison.OrdinalIgnoreCase))
            {
                return CategoryType.Voice;
            }

            return CategoryType.Invalid;
        }

        /// <summary>
        /// Maps a category record number to its idle event node: Speaker, Earpiece and LineOut go
        /// to 0, 2 and 4. Any other number gives -1, which the callers treat as unknown and answer
        /// with the fixed fallback.
        /// </summary>
        private static int getIdleCorrespondingEventNodeIndex(int CategoryNodeIndex)
        {
            int EventNodeIndex = -1;          // if don't find 
            switch (CategoryNodeIndex)
            {
                case (int)CategoryScaleFactorNodeIndex.Speaker:
                    EventNodeIndex = (int)EventScaleFactorNodeIndex.SpeakerIdle;
                    break;
                case (int)CategoryScaleFactorNodeIndex.Earpiece:
                    EventNodeIndex = (int)EventScaleFactorNodeIndex.EarpieceIdle;
                    break;
                case (int)CategoryScaleFactorNodeIndex.LineOut:
                    EventNodeIndex = (int)EventScaleFactorNodeIndex.LineOutIdle;
                    break;
                default:
                    EventNodeIndex = -1;    // if don't find
                    break;
            }
            return EventNodeIndex;
        }

        /// <summary>
        /// In-call counterpart, giving 1, 3 or 5, or -1 for an unknown record.
        /// </summary>
        private static int getInCallCorrespondingEventNodeIndex(int CategoryNodeIndex)
        {
            int EventNodeIndex = -1;
            switch (CategoryNodeIndex)
            {
                case (int)CategoryScaleFactorNodeIndex.Speaker:
                    EventNodeIndex = (int)EventScaleFactorNodeIndex.SpeakerInCall;
                    break;
                case (int)CategoryScaleFactorNodeIndex.Earpiece:
                    EventNodeIndex = (int)EventScaleFactorNodeIndex.EarpieceInCall;
                    break;
                case (int)CategoryScaleFactorNodeIndex.LineOut:
                    EventNodeIndex = (int)EventScaleFactorNodeIndex.LineOutInCall;
                    break;
                default:
                    EventNodeIndex = -1;    // if don't find
                    break;
            }
            return EventNodeIndex;
        }

        //Visible
        public static bool Visible_AudioTones_speaker_common_Mobile(INode self)
        {
            // Mobile and Portable share one visibility rule.
            return Visible_AudioTones_speaker_common(self);
        }
 
        public static bool Visible_AudioTones_speaker_common_Portable(INode self)
        {
            // Same shared rule as the Mobile form.
            return Visible_AudioTones_speaker_common(self);
        }

        /// <summary>
        /// A speaker row is shown only if its record number is below the count of rows the
        /// AudioTone map shows. For events 250 to 259, the event must also be the selected duplex
        /// or simplex ring tone. Duplex value d maps to event 250 + 2(d - 1) and simplex value s to
        /// 251 + 2(s - 1). E.g. duplex 3 gives 254 and simplex 1 gives 251, so event 256 is hidden
        /// and event 100 stays visible.
        /// </summary>
        private static bool Visible_AudioTones_speaker_common(INode self)
        {
            IRecSet speaker = self.Parent.Parent as IRecSet;          //Get the parent Node
            //Get the number which should be displayed on the GUI.
            int num = getDisplayOnGuiNum(speaker);

            // Both ring-tone fields, and the event sibling below, are used without null checks, so
            // they must exist.
            IListField Duplex = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/ring_tone_duplex") as IListField;
            IListField Simplex = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/ring_tone_simplex") as IListField;

            int index_Duplex = 250 + (Duplex.Value - 1) * 2;
            int index_Simplex = 251 + (Simplex.Value - 1) * 2;
            int index = (self.Parent as IRecord).RecNum;
            IListField eventField = self.GetSibling("event") as IListField;
            int realevent = eventField.Value;
            // Rows past the shown count are hidden whatever their event is.
            if (index >= num)
            {
                return false;
            }
            if (realevent >= 250 && realevent <= 259)
            {
                if (realevent != index_Duplex && realevent != index_Simplex)
                    return false;
            }
            return true;
        }

		/// <summary>
		/// Only an Admin user loses edit rights, and only on rows whose event is 2. All other rows
		/// and all non-Admin users keep the field editable, as does a row with a missing event
		/// field.
		/// </summary>
		public static bool Editable_AudioTones_speaker_common(INode self)
        {
            IRecord eventRecord = self.Parent as IRecord;              //Get the parent Node 
            IListField eventField = (eventRecord as INoneRecSet)["event"] as IListField;
            if (eventField == null || eventField.Value != 2 || !TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                return true;
            }

            return false;
        }

		/// <summary>
		/// Same rule, keyed on event 3.
		/// </summary>
		public static bool Editable_AudioTones_speaker_before_renumbering(INode self)
        {
            IRecord eventRecord = self.Parent as IRecord;              //Get the parent Node 
            IListField eventField = (eventRecord as INoneRecSet)["event"] as IListField;
            if (eventField == null || eventField.Value != 3 || !TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                return true;
            }

            return false;
        }

		//Valid
        public static bool Valid_Constraint_AudioTones_Speaker_scale_factor_Mobile(INode self)
        {
            // Mobile and Portable share the propagation below.
            return Valid_Constraint_AudioTones_Speaker_scale_factor(self);
        }
 
        public static bool Valid_Constraint_AudioTones_Speaker_scale_factor_Portable(INode self)
        {
            // Same shared propagation as the Mobile form.
            return Valid_Constraint_AudioTones_Speaker_scale_factor(self);
        }

        /// <summary>
        /// When the call is self-validating and the event is in 250 to 259, copies this scale
        /// factor to the rows of the same parity group in the same speaker set. An even event
        /// updates the rows at the map positions of events 250, 252, 254, 256 and 258, and an odd
        /// one does the same for 251 to 259. The idle or in-call map is chosen by the parity of the
        /// event node's record number. Events missing from the map are skipped, and both range and
        /// list targets are handled.
        /// </summary>
        private static bool Valid_Constraint_AudioTones_Speaker_scale_factor(INode self)
        {
            IListField event_field = self.GetSibling("event") as IListField;
            IField audioToneCache = self.GetField("/cp_all_t/special_radio_feature/virtual_cache_audio_tone");
            IRecSet RecordSet = self.Parent.Parent as IRecSet;
            IField scale_factor_field_temp = self as IField;

            // Record number of the event node, three levels up: even selects the idle map and odd
            // the in-call map.
            int NodeIndex = (self.Parent.Parent.Parent as IRecord).RecNum;

            if (self.IsSelfValidating && null != audioToneCache && null != event_field && event_field.Value >= 250 && event_field.Value <= 259)
            {
                if (0 == event_field.Value % 2)
                {
                    for (int i = 0; i < 5; ++i)
                    {
                        // Walks 250, 252, 254, 256 and 258. Self's own row is among them and
                        // receives its own value again.
                        int CorrespondingIndex = 250 + i * 2;
                        int VirtualIndex = GetVirtualMapIndex(audioToneCache, self, NodeIndex, CorrespondingIndex);
                        if (VirtualIndex != -1)
                        {
                            IRecord record = RecordSet[VirtualIndex];
                            if (null != record)
                            {
                                IField node_scale_factor = (record as INoneRecSet)["scale_factor"];
                                IRangeField node_scale_factor_temp = node_scale_factor as IRangeField;

                                //Set the value
                                if (null != node_scale_factor_temp)
                                {
                                    // The value passes through a long and then a double, so a
                                    // range target gets a whole number.
                                    node_scale_factor_temp.Value = (double)Convert.ToInt64(ScaleFactorValue(scale_factor_field_temp));
                                }
                                else
                                {
                                    IListField node_scale_factor_temp2 = node_scale_factor as IListField;
                                    if (null != node_scale_factor_temp2)
                                    {
                                        node_scale_factor_temp2.Value = Convert.ToInt32(ScaleFactorValue(scale_factor_field_temp));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 5; ++i)
                    {
                        // Odd group: 251, 253, 255, 257 and 259.
                        int CorrespondingIndex = 251 + i * 2;
                        int VirtualIndex = GetVirtualMapIndex(audioToneCache, self, NodeIndex, CorrespondingIndex);
                        if (VirtualIndex != -1)
                        {
                            IRecord record = RecordSet[VirtualIndex];
                            if (null != record)
                            {
                                IField node_scale_factor = (record as INoneRecSet)["scale_factor"];
                                IRangeField node_scale_factor_temp = node_scale_factor as IRangeField;

                                //Set the value
                                if (null != node_scale_factor_temp)
                                {
                                    node_scale_factor_temp.Value = (double)Convert.ToInt64(ScaleFactorValue(scale_factor_field_temp));
                                }
                                else
                                {
                                    IListField node_scale_factor_temp2 = node_scale_factor as IListField;
                                    if (null != node_scale_factor_temp2)
                                    {
                                        node_scale_factor_temp2.Value = Convert.ToInt32(ScaleFactorValue(scale_factor_field_temp));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
         }

		/// <summary>
		/// Mobile and Portable share the total-level computation.
		/// </summary>
		public static bool Valid_Constraint_AudioTones_Speaker_total_level_Mobile(INode self)
        {
            return Valid_Constraint_AudioTones_Speaker_total_level(self);
        }
 
        /// <summary>
        /// Same shared computation as the Mobile form.
        /// </summary>
        public static bool Valid_Constraint_AudioTones_Speaker_total_level_Portable(INode self)
        {
            return Valid_Constraint_AudioTones_Speaker_total_level(self);
        }
        /// <summary>
        /// Recomputes total_level from scratch on each call: the event level (tone file level plus
        /// scale factor) plus the category scale factor. E.g. file level 10, scale factor -4 and a
        /// category value of 3 give 9. An event missing from the map contributes 0 to both parts.
        /// </summary>
        private static bool Valid_Constraint_AudioTones_Speaker_total_level(INode self)
        {
            IRangeField total_levelTemp = self as IRangeField;
            total_levelTemp.Value = getAbsoluteEventLevel(self) + getCategoryScaleFactor(self);
            return true;
        }

        /// <summary>
        /// Absolute event level: the file_level of the audio_tones_level_table row picked by
        /// tone_name, plus this row's scale factor. Returns 0 when the event is not in the map for
        /// this node's parity, and a missing scale_factor sibling adds 0.
        /// </summary>
        private static int getAbsoluteEventLevel(INode self)
        {
            IRangeField rangeField = self as IRangeField;
            IField audioToneCache = self.GetField("/cp_all_t/special_radio_feature/virtual_cache_audio_tone");
            int NodeIndex = (((rangeField).Parent).Parent.Parent as IRecord).RecNum;

            IListField eventField = self.GetSibling("event") as IListField;
            int event_index = eventField.Value;

            if (-1 == GetVirtualMapIndex(audioToneCache, self, NodeIndex, event_index))
            {
                return 0;
            }
            IListField tone_nameField = self.GetSibling("tone_name") as IListField;
            int tone_name_index = tone_nameField.Value;
            int file_level_value = 0;

            IRecSet audioToneLevelSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/audio_tones_level_table") as IRecSet;
            IListField file_levelField = audioToneLevelSet[tone_name_index, "file_level"] as IListField;
            file_level_value = file_levelField.Value;

            IField scale_factorField = self.GetSibling("scale_factor") as IField;
            // The conversion runs before the null check. ScaleFactorValue returns null for a
            // missing field, and Convert.ToInt32 turns that null into 0, so this order does not
            // throw.
            int scalefactor_temp = Convert.ToInt32(ScaleFactorValue(scale_factorField));

            int ScaleFactor = 0;
            if (scale_factorField != null)
            {
                ScaleFactor = scalefactor_temp;
            }

            return file_level_value + ScaleFactor;
        }

        /// <summary>
        /// Category part of the total. The event node's record number selects the category record
        /// (speaker, earpiece, otherwise line out) and the idle or in-call half. The row's category
        /// list value, 1 to 5, selects the click, alert, ring, callout or voice column; e.g. an
        /// even node with category 3 reads ring_idle. The result is 0 when the event is missing
        /// from its map, when the idle or in-call test fails, or for a category outside 1 to 5.
        /// </summary>
        private static double getCategoryScaleFactor(INode self)
        {
            IRangeField rangeField = self as IRangeField;
            IField audioToneCache = self.GetField("/cp_all_t/special_radio_feature/virtual_cache_audio_tone");
            int NodeIndex = (((rangeField).Parent).Parent.Parent as IRecord).RecNum;

            //Get corresponding event index
            IListField eventField = self.GetSibling("event") as IListField;
            int event_index = eventField.Value;

            if (-1 == GetVirtualMapIndex(audioToneCache, self, NodeIndex, event_index))
            {
                return 0;
            }
            //Get the record's index belong to Audio Category Table set.
            int EventNodeIndex = (((rangeField).Parent).Parent.Parent as IRecord).RecNum;

            // getCategoryNodeIndex sends every node number other than the speaker and earpiece
            // ones, including unknown numbers, to LineOut.
            int categoryNodeIndex = getCategoryNodeIndex(EventNodeIndex);

            IRecSet AudioToneCategoryTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_category_table") as IRecSet;
            IRecord categoryRecord = AudioToneCategoryTable[categoryNodeIndex];

            IListField category = self.GetSibling("category") as IListField;
            bool idle = false;
            bool inCall = false;

            // Even record numbers are idle nodes and odd ones are in-call nodes, matching the
            // order of EventScaleFactorNodeIndex.
            if (0 == NodeIndex % 2)
            {
                if (isIdleFactorEvent(self, event_index))
                {
                    idle = true;
                }
            }
            else
            {
                if (isInCallFactorEvent(self, event_index))
                {
                    inCall = true;
                }
            }
            double value = 0;
            switch (category.Value)
            {
                case 1:
                    if (idle)
                    {
                        value = ((categoryRecord as INoneRecSet)["click_idle"] as IRangeField).Value;
                    }
                    else if (inCall)
                    {
                        value = ((categoryRecord as INoneRecSet)["click_call"] as IRangeField).Value;
                    }
                    break;
                case 2:
                    if (idle)
                    {
                        value = ((categoryRecord as INoneRecSet)["alert_idle"] as IRangeField).Value;
                    }
                    else if (inCall)
                    {
                        value = ((categoryRecord as INoneRecSet)["alert_call"] as IRangeField).Value;
                    }
                    break;
                case 3:
                    if (idle)
                    {
                        value = ((categoryRecord as INoneRecSet)["ring_idle"] as IRangeField).Value;
                    }
                    else if (inCall)
                    {
                        value = ((categoryRecord as INoneRecSet)["ring_call"] as IRangeField).Value;
                    }
                    break;
                case 4:
                    if (idle)
                    {
                        value = ((categoryRecord as INoneRecSet)["callout_idle"] as IRangeField).Value;
                    }
                    else if (inCall)
                    {
                        value = ((categoryRecord as INoneRecSet)["callout_call"] as IRangeField).Value;
                    }
                    break;
                case 5:
                    if (idle)
                    {
                        value = ((categoryRecord as INoneRecSet)["voice_idle"] as IRangeField).Value;
                    }
                    else if (inCall)
                    {
                        value = ((categoryRecord as INoneRecSet)["voice_call"] as IRangeField).Value;
                    }
                    break;
                default:
                    value = 0;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Creates the cached AudioToneXml if it is absent, then reports whether recNum appears in
        /// its idle map. The cache field is used without a null check, so it must exist.
        /// </summary>
        private static bool isIdleFactorEvent(INode self, int recNum)
        {
            IField audioToneCache = self.GetField("/cp_all_t/special_radio_feature/virtual_cache_audio_tone");
            if (null == audioToneCache.Tag)
            {
                audioToneCache.Tag = GetAudioToneXml(self);
            }

            AudioToneXml originalAudioToneXml = audioToneCache.Tag as AudioToneXml; 
            foreach (int idleScaleFactorIndex in originalAudioToneXml.IdleScaleFactorIndexMap)
            {
                if (idleScaleFactorIndex == recNum)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// In-call counterpart, reading InCallScaleFactoryIndexMap.
        /// </summary>
        private static bool isInCallFactorEvent(INode self, int recNum)
        {
            IField audioToneCache = self.GetField("/cp_all_t/special_radio_feature/virtual_cache_audio_tone");
            if (null == audioToneCache.Tag)
            {
                audioToneCache.Tag = GetAudioToneXml(self);
            }

            AudioToneXml originalAudioToneXml = audioToneCache.Tag as AudioToneXml; 
            foreach (int InCallScaleFactorIndex in originalAudioToneXml.InCallScaleFactoryIndexMap)
            {
                if (InCallScaleFactorIndex == recNum)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Inverse of the event mapping: both speaker nodes give Speaker and both earpiece nodes
        /// give Earpiece. Any other value falls back to LineOut.
        /// </summary>
        private static int getCategoryNodeIndex(int ScalFactorNodeIndex)
        {
            if (ScalFactorNodeIndex == (int)EventScaleFactorNodeIndex.SpeakerInCall || ScalFactorNodeIndex == (int)EventScaleFactorNodeIndex.SpeakerIdle)
            {
                return (int)CategoryScaleFactorNodeIndex.Speaker;
            }
            else if (ScalFactorNodeIndex == (int)EventScaleFactorNodeIndex.EarpieceInCall || ScalFactorNodeIndex == (int)EventScaleFactorNodeIndex.EarpieceIdle)
            {
                return (int)CategoryScaleFactorNodeIndex.Earpiece;
            }
            else
            {
                return (int)CategoryScaleFactorNodeIndex.LineOut;
            }
        }

        //PreCheck  
        public static bool PreCheck_Constraint_AudioTones_ToneFileLevel_Common(INode self, int value)
        {
            if (self.ConfirmWithUser("__WarningMessage_ModifyToneFileLevelMessage"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get the position of a real event index in the scale factor map read from AudioTone.xml.
        /// </summary>
        /// <param name="audioToneCache">Field that caches the AudioTone.xml data.</param>
        /// <param name="self">The current node</param>
        /// <param name="NodeIndex">Index of the event scale factor node; even is idle, odd is in call.</param>
        /// <param name="realIndex">The real event index.</param>
        /// <returns>Position in the map, or -1 if not found</returns>
        public static int GetVirtualMapIndex(IField audioToneCache, INode self, int NodeIndex, int realIndex)
        {
            // The first caller that needs the map creates the AudioToneXml and stores it on the
            // Tag, and later calls reuse it. The search is linear and returns the first matching
            // position; e.g. an idle map {5, 9, 250} gives 2 for 250 and -1 for 7.
            if (null == audioToneCache.Tag)
            {
                audioToneCache.Tag = GetAudioToneXml(self);
            }

            //For Idle or Call division
            if (0 == NodeIndex % 2)
            {
                int[] idleScaleFactorIndexMap = (audioToneCache.Tag as AudioToneXml).IdleScaleFactorIndexMap;
                for (int i = 0; i < idleScaleFactorIndexMap.Length; ++i)
                {
                    if (idleScaleFactorIndexMap[i] == realIndex)
                    {
                        return i;
                    }
                }
            }
            else
            {
                int[] InCallScaleFactorIndexMap = (audioToneCache.Tag as AudioToneXml).InCallScaleFactoryIndexMap;
                for (int i = 0; i < InCallScaleFactorIndexMap.Length; ++i)
                {
                    if (InCallScaleFactorIndexMap[i] == realIndex)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Get the number which should be displayed on the GUI according the the item configed in the AudioTones.xml.
        /// </summary>
        /// <param name="speaker">The Node</param>
        /// <returns>The number which should be displayed on the GUI</returns>
        public static int getDisplayOnGuiNum(IRecSet speaker)
        {
            // Counts the record numbers 0 to TotalNum - 1 that appear in the map for the set's
            // parity; e.g. TotalNum 6 with an idle map {0, 1, 3, 7} gives 3. Callers treat the
            // first num rows as the shown ones.
            int num = 0;
            int NodeIndex = (speaker.Parent as IRecord).RecNum;
            IField audioToneCache = speaker.GetField("/cp_all_t/special_radio_feature/virtual_cache_audio_tone");
            int totalNum = speaker.TotalNum;
            int index = -1;
            for (int i = 0; i < totalNum; i++)
            {
                index = GetVirtualMapIndex(audioToneCache, speaker, NodeIndex, i);
                if (-1 != index)
                {
                    num++;
                }
            }

            return num;
        }

        /// <summary>
        /// Get original AudioToneXml.
        /// </summary>
        /// <returns>AudioToneXml</returns>
        public static AudioToneXml GetAudioToneXml(INode self)
        {
            // Built from the document's radio version and model. The methods in this class set the
            // Tag only when it is null, so the object built first is reused by later calls.
            string radioVersion = self.Document.RadioInfor.Version;
            string radioModel = self.Document.RadioInfor.Model;
            return new AudioToneXml(radioVersion, radioModel);
        }

        /// <summary>
        /// Boxes the value of a range field (a double) or a list field (an int), or returns null
        /// for any other field or for null, so callers can convert it with Convert.ToInt32 or
        /// Convert.ToInt64.
        /// </summary>
        public static object ScaleFactorValue(IField self)
        {
            IRangeField rangeField = self as IRangeField;
            if (null != rangeField)
            {
                return rangeField.Value;
            }
            IListField listField = self as IListField;
            if (null != listField)
            {
                return listField.Value;
            }
            return null;
        }

        //Max
        public static double Max_Constraint_ring_vol_max(INode self)
        {
            // Fixed cap of 31 for ring_vol_max.
            return 31;
        }

        /// <summary>
        /// The floor is ring_vol_min + 1, or 1 with no sibling.
        /// </summary>
        public static double Min_Constraint_ring_vol_max(INode self)
        {
            IRangeField ring_vol_minField = self.GetSibling("ring_vol_min") as IRangeField;
            return Comm_max_Min_Audio_Parameters(ring_vol_minField);
        }

		/// <summary>
		/// Attenuation-aware floor for ring_vol_max: at least 1 while alert_tones_attenuated is 1.
		/// </summary>
		public static double Min_Constraint_ring_vol_max_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            IRangeField ring_vol_minField = self.GetSibling("ring_vol_min") as IRangeField;

            double min = Comm_max_Min_Audio_Parameters(ring_vol_minField);
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                if (min < 1)
                {
                    return 1;
                }
                else
                {
                    return min;
                }
            }

            return min;
        }

		/// <summary>
		/// Copies record 0's ring_vol_max into records 1 to 5 through the shared helper.
		/// </summary>
		public static bool Valid_Constraint_ring_vol_max(INode self)
        {
            IRecSet setAudioVolumeRangeTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table") as IRecSet;
            IRangeField rangeField = setAudioVolumeRangeTable[0, "ring_vol_max"] as IRangeField;
            double value = rangeField.Value;
            return Comm_Valid_Constraint_alert_ring_click_vol_min_max(self, value);
        }

		/// <summary>
		/// Record 2 copies ring_vol_max from record 1.
		/// </summary>
		public static bool Valid_Constraint_ring_vol_max_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "ring_vol_max", indexList, valueList);
        }

		/// <summary>
		/// Refuses a ring_vol_max below ring_vol_min in records 0, 1 and 6.
		/// </summary>
		public static bool PreCheck_Constraint_Ring_Vol_Max(INode self, double value)
        {
            int[] recList = { 0, 1, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "ring_vol_min", true, recList);
        }

		/// <summary>
		/// Capped rule in record 1, and max - 1 floored at 0 elsewhere. E.g. ring_vol_max 20 gives
		/// 9 in record 1 and 19 elsewhere.
		/// </summary>
		public static double Max_Constraint_ring_vol_min(INode self)
        {
            IRangeField ring_vol_maxField = self.GetSibling("ring_vol_max") as IRangeField;
            int recNum = (self.Parent as IRecord).RecNum;
            if (recNum == 1)
            {
                return Comm_min_Max_Audio_Parameters_type2(ring_vol_maxField);
            }
            else
            {
                return Comm_min_Max_Audio_Parameters(ring_vol_maxField);
            }
        }

	/// <summary>
	/// Frodo bound: 0 for any positive max - 1, otherwise max - 1.
	/// </summary>
	public static double Max_Constraint_ring_vol_min_Frodo(INode self)
        {
            IRangeField ring_vol_maxField = self.GetSibling("ring_vol_max") as IRangeField;
            double minValus = Comm_min_Max_Audio_Parameters_Frodo(ring_vol_maxField);
            if( 0< minValus)
            {
                return 0;
            }
            else
            {
                return minValus;
            }
        }

		/// <summary>
		/// Fixed floor of 0 for ring_vol_min.
		/// </summary>
		public static double Min_Constraint_ring_vol_min(INode self)
        {
            return 0;
        }

		/// <summary>
		/// Returns -16 while alert_tones_attenuated is 1, and 0 otherwise.
		/// </summary>
		public static double Min_Constraint_ring_vol_min_Milan2E(INode self)
        {
            IListField aboMilanField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/alert_tones_attenuated") as IListField;
            if (aboMilanField != null && aboMilanField.Value == 1)
            {
                return -16;
            }
            else
            {
                return 0;
            }
        }

		/// <summary>
		/// Copies record 0's ring_vol_min into records 1 to 5.
		/// </summary>
		public static bool Valid_Constraint_ring_vol_min(INode self)
        {
            IRecSet setAudioVolumeRangeTable = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table") as IRecSet;
            IRangeField rangeField = setAudioVolumeRangeTable[0, "ring_vol_min"] as IRangeField;
            double value = rangeField.Value;
            return Comm_Valid_Constraint_alert_ring_click_vol_min_max(self, value);
        }

        /// <summary>
        /// Record 2 copies ring_vol_min from record 1.
        /// </summary>
        public static bool Valid_Constraint_ring_vol_min_Milan2E(INode self)
        {
            int[] indexList = { 1 };
            int[,] valueList = { { 2 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones_volume_range_table", "ring_vol_min", indexList, valueList);
        }

		/// <summary>
		/// Refuses a ring_vol_min above ring_vol_max in records 0, 1 and 6.
		/// </summary>
		public static bool PreCheck_Constraint_Ring_Vol_Min(INode self, double value)
        {
            int[] recList = { 0, 1, 6 };
            return Comm_PreCheck_Constraint_Max_Min_Volume(self, value, "ring_vol_max", false, recList);
        }

		/// <summary>
		/// Fixed cap of 31 for spkr_vol_max.
		/// </summary>
		public static double Max_Constraint_spkr_vol_max(INode self)
        {
            return 31;
        }

		/// <summary>
		/// The floor is spkr_vol_min + 1, or 1 with no sibling.
		/// </summary>
		public static double Min_Constraint_spkr_vol_max(INode self)
        {
            IRangeField spkr_vol_minField = self.GetSibling("spkr_vol_min") as IRangeField;
            return Comm_max_Min_Audio_Parameters(spkr_vol_minField);
        }

		/// <summary>
		/// Records 2, 4 and 6 to 10 of audio_mode_table copy spkr_vol_max from record 0, and
		/// records 3 and 5 copy it from record 1. Records 0 and 1 are the sources, and other
		/// records are not changed. Both sources are read before the record test, so they must
		/// exist.
		/// </summary>
		public static bool Valid_Constraint_spkr_vol_max(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRecSet audioModeSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
            int recNum = (self.Parent as IRecord).RecNum;

            IRangeField lineOutBField = (audioModeSet[0, "spkr_vol_max"] as IRangeField);
            IRangeField linOutCField = (audioModeSet[1, "spkr_vol_max"] as IRangeField);
            double lineOutBValue = lineOutBField.Value;
            double lineOutCValue = linOutCField.Value;

            if (recNum == 0 || recNum == 1)
            {
                return true;
            }

            IRangeField rangefield = self as IRangeField;
            switch (recNum)
            {
                case 2:
                case 4:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    {
                        rangefield.Value = lineOutBValue;
                        break;
                    }
                case 3:
                case 5:
                    {
                        rangefield.Value = lineOutCValue;
                        break;
                    }
            }

            return true;
        }

		/// <summary>
		/// Milan2E: records 1, 24, 25, 48, 49, 72, 73, 120 and 121 copy from record 0, and records
		/// 13, 36, 37, ..., 156 and 157 copy from record 12. The -1 cells only fill out the first
		/// row.
		/// </summary>
		public static bool Valid_Constraint_spkr_vol_max_Milan2E(INode self)
        {
            int[] indexList = { 0, 12 };
            int[,] valueList = { { 1, 24, 25, 48, 49, 72, 73, 120, 121, -1, -1, -1, -1 },
                                 { 13, 36, 37, 60, 61, 84, 85, 108, 109, 132, 133, 156, 157 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table", "spkr_vol_max", indexList, valueList);
        }

		/// <summary>
		/// Refuses a proposed spkr_vol_max below spkr_vol_min, but only for records (three levels
		/// up) that are in the list; other records pass. E.g. record 5 with a minimum of 10 refuses
		/// 8, while record 2, absent from the list, accepts it.
		/// </summary>
		public static bool PreCheck_Constraint_Spkr_Vol_Max_Portable(INode self, double value)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRangeField current_max = self as IRangeField;
            IRangeField sample_min = self.GetSibling("spkr_vol_min") as IRangeField;
            if (current_max == null || sample_min == null)
            {
                return true;
            }

            int index = (self.Parent.Parent.Parent as IRecord).RecNum;

            int[] recList_new = { 0, 1, 3, 5, 6, 7, 8, 9, 11, 12, 13, 15, 16, 17, 19, 20, 21, 22, 23, 24, 25, 26, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 49, 50, 51, 52, 53, 54, 55, 56, 57 };


            int i = 0;
            for (i = 0; i < recList_new.Length; i++)
            {
                if (index == recList_new[i])
                {
                    break;
                }
            }

            // i equal to the array length means there was no match.
            if (i >= recList_new.Length)
            {
                return true;
            }

            if (value < sample_min.Value)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
            }
            return true;
        }

	/// <summary>
	/// Rhino form: the same test for every record, without a list.
	/// </summary>
	public static bool PreCheck_Constraint_Spkr_Vol_Max_AudioAccessory_Rhino(INode self, double value) 
        {
            self.DisableWarning4SetValueInLoading = true;

            IRangeField spkr_vol_maxField = self as IRangeField;
            IRangeField spkr_vol_minField = self.GetSibling("spkr_vol_min") as IRangeField;
            if (spkr_vol_maxField == null || spkr_vol_minField == null)
            {
                return true;
            }

            if (value < spkr_vol_minField.Value)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
            }
            return true;
        }

	/// <summary>
	/// Spypod form: a cursor position-1 value above 1 skips the check entirely, and any other value
	/// falls through to the Portable rule.
	/// </summary>
	public static bool PreCheck_Constraint_Spkr_Vol_Max_Spypod(INode self, double value) 
        { 
             int currentMode = Convert.ToInt32(((IField)self).Cursor.GetValue(1)); 
             if(currentMode >1) 
             { 
                return true; 
             } 
 
            return PreCheck_Constraint_Spkr_Vol_Max_Portable(self, value); 
        } 

		/// <summary>
		/// Unlike the capped forms, always max - 1 floored at 0.
		/// </summary>
		public static double Max_Constraint_spkr_vol_min(INode self)
        {
            IRangeField spkr_vol_maxField = self.GetSibling("spkr_vol_max") as IRangeField;
            return Comm_min_Max_Audio_Parameters(spkr_vol_maxField);
        }

		/// <summary>
		/// Fixed floor of 0 for spkr_vol_min.
		/// </summary>
		public static double Min_Constraint_spkr_vol_min(INode self)
        {
            return 0;
        }

		/// <summary>
		/// Same copy map as Valid_Constraint_spkr_vol_max, applied to spkr_vol_min.
		/// </summary>
		public static bool Valid_Constraint_spkr_vol_min(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRecSet audioModeSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
            int recNum = (self.Parent as IRecord).RecNum;

            IRangeField lineOutBField = (audioModeSet[0, "spkr_vol_min"] as IRangeField);
            IRangeField linOutCField = (audioModeSet[1, "spkr_vol_min"] as IRangeField);
            double lineOutBValue = lineOutBField.Value;
            double lineOutCValue = linOutCField.Value;

            if (recNum == 0 || recNum == 1)
            {
                return true;
            }

            IRangeField rangefield = self as IRangeField;
            switch (recNum)
            {
                case 2:
                case 4:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    {
                        rangefield.Value = lineOutBValue;
                        break;
                    }
                case 3:
                case 5:
                    {
                        rangefield.Value = lineOutCValue;
                        break;
                    }
            }

            return true;
        }

		/// <summary>
		/// Same Milan2E copy table as for spkr_vol_max, applied to spkr_vol_min.
		/// </summary>
		public static bool Valid_Constraint_spkr_vol_min_Milan2E(INode self)
        {
            int[] indexList = { 0, 12 };
            int[,] valueList = { { 1, 24, 25, 48, 49, 72, 73, 120, 121, -1, -1, -1, -1 },
                                 { 13, 36, 37, 60, 61, 84, 85, 108, 109, 132, 133, 156, 157 } };

            return Comm_Valid_Constraint_Audio_Parameters(self, "/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table", "spkr_vol_min", indexList, valueList);
        }

		/// <summary>
		/// For audio_mode_table records 1, 3 and 5 (three levels up) and profile record 0, resets
		/// spkr_vol_min to 21 below spkr_vol_max of the same profile row; e.g. a maximum of 31
		/// gives 10. It runs only when the call is not self-validating, and it reaches the row
		/// through audio_mode_table rather than through self's siblings.
		/// </summary>
		public static bool Valid_Constraint_profile_spkr_vol_min(INode self)
        {
            self.DisableWarning4SetValueInLoading = true;

            if (self.IsSelfValidating)
            {
                return true;
            }

            int rangeRecNum = (self.Parent.Parent.Parent as IRecord).RecNum;
            int recNum = (self.Parent as IRecord).RecNum;
            if (rangeRecNum == 1 || rangeRecNum == 3 || rangeRecNum == 5)
            {
                if (recNum == 0)
                {
                    IRecSet audioModeSet = self.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_mode_table") as IRecSet;
                    IRecSet audioProfileSet = (audioModeSet[rangeRecNum] as INode).GetSet("audio_profile") as IRecSet;
                    IRangeField spkr_vol_maxField = audioProfileSet[recNum, "spkr_vol_max"] as IRangeField;
                    IRangeField spkr_vol_minField = audioProfileSet[recNum, "spkr_vol_min"] as IRangeField;
                    spkr_vol_minField.Value = spkr_vol_maxField.Value - 21;
                    return true;
                }
            }
            return true;
        }

		/// <summary>
		/// Mirror of the Portable max check: a proposed minimum above spkr_vol_max is refused in
		/// the listed records.
		/// </summary>
		public static bool PreCheck_Constraint_Spkr_Vol_Min_Portable(INode self, double value)
        {
            self.DisableWarning4SetValueInLoading = true;

            IRangeField current_min = self as IRangeField;
            IRangeField sample_max = self.GetSibling("spkr_vol_max") as IRangeField;
            if (sample_max == null || current_min == null)
            {
                return true;
            }

            int index = (self.Parent.Parent.Parent as IRecord).RecNum;

            int[] recList_new = { 0, 1, 3, 5, 6, 7, 8, 9, 11, 12, 13, 15, 16, 17, 19, 20, 21, 22, 23, 24, 25, 26, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 49, 50, 51, 52, 53, 54, 55, 56, 57 };

            int i = 0;
            for (i = 0; i < recList_new.Length; i++)
            {
                if (index == recList_new[i])
                {
                    break;
                }
            }

            if (i >= recList_new.Length)
            {
                return true;
            }

            if (sample_max.Value < value)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
            }
            return true;

        }

	/// <summary>
	/// Rhino form: every record is checked.
	/// </summary>
	public static bool PreCheck_Constraint_Spkr_Vol_Min_AudioAccessory_Rhino(INode self, double value) 
        {
            self.DisableWarning4SetValueInLoading = true;

            IRangeField spkr_vol_minField = self as IRangeField;
            IRangeField spkr_vol_maxField = self.GetSibling("spkr_vol_max") as IRangeField;
            if (spkr_vol_maxField == null || spkr_vol_minField == null)
            {
                return true;
            }

            if (spkr_vol_maxField.Value < value)
            {
                self.SendWarningMessage("Audio", "__WarningMessage_Audio_Max_Min_Volume");
                return false;
            }
            return true;

        }

	/// <summary>
	/// Skipped when the cursor position-1 value is above 1, as in the max form.
	/// </summary>
	public static bool PreCheck_Constraint_Spkr_Vol_Min_Spypod(INode self, double value) 
        { 
            int currentMode = Convert.ToInt32(((IField)self).Cursor.GetValue(1)); 
            if(currentMode >1) 
             { 
                return true; 
             } 
 
             return PreCheck_Constraint_Spkr_Vol_Min_Portable(self, value); 
        } 	

         //For Milan Constraint fields
		public static bool Valid_Constraint_audio_agc_en_reg(INode self)
        {
            // Ties audio_agc_en_reg to external_accy_type. A type other than 2 or 4 forces 0, even
            // on a self-validating call. With 2 or 4, a call that is not self-validating sets 1,
            // while a self-validating call keeps the user's value. A missing accy field leaves the
            // value unchanged.
            self.DisableWarning4SetValueInLoading = true;
            IListField external_accy_type = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/external_accy_type") as IListField;
            IListField current = self as IListField;
            if (external_accy_type != null)
            {
                if (external_accy_type.Value != 2 && external_accy_type.Value != 4)
                {
                    current.Value = 0;
                    return true;
                }
                if(self.IsSelfValidating)
                {
                    return true;
                }
                current.Value = 1;
            }
            return true;
        }

		/// <summary>
		/// Editable only when external_accy_type is 2 or 4, the values for which the Valid_ method
		/// above does not force 0. A missing field leaves it editable.
		/// </summary>
		public static bool Editable_Constraint_audio_agc_en_reg(INode self)
        {
            bool isEditable = true;
            IListField external_accy_type = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/external_accy_type") as IListField;
           
            if (external_accy_type != null)
            {
                if (external_accy_type.Value != 2 && external_accy_type.Value != 4)
                {
                    isEditable = false;
                }
            }
            return isEditable;
        }

		/// <summary>
		/// Filter for ADD_table rows; the type values arrive as doubles widened from the list
		/// fields' ints.
		/// </summary>
		public delegate bool ADD_Table_Filter(double model_type, double accessory_type);

		/// <summary>
		/// Filter for gcai_lookup_table rows, fed the range fields' double values.
		/// </summary>
		public delegate bool GCAI_Lookup_Table_Filter(double model_type, double accessory_type);

        #region Constants define in this file
        #region AudioTones Node
        /// <summary>
        /// Event node positions in event_scale_factor. Idle and in-call nodes alternate for each
        /// output, so parity tells them apart, which GetVirtualMapIndex and getCategoryScaleFactor
        /// rely on.
        /// </summary>
        public enum EventScaleFactorNodeIndex
        {
            SpeakerIdle = 0, SpeakerInCall, 
            EarpieceIdle, EarpieceInCall,
            LineOutIdle, LineOutInCall
        }; 

        /// <summary>
        /// Category record positions in audio_tones_category_table, the targets of the idle and
        /// in-call mapping methods.
        /// </summary>
        public enum CategoryScaleFactorNodeIndex
        {
            Speaker = 0, Earpiece, LineOut,  
        };

        /// <summary>
        /// Keypad to Voice equal the category list values 1 to 5 compared in
        /// Max_AudioTones_Category_Scale_Factor_common. Invalid marks an unrecognised column path.
        /// </summary>
        public enum CategoryType
        {
            Invalid = 00, Keypad = 01, Alert = 02, Ring = 03, CallOut = 04, Voice = 05 
        };
        #endregion

        #region Hot mic
        /// <summary>
        /// Named accessory selection codes 0 to 7, in declaration order.
        /// </summary>
        public static class Accessory_Selection
        {
            public const int INDUCTIVE_LOOP = 0;
            public const int INDUCTIVE_PATCH = 1;
            public const int PHONAK_LOOP = 2;
            public const int PHONAK_PATCH = 3;
            public const int PHF = 4;
            public const int SONIC_LOOP = 5;
            public const int SONIC_PATCH = 6;
            public const int THIRD_PART_ACCESSORIES = 7;
        } 
        #endregion
        #endregion
    }
}
