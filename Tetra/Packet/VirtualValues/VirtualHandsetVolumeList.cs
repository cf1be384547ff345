/*
 * Moves audio hardware-constant values in both directions between the global configuration tree
 * and small per-profile tables held as record sets. Each public Get handler first works out which
 * audio profile the table belongs to. It then labels each row by setting its name list field to
 * the row number, and copies offset/range, duplex/simplex or flag values from fixed paths under
 * audio_profiles[index] into the row cells. The matching Set handler works out the same index and
 * copies the edited cell values back to those same paths. UserProfile handlers compute the index
 * as parent record number times two plus child record number, while the other handlers take the
 * grandparent record number directly. Path2Cell and Internal_Audio_profiles hold the direction
 * switch, so each table needs only one path list for loading and saving.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.VirtualValues
{
    public static class VirtualHandsetVolumeList
    {
        #region Constants

        /// <summary>
        /// Column keys looked up in each row's INoneRecSet: FieldName is the row label list field,
        /// Offset and Range belong to the volume tables, and Duplex and Simplex belong to the mic
        /// gain table.
        /// </summary>
        private const string FieldName = "name";
        private const string Offset    = "offset";
        private const string Range     = "range";
        private const string Duplex    = "duplex";
        private const string Simplex   = "simplex";

        /// <summary>
        /// Selects entry number choice in the list field named key of row row. Every caller passes
        /// the row number itself as the choice, so row n always shows list entry n. Both casts use
        /// as and are dereferenced at once, so a row that is not an INoneRecSet or a cell that is
        /// not an IListField raises NullReferenceException.
        /// </summary>
        private static void Choice2Cell(IRecSet set, int row, string key, int choice)
        {
            ((set[row] as INoneRecSet)[key] as IListField).CPValue = choice;
        }

        /// <summary>
        /// Copies one number between the range field in row's key cell and the range field found at
        /// the absolute path. bPath2Cell picks the direction, which lets each Internal_ method
        /// serve both loading and saving with a single list of paths.
        /// </summary>
        private static void Path2Cell(IRecSet set, int row, string key, string path, bool bPath2Cell)
        {
            // Loading copies both the current and the default value, each passed through its
            // string form and double.Parse, so the source must print as a number in the current
            // culture or FormatException is raised. The saving branch below writes the cell's
            // Value, not its CPValue, into the path's CPValue and leaves the path's default as it
            // was.
            if(bPath2Cell)
            {
                (((set[row] as INoneRecSet)[key] as IRangeField).CPValue) = (double.Parse((set.GetField(path) as IRangeField).CPValue.ToString()));
                (((set[row] as INoneRecSet)[key] as IRangeField).DefaultCPValue) = (double.Parse((set.GetField(path) as IRangeField).DefaultCPValue.ToString()));
            }
            else 
                (set.GetField(path) as IRangeField).CPValue = (((set[row] as INoneRecSet)[key] as IRangeField).Value);
        }

        #endregion

        #region Speakers/User Profile

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Voice_List</summary>
        public static void Get_UserProfile_Handset_Volume_Settings_Voice_List(ISet self)
        {
            // A UserProfile table sits two levels below an audio profile record, and that record
            // sits two levels below a parent record; both record numbers feed the index.
            IRecSet set = (self as IRecSet);
            IRecord audio_profile = (set.Parent.Parent as IRecord);
            int par_index = ((audio_profile.Parent.Parent as IRecord).RecNum);
            int child_index = (audio_profile.RecNum);
            // Each parent holds two child profiles. Parent record 1 with child record 0 gives
            // index 2, and with child record 1 gives index 3. The Set handler must compute the
            // index the same way, or saving would write to a different audio_profiles entry than
            // the one loaded.
            int sel_audio_profile_index = (par_index * 2) + child_index;

            // Labels rows 0 to 4 before values are loaded; these five labels match the five rows
            // that Internal_Handset_Volume_Settings_Voice_List fills.
            Choice2Cell(set, 0, FieldName, 0);
            Choice2Cell(set, 1, FieldName, 1);
            Choice2Cell(set, 2, FieldName, 2);
            Choice2Cell(set, 3, FieldName, 3);
            Choice2Cell(set, 4, FieldName, 4);

            // true copies from the configuration paths into the table cells.
            Internal_Handset_Volume_Settings_Voice_List(set, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Voice_List</summary>
        public static void Set_UserProfile_Handset_Volume_Settings_Voice_List(ISet self)
        {
            // Uses the same index computation as the Get handler but does not touch the name
            // cells; only offset and range go back to the paths.
            IRecSet set = (self as IRecSet);
            IRecord audio_profile = (set.Parent.Parent as IRecord);
            int par_index = ((audio_profile.Parent.Parent as IRecord).RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;

            // false writes each row's cell Value to its matching path.
            Internal_Handset_Volume_Settings_Voice_List(set, sel_audio_profile_index, false);
        }

        #endregion

        #region Speaker

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Voice_List</summary>
        public static void Get_Handset_Volume_Settings_Voice_List(ISet self)
        {
            IRecSet set = (self as IRecSet);
            // Speaker tables use the grandparent record number directly as the audio_profiles
            // index, with no times-two step; record 3, for example, maps to audio_profiles[3].
            int sel_audio_profile_index = (set.Parent.Parent as IRecord).RecNum;

            Choice2Cell(set, 0, FieldName, 0);
            Choice2Cell(set, 1, FieldName, 1);
            Choice2Cell(set, 2, FieldName, 2);
            Choice2Cell(set, 3, FieldName, 3);
            Choice2Cell(set, 4, FieldName, 4);

            Internal_Handset_Volume_Settings_Voice_List(set, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Voice_List</summary>
        public static void Set_Handset_Volume_Settings_Voice_List(ISet self)
        {
            IRecSet set = (self as IRecSet);
            // Must match the index used by Get_Handset_Volume_Settings_Voice_List so values return
            // to the entry they were loaded from.
            int sel_audio_profile_index = (set.Parent.Parent as IRecord).RecNum;

            Internal_Handset_Volume_Settings_Voice_List(set, sel_audio_profile_index, false);
        }
        #endregion

        #region Volume Setting Voice List

        /// <summary>
        /// Rows map to speech_volume entries out of sequence: rows 0 to 4 use entries 2, 7, 3, 5
        /// and 6. Each row's offset and range come from the same entry, so moving a row means
        /// moving both lines of its pair.
        /// </summary>
        private static void Internal_Handset_Volume_Settings_Voice_List(IRecSet set, int index, bool bPath2Cell)
        {
            Path2Cell(set, 0, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[2]/offset", index), bPath2Cell);
            Path2Cell(set, 0, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[2]/range", index), bPath2Cell);
            Path2Cell(set, 1, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[7]/offset", index), bPath2Cell);
            Path2Cell(set, 1, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[7]/range", index), bPath2Cell);
            Path2Cell(set, 2, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[3]/offset", index), bPath2Cell);
            Path2Cell(set, 2, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[3]/range", index), bPath2Cell);
            Path2Cell(set, 3, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[5]/offset", index), bPath2Cell);
            Path2Cell(set, 3, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[5]/range", index), bPath2Cell);
            Path2Cell(set, 4, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[6]/offset", index), bPath2Cell);
            Path2Cell(set, 4, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/speech_volume[6]/range", index), bPath2Cell);
        }

        #endregion

        #region Speakers/User Profile

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Tones_List</summary>
        public static void Get_UserProfile_Handset_Volume_Settings_Tones_High_Audio_List(ISet self)
        {
            // Same index scheme as the voice list UserProfile handlers; only the target changes,
            // to tones_volume_range_table[0].
            IRecSet set = (self as IRecSet);
            IRecord audio_profile = (set.Parent.Parent as IRecord);
            int par_index = ((audio_profile.Parent.Parent as IRecord).RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;

            Choice2Cell(set, 0, FieldName, 0);
            Choice2Cell(set, 1, FieldName, 1);
            Choice2Cell(set, 2, FieldName, 2);
            Choice2Cell(set, 3, FieldName, 3);
            Choice2Cell(set, 4, FieldName, 4);

            Internal_Handset_Volume_Settings_Tones_High_Audio_List(set, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Tones_List</summary>
        public static void Set_UserProfile_Handset_Volume_Settings_Tones_High_Audio_List(ISet self)
        {
            // Writes back to tones_volume_range_table[0] for the index computed exactly as in the
            // Get handler above.
            IRecSet set = (self as IRecSet);
            IRecord audio_profile = (set.Parent.Parent as IRecord);
            int par_index = ((audio_profile.Parent.Parent as IRecord).RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;

            Internal_Handset_Volume_Settings_Tones_High_Audio_List(set, sel_audio_profile_index, false);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.VirtualValues.Handset_Volume_Settings_Tones_List</summary>
        public static void Get_UserProfile_Handset_Volume_Settings_Tones_Low_Audio_List(ISet self)
        {
            IRecSet set = (self as IRecSet);
            // self as IRecSet yields the same reference as set, so this index equals the one
            // computed by the other UserProfile handlers.
            IRecord audio_profile = ((self as IRecSet).Parent.Parent as IRecord);
            IRecord par_audio_profile = (audio_profile.Parent.Parent as IRecord);
            int par_index = (par_audio_profile.RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;

            Choice2Cell(set, 0, FieldName, 0);
            Choice2Cell(set, 1, FieldName, 1);
            Choice2Cell(set, 2, FieldName, 2);
            Choice2Cell(set, 3, FieldName, 3);
            Choice2Cell(set, 4, FieldName, 4);

            // Loads from tones_volume_range_table[1], the low audio table.
            Internal_Handset_Volume_Settings_Tones_Low_Audio_List(set, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.VirtualValues.Handset_Volume_Settings_Tones_List</summary>
        public static void Set_UserProfile_Handset_Volume_Settings_Tones_Low_Audio_List(ISet self)
        {
            IRecSet set = (self as IRecSet);
            // Same index computation as
            // Get_UserProfile_Handset_Volume_Settings_Tones_Low_Audio_List; the two must stay in
            // step.
            IRecord audio_profile = ((self as IRecSet).Parent.Parent as IRecord);
            IRecord par_audio_profile = (audio_profile.Parent.Parent as IRecord);
            int par_index = (par_audio_profile.RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;

            Internal_Handset_Volume_Settings_Tones_Low_Audio_List(set, sel_audio_profile_index, false);
        }
        #endregion
        
        #region Speaker

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Tones_List</summary>
        public static void Get_Handset_Volume_Settings_Tones_Low_Audio_List(ISet self)
        {
            IRecSet set = (self as IRecSet);
            // Speaker variant: the grandparent record number is used directly as the audio profile
            // index.
            int sel_audio_profile_index = (set.Parent.Parent as IRecord).RecNum;

            Choice2Cell(set, 0, FieldName, 0);
            Choice2Cell(set, 1, FieldName, 1);
            Choice2Cell(set, 2, FieldName, 2);
            Choice2Cell(set, 3, FieldName, 3);
            Choice2Cell(set, 4, FieldName, 4);

            Internal_Handset_Volume_Settings_Tones_Low_Audio_List(set, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Tones_List</summary>
        public static void Set_Handset_Volume_Settings_Tones_Low_Audio_List(ISet self)
        {
            // Writes low audio tone values back to tones_volume_range_table[1] of the grandparent
            // record's profile.
            IRecSet set = (self as IRecSet);
            int sel_audio_profile_index = (set.Parent.Parent as IRecord).RecNum;

            Internal_Handset_Volume_Settings_Tones_Low_Audio_List(set, sel_audio_profile_index, false);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Tones_List</summary>
        public static void Get_Handset_Volume_Settings_Tones_High_Audio_List(ISet self)
        {
            // Same as the low audio speaker handler except that values come from
            // tones_volume_range_table[0].
            IRecSet set = (self as IRecSet);
            int sel_audio_profile_index = (set.Parent.Parent as IRecord).RecNum;

            Choice2Cell(set, 0, FieldName, 0);
            Choice2Cell(set, 1, FieldName, 1);
            Choice2Cell(set, 2, FieldName, 2);
            Choice2Cell(set, 3, FieldName, 3);
            Choice2Cell(set, 4, FieldName, 4);

            Internal_Handset_Volume_Settings_Tones_High_Audio_List(set, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Volume_Settings_Tones_List</summary>
        public static void Set_Handset_Volume_Settings_Tones_High_Audio_List(ISet self)
        {
            // Writes high audio tone values back to tones_volume_range_table[0].
            IRecSet set = (self as IRecSet);
            int sel_audio_profile_index = (set.Parent.Parent as IRecord).RecNum;

            Internal_Handset_Volume_Settings_Tones_High_Audio_List(set, sel_audio_profile_index, false);
        }

        #endregion

        #region Volume Settings Tones List


        /// <summary>
        /// Low audio tables read tones_volume_range_table[1]. Rows 0 to 4 map to alert_vol,
        /// duplex_ring_vol, simplex_ring_vol, click_vol and callout_vol, in that order.
        /// </summary>
        private static void Internal_Handset_Volume_Settings_Tones_Low_Audio_List(IRecSet set, int index, bool bPath2Cell)
        {
            Path2Cell(set, 0, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/alert_vol/offset", index), bPath2Cell);
            Path2Cell(set, 0, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/alert_vol/range", index), bPath2Cell);
            Path2Cell(set, 1, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/duplex_ring_vol/offset", index), bPath2Cell);
            Path2Cell(set, 1, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/duplex_ring_vol/range", index), bPath2Cell);
            Path2Cell(set, 2, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/simplex_ring_vol/offset", index), bPath2Cell);
            Path2Cell(set, 2, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/simplex_ring_vol/range", index), bPath2Cell);
            Path2Cell(set, 3, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/click_vol/offset", index), bPath2Cell);
            Path2Cell(set, 3, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/click_vol/range", index), bPath2Cell);
            Path2Cell(set, 4, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/callout_vol/offset", index), bPath2Cell);
            Path2Cell(set, 4, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[1]/callout_vol/range", index), bPath2Cell);
        }

        /// <summary>
        /// Identical to the low audio variant except that it uses tones_volume_range_table[0]. Both
        /// must keep the same row order, because the Get handlers label the rows the same way for
        /// either table.
        /// </summary>
        private static void Internal_Handset_Volume_Settings_Tones_High_Audio_List(IRecSet set, int index, bool bPath2Cell)
        {
            Path2Cell(set, 0, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/alert_vol/offset", index), bPath2Cell);
            Path2Cell(set, 0, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/alert_vol/range", index), bPath2Cell);
            Path2Cell(set, 1, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/duplex_ring_vol/offset", index), bPath2Cell);
            Path2Cell(set, 1, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/duplex_ring_vol/range", index), bPath2Cell);
            Path2Cell(set, 2, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/simplex_ring_vol/offset", index), bPath2Cell);
            Path2Cell(set, 2, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/simplex_ring_vol/range", index), bPath2Cell);
            Path2Cell(set, 3, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/click_vol/offset", index), bPath2Cell);
            Path2Cell(set, 3, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/click_vol/range", index), bPath2Cell);
            Path2Cell(set, 4, Offset, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/callout_vol/offset", index), bPath2Cell);
            Path2Cell(set, 4, Range, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/tones_volume_range_table[0]/callout_vol/range", index), bPath2Cell);
        }

        #endregion

        #region Speakers/User Profile

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Mic_Gain_Offset_List</summary>
        public static void Get_UserProfile_Handset_Mic_Gain_Offset_List(ISet self)
        {
            // Index is parent record number times two plus child record number, as in the other
            // UserProfile handlers.
            IRecSet set = (self as IRecSet);
            IRecord audio_profile = (set.Parent.Parent as IRecord);
            int par_index = ((audio_profile.Parent.Parent as IRecord).RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;

            // The mic gain table has four rows, so only four labels are set, matching the four
            // rows filled by Internal_Handset_Mic_Gain_Offset_List.
            Choice2Cell(set, 0, FieldName, 0);
            Choice2Cell(set, 1, FieldName, 1);
            Choice2Cell(set, 2, FieldName, 2);
            Choice2Cell(set, 3, FieldName, 3);

            Internal_Handset_Mic_Gain_Offset_List(set, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Mic_Gain_Offset_List</summary>
        public static void Set_UserProfile_Handset_Mic_Gain_Offset_List(ISet self)
        {
            // Writes duplex and simplex values back for the same computed profile index.
            IRecSet set = (self as IRecSet);
            IRecord audio_profile = (set.Parent.Parent as IRecord);
            int par_index = ((audio_profile.Parent.Parent as IRecord).RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;

            Internal_Handset_Mic_Gain_Offset_List(set, sel_audio_profile_index, false);
        }
        #endregion

        #region Speaker

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Mic_Gain_Offset_List</summary>
        public static void Get_Handset_Mic_Gain_Offset_List(ISet self)
        {
            IRecSet set = (self as IRecSet);
            int sel_audio_profile_index = (set.Parent.Parent as IRecord).RecNum;

            // Only four rows are labelled here, unlike the five-row volume tables.
            Choice2Cell(set, 0, FieldName, 0);
            Choice2Cell(set, 1, FieldName, 1);
            Choice2Cell(set, 2, FieldName, 2);
            Choice2Cell(set, 3, FieldName, 3);

            Internal_Handset_Mic_Gain_Offset_List(set, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Handset_Mic_Gain_Offset_List</summary>
        public static void Set_Handset_Mic_Gain_Offset_List(ISet self)
        {
            // Grandparent record number serves as the index, matching
            // Get_Handset_Mic_Gain_Offset_List.
            IRecSet set = (self as IRecSet);
            int sel_audio_profile_index = (set.Parent.Parent as IRecord).RecNum;

            Internal_Handset_Mic_Gain_Offset_List(set, sel_audio_profile_index, false);
        }
        #endregion

        #region Mic Gain Offset List


        /// <summary>
        /// Rows 0 to 3 map to mic_gain_offset entries 2, 5, 7 and 6. Each row carries a duplex and
        /// a simplex value, and Path2Cell treats both as range fields.
        /// </summary>
        private static void Internal_Handset_Mic_Gain_Offset_List(IRecSet set, int index, bool bPath2Cell)
        {
            Path2Cell(set, 0, Duplex, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/mic_gain_offset[2]/duplex", index), bPath2Cell);
            Path2Cell(set, 0, Simplex, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/mic_gain_offset[2]/simplex", index), bPath2Cell);
            Path2Cell(set, 1, Duplex, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/mic_gain_offset[5]/duplex", index), bPath2Cell);
            Path2Cell(set, 1, Simplex, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/mic_gain_offset[5]/simplex", index), bPath2Cell);
            Path2Cell(set, 2, Duplex, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/mic_gain_offset[7]/duplex", index), bPath2Cell);
            Path2Cell(set, 2, Simplex, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/mic_gain_offset[7]/simplex", index), bPath2Cell);
            Path2Cell(set, 3, Duplex, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/mic_gain_offset[6]/duplex", index), bPath2Cell);
            Path2Cell(set, 3, Simplex, string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/mic_gain_offset[6]/simplex", index), bPath2Cell);
        }

        #endregion
       
        #region Speaker

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Audio_Profiles</summary>
        ///<param name="self">Needs to be Audio_Profiles record.</param>
        public static void Get_UserProfile_Audio_Profiles(INode self)
        {
            // Here self's direct Parent is the audio profile record, one level closer than in the
            // list handlers, which go through set.Parent.Parent. The parent index still comes from
            // two levels above that record.
            IRecord audio_profile = (self.Parent as IRecord);
            int par_index = ((audio_profile.Parent.Parent as IRecord).RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;
            
            Internal_Audio_profiles(self, sel_audio_profile_index, true);
        }

        ///<summary or>PreCorvus Handlers auto-generated for Tetra.Packet.HardwareConstants.Audio_Profiles</summary>
        ///<param name="self">Needs to be Audio_Profiles record.</param>
        public static void Set_UserProfile_Audio_Profiles(INode self)
        {
            // Gives the same index as Get_UserProfile_Audio_Profiles; for example, parent record 0
            // with child record 1 gives audio_profiles[1].
            IRecord audio_profile = (self.Parent as IRecord);
            IRecord par_audio_profile = (audio_profile.Parent.Parent as IRecord);
            int par_index = (par_audio_profile.RecNum);
            int child_index = (audio_profile.RecNum);
            int sel_audio_profile_index = (par_index * 2) + child_index;
            
            Internal_Audio_profiles(self, sel_audio_profile_index, false);
        }
        #endregion

        #region Audio_profiles
        /// <summary>
        /// Pairs each named child field of set with the same-named field under
        /// audio_profiles[index] and copies in the direction given by flag. It covers five bool
        /// pairs, one list pair and one range pair.
        /// </summary>
        private static void Internal_Audio_profiles(INode set, int index, bool flag)
        {
            // set must be an INoneRecSet; the cast result is used without a null check.
            INoneRecSet inrSet = (set as INoneRecSet);
            // Odd-numbered locals are the table's own fields and even-numbered locals are the
            // configuration fields they mirror; new flags must keep this pairing.
            IBoolField b1 = inrSet.GetChild("noise_supressor_enabled") as IBoolField;
            IBoolField b2 = inrSet.GetField(string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/noise_supressor_enabled", index)) as IBoolField;
            IBoolField b3 = inrSet.GetChild("echo_canceller_enabled") as IBoolField;
            IBoolField b4 = inrSet.GetField(string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/echo_canceller_enabled", index)) as IBoolField;
            IBoolField b5 = inrSet.GetChild("agc_enabled") as IBoolField;
            IBoolField b6 = inrSet.GetField(string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/agc_enabled", index)) as IBoolField;
            IBoolField b7 = inrSet.GetChild("sidetone_flag") as IBoolField;
            IBoolField b8 = inrSet.GetField(string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/sidetone_flag", index)) as IBoolField;
            IBoolField b9 = inrSet.GetChild("sidetone_const_flag") as IBoolField;
            IBoolField b10 = inrSet.GetField(string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/sidetone_const_flag", index)) as IBoolField;
            IListField l1 = inrSet.GetChild("pwr_supply_voltage") as IListField;
            IListField l2 = inrSet.GetField(string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/pwr_supply_voltage", index)) as IListField;
            IRangeField r1 = inrSet.GetChild("audio_artifacts_reduction_level") as IRangeField;
            IRangeField r2 = inrSet.GetField(string.Format("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_profiles[{0}]/audio_artifacts_reduction_level", index)) as IRangeField;
            // Loading copies both current and default values. The bool and list pairs are
            // dereferenced without null checks, so each must resolve, or a NullReferenceException
            // stops the copy partway with earlier fields already updated.
            if (flag)
            {
                b1.CPValue = b2.CPValue;
                b1.DefaultCPValue = b2.DefaultCPValue;
                b3.CPValue = b4.CPValue;
                b3.DefaultCPValue = b4.DefaultCPValue;
                b5.CPValue = b6.CPValue;
                b5.DefaultCPValue = b6.DefaultCPValue;
                b7.CPValue = b8.CPValue;
                b7.DefaultCPValue = b8.DefaultCPValue;
                b9.CPValue = b10.CPValue;
                b9.DefaultCPValue = b10.DefaultCPValue;
                l1.CPValue = l2.CPValue;
                l1.DefaultCPValue = l2.DefaultCPValue;
                // The artifacts reduction level is the only optional pair: if either side is
                // missing, it is skipped in both directions.
                if (r1 != null && r2 != null)
                {
                    r1.CPValue = r2.CPValue;
                    r1.DefaultCPValue = r2.DefaultCPValue;
                }
            }
            else
            {
                // Saving writes each table field's Value into the configuration field's CPValue
                // and leaves defaults unchanged, the same as Path2Cell does.
                b2.CPValue = b1.Value;
                b4.CPValue = b3.Value;
                b6.CPValue = b5.Value;
                b8.CPValue = b7.Value;
                b10.CPValue = b9.Value;
                l2.CPValue = l1.Value;
                if (r1 != null && r2 != null)
                {
                    r2.CPValue = r1.Value;
                }
            }
        }
        #endregion
    }

}
