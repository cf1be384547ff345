/*
 * Static getter and setter pairs that back virtual configuration fields. Each takes the field
 * being read or written (self), reaches real fields in the tree by relative ("../") or absolute
 * /cp_all_t paths, and converts between the shown value and the stored one. Most one-touch button
 * accessors first ask GetOtbFunctionID what the button does and return a neutral default such as
 * 0, "0" or "" when it is not the expected function; setters usually also require
 * ValidateConsInternal and sometimes Applicable. Recurring conversions are 1-based stored index to
 * 0-based selection, the stored 255 shown as 0, milliseconds to seconds, and a TSI string split
 * into country, network and subscriber parts. Some setters copy one value into every audio profile
 * row while the matching getter reads row 0 only.
 */
using System;
using System.Collections.Generic;
using System.Text;

using BELVEVEX.DL.Interface;

using Tetra.Packet.Constants;
using Tetra.Packet.Constraints;
using static Tetra.Packet.Constraints.ButtonsAndKeys;

namespace Tetra.Packet.VirtualValues
{
    /// <summary>
    /// Holds no per-call state beyond the two alias constants; every member works only through the
    /// IField, ISet or INode it is handed and the tree it reaches from there.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Alias shown for the folder that TmoDGNA.Get_DGNA_Folder_AliasField returns while that
        /// alias field holds an empty string.
        /// </summary>
        private const string CP_TG_DGNA_ALIAS = "Dynamic";
        /// <summary>
        /// Alias shown for the folder that TmoDGNA.Get_Foreign_DGNA_Folder_AliasField returns while
        /// that alias field is empty.
        /// </summary>
        private const string CP_TG_Foreign_DGNA_ALIAS = "Foreign";

        #region OTB programmable buttons

		/// <summary>
		/// Shown value for the index of a button whose function id is 71: the stored 1-based
		/// ../index becomes 0-based.
		/// </summary>
		public static object Get_OTB_index_display_gatt_service_data(IField self)
        {
			// Any other function id gives 0, so the control shows the first entry rather than a
			// real selection.
			if (GetOtbFunctionID(self) == 71)
			{
				int index = Convert.ToInt32( self.GetField("../index").CPValue );
				if(index > 0)
				{
					// Stored 1 gives 0 and stored 4 gives 3.
					return (index-1);
				}
				
				// A stored 0 or a negative value means no selection and is shown as -1.
				return -1;
			}
			return 0;
        }

        
		/// <summary>
		/// Joins the three call_target_id parts of a function-15 button into one TSI digit string;
		/// Set_OTB_template_message_tsi splits such a string back into the same fields.
		/// </summary>
		public static object Get_OTB_template_message_tsi(IField self)
		{
			// Any other function id shows "0".
			if (GetOtbFunctionID(self) == 15)
			{
				IField country = self.GetField("../destination_address/call_target_id/mobile_country_code");
				IField network = self.GetField("../destination_address/call_target_id/mobile_network_code");
				IField subscriber = self.GetField("../destination_address/call_target_id/short_subscriber_identity");

				StringBuilder strTSI = new StringBuilder();
				// Convert.ToUInt32 throws on a negative or non-numeric stored value; nothing here
				// catches it.
				uint vCountry = Convert.ToUInt32(country.CPValue);
				uint vNetwork = Convert.ToUInt32(network.CPValue);
				uint vSubscriber = Convert.ToUInt32(subscriber.CPValue);

				// A five-digit network code (10000 to 99999) selects the fixed 3+5+8 layout,
				// giving a 16-character string, which the setter's 16-character branch reads back.
				if (vNetwork.ToString().Length == 5)
				{
                    // MCC: 3 digits
                    // MNC: 5 digits
                    // SSI: 8 digits
					strTSI.Append(vCountry.ToString("D3"));
					strTSI.Append(vNetwork.ToString("D5"));
					strTSI.Append(vSubscriber.ToString("D8"));
				}
				else if (vCountry > 0)
				{
                    // MCC: up to 3 digits
                    // MNC: 4 or 5 digits
                    // SSI: 8 digits
					strTSI.Append(vCountry.ToString());
					// Example: country 234, network 12, subscriber 5 gives "234" + "0012" +
					// "00000005", 15 characters, which the setter's 13-to-15 branch splits back as
					// 234, 12 and 5.
					strTSI.Append(vNetwork.ToString("D4"));
					strTSI.Append(vSubscriber.ToString("D8"));
				}
				else if (vNetwork > 0)
				{
                    // MCC: 0
                    // MNC: 14 bits
                    // SSI: 8 digits
					strTSI.Append(vNetwork.ToString());
					// Example: country 0, network 7, subscriber 42 gives "700000042"; the setter's
					// 9-to-12 branch takes the leading "7" as network and 0 as country.
					strTSI.Append(vSubscriber.ToString("D8"));
				}
				else if (vSubscriber > 0)
				{
                    // MCC: 0
                    // MNC: 0
                    // SSI: 0 or 24 bits
                    strTSI.Append(vSubscriber.ToString());
				}
				else
					strTSI.Append("0");

				// A TSI with every part 0 comes back as "0".
				return strTSI.ToString();
			}
			else
				return "0";
		}

		/// <summary>
		/// Parses a TSI digit string into mobile_country_code, mobile_network_code and
		/// short_subscriber_identity, then sets addr_type_identifier from which parts ended up
		/// non-zero.
		/// </summary>
		public static void Set_OTB_template_message_tsi(IField self, object value)
		{
			// A null value changes nothing; any other value is turned into text with ToString.
			if (value != null)
			{
				IField addr_type = self.GetField("../destination_address/call_target_id/addr_type_identifier");
				IField country = self.GetField("../destination_address/call_target_id/mobile_country_code");
				IField network = self.GetField("../destination_address/call_target_id/mobile_network_code");
				IField subscriber = self.GetField("../destination_address/call_target_id/short_subscriber_identity");

				// The four fields are looked up before this check but written only when the button
				// is function 15, its constraints validate and the field is applicable.
				if ((GetOtbFunctionID(self) == 15 &&
					(self).ValidateConsInternal((INode)(self))) &&
					self.Applicable)
				{
					string strTSI = value.ToString();

					// Digit counts used to cut the string: country 3, network 4 or 5, subscriber
					// 8; 12, 15 and 16 are the total lengths that separate the branches below.
					int TSI_COUNTRY_CNT = 3;
					int TSI_NETWORK_CNT = 4;
					int TSI_SHORT_CNT = 5;
					int TSI_SUBSCRIBER_CNT = 8;

					int TSI_CORRECT_CNT = 12;
					int TSI_COUNTRY_NETWORK_ADDED_CNT = 15;
					int TSI_WHOLE_CNT = 16;

					// 16 characters: the first 3 are country, the next 5 network, the last 8
					// subscriber. Example: "2340123456789012" gives 234, 1234 and 56789012.
					if (strTSI.Length == TSI_WHOLE_CNT)
					{
						subscriber.CPValue = uint.Parse(strTSI.Substring(strTSI.Length - TSI_SUBSCRIBER_CNT, TSI_SUBSCRIBER_CNT));
						network.CPValue = uint.Parse(strTSI.Substring(strTSI.Length - TSI_SUBSCRIBER_CNT - TSI_SHORT_CNT, TSI_SHORT_CNT));
						// uint.Parse throws on any non-digit character; the exception reaches the
						// caller.
						country.CPValue = uint.Parse(strTSI.Substring(0, TSI_COUNTRY_CNT));
					}
					else if ((TSI_COUNTRY_NETWORK_ADDED_CNT >= strTSI.Length) && (strTSI.Length > TSI_CORRECT_CNT))
					{
						subscriber.CPValue = uint.Parse(strTSI.Substring(strTSI.Length - TSI_SUBSCRIBER_CNT, TSI_SUBSCRIBER_CNT));
						network.CPValue = uint.Parse(strTSI.Substring(strTSI.Length - TSI_CORRECT_CNT, TSI_NETWORK_CNT));
						country.CPValue = uint.Parse(strTSI.Substring(0, strTSI.Length - TSI_CORRECT_CNT));
					}
					else if ((TSI_CORRECT_CNT >= strTSI.Length) && (strTSI.Length > TSI_SUBSCRIBER_CNT))
					{
						subscriber.CPValue = uint.Parse(strTSI.Substring(strTSI.Length - TSI_SUBSCRIBER_CNT, TSI_SUBSCRIBER_CNT));
						network.CPValue = uint.Parse(strTSI.Substring(0, strTSI.Length - TSI_SUBSCRIBER_CNT));
						country.CPValue = 0;
					}
					else if ((TSI_SUBSCRIBER_CNT >= strTSI.Length) && (strTSI.Length > 0))
					{
						subscriber.CPValue = uint.Parse(strTSI);
						network.CPValue = 0;
						country.CPValue = 0;
					}

					// An empty string or one longer than 16 matches no branch, so the part fields
					// keep their old values, but addr_type is still recomputed from them here.
					if (Convert.ToUInt32(subscriber.CPValue) > 0)
					{
						// Subscriber plus a country or network code gives type 2, subscriber alone
						// gives type 1, and no subscriber gives type 0 whatever the codes hold.
						if (Convert.ToUInt32(country.CPValue) > 0 || Convert.ToUInt32(network.CPValue) > 0)
						{
							addr_type.CPValue = 2;
						}
						else
						{
							addr_type.CPValue = 1;
						}
					}
					else
						addr_type.CPValue = 0;
				}
			}
		}

        /// <summary>
        /// Returns the stored proximity pairing duration as an int with no unit change, unlike the
        /// timer getters further down, which divide by 1000.
        /// </summary>
        public static object Get_OTB_tmr_bt_proximity_pairing_max_duration(IField self)
        {
            var field = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_bt_proximity_pairing_max_duration");
            return Convert.ToInt32(field.CPValue);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "self")]
        public static object Get_OTB_tmr_otb_display_bt_gatt_senser_data_duration(IField self)
        {
            var field = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_otb_display_bt_gatt_senser_data_duration");
            return Convert.ToInt32(field.CPValue);
        }
        #endregion OTB programmable buttons

        #region RCP 3xxx BT MMI
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "self")]
        public static object Get_gatt_characteristic_in_service_virtual_characteristics(IField self)
        {
            // Reads the sibling "characteristics" field of the same record; the stored 255 is
            // shown as 0 and every other value passes through unchanged.
            IRangeField parent = ((self.Parent as IRecord)["characteristics"]) as IRangeField;

            int value;
            // A value that does not parse as an int skips the 255 check and is returned as stored.
            if (int.TryParse(parent.CPValue.ToString(), out value))
            {
                if (value == 255)
                {
                    return 0;
                }
            }

            return parent.CPValue;
        }

        /// <summary>
        /// Inverse of the getter above: a shown 0 is stored as 255, anything else is written
        /// unchanged, so 0 and 255 cannot both be kept as distinct stored values.
        /// </summary>
        public static void Set_gatt_characteristic_in_service_virtual_characteristics(IField self, object val)
        {
            IRangeField parent = ((self.Parent as IRecord)["characteristics"]) as IRangeField;

            int num;
            if( int.TryParse(val.ToString(), out num))
            {
                // The early return keeps the unchanged write below from overwriting the 255 just
                // stored.
                if (num == 0)
                {
                    parent.CPValue = 255;
                    return;
                }
            }

            parent.CPValue = val;
        }


        /// <summary>
        /// Same 255-to-0 mapping as the characteristics getter, applied to the sibling "service"
        /// field.
        /// </summary>
        public static object Get_gatt_characteristic_in_service_virtual_service(IField self)
        {
            IRangeField parent = ((self.Parent as IRecord)["service"]) as IRangeField;

            int value;
            if (int.TryParse(parent.CPValue.ToString(), out value))
            {
                if (value == 255)
                {
                    return 0;
                }
            }

            return parent.CPValue;
        }

        /// <summary>
        /// Stores a shown 0 as 255 in the sibling "service" field and writes any other value
        /// unchanged.
        /// </summary>
        public static void Set_gatt_characteristic_in_service_virtual_service(IField self, object val)
        {
            IRangeField parent = ((self.Parent as IRecord)["service"]) as IRangeField;

            int num;
            if (int.TryParse(val.ToString(), out num))
            {
                if (num == 0)
                {
                    parent.CPValue = 255;
                    return;
                }
            }

            parent.CPValue = val;
        }

        #endregion RCP 3xxx BT MMI

        #region BC 3xx LED MMI
        /// <summary>
        /// Exposes bit 4 (mask 0x10) of the first byte of audio_power_down_level as 0 or 1; the
        /// other bits of that byte are left to other fields.
        /// </summary>
        public static object Get_Audio_power_down_level_virtual(IField self)
        {
            IField field = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_power_down_level");
            Byte nValue = ((byte[])field.CPValue)[0];
            // Example: stored byte 0x13 gives (0x13 & 0x10) >> 4 = 1; stored 0x03 gives 0.
            return (nValue & 0x10) >> 4;
        }

        /// <summary>
        /// Writes val into bit 4 of the first byte and keeps the other seven bits; val must be a
        /// boxed int for the (int) cast.
        /// </summary>
        public static void Set_Audio_power_down_level_virtual(IField self, object val)
        {
            IField field = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_params/audio_power_down_level");
            Byte[] byteContent = (byte[])field.CPValue;
            // 0xEF clears bit 4 before the new bit is ORed in. Example: byte 0x03 with val 1 gives
            // 0x13; byte 0x13 with val 0 gives 0x03.
            Byte nValue = (Byte)((byteContent[0] & 0xEF) | ((int)val << 4));
            // With a RecordTracker present, a cloned array is assigned back through CPValue, so
            // the write goes through the field's setter instead of only mutating the array
            // obtained from it.
            if (self.Document.RecordTracker != null)
            {
                Byte[] byteContentNew = (Byte[])byteContent.Clone();
                byteContentNew[0] = nValue;
                field.CPValue = byteContentNew;
            }
            else
            {
                // Without a tracker, the array obtained from CPValue is edited in place and never
                // assigned back to the field.
                byteContent[0] = nValue;
            }
        }
        #endregion BC 3xx LED MMI

        #region RCP 3xxx BT MMI 4R20
        /// <summary>
        /// Same 255-to-0 display mapping as the gatt service getters above, applied to the routing
        /// table record's sibling "service" field.
        /// </summary>
        public static object Get_gatt_routing_table_virtual_service(IField self)
        {
            IRangeField parent = ((self.Parent as IRecord)["service"]) as IRangeField;

            int value;
            if (int.TryParse(parent.CPValue.ToString(), out value))
            {
                if (value == 255)
                {
                    return 0;
                }
            }

            return parent.CPValue;
        }

        /// <summary>
        /// Stores a shown 0 as 255 in the routing table's sibling "service" field; any other value
        /// is written unchanged.
        /// </summary>
        public static void Set_gatt_routing_table_virtual_service(IField self, object val)
        {
            IRangeField parent = ((self.Parent as IRecord)["service"]) as IRangeField;

            int num;
            if (int.TryParse(val.ToString(), out num))
            {
                if (num == 0)
                {
                    parent.CPValue = 255;
                    return;
                }
            }

            parent.CPValue = val;
        }

        #endregion RCP 3xxx BT MMI 4R20

        #region VirtualOTAPTimestamp
        /// <summary>
        /// Formats the last installed OTAP timestamp as "MM-dd, HH:mm", or returns "N/A" when no
        /// timestamp is recorded or it cannot be built.
        /// </summary>
        public static object Get_Virtual_Otap_Timestamp(IField self)
        {
            string VirtualOtapTimestamp = "N/A";
            try
            {
                int month = Convert.ToInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sds_otap/last_otap_installed_info/timestamp/month").CPValue);
                int day = Convert.ToInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sds_otap/last_otap_installed_info/timestamp/day").CPValue);
                // Month or day 0 means nothing was recorded, so hours and minutes are not read.
                if (month == 0 || day == 0)
                {
                    return VirtualOtapTimestamp;
                }

                int hour = Convert.ToInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sds_otap/last_otap_installed_info/timestamp/hours").CPValue);
                int minute = Convert.ToInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/sds_otap/last_otap_installed_info/timestamp/minutes").CPValue);

                // The record has no year, so the current year is used, which makes 29 February
                // fail in a non-leap year. The current second only fills the constructor and does
                // not appear in the output.
                DateTime datetime = new DateTime(DateTime.Now.Year, month, day, hour, minute, DateTime.Now.Second);

                // Example: month 3, day 7, hours 9, minutes 5 gives "03-07, 09:05".
                VirtualOtapTimestamp = string.Format("{0:MM-dd, HH:mm}", datetime);
                return VirtualOtapTimestamp;
            }
            catch
            {
                // Any failure, such as an out-of-range month or hour, a missing field or a failed
                // conversion, falls back to "N/A".
                return VirtualOtapTimestamp;
            }
        }
        #endregion VirtualOTAPTimestamp

        #region Synergy Virtual Top Item

        /// <summary>
        /// Values held in the first byte of a top_items record's "group" field: Empty marks a free
        /// slot and CIS marks a slot filled from idle_dialog_status_data items.
        /// </summary>
        private enum Top_Item_Group
        {
            Empty = 0,
            CIS = 1,
        }

        /// <summary>
        /// Synergy Virtual Top Item
        /// </summary>
        public static void Set_synergy_data_virtual_top_item_4sync(IField self, object val)
        {
            // Rebuilds the CIS entries of the top_items table from idle_dialog_status_data items;
            // val is not read. First every CIS top item is cleared, then free slots are refilled
            // in table order from the items list.
            var simpleGeneral = self.GetSet("/cp_all_t/cp_synergy_block/synergy_data/idle_dialog_status_data/items") as IRecSet;
            // top_items is reached as a child of the items set's grandparent, so the two tables
            // must keep that layout in the tree.
            var complex = simpleGeneral.Parent.Parent.GetChild("top_items") as IRecSet;

            // This clearing pass runs before the fill pass below, so old CIS entries become Empty
            // slots and are refilled instead of being left behind.
            foreach (IRecord item in complex)
            {
                if (((byte[])item["group"].CPValue)[0] == (byte)Top_Item_Group.CIS)
                {
                    ClearRecordOfTopTable(item);
                }
            }

            // j walks the items list; it moves on once for each Empty top slot reached, whether or
            // not that item was copied.
            int j = 0;
            foreach (IRecord recordItem in complex)
            {
                IField fInclude = recordItem["group"] as IField;

                // Only Empty slots are filled; slots of any other group keep their content and do
                // not move j.
                if (((byte[])fInclude.CPValue)[0] == (byte)Top_Item_Group.Empty)
                {
                    IRecord availableCISItem = simpleGeneral[j];
                    var id = availableCISItem["id"].CPValue;
                    var priority = availableCISItem["priority"].CPValue;
                    var font_type = availableCISItem["font_type"].CPValue;
                    var sub_group = availableCISItem["group"].CPValue;

                    // An item whose id, priority, font_type and group are all 0 counts as unused;
                    // its slot stays Empty and its position is consumed.
                    if (Convert.ToInt32(id) != 0 || Convert.ToInt32(priority) != 0 || Convert.ToInt32(font_type) != 0 ||
                        Convert.ToInt32(sub_group) != 0)
                    {
                        recordItem["id"].CPValue = id;
                        recordItem["priority"].CPValue = priority;
                        recordItem["font_type"].CPValue = font_type;
                        // The item's "group" value goes into the top item's "sub_group"; the top
                        // item's own "group" then becomes CIS, which marks it for clearing on the
                        // next call.
                        recordItem["sub_group"].CPValue = sub_group;

                        fInclude.CPValue = Top_Item_Group.CIS;

                        recordItem["timer_duration"].CPValue = availableCISItem["timer_duration"].CPValue;
                        recordItem["disable_inline_icon"].CPValue = availableCISItem["disable_inline_icon"].CPValue;
                        recordItem["multiple_lines"].CPValue = availableCISItem["multiple_lines"].CPValue;
                    }

                    j++;

                    // Stops once every item has been offered, so remaining Empty top slots stay
                    // Empty. Example: 3 items and 5 Empty slots fill at most the first 3 slots.
                    if (j >= simpleGeneral.TotalNum)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets a top_items record to the Empty state. Each field is null-checked, so a record
        /// that lacks one of them is still reset for the rest.
        /// </summary>
        private static void ClearRecordOfTopTable(IRecord x)
        {
            if (x["id"] != null)
            {
                x["id"].CPValue = 0;
            }
            if (x["priority"] != null)
            {
                x["priority"].CPValue = 0;
            }
            if (x["font_type"] != null)
            {
                x["font_type"].CPValue = 0;
            }
            if (x["sub_group"] != null)
            {
                x["sub_group"].CPValue = 0;
            }
            if (x["group"] != null)
            {
                x["group"].CPValue = Top_Item_Group.Empty;
            }

            if (x["timer_duration"] != null)
            {
                x["timer_duration"].CPValue = 0;
            }

            if (x["disable_inline_icon"] != null)
            {
                x["disable_inline_icon"].CPValue = 0;
            }

            if (x["multiple_lines"] != null)
            {
                x["multiple_lines"].CPValue = 0;
            }
        }

        #endregion

        #region Tones.tpt_option

        //sync 'TPT Select' for all modes.
        public static void Set_Tones_tpt_option(IField self, object value)
        {
            // Writes the same TPT option into every row of the audio profiles table, so the
            // setting is the same in every profile.
            IRecSet pAudioProfileTbl = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            for (int i = 0; i < pAudioProfileTbl.TotalNum; ++i)
            {
                pAudioProfileTbl[i, "tpt_option"].CPValue = value;
            }
        }

        //Defect 234854
        //to make TIMIP - Tones:TPT Select controls display data from profiles table into live block.
        public static object Get_Tones_tpt_option(IField self)
        {
            // Reads row 0 only; after the setter above every row holds the same value, so any row
            // would do.
            IRecSet pAudioProfileTbl = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            IField field = pAudioProfileTbl[0, "tpt_option"];
            return field.CPValue;
        }

        #endregion

        #region Tones.clear_to_send

        //sync 'Clear to send' for all modes.
        public static void Set_Tones_clear_to_send(IField self, object value)
        {
            // Copies one clear-to-send value into every audio profile row, the same fan-out as the
            // TPT option setter.
            IRecSet pAudioProfileTbl = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            for (int i = 0; i < pAudioProfileTbl.TotalNum; ++i)
            {
                pAudioProfileTbl[i, "clear_to_send"].CPValue = value;
            }
        }

        //Defect 234854
        //to make TIMIP - Tones:Clear to send controls display data from profiles table into live block.
        public static object Get_Tones_clear_to_send(IField self)
        {
            // Shows the clear-to-send value of profile row 0, which the setter keeps equal across
            // rows.
            IRecSet pAudioProfileTbl = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            IField field = pAudioProfileTbl[0, "clear_to_send"];
            return field.CPValue;
        }

        #endregion

        #region Tones.ring_tone_duplex

        /// <summary>
        /// Picks the duplex ring style column of row i: "ring_style" when the table has it,
        /// otherwise "tmo_duplex_ring_style", so both table layouts share one code path.
        /// </summary>
        private static IField GetFieldByRingToneDuplex(IRecSet newAudioProfileTbl, int i)
        {
            var ret = newAudioProfileTbl[i, "ring_style"];
            if (ret != null)
            {
                return ret;
            }
            else
            {
                ret = newAudioProfileTbl[i, "tmo_duplex_ring_style"];
                return ret;
            }
        }

        /// <summary>
        /// Simplex counterpart: "personal_ring_style" when present, otherwise
        /// "tmo_simplex_ring_style".
        /// </summary>
        private static IField GetFieldByRingToneSimplex(IRecSet newAudioProfileTbl, int i)
        {
            var ret = newAudioProfileTbl[i, "personal_ring_style"];
            if (ret != null)
            {
                return ret;
            }
            else
            {
                ret = newAudioProfileTbl[i, "tmo_simplex_ring_style"];
                return ret;
            }
        }

        /// <summary>
        /// Shows the duplex ring style of profile row 0 through whichever column
        /// GetFieldByRingToneDuplex picks.
        /// </summary>
        public static object Get_Tones_ring_tone_duplex(IField self)
        {
            IRecSet pAudioProfileTbl = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            IField field = GetFieldByRingToneDuplex(pAudioProfileTbl, 0);
            return field.CPValue;
        }

        /// <summary>
        /// Writes the duplex ring style into every profile row; the column is resolved again for
        /// each row.
        /// </summary>
        public static void Set_Tones_ring_tone_duplex(IField self, object value)
        {
            IRecSet pAudioProfileTbl = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            for (int i = 0; i < pAudioProfileTbl.TotalNum; ++i)
            {
                var item = GetFieldByRingToneDuplex(pAudioProfileTbl, i);
                item.CPValue = value;
            }
        }

        #endregion

        #region Tones.ring_tone_simplex
        /// <summary>
        /// Shows the simplex ring style of profile row 0.
        /// </summary>
        public static object Get_Tones_ring_tone_simplex(IField self)
        {
            IRecSet pAudioProfileTbl = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            IField field = GetFieldByRingToneSimplex(pAudioProfileTbl, 0);
            return field.CPValue;
        }

        /// <summary>
        /// Writes the simplex ring style into every profile row through GetFieldByRingToneSimplex.
        /// </summary>
        public static void Set_Tones_ring_tone_simplex(IField self, object value)
        {
            IRecSet pAudioProfileTbl = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table") as IRecSet;
            for (int i = 0; i < pAudioProfileTbl.TotalNum; ++i)
            {
                var item = GetFieldByRingToneSimplex(pAudioProfileTbl, i);
                item.CPValue = value;
            }
        }
        #endregion

        #region Default Dynamic Address
        /// <summary>
        /// This getter and the _ssi getter below read the same dmo_default_dynamic_addr field.
        /// </summary>
        public static object Get_OTB_dmo_default_dynamic_addr(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dynamic_addr_ro/dmo_default_dynamic_addr").CPValue);
        }

        /// <summary>
        /// Builds the full DMO default address string from country code, network code and
        /// subscriber part through Common_Util.GetDmoITSIString. The casts to uint hold because
        /// each part getter returns a boxed uint.
        /// </summary>
        public static object Get_OTB_dmo_default_dynamic_addr_full(IField self)
        {
            uint dmo_default_dynamic_addr_mcc = (uint)Get_OTB_dmo_default_dynamic_addr_mcc(self);
            uint dmo_default_dynamic_addr_mnc = (uint)Get_OTB_dmo_default_dynamic_addr_mnc(self);
            uint dmo_default_dynamic_addr_ssi = (uint)Get_OTB_dmo_default_dynamic_addr_ssi(self);
            return Common_Util.GetDmoITSIString(dmo_default_dynamic_addr_mcc, dmo_default_dynamic_addr_mnc, dmo_default_dynamic_addr_ssi);
        }

        public static object Get_OTB_dmo_default_dynamic_addr_mcc(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dynamic_addr_ro/dmo_default_dynamic_addr_mni/mcc").CPValue);
        }

        public static object Get_OTB_dmo_default_dynamic_addr_mnc(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dynamic_addr_ro/dmo_default_dynamic_addr_mni/mnc").CPValue);
        }

        public static object Get_OTB_dmo_default_dynamic_addr_ssi(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dynamic_addr_ro/dmo_default_dynamic_addr").CPValue);
        }

        /// <summary>
        /// Reads the same field as Get_OTB_tmo_default_dynamic_addr_ssi.
        /// </summary>
        public static object Get_OTB_tmo_default_dynamic_addr(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dynamic_addr_ro/tmo_default_dynamic_addr").CPValue);
        }

        /// <summary>
        /// TMO counterpart of the full address getter above; it formats with
        /// Common_Util.GetTmoITSIString.
        /// </summary>
        public static object Get_OTB_tmo_default_dynamic_addr_full(IField self)
        {
            uint tmo_default_dynamic_addr_mcc = (uint)Get_OTB_tmo_default_dynamic_addr_mcc(self);
            uint tmo_default_dynamic_addr_mnc = (uint)Get_OTB_tmo_default_dynamic_addr_mnc(self);
            uint tmo_default_dynamic_addr_ssi = (uint)Get_OTB_tmo_default_dynamic_addr_ssi(self);
            return Common_Util.GetTmoITSIString(tmo_default_dynamic_addr_mcc, tmo_default_dynamic_addr_mnc, tmo_default_dynamic_addr_ssi);
        }

        public static object Get_OTB_tmo_default_dynamic_addr_mcc(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dynamic_addr_ro/tmo_default_dynamic_addr_mni/mcc").CPValue);
        }

        public static object Get_OTB_tmo_default_dynamic_addr_mnc(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dynamic_addr_ro/tmo_default_dynamic_addr_mni/mnc").CPValue);
        }

        public static object Get_OTB_tmo_default_dynamic_addr_ssi(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dynamic_addr_ro/tmo_default_dynamic_addr").CPValue);
        }
        #endregion

        #region Controllable Dynamic Address
        /// <summary>
        /// The remote-controllable addresses follow the default address getters above but read the
        /// rw dynamic_addr_rw block instead of the ro block.
        /// </summary>
        public static object Get_OTB_dmo_remote_controllable_dynamic_addr(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dmo_remote_controllable_dynamic_addr").CPValue);
        }

        /// <summary>
        /// Full DMO remote-controllable address: country code, network code and subscriber part
        /// read from the rw block and joined by GetDmoITSIString.
        /// </summary>
        public static object Get_OTB_dmo_remote_controllable_dynamic_addr_full(IField self)
        {
            uint dmo_remote_controllable_dynamic_addr_mcc = (uint)Get_OTB_dmo_remote_controllable_dynamic_addr_mcc(self);
            uint dmo_remote_controllable_dynamic_addr_mnc = (uint)Get_OTB_dmo_remote_controllable_dynamic_addr_mnc(self);
            uint dmo_remote_controllable_dynamic_addr_ssi = (uint)Get_OTB_dmo_remote_controllable_dynamic_addr_ssi(self);
            return Common_Util.GetDmoITSIString(dmo_remote_controllable_dynamic_addr_mcc, dmo_remote_controllable_dynamic_addr_mnc, dmo_remote_controllable_dynamic_addr_ssi);
        }

        public static object Get_OTB_dmo_remote_controllable_dynamic_addr_mcc(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dmo_remote_controllable_dynamic_addr_mni/mcc").CPValue);
        }

        public static object Get_OTB_dmo_remote_controllable_dynamic_addr_mnc(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dmo_remote_controllable_dynamic_addr_mni/mnc").CPValue);
        }

        public static object Get_OTB_dmo_remote_controllable_dynamic_addr_ssi(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/dmo_remote_controllable_dynamic_addr").CPValue);
        }

        public static object Get_OTB_tmo_remote_controllable_dynamic_addr(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr").CPValue);
        }

        /// <summary>
        /// Full TMO remote-controllable address, joined by GetTmoITSIString.
        /// </summary>
        public static object Get_OTB_tmo_remote_controllable_dynamic_addr_full(IField self)
        {
            uint tmo_remote_controllable_dynamic_addr_mcc = (uint)Get_OTB_tmo_remote_controllable_dynamic_addr_mcc(self);
            uint tmo_remote_controllable_dynamic_addr_mnc = (uint)Get_OTB_tmo_remote_controllable_dynamic_addr_mnc(self);
            uint tmo_remote_controllable_dynamic_addr_ssi = (uint)Get_OTB_tmo_remote_controllable_dynamic_addr_ssi(self);
            return Common_Util.GetTmoITSIString(tmo_remote_controllable_dynamic_addr_mcc, tmo_remote_controllable_dynamic_addr_mnc, tmo_remote_controllable_dynamic_addr_ssi);
        }

        public static object Get_OTB_tmo_remote_controllable_dynamic_addr_mcc(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr_mni/mcc").CPValue);
        }

        public static object Get_OTB_tmo_remote_controllable_dynamic_addr_mnc(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr_mni/mnc").CPValue);
        }

        public static object Get_OTB_tmo_remote_controllable_dynamic_addr_ssi(IField self)
        {
            return Convert.ToUInt32(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/dynamic_addr_rw/tmo_remote_controllable_dynamic_addr").CPValue);
        }
        #endregion

        #region LED Display
        /// <summary>
        /// Mirrors the field of the same name in the sibling "led" record, so the virtual control
        /// and the LED record share one stored value.
        /// </summary>
        public static object Get_Virtual_backlight_LED_intensity(IField self)
        {
            IRecord position = self.Parent.GetSibling("led") as IRecord;
            return position[self.Name].CPValue;
        }

        public static void Set_Virtual_backlight_LED_intensity(IField self, object val)
        {
            // The write happens only when DualControlHead.Visible_Constraint_Only_TSCH holds for
            // this field; otherwise the value is dropped without any error.
            if (DualControlHead.Visible_Constraint_Only_TSCH(self))
            {
                IRecord position = self.Parent.GetSibling("led") as IRecord;
                // The on/off value becomes an intensity: true stores 100, false stores 0.
                position[self.Name].CPValue = Convert.ToBoolean(val) ? 100 : 0;
            }
        }
        #endregion

        #region Tones_User_Imported_ToneList
        /// <summary>
        /// Returns the first cursor value of this list field as an int, which is the field's
        /// position in its list; a node that is not an IListField gives 0.
        /// </summary>
        public static object Get_UserImportedTones_ToneName(INode self)
        {
            IListField toneName = self as IListField;
            if (toneName != null)
            {
                return Convert.ToInt32(toneName.Cursor.GetValue(0));
            }

            return 0;
        }

        #endregion

        #region WIFI

        /// <summary>
        /// Same formatting and "N/A" rules as Get_Virtual_Otap_Timestamp, applied to the WLAN OTAP
        /// last-installed timestamp.
        /// </summary>
        public static object Get_Virtual_Wifi_Otap_Timestamp(IField self)
        {
            try
            {
                int month = Convert.ToInt32(self.GetField("/cp_all_t/cp_conn_block/conn_data/rw/wlan_otap_data/last_installed_info/timestamp/month").CPValue);
                int day = Convert.ToInt32(self.GetField("/cp_all_t/cp_conn_block/conn_data/rw/wlan_otap_data/last_installed_info/timestamp/day").CPValue);
                if (month == 0 || day == 0)
                {
                    return "N/A";
                }

                int hour = Convert.ToInt32(self.GetField("/cp_all_t/cp_conn_block/conn_data/rw/wlan_otap_data/last_installed_info/timestamp/hours").CPValue);
                int minute = Convert.ToInt32(self.GetField("/cp_all_t/cp_conn_block/conn_data/rw/wlan_otap_data/last_installed_info/timestamp/minutes").CPValue);

                // Built from the current year, so a date that does not exist this year throws and
                // lands in the catch below.
                DateTime datetime = new DateTime(DateTime.Now.Year, month, day, hour, minute, DateTime.Now.Second);

                string VirtualWifiOtapTimestamp = string.Format("{0:MM-dd, HH:mm}", datetime);
                return VirtualWifiOtapTimestamp;
            }
            catch
            {
                return "N/A";
            }
        }

        #endregion WIFI

        #region talkgroup select OTB
        /// <summary>
        /// Turns the stored 1-based index at fldname into a 0-based selection: 3 gives 2, while 0
        /// or a negative value gives -1.
        /// </summary>
        private static object __Get_OTB_tg_index(IField self, String fldname)
        {
            int index = Convert.ToInt32(self.GetField(fldname).CPValue);

            if (index > 0)
            {
                return (index - 1);
            }

            return -1;
        }

        /// <summary>
        /// Shows the talkgroup index of a function-48 button when its destination talkgroup_type
        /// equals tgType; any mismatch, or a missing list field, shows 0.
        /// </summary>
        private static object _Get_OTB_tg_index(IField self, int tgType)
        {
            if (GetOtbFunctionID(self) == 48)
            {

                IListField addrTgType = self.GetField("../destination_address/talkgroup_type") as IListField;
                if (addrTgType != null && Convert.ToInt32(addrTgType.CPValue) == tgType)
                {
                    return __Get_OTB_tg_index(self, "../index");
                }
                return 0;
            }

            return 0;
        }
        #endregion

        #region talkgroup select OTB_tmo
        /// <summary>
        /// tgType 0 selects the TMO talkgroup entries.
        /// </summary>
        public static object Get_OTB_index_tmo_tg(IField self)
        {
            return _Get_OTB_tg_index(self, 0);
        }
        #endregion

        #region talkgroup select OTB_dmo
        /// <summary>
        /// tgType 1 selects the DMO talkgroup entries.
        /// </summary>
        public static object Get_OTB_index_dmo_tg(IField self)
        {
            return _Get_OTB_tg_index(self, 1);
        }
        #endregion

        #region talkgroup select RCU
        /// <summary>
        /// RCU form of the talkgroup index: instead of checking a button's own function, it checks
        /// whether any RCU option button press selects a talkgroup, then reads the fixed first
        /// one_touch_table row.
        /// </summary>
        private static object _Get_RCU_tg_index(IField self, int tgType)
        {
            if (Is_Any_RCU_On_Specific_Function(self, RCU_Option_Button_Item.Select_Talk_Group))
            {
                // Absolute path to one_touch_table[0], so every RCU caller shares that one row
                // whatever record self belongs to.
                IListField addrTgType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table[0]/destination_address/talkgroup_type") as IListField;
                if (addrTgType != null && Convert.ToInt32(addrTgType.CPValue) == tgType)
                {
                    return __Get_OTB_tg_index(self, "/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table[0]/index");
                }

                return 0;
            }

            return 0;
        }
        #endregion

        #region talkgroup select RCU_tmo

        public static object Get_RCU_index_tmo_tg(IField self)
        {
            return _Get_RCU_tg_index(self, 0);
        }
        #endregion

        #region talkgroup select RCU_dmo
        public static object Get_RCU_index_dmo_tg(IField self)
        {
            return _Get_RCU_tg_index(self, 1);
        }
        #endregion
        /// <summary>
        /// True when the short, long or very-long RCU option button is set to nItemFunction; the
        /// three presses are compared as ints against the enum value.
        /// </summary>
        private static bool Is_Any_RCU_On_Specific_Function(INode self, RCU_Option_Button_Item nItemFunction)
        {
            IField fShort = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/rcu_short_option_button_function") as IListField;
            IField fLong = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/rcu_long_option_button_function") as IListField;
            IField fVeryLong = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/rcu_very_long_option_button_function") as IListField;
            int nVal = Convert.ToInt32(fShort.CPValue);
            if ((int)nItemFunction == nVal ||
                (int)nItemFunction == Convert.ToInt32(fLong.CPValue) ||
                (int)nItemFunction == Convert.ToInt32(fVeryLong.CPValue))
            {
                return true;
            }
            return false;

        }

        private static void _Set_RCU_tg_index(IField self, object val, bool cond)
        {
            // The inverse of __Get_OTB_tg_index: the 0-based selection is stored 1-based.
            if (cond)
            {
                int index = Convert.ToInt32(val);
                // A negative selection, such as the -1 that __Get_OTB_tg_index reports for no
                // selection, is not written.
                if (index >= 0)
                {
                    self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table[0]/index").CPValue = (index + 1);
                }
            }
        }
        /// <summary>
        /// The write goes through only when Applicable_Constraint_RCU_index_dmo_tg(self) is true.
        /// </summary>
        public static void Set_RCU_index_dmo_tg(IField self, object val)
        {
            _Set_RCU_tg_index(self, val, Applicable_Constraint_RCU_index_dmo_tg(self));
        }
        /////////////////////////////////////////////////////////////////////
        //RCU_TMO
        public static void Set_RCU_index_tmo_tg(IField self, object val)
        {
            _Set_RCU_tg_index(self, val, Applicable_Constraint_RCU_index_tmo_tg(self));
        }

        // dynamic_favorite_folders:favorite_elements_list{}
        private static void getset_dynamic_favorite_folders_favorite_elements_list(ISet self, bool isget)
        {
            // Copies between a folder's own favorite element set and a window of the shared
            // dynamic_favorite_elements_list; isget chooses the direction.
            IRecSet favouriteElementList = self.GetNode("/cp_all_t/cp_call_block/fixed_struct/dynamic_favorite_elements_list") as IRecSet;
            IRecSet favouriteElement = self as IRecSet;
            // The folder record that owns this set holds the window bounds:
            // first_favorite_element_index (1-based) and max_num_of_favorite_elements.
            IRecord x = self.Parent as IRecord;
            IField firstindex = x["first_favorite_element_index"];
            IField totalnum = x["max_num_of_favorite_elements"];
            int uFirstIndex = Convert.ToInt32(firstindex.CPValue);
            int nMaxNum = Convert.ToInt32(totalnum.CPValue);
            // A first index of 0 or below, or a count of 0 or below, leaves both tables untouched.
            if (uFirstIndex <= 0 || nMaxNum <= 0)
        	{
                return;
            }
            for ( int i = 0; i <  nMaxNum; i++)
            {
                int nTrueIndex;
                // Entry i of the folder maps to shared entry first - 1 + i. Example: first 5 and
                // count 3 map folder entries 0, 1 and 2 to shared entries 4, 5 and 6.
                nTrueIndex = i + uFirstIndex - 1;
                IRecord mRec = favouriteElement[i];
                IField mType = mRec["type"];
                IField mIndex = mRec["index"];
                IField mErasable = mRec["erasable"];
                IRecord mfavouriteElementList = favouriteElementList[nTrueIndex];
                IField mfavouriteElementListType = mfavouriteElementList["type"];
                IField mfavouriteElementListIndex = mfavouriteElementList["index"];
                IField mfavouriteElementListErasable = mfavouriteElementList["erasable"];
                // Get copies shared to folder and set copies folder to shared; only type, index
                // and erasable move, and the order of those three copies does not matter.
                if (isget)
                {
                    mType.CPValue = mfavouriteElementListType.CPValue;
                    mIndex.CPValue = mfavouriteElementListIndex.CPValue;
                    mErasable.CPValue = mfavouriteElementListErasable.CPValue;
                }
                else
                {
                    mfavouriteElementListType.CPValue = mType.CPValue;
                    mfavouriteElementListIndex.CPValue = mIndex.CPValue;
                    mfavouriteElementListErasable.CPValue = mErasable.CPValue;
                }
            }
        }

        /// <summary>
        /// Fills this folder's favorite element set from its window of the shared list.
        /// </summary>
        public static void Get_dynamic_favorite_folders_favorite_elements_list(ISet self)
        {
            getset_dynamic_favorite_folders_favorite_elements_list(self, true);
        }

        /// <summary>
        /// Writes this folder's favorite element set back into its window of the shared list.
        /// </summary>
        public static void Set_dynamic_favorite_folders_favorite_elements_list(ISet self)
        {
            getset_dynamic_favorite_folders_favorite_elements_list(self, false);
        }
        #region Emergency param

        /// <summary>
        /// Always shows 2 without reading any field.
        /// </summary>
        public static object Get_Virtual_Emergency_VIRTUAL_ALARM_DMO(IField self)
        {
            return 2;
        }

        /// <summary>
        /// Shows the ro emgcy_status flag when that path resolves to an IBoolField, otherwise 0.
        /// </summary>
        public static object Get_Virtual_Emergency_SDS_Status(IField self)
        {
            IBoolField fEmmgcyStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_status") as IBoolField;
            if (fEmmgcyStatus != null)
            {
                return fEmmgcyStatus.CPValue;
            }

            return 0;
        }

        /// <summary>
        /// Writes straight into the ro emgcy_status field when it exists; a missing field leaves
        /// nothing changed.
        /// </summary>
        public static void Set_Virtual_Emergency_SDS_Status(IField self, object val)
        {
            IField fEmmgcyStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_status");
            if (fEmmgcyStatus != null)
            {
                fEmmgcyStatus.CPValue = val;
            }
        }
        #endregion
        #region Call OTB
        #region phone call type
        /// <summary>
        /// For a function-12 button, shows the sibling private_call_type when it is an IListField;
        /// in every other case shows this field's own value.
        /// </summary>
        public static object Get_OTB_Phone_Call_Type(IField self)
        {
            if (GetOtbFunctionID(self) == 12)
            {
                IListField listFieldPrivateCallType = self.GetField("../private_call_type") as IListField;
                if (listFieldPrivateCallType != null)
                {
                    return listFieldPrivateCallType.CPValue;
                }
                else
                {
                    return self.CPValue;
                }
            }

            return self.CPValue;
        }

        /// <summary>
        /// Only a function-12 button whose constraints validate passes val on to private_call_type;
        /// otherwise nothing is written, not even this field itself.
        /// </summary>
        public static void Set_OTB_Phone_Call_Type(IField self, object val)
        {
            if (GetOtbFunctionID(self) == 12)
            {
                if (self.ValidateConsInternal(self))
                {
                    IField fieldPrivateCallType = self.GetField("../private_call_type");
                    if (fieldPrivateCallType != null)
                    {
                        fieldPrivateCallType.CPValue = val;
                    }
                }
            }
        }
        #endregion
        #endregion
        //////////////////////////////////////////////////////////////////
        #region Virtual Functions for TMO DGNA

        //Defect 251155
        //To resolve the issue which virtual DMO folder must contain DMO group but UImin validation message box display "The fixed_struct:45590/1024(1024 are the available entries. Currently, 1026 entries are configured.)"
        public static object Get_DGNA_folder_entries(IField self)
        {
            // Entry 256 is the folder that TmoDGNA.Get_FOLDER_ENTRY returns for this id; the
            // foreign getter below uses 257.
            object val = Get_DGNA_folder_entries(TmoDGNA.Get_FOLDER_ENTRY(self, 256));

            return val;
        }

        public static object Get_foreign_DGNA_folder_entries(IField self)
        {
            object val = Get_DGNA_folder_entries(TmoDGNA.Get_FOLDER_ENTRY(self, 257));

            return val;
        }

        /// <summary>
        /// Shows the folder's talkgroup_list_entries as a double; text that does not parse gives
        /// the int 0, so callers may see either type.
        /// </summary>
        private static object Get_DGNA_folder_entries(IRecord entry)
        {
            double cnt;
            if (double.TryParse(entry["talkgroup_list_entries"].CPValue.ToString(), out cnt))
            {
                return cnt;
            }

            return 0;
        }

        public static object Get_DGNA_folder_alias(IField self)
        {
            IField alias = TmoDGNA.Get_DGNA_Folder_AliasField(self);

            object val = Get_Folder_Alias_Value(alias, CP_TG_DGNA_ALIAS);

            return val;
        }

        public static object Get_foreign_DGNA_folder_alias(IField self)
        {
            IField alias = TmoDGNA.Get_Foreign_DGNA_Folder_AliasField(self);

            object val = Get_Folder_Alias_Value(alias, CP_TG_Foreign_DGNA_ALIAS);

            return val;
        }

        /// <summary>
        /// Returns the stored alias text, or defaultValue when it is empty, so an unnamed folder
        /// still shows "Dynamic" or "Foreign".
        /// </summary>
        private static object Get_Folder_Alias_Value(IField alias, string defaultValue)
        {
            string value = alias.CPValue.ToString();

            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            return alias.CPValue.ToString();
        }

        /// <summary>
        /// Writes val straight into the DGNA folder alias field; an empty value makes
        /// Get_DGNA_folder_alias show "Dynamic" again.
        /// </summary>
        public static void Set_DGNA_folder_alias(IField self, object val)
        {
            IField alias = TmoDGNA.Get_DGNA_Folder_AliasField(self);
            alias.CPValue = val;
        }

        public static void Set_foreign_DGNA_folder_alias(IField self, object val)
        {
            IField alias = TmoDGNA.Get_Foreign_DGNA_Folder_AliasField(self);
            alias.CPValue = val;
        }

        /// <summary>
        /// zone_timer timer_1 of folder 256 is stored in milliseconds and shown in seconds.
        /// </summary>
        public static object Get_DGNA_folder_timer_1(IField self)
        {
            IRecord folder = TmoDGNA.Get_FOLDER_ENTRY(self, 256);
            IField field = folder.GetNode("zone_timer").GetChild("timer_1") as IField;
            int vInMilliSec = Convert.ToInt32(field.CPValue);
            // Integer division truncates: 1500 ms shows as 1 and 999 ms shows as 0.
            int vInSec = vInMilliSec / 1000;
            return vInSec;
        }

        public static void Set_DGNA_folder_timer_1(IField self, object val)
        {
            IRecord folder = TmoDGNA.Get_FOLDER_ENTRY(self, 256);
            IField field = folder.GetNode("zone_timer").GetChild("timer_1") as IField;
            // Seconds become milliseconds: 2 is stored as 2000. A reading truncated by the getter
            // is therefore stored back as a whole second.
            int vInMilliSec = Convert.ToInt32(val) * 1000;
            field.CPValue = vInMilliSec;
        }

        /// <summary>
        /// Same millisecond-to-second display as timer_1, for zone_timer timer_2 of folder 256.
        /// </summary>
        public static object Get_DGNA_folder_timer_2(IField self)
        {
            IRecord folder = TmoDGNA.Get_FOLDER_ENTRY(self, 256);
            IField field = folder.GetNode("zone_timer").GetChild("timer_2") as IField;
            int vInMilliSec = Convert.ToInt32(field.CPValue);
            int vInSec = vInMilliSec / 1000;
            return vInSec;
        }

        /// <summary>
        /// Stores timer_2 in milliseconds: a shown 5 becomes 5000.
        /// </summary>
        public static void Set_DGNA_folder_timer_2(IField self, object val)
        {
            IRecord folder = TmoDGNA.Get_FOLDER_ENTRY(self, 256);
            IField field = folder.GetNode("zone_timer").GetChild("timer_2") as IField;
            int vInMilliSec = Convert.ToInt32(val) * 1000;
            field.CPValue = vInMilliSec;
        }
        #endregion

        #region user_id&& user_profile OTB
		/// <summary>
		/// True only when GetOtbFunctionID reports function 91.
		/// </summary>
		private static bool isChangeUserProfileOTB(IField self)
        {

			if (GetOtbFunctionID(self) == 91)
            {
				return true;
            }

			return false;
        }

		/// <summary>
		/// Shows ../index unchanged for a function-91 button; no 1-based shift is applied here,
		/// unlike the talkgroup and template indexes.
		/// </summary>
		public static object Get_OTB_user_profile_index(IField self)
        {
			if (isChangeUserProfileOTB(self))
            {
				return (Convert.ToInt32(self.GetField("../index").CPValue));
            }

			return 0;
        }

		/// <summary>
		/// Writes the value unchanged into ../index, and only when the button is function 91.
		/// </summary>
		public static void Set_OTB_user_profile_index(IField self, object value)
        {
			if (isChangeUserProfileOTB(self))
            {
				self.GetField("../index").CPValue = value;
            }
        }
        #endregion

        #region Group status OTB

		/// <summary>
		/// Shows the destination addr_type_identifier for a function-5 button, otherwise 0.
		/// </summary>
		public static object Get_OTB_group_status_address_type(IField self)
        {
			if (GetOtbFunctionID(self) == 5)
            {
				return Convert.ToInt32(self.GetField("../destination_address/call_target_id/addr_type_identifier").CPValue);
            }

			return 0;
        }

		/// <summary>
		/// A function-5 button whose constraints validate writes the value straight to
		/// addr_type_identifier.
		/// </summary>
		public static void Set_OTB_group_status_address_type(IField self, object value)
        {
			if (GetOtbFunctionID(self) == 5)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					self.GetField("../destination_address/call_target_id/addr_type_identifier").CPValue = value;
                }
            }
        }

		public static object Get_OTB_group_status_index(IField self)
        {
			if (GetOtbFunctionID(self) == 5)
            {
				// Stored 1 gives 0. Because the test is >= 0, a stored 0 gives -1 rather than
				// falling through to 0.
				int index = Convert.ToInt32(self.GetField("../index").CPValue);
				if (index >= 0)
				{
					return (index - 1);
				}	
            }

			return 0;
        }

		/// <summary>
		/// Turns the stored group SSI into the 1-based row of nam1_tg_list whose id matches it; the
		/// row is returned as an int.
		/// </summary>
		public static object Get_OTB_group_status_short_subscriber_identity(IField self)
        {
			if (GetOtbFunctionID(self) == 5)
            {
				double short_subscriber_identity = Convert.ToDouble(self.GetField("../destination_address/call_target_id/short_subscriber_identity").CPValue);
				if (short_subscriber_identity != 0)
                {
					// A linear search that stops at the first match, so with duplicate ids the
					// lowest row wins.
					IRecSet nam1_tg_list = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
					for (int i = 0; i < nam1_tg_list.TotalNum; i++)
                    {
						if (Convert.ToDouble(nam1_tg_list[i, "id"].CPValue) == short_subscriber_identity)
                        {
							return (i + 1);
                        }
                    }
                    
                }
            }

			// SSI 0, a non-function-5 button or an SSI not in the list all give the double 0,
			// which is the "None" choice the setter below treats as index 0.
			return (double)0;
        }

		/// <summary>
		/// Stores the SSI of the nam1 talkgroup the user picked. The SSI field is looked up before
		/// the function and constraint checks but is written only after both pass.
		/// </summary>
		public static void Set_OTB_group_status_short_subscriber_identity(IField self, object value)
        {
			IField ssiField = self.GetField("../destination_address/call_target_id/short_subscriber_identity");

			if (GetOtbFunctionID(self) == 5)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					int index = Convert.ToInt32(value);
					IRefField nam1Ref = self as IRefField;
					//Issue] Selecting "None" is causing the PTT_Button.Radio SSI field to contain 0x00:00:00:00:FF:FF (kInvalidTsiFromNam1TetraGroupMssni)
					//Solutions] If index is 0 : None condition, set value to 0 
					if (index == 0)
					{
						ssiField.CPValue = 0;
					}
					else
					{
						// The id comes from the record self references as an IRefField; a missing
						// or non-range id field leaves the SSI unchanged.
						IRangeField nam1IdField = (nam1Ref.SelRecord)["id"] as IRangeField;
						if (nam1IdField != null)
						{
							ssiField.CPValue = nam1IdField.Value;
						}
					}
                }
            }
        }

		/// <summary>
		/// Shows the destination target_type for a function-5 button, otherwise 0.
		/// </summary>
		public static object Get_OTB_group_status_target_type(IField self)
        {
			if (GetOtbFunctionID(self) == 5)
            {
				return Convert.ToInt32(self.GetField("../destination_address/target_type").CPValue);
            }

			return 0;
        }

		/// <summary>
		/// A function-5 button whose constraints validate writes val straight to target_type.
		/// </summary>
		public static void Set_OTB_group_status_target_type(IField self, object val)
        {
			if (GetOtbFunctionID(self) == 5)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					self.GetField("../destination_address/target_type").CPValue = val;
                }
            }
        }
        #endregion

        #region Audio profile
		/// <summary>
		/// Shows ../index unchanged for a function-29 button, otherwise 0.
		/// </summary>
		public static object Get_OTB_index_audio_profile_UNG(IField self)
        {
			if (GetOtbFunctionID(self) == 29)
            {
            	return Convert.ToInt32(self.GetField("../index").CPValue);
            }

			return 0;
        }
        #endregion

        #region status_user_otb
		/// <summary>
		/// Function 250 is the id GetOtbFunctionID reports for a stored function 5 that fails its
		/// group-status tests, so these private-status accessors share fields with the group-status
		/// ones above.
		/// </summary>
		public static object Get_OTB_private_status_address_type(IField self)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				return Convert.ToInt32(self.GetField("../destination_address/call_target_id/addr_type_identifier").CPValue);
            }

			return 0;
        }

		/// <summary>
		/// Writes the destination address type only for a function-250 button whose constraints
		/// validate.
		/// </summary>
		public static void Set_OTB_private_status_address_type(IField self, object value)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					self.GetField("../destination_address/call_target_id/addr_type_identifier").CPValue = value;
                }
            }
        }

		/// <summary>
		/// Same shift as Get_OTB_group_status_index: stored 1 gives 0 and stored 0 gives -1.
		/// </summary>
		public static object Get_OTB_private_status_index(IField self)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				int index = Convert.ToInt32(self.GetField("../index").CPValue);
				if (index >= 0)
				{
					return (index - 1);
				}	
            }

			return 0;
        }

		/// <summary>
		/// Shows the external subscriber number as text for a function-250 button; otherwise shows
		/// an empty string.
		/// </summary>
		public static object Get_OTB_private_status_ms_isdn(IField self)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				return Convert.ToString(self.GetField("../destination_address/external_subscriber_number").CPValue);
            }

			return "";
        }

		/// <summary>
		/// Writes the external subscriber number only for a function-250 button whose constraints
		/// validate; a missing field leaves nothing changed.
		/// </summary>
		public static void Set_OTB_private_status_ms_isdn(IField self, object value)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					IField fld = self.GetField("../destination_address/external_subscriber_number");

					if (fld == null)
					{
						return;
					}
					fld.CPValue = value;
				}
            }
        }

		/// <summary>
		/// Shows the destination subscriber part as a uint for a function-250 button; any other
		/// function shows the int 0.
		/// </summary>
		public static object Get_OTB_private_status_short_subscriber_identity(IField self)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				return Convert.ToUInt32(self.GetField("../destination_address/call_target_id/short_subscriber_identity").CPValue);
            }

			return 0;
        }

		/// <summary>
		/// Checks the Value of the ../function_ID list field instead of calling GetOtbFunctionID,
		/// so it relies on that field already showing 250.
		/// </summary>
		public static void Set_OTB_private_status_short_subscriber_identity(IField self, object value)
        {
			IListField OTBFunc = self.GetField("../function_ID") as IListField;
			IField dst_addr_ssi = self.GetField("../destination_address/call_target_id/short_subscriber_identity");

			if (OTBFunc.Value == 250)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					// The value goes through Convert.ToUInt32, so a negative or non-numeric value
					// throws instead of being stored.
					uint temp = Convert.ToUInt32(value);
					dst_addr_ssi.CPValue = temp;
                }
            }
        }

		/// <summary>
		/// Shows the destination network code as a uint for a function-250 button.
		/// </summary>
		public static object Get_OTB_private_status_mobile_network_code(IField self)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				return Convert.ToUInt32(self.GetField("../destination_address/call_target_id/mobile_network_code").CPValue);
            }

			return 0;
        }

		/// <summary>
		/// Like the SSI setter above, gated on ../function_ID showing 250 and on a passing
		/// constraint check.
		/// </summary>
		public static void Set_OTB_private_status_mobile_network_code(IField self, object value)
        {
			IListField OTBFunc = self.GetField("../function_ID") as IListField;
			IField dst_addr_MNC = self.GetField("../destination_address/call_target_id/mobile_network_code");

			if (OTBFunc.Value == 250)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					uint temp = Convert.ToUInt32(value);
					dst_addr_MNC.CPValue = temp;
                }
            }
        }

		/// <summary>
		/// Shows the destination country code as a uint for a function-250 button.
		/// </summary>
		public static object Get_OTB_private_status_mobile_country_code(IField self)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				return Convert.ToUInt32(self.GetField("../destination_address/call_target_id/mobile_country_code").CPValue);
            }

			return 0;
        }

		/// <summary>
		/// Writes the country code as a uint under the same ../function_ID and constraint gate.
		/// </summary>
		public static void Set_OTB_private_status_mobile_country_code(IField self, object value)
        {
			IListField OTBFunc = self.GetField("../function_ID") as IListField;
			IField dst_addr_MCC = self.GetField("../destination_address/call_target_id/mobile_country_code");

			if (OTBFunc.Value == 250)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					uint temp = Convert.ToUInt32(value);
					dst_addr_MCC.CPValue = temp;
                }
            }
        }

		/// <summary>
		/// Read-only view that joins the three destination parts into one TSI string for a
		/// function-250 button, otherwise an empty string.
		/// </summary>
		public static object Get_OTB_private_status_individual_tetra_subscriber_identity(IField self)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				uint dst_addr_MNC = Convert.ToUInt32(self.GetField("../destination_address/call_target_id/mobile_network_code").CPValue);
				uint dst_addr_MCC = Convert.ToUInt32(self.GetField("../destination_address/call_target_id/mobile_country_code").CPValue);
				uint dst_addr_SSI = Convert.ToUInt32(self.GetField("../destination_address/call_target_id/short_subscriber_identity").CPValue);

				// The parts are read network first but passed to GetTmoITSIString in country,
				// network, subscriber order.
				return Common_Util.GetTmoITSIString(dst_addr_MCC, dst_addr_MNC, dst_addr_SSI);
            }

			return string.Empty;
        }

		public static object Get_OTB_private_status_target_type(IField self)
        {
			if (GetOtbFunctionID(self) == 250)
            {
				return Convert.ToInt32(self.GetField("../destination_address/target_type").CPValue);
            }

			return 0;
        }
        #endregion

        #region template message otb
		/// <summary>
		/// Shows the destination address type for a function-9 button, otherwise 0.
		/// </summary>
		public static object Get_OTB_template_message_address_type(IField self)
        {
			if (GetOtbFunctionID(self) == 9)
            {
				return Convert.ToInt32(self.GetField("../destination_address/call_target_id/addr_type_identifier").CPValue);
            }

			return 0;
        }

		/// <summary>
		/// Writes the address type only for a function-9 button whose constraints validate.
		/// </summary>
		public static void Set_OTB_template_message_address_type(IField self, object val)
        {
			if (GetOtbFunctionID(self) == 9)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					self.GetField("../destination_address/call_target_id/addr_type_identifier").CPValue = val;
                }
            }
        }

		/// <summary>
		/// Shows the external subscriber number of a function-15 button as text; a missing field or
		/// any other function shows "".
		/// </summary>
		public static object Get_OTB_template_message_external_subscriber_num(IField self)
        {
			if (GetOtbFunctionID(self) == 15)
            {
				IField fld = self.GetField("../destination_address/external_subscriber_number");

				if (fld != null)
				{
					return Convert.ToString(fld.CPValue);
				}
            }

			return "";
        }

		/// <summary>
		/// Writes the external subscriber number only for a function-15 button whose constraints
		/// validate and whose field exists.
		/// </summary>
		public static void Set_OTB_template_message_external_subscriber_num(IField self, object value)
        {
			if (GetOtbFunctionID(self) == 15)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					IField fld = self.GetField("../destination_address/external_subscriber_number");

					if (fld != null)
					{
						fld.CPValue = value;
					}
				}
            }
        }

		/// <summary>
		/// Despite its name, this returns the destination mobile_network_code as a double for a
		/// function-15 button.
		/// </summary>
		public static object Get_OTB_template_message_group_issi(IField self)
        {
			if (GetOtbFunctionID(self) == 15)
            {
				return Convert.ToDouble(self.GetField("../destination_address/call_target_id/mobile_network_code").CPValue);
            }

			return (double)0;
        }

		/// <summary>
		/// Stores the chosen value as the network code, then copies the SSI of the talkgroup that
		/// the selected record's index_of_tg points at.
		/// </summary>
		public static void Set_OTB_template_message_group_issi(IField self, object val)
        {
			if (GetOtbFunctionID(self) == 15)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					if (self.Applicable)
					{
						self.GetField("../destination_address/call_target_id/mobile_network_code").CPValue = Convert.ToDouble(val);

						IField ssiField = self.GetField("../destination_address/call_target_id/short_subscriber_identity");
						// Casts self to IRefField without a check, so this setter expects a
						// reference field; a null index_of_tg leaves the SSI unchanged.
						IRefField index_of_tg_field = ((IRefField)self).SelRecord["index_of_tg"] as IRefField;
						if (index_of_tg_field != null)
						{
							// AbsIndex is 1-based and 0 means no talkgroup, so only a positive
							// index copies an SSI.
							if (index_of_tg_field.AbsIndex > 0)
							{
								IRecSet nam1_tg_list = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
								// AbsIndex 3 reads row 2 of nam1_tg_list.
								IRangeField rangeField = nam1_tg_list[Convert.ToInt32(index_of_tg_field.AbsIndex - 1), "id"] as IRangeField;
								if (rangeField != null)
								{
									ssiField.CPValue = rangeField.Value;
								}
							}
						}
					}
                }
            }
        }

		/// <summary>
		/// Shows the 0-based template index for function 15 or 9: stored 4 gives 3, while stored 0
		/// or any other function gives 0.
		/// </summary>
		public static object Get_OTB_template_message_index(IField self)
        {
			int funcID = 0;

			funcID = GetOtbFunctionID(self);

			if ((funcID == 15) || (funcID == 9))
            {
				int index = Convert.ToInt32(self.GetField("../index").CPValue);
				if (index > 0)
				{
					return (index - 1);
				}	

            }

			return 0;
        }

		/// <summary>
		/// Shows the destination SSI as a double for a function-15 button, otherwise the double 0.
		/// </summary>
		public static object Get_OTB_template_message_ssi(IField self)
        {
			if (GetOtbFunctionID(self) == 15)
            {
				return Convert.ToDouble(self.GetField("../destination_address/call_target_id/short_subscriber_identity").CPValue);
            }

			return (double)0;
        }

		/// <summary>
		/// Writes the SSI as a double only when the button is function 15, its constraints validate
		/// and the field is applicable.
		/// </summary>
		public static void Set_OTB_template_message_ssi(IField self, object value)
        {
			IField ssiField = self.GetField("../destination_address/call_target_id/short_subscriber_identity");

			if (GetOtbFunctionID(self) == 15)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					if (self.Applicable)
					{
						ssiField.CPValue = Convert.ToDouble(value);
					}
				}
            }
        }

		/// <summary>
		/// Shows 1 for a function-9 button and 0 for function 15 or any other function.
		/// </summary>
		public static object Get_OTB_template_message_type(IField self)
        {
			int funcID = 0;

			funcID = GetOtbFunctionID(self);

			if (funcID == 15)
            {
				return 0;
            }
            else if (funcID == 9)
            {
				return 1;
            }
            else
            {
				return 0;
            }
        }

		/// <summary>
		/// Shows the destination target_type for a function-15 button, otherwise 0.
		/// </summary>
		public static object Get_OTB_template_message_user_address_type(IField self)
        {
			if (GetOtbFunctionID(self) == 15)
            {
				return Convert.ToInt32(self.GetField("../destination_address/target_type").CPValue);
            }

			return 0;
        }

		/// <summary>
		/// Writes target_type only for a function-15 button whose constraints validate.
		/// </summary>
		public static void Set_OTB_template_message_user_address_type(IField self, object val)
        {
			if (GetOtbFunctionID(self) == 15)
            {
				if ((self).ValidateConsInternal((INode)(self)))
                {
					self.GetField("../destination_address/target_type").CPValue = val;
                }
            }
        }
        #endregion

        #region backlight_mode
		/// <summary>
		/// The UNG and NML variants return the same stored backlight_mode value.
		/// </summary>
		public static object Get_OTB_backlight_mode_UNG(IField self)
        {
			return Get_OTB_backlight_mode(self);
        }
		public static object Get_OTB_backlight_mode_NML(IField self)
        {
			return Get_OTB_backlight_mode(self);
		}

		/// <summary>
		/// Reads the whole backlight_mode field; the array variant below reads element 0 instead.
		/// </summary>
		private static object Get_OTB_backlight_mode(IField self)
		{
			IField backlight_mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/backlight_mode");
			return backlight_mode.CPValue;
		}

		/// <summary>
		/// The NML array variant delegates to the private UNG array reader, so both read
		/// backlight_mode[0].
		/// </summary>
		public static object Get_OTB_backlight_mode_NML_Array(IField self)
		{
			return Get_OTB_backlight_mode_UNG_Array(self);
		}

		private static object Get_OTB_backlight_mode_UNG_Array(IField self)
        {
            IField backlight_mode = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/backlight_mode[0]");
			return backlight_mode.CPValue;
        }
        #endregion

        #region TXI_OTB

		/// <summary>
		/// Passes the ro status_id_txi_activate value through unchanged.
		/// </summary>
		public static object Get_OTB_status_id_txi_activate(IField self)
        {
			IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_id_txi_activate");
			return field.CPValue;
        }

		//////////////////////////////////////////////////////////////////
		public static object Get_OTB_status_id_txi_deactivate(IField self)
        {
			IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_id_txi_deactivate");
			return field.CPValue;
        }

		//////////////////////////////////////////////////////////////////
		public static object Get_OTB_timer_TXI_activation(IField self)
        {
			IField field = self.GetField("/cp_all_t/cp_rcs_block/rcs_data/timer_TXI_activation");
			// Stored in ms, displayed in seconds.
			return Convert.ToInt32(field.CPValue) / 1000;
        }

        //////////////////////////////////////////////////////////////////
        private static object Get_OTB_tmr_backlight(IField self)
        {
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_backlight");
            return Convert.ToInt32(field.CPValue) / 1000;
        }

        /// <summary>
        /// Same value as Get_OTB_tmr_backlight_NML.
        /// </summary>
        public static object Get_OTB_tmr_backlight_UNG(IField self)
        {
            return Get_OTB_tmr_backlight(self);
        }

        public static object Get_OTB_tmr_backlight_NML(IField self)
        {
            return Get_OTB_tmr_backlight(self);
        }

        //////////////////////////////////////////////////////////////////
		public static object Get_OTB_tmr_txi_cancel(IField self)
        {
			IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_txi_cancel");
			return field.CPValue;
        }

        //////////////////////////////////////////////////////////////////
		public static object Get_OTB_tmr_txi_started(IField self)
        {
			IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tmr_txi_started");
			return field.CPValue;
        }

        //////////////////////////////////////////////////////////////////
		public static object Get_OTB_tod_onetouch_length(IField self)
        {
			IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tod_onetouch_length");
			return field.CPValue;
        }

        #endregion

        #region Code to Port for Satellite Calls
        #region Common
		/// <summary>
		/// Shown function id of a button: a stored 5 is shown as 5 or as 250 by the same rules as
		/// GetOtbFunctionID, and any other stored value is returned as its original object, not
		/// converted to int.
		/// </summary>
		public static object Get_OTB_function_ID(IField self)
        {
			IField prog_button_function = self.GetField("../prog_button_function");
			IField destination_address_target_type = self.GetField("../destination_address/target_type");
			IField user_profiles = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/user_profiles");
			int currentProgFunct = Convert.ToInt32(prog_button_function.CPValue);
			int currentDestAddrTargetType = Convert.ToInt32(destination_address_target_type.CPValue);

			if (currentProgFunct == 5) // NEMA
			{
				// Target type 0 or 4 keeps the button at function 5 whatever the user_profiles
				// flag says.
				if (currentDestAddrTargetType == 0 ||
					currentDestAddrTargetType == 4)
					return 5;

				// The flag counts only when the field exists and holds a bool; any other type is
				// treated like false and gives 250.
				if (user_profiles != null && user_profiles.CPValue is bool && (bool)user_profiles.CPValue) // UPM enabled
					return 5;

				return 250; // virtual function id
			}
			else
			{
				return prog_button_function.CPValue;
			}
        }

		/// <summary>
		/// Inverse of the getter: 250 is stored as 5, so the two share a stored value and are told
		/// apart later only by target type and the user_profiles flag.
		/// </summary>
		public static void Set_OTB_function_ID(IField self, object otbFunctionId)
        {
			IField prog_button_function = self.GetField("../prog_button_function");
			if (Convert.ToInt32(otbFunctionId) == 250) // virtual function id
			{
				prog_button_function.CPValue = 5; // NEMA 
			}
			else
			{
				prog_button_function.CPValue = otbFunctionId;
			}
        }

		/// <summary>
		/// Function id used to gate most accessors in this class; same decision as
		/// Get_OTB_function_ID but always returned as an int.
		/// </summary>
		private static int GetOtbFunctionID(IField self)
		{
			IField prog_button_function = self.GetField("../prog_button_function");
			IField destination_address_target_type = self.GetField("../destination_address/target_type");
			IField user_profiles = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/user_profiles");
			int currentProgFunct = Convert.ToInt32(prog_button_function.CPValue);
			int currentDestAddrTargetType = Convert.ToInt32(destination_address_target_type.CPValue);
			
			// Example: stored 5 with target type 2 and user_profiles false gives 250; with target
			// type 4 it gives 5.
			if (currentProgFunct == 5) // NEMA
			{
				if (currentDestAddrTargetType == 0 ||
					currentDestAddrTargetType == 4)
					return 5;

				if (user_profiles != null && user_profiles.CPValue is bool && (bool)user_profiles.CPValue) // UPM enabled
					return 5;

				return 250; // virtual function id
			}
			else
			{
				return Convert.ToInt32(prog_button_function.CPValue);
			}
		}

        #endregion

        #region change_tg otb
		/// <summary>
		/// Shows the 0-based talkgroup index for a function-7 button: stored 2 gives 1, stored 0 or
		/// less gives -1, and any other function gives 0.
		/// </summary>
		public static object Get_OTB_index_change_tg(IField self)
        {
			if (GetOtbFunctionID(self) == 7)
            {
				int index = Convert.ToInt32(self.GetField("../index").CPValue);
				if (index > 0)
				{
					return (index - 1);
				}
				return -1;
            }

			return 0;
        }
        #endregion

        #region pabx_call otb
		/// <summary>
		/// Shows ../index unchanged for a function-13 button, otherwise 0; the three public
		/// variants below share it.
		/// </summary>
		private static object Get_OTB_index_pabx_call(IField self)
		{
			if (GetOtbFunctionID(self) == 13)
			{
				return Convert.ToInt32(self.GetField("../index").CPValue);
			}

			return 0;
		}

		public static object Get_OTB_index_pabx_call_UNG(IField self)
        {
			return Get_OTB_index_pabx_call(self);
        }
		public static object Get_OTB_index_pabx_call_NML(IField self)
        {
			return Get_OTB_index_pabx_call(self);
        }
		public static object Get_OTB_index_pabx_call_ML(IField self)
        {
			return Get_OTB_index_pabx_call(self);
        }
        #endregion

        #region phone_call otb
		/// <summary>
		/// Shows ../index unchanged for a function-12 button, otherwise 0.
		/// </summary>
		private static object Get_OTB_index_phone_call(IField self)
		{
			if (GetOtbFunctionID(self) == 12)
			{
				return Convert.ToInt32(self.GetField("../index").CPValue);
			}

			return 0;
		}

		public static object Get_OTB_index_phone_call_UNG(IField self)
        {
			return Get_OTB_index_phone_call(self);
        }
		public static object Get_OTB_index_phone_call_NML(IField self)
        {
			return Get_OTB_index_phone_call(self);
        }
		public static object Get_OTB_index_phone_call_ML(IField self)
        {
			return Get_OTB_index_phone_call(self);
        }
        #endregion

        #region private_call otb
		/// <summary>
		/// Shows ../index unchanged for a function-11 button, otherwise 0.
		/// </summary>
		private static object Get_OTB_index_private_call(IField self)
		{
			if (GetOtbFunctionID(self) == 11)
			{
				return Convert.ToInt32(self.GetField("../index").CPValue);
			}

			return 0;
		}

        public static object Get_OTB_index_private_call_UNG(IField self)
        {
            return Get_OTB_index_private_call(self);
        }

        public static object Get_OTB_index_private_call_NML(IField self)
        {
            return Get_OTB_index_private_call(self);
        }

        public static object Get_OTB_index_private_call_ML(IField self)
        {
            return Get_OTB_index_private_call(self);
        }
        #endregion
        #endregion
		/// <summary>
		/// A DMO folder counts as receive-only when either zone_timer value is -1.
		/// </summary>
		public static object Get_DMOFolderList_receiveonly(IField receiveonly)
		{
			INode timer = receiveonly.GetSibling("zone_timer");
			IField timer1 = timer.GetField("timer_1"); 
			IField timer2 = timer.GetField("timer_2"); 
			// Example: timer_1 -1 and timer_2 5000 gives true; 0 and 0 gives false.
			if (Convert.ToInt32(timer1.CPValue) == -1 ||
				Convert.ToInt32(timer2.CPValue) == -1)
			{
				return true;
			}
			else
			{
				return false;
			}
			
		}

		/// <summary>
		/// Stores, at the row of mapping_table_switch_to_tmo equal to this record's RecNum, the
		/// AbsIndex of the TMO talkgroup that self references.
		/// </summary>
		public static void Set_DMO_Talkgroup_TMOMapping(IField self,object val)
		{
			IRecord parent = self.Parent as IRecord;
			IRefField refField = self as IRefField;//reference to  tmo talkgroup

			// RecNum ties each DMO talkgroup record to the mapping entry with the same number.
			// Example: record 3 writes mapping_table_switch_to_tmo[3].
			int x =  parent.RecNum;
			string mapping = String.Format("{0}[{1}]","/cp_all_t/cp_call_block/fixed_struct/dmo_tmo_mapping_table/mapping_table_switch_to_tmo", x);

			 IField f = self.GetField(mapping);

			f.CPValue = refField.AbsIndex;
		}


		/// <summary>
		/// Reads back the mapping entry for this record's RecNum as an int.
		/// </summary>
		public static object Get_DMO_Talkgroup_TMOMapping(IField self)
		{
			IRecord parent = self.Parent as IRecord;

			int x = parent.RecNum;
			string mapping = "/cp_all_t/cp_call_block/fixed_struct/dmo_tmo_mapping_table/mapping_table_switch_to_tmo" + "[" + x + "]";
			IField f = self.GetField(mapping);

			return (Convert.ToInt32(f.CPValue));
		}

		#region MNI
        /// <summary>
        /// Uses the list field's first cursor value as the MNI entry number and reads its AIM flag
        /// from the common AIM_flags collection when that exists.
        /// </summary>
        public static object Get_MniList_aim_flag(IField self)
        {
            IBoolField aimFlag = self as IBoolField;
            int i = Convert.ToInt32(aimFlag.Cursor.GetValue(0));
            IFieldCollection commonAimFlags = self.GetNode("/cp_all_t/cp_mm_block/mm_data/AIM_flags") as IFieldCollection;
            // Without the common collection, falls back to AIM_flag_new in mni_alias_list[i], and
            // to 0 when that field is missing too.
            if (commonAimFlags != null)
            {
                return commonAimFlags[i].CPValue;
            }
            else
            {
                IField itemOfTMOAIMFlags = self.GetNode(string.Format("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list[{0}]/AIM_flag_new", i)) as IField;
                if (itemOfTMOAIMFlags != null)
                {
                    return itemOfTMOAIMFlags.CPValue;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Writes the AIM flag to whichever storage the getter would read, so the two always agree
        /// on the location.
        /// </summary>
        public static void Set_MniList_aim_flag(IField self, object val)
        {
            IBoolField aimFlag = self as IBoolField;
            int i = Convert.ToInt32(aimFlag.Cursor.GetValue(0));
            IFieldCollection commonAimFlags = self.GetNode("/cp_all_t/cp_mm_block/mm_data/AIM_flags") as IFieldCollection;
            if (commonAimFlags != null)
            {
                commonAimFlags[i].CPValue = val;
            }
            else
            {
                IField itemOfTMOAIMFlags = self.GetNode(string.Format("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list[{0}]/AIM_flag_new", i)) as IField;
                if (itemOfTMOAIMFlags != null)
                {
                    itemOfTMOAIMFlags.CPValue = val;
                }
            }
        }

		/// <summary>
		/// The country code is stored in the record's "extension" child and is shown as an int.
		/// </summary>
		public static object Get_MniList_MCC(IField self)
		{
			IRecord parent = self.Parent as IRecord;
			IRangeField mcc = parent.GetChild("extension").GetChild("mcc") as IRangeField;
			return Convert.ToInt32(mcc.CPValue);
		}

		/// <summary>
		/// Writes the country code into the record's extension/mcc field unchanged.
		/// </summary>
		public static void Set_MniList_MCC(IField self, object val)
		{
			IRecord parent = self.Parent as IRecord;
			IRangeField mcc = parent.GetChild("extension").GetChild("mcc") as IRangeField;
			mcc.CPValue = val;
		}

		/// <summary>
		/// Shows the network code from extension/mnc as an int.
		/// </summary>
		public static object Get_MniList_MNC(IField self)
		{
			IRecord parent = self.Parent as IRecord;
			IRangeField mnc = parent.GetChild("extension").GetChild("mnc") as IRangeField;
			return Convert.ToInt32(mnc.CPValue);
		}

		/// <summary>
		/// Writes the network code into extension/mnc unchanged.
		/// </summary>
		public static void Set_MniList_MNC(IField self, object val)
		{
			IRecord parent = self.Parent as IRecord;
			IRangeField mnc = parent.GetChild("extension").GetChild("mnc") as IRangeField;
			mnc.CPValue = val;
		}
		#endregion

		#region TMO Talkgroup_DMOMapping

		/// <summary>
		/// Stores the referenced talkgroup's AbsIndex at position RecNum of
		/// mapping_table_switch_to_dmo, reached through the collection indexer rather than a path
		/// string.
		/// </summary>
		public static void Set_TMO_Talkgroup_DMOMapping(IField self, object value)
		{
			IRefField refField = self as IRefField;//reference to  tmo talkgroup
			IRecord parent = self.Parent as IRecord;

			int x = parent.RecNum;

			IRangeField f = (self.GetNode("/cp_all_t/cp_call_block/fixed_struct/dmo_tmo_mapping_table/mapping_table_switch_to_dmo") as IFieldCollection)[x]
				as IRangeField;
			f.CPValue = refField.AbsIndex;
			// Both CPValue and Value receive the same index.
			f.Value = refField.AbsIndex;
		}

		/// <summary>
		/// Shows mapping_table_switch_to_dmo at this record's RecNum as an int.
		/// </summary>
		public static object Get_TMO_Talkgroup_DMOMapping(IField self)
		{
			IRecord parent = self.Parent as IRecord;
			int x = parent.RecNum;
			IRangeField item = (self.GetNode("/cp_all_t/cp_call_block/fixed_struct/dmo_tmo_mapping_table/mapping_table_switch_to_dmo") as IFieldCollection)[x]
				as IRangeField;
			return (Convert.ToInt32(item.CPValue));
		}
		#endregion

        #region tmo folder
		#region TMO_FOLDER


		/// <summary>
		/// Same -1 test as Get_DMOFolderList_receiveonly, but zone_timer is reached through the
		/// parent node instead of GetSibling.
		/// </summary>
		public static object Get_tmo_folder_list_receive_only(IField receiveonly)
		{
			INode timer = receiveonly.Parent.GetNode("zone_timer");
			IField timer1 = timer.GetField("timer_1");
			IField timer2 = timer.GetField("timer_2");
			if (Convert.ToInt32(timer1.CPValue) == -1 ||
				Convert.ToInt32(timer2.CPValue) == -1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public static object Get_Virtual_TMO_Folder_Level(IField self)
		{
			return 2; // Folder level in TMO is always 2
		}

		/// <summary>
		/// Returns an empty string for a null field and the stored value when there is one.
		/// </summary>
		public static object Get_Virtual_tmo_tg_folder(IField self)
        {
            if (self == null)
            {
                return "";
            }
            else if (self.CPValue != null)
            {
                return self.CPValue;
            }
            else
            {
                // With no stored value a new GUID string is created on each call, so two reads of
                // the same empty field give different strings.
                return Guid.NewGuid().ToString();
            }
        }

		#endregion TMO_FOLDER
		#endregion 
    }
}
