/*
 * Static constraint callbacks for a configuration node tree, each taking the node being evaluated
 * as self and reading related fields by absolute path through GetField. Editable_ methods decide
 * whether a field can be changed, Valid_ methods may rewrite self or other fields and report
 * warnings, PreCheck_ screens typed text before it is accepted, and ValueChoiceMap_ methods build
 * the key-to-label lists shown for encoded list values. Most gates depend on a GPS tiering or
 * sale-feature flag, and a gate field that cannot be found as the expected type is treated as
 * permissive rather than blocking.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Constraints
{
	public static class GPS
	{
		#region LRRP cf_trg_unsol_interval
		/// <summary>
		/// Builds one excluded range from 0 to max_acquisition_delay + 1, so a delay of 5 yields
		/// {0, 6}; when that field is not found as a range field, the single entry is left null.
		/// </summary>
		public static double[][] Exclude_Constraint_trg_unsol_interval_emergency_interval_Range(INode self)
		{
			double[][] vals = new double[1][];
			IRangeField rval = self.GetField(@"/cp_all_t/cp_gps_app_block/gps_app_data/trg_unsol_interval_emergency/profile/max_acquisition_delay") as IRangeField;
			if (rval != null)
			{
				vals[0] = new double[2] { 0.0, rval.Value + 1.0 };
			}
			return vals;
		}
		#endregion
		#region GPSSettings
		/// <summary>
		/// A missing or non-bool GPS sale-feature field leaves the field editable; only an explicit
		/// false locks it.
		/// </summary>
		public static bool Editable_Constraint_GPSSettings_gps_dmo(INode self)
		{
			IBoolField rtn = self.GetField(@"/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS") as IBoolField;
			if (rtn != null)
			{
				if (!rtn.Value)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Pairs with the editable check above: while the GPS sale feature is off, self is forced
		/// back to its default, and the method reports valid either way.
		/// </summary>
		public static bool Valid_Constraint_GPSSettings_gps_dmo(INode self)
		{
			IBoolField rtn = self.GetField(@"/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS") as IBoolField;
			IListField temp = self as IListField;
			if (rtn != null)
			{
				if (!rtn.Value)
				{
					temp.Value = temp.Default;
				}
			}
			return true;
		}
		/// <summary>
		/// Parses up to four dot-separated octets; absent octets become 0 and any octet that fails
		/// byte parsing stays at the array's default 0, while parts after the fourth are ignored.
		/// </summary>
		public static bool PreCheck_Constraint_GPSSettings_authorized_IP_subnet_mask(INode self, string value)
		{
			string[] tmpMask = value.Split(new char[] { '.' }); ;
			byte[] bMask = new byte[4];
			for (int i = 0; i < 4; i++)
			{
				if (tmpMask.Length > i)
				{
					byte outValue;
					if (byte.TryParse(tmpMask[i], out outValue))
					{
						bMask[i] = outValue;
					}
				}
				else
				{
					bMask[i] = 0;
				}
			}
			if (bMask[0] < 128 || bMask[0] > 255 || bMask[1] > 255 || bMask[2] > 255 || bMask[3] > 255
				|| (bMask[0] == 255 && bMask[3] > 254))
			{
				self.SendWarningMessage("GPS Settings", "__WarningMessage_GPSAuthorizedIPNetworkMaskValidRange");
				return false;
			}
			return true;
		}
		#endregion
		#region GPSSettings sh_spec_gps_beep
		/// <summary>
		/// Both beep variants lock only when the icon_enable UI flag is present and false.
		/// </summary>
		public static bool Editable_Constraint_GPSSettings_gps_beep_portable(INode self)
		{
			IBoolField rtn = self.GetField(@"/cp_all_t/cp_gps_app_block/gps_app_data/ui_flags/icon_enable") as IBoolField;
			if (rtn != null)
			{
				if (!rtn.Value)
				{
					return false;
				}
			}
			return true;
		}

		public static bool Editable_Constraint_GPSSettings_gps_beep_mobile(INode self)
		{
			IBoolField rtn = self.GetField(@"/cp_all_t/cp_gps_app_block/gps_app_data/ui_flags/icon_enable") as IBoolField;
			if (rtn != null)
			{
				if (!rtn.Value)
				{
					return false;
				}
			}
			return true;
		}
		#endregion
		#region common behaviour
		#region GPSSettings bearer
		/// <summary>
		/// The bearer stays editable unless the gps_enabled tiering flag is found and false.
		/// </summary>
		public static bool Editable_Constraint_GPSSettings_gps_bearer(INode self)
		{
			IBoolField rtnErgo = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_enabled") as IBoolField;
			if (rtnErgo != null)
			{
				if (!rtnErgo.Value)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// When gps_enabled is off the bearer is reset to its default; the result is always true,
		/// so this acts as a correction rather than a rejection.
		/// </summary>
		public static bool Valid_Constraint_GPSSettings_gps_bearer(INode self)
		{
			IBoolField rtn = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_enabled") as IBoolField;
			IListField temp = self as IListField;
			if (rtn != null)
			{
				if (!rtn.Value)
				{
					temp.Value = temp.Default;
				}
			}
			return true;
		}
		#endregion

		#region GPSCommonBehavior commercial_variants_sp

		/// <summary>
		/// Editable only when gps_enabled is not false, not every MCC is zero, and
		/// CheckAllIsOnlyInAPACMCC holds; its result is computed up front but returned last, after
		/// the other two gates.
		/// </summary>
		public static bool Editable_Constraint_GPSCommonBehavior_APAC_GPS_Commercial(INode self)
		{
			IBoolField rtnErgo = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_enabled") as IBoolField;
			bool MCCIsNonZero = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);
			if (rtnErgo != null)
			{
				if (!rtnErgo.Value)
				{
					return false;
				}
			}
			if (CommonConstraintUtil.CheckAllMCCIsZero(self))
			{
				return false;
			}
			return MCCIsNonZero;
		}

		/// <summary>
		/// Changes made directly to this node are accepted untouched; otherwise the value is reset
		/// to default when the APAC MCC check fails, all MCCs are zero, or gps_enabled is off.
		/// </summary>
		public static bool Valid_Constraint_GPSSettings_gps_bearer_Commercial(INode self)
		{
			IBoolField rtnErgo = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_enabled") as IBoolField;
			IListField temp = self as IListField;
			if (self.IsSelfValidating)
			{
				return true;
			}
			if (!CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self) || CommonConstraintUtil.CheckAllMCCIsZero(self))
			{
				temp.Value = temp.Default;
			}
			if (rtnErgo != null)
			{
				if (!rtnErgo.Value)
				{
					temp.Value = temp.Default;
					return true;
				}
			}
			return true;
		}

		/// <summary>
		/// Same MCC gates as the GPS variant above, without the gps_enabled flag.
		/// </summary>
		public static bool Editable_Constraint_GPSCommonBehavior_APAC_Commercial(INode self)
		{
			bool editable = CommonConstraintUtil.CheckAllMCCIsZero(self);
			if (editable)
			{
				return false;
			}
			editable = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(self);
			return editable;
		}

		#endregion
		#region GPSSettings grid_reference
		public static bool Editable_Constraint_GPSSettings_grid_reference(INode self)
		{
			bool editable = true;
			IBoolField rtnErgo = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_enabled") as IBoolField;
			// As in the other checks, a missing gps_enabled field is tolerated here.
			if (rtnErgo != null && !rtnErgo.Value)
			{
				editable = false;
			}
			return editable;
		}
		#endregion
		#endregion
		#region LipConfiguration lip_min_reporting_interval
		/// <summary>
		/// Keys are the interval in seconds: 10 to 290 in steps of 10 labelled in seconds, then 300
		/// to 1200 in steps of 30 labelled in minutes, so 330 becomes "5.5 min".
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_LipConfiguration_lip_min_reporting_interval(INode self)
		{
			IList<KeyValuePair<int, string>> res = new List<KeyValuePair<int, string>>();

			int vi = 10;
			double vf = 0.0;

			string choice = string.Empty;
			for (int i = 10; i < 300; )
			{
				choice = string.Format("{0}", i.ToString() + " s");
				res.Add(new KeyValuePair<int, string>(i, choice));
				i += 10;
				vi += 10;
			}
			double ds;
			for (int i = vi; i <= 1200; )
			{
				vf = (double)i;
				ds = vf / 60.0;
				choice = string.Format("{0}", ds.ToString() + " min");
				res.Add(new KeyValuePair<int, string>(i, choice));
				i += 30;
				vi += 30;
			}
			// The second loop leaves vi at 1230, and this extra step moves the last band to start
			// at 1260 ("21 min"), running in 60-second steps up to 5280 ("88 min").
			vi += 30;
			for (int i = vi; i <= 5280;)
			{
				vf = (double)i;
				double ds1 = vf / 60.0;
				choice = string.Format("{0}", ds1.ToString() + " min");
				res.Add(new KeyValuePair<int, string>(i, choice));
				i += 60;
				vi += 60;
			}

			return res;
		}
		#endregion
		#region GPSSettings temp_min_reporting_inteval
		public static bool Editable_Constraint_LipConfiguration_temp_min_reporting_inteval(INode self)
		{
			IBoolField rtn = self.GetField(@"/cp_all_t/cp_gps_app_block/gps_app_data/lip_temp_min_reporting_interval_flag") as IBoolField;
			if (rtn != null)
			{
				if (!rtn.Value)
				{
					return false;
				}
			}
			return true;
		}
		public static bool Valid_Constraint_LipConfiguration_loc_report_enable_lifetime(INode self)
		{
			IBoolField rtn = self.GetField(@"/cp_all_t/cp_gps_app_block/gps_app_data/lip_send_init_request") as IBoolField;
			IRangeField temp = self as IRangeField;
			if (rtn != null)
			{
				if (rtn.Value)
				{
					temp.Value = 1;
				}
				else
				{
					temp.Value = 0;
				}
			}
			return true;
		}
		#endregion
		#region LIP Trigger convert value
		#region location_distance
		/// <summary>
		/// Keys 0 to 99 cover 100 m steps: key 0 is "100 m", key 9 reaches 1000 and switches to "1
		/// km", and key 99 is "10 km".
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_LipTrigger_distence(INode self)
		{
			IList<KeyValuePair<int, string>> res = new List<KeyValuePair<int, string>>();

			int vi = 0;
			double vf = 0;

			double vfResult = 0;
			string choice = string.Empty;
			for (int i = 0; i < 100; i++)
			{
				vf = vf + 100;
				double ds = vf / 1000;
				vfResult = ds;
				if (ds < 1)
				{
					choice = string.Format("{0}", vf.ToString() + " m");
				}
				else
				{
					choice = string.Format("{0}", ds.ToString() + " km");
				}
				res.Add(new KeyValuePair<int, string>(i, choice));
				vi++;
			}

			// vfResult carries the last distance (10 km) into this band, so keys 100 to 127 add
			// 0.5 km each, from "10.5 km" up to "24 km".
			for (int i = vi + 0; i < 128; i++)
			{
				vfResult = vfResult + 0.5;
				choice = string.Format("{0}", vfResult.ToString() + " km");
				res.Add(new KeyValuePair<int, string>(i, choice));
			}

			return res;
		}
		#endregion

		#region reporting_interval
		/// <summary>
		/// Keys 0 to 19 are 30-second steps (key 0 "30 s", key 1 "1 min", key 19 "10 min"), and
		/// keys 20 to 39 add a minute each up to "30 min" at key 39.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_LipTrigger_interval(INode self)
		{
			IList<KeyValuePair<int, string>> res = new List<KeyValuePair<int, string>>();

			int vi = 0;
			double vf = 0;

			double vfResult = 0;
			string choice = string.Empty;
			for (int i = 0; i < 20; i++)
			{
				vf = vf + 30;
				double ds = vf / 60;
				if (ds < 1)
				{
					choice = string.Format("{0}", vf.ToString() + " s");
				}
				else
				{
					choice = string.Format("{0}", ds.ToString() + " min");
				}
				res.Add(new KeyValuePair<int, string>(i, choice));
				vi++;
			}
			for (int i = vi+0; i < 40; i++)
			{
				vf = vf + 60;
				double ds = vf / 60;
				choice = string.Format("{0}", ds.ToString() + " min");
				res.Add(new KeyValuePair<int, string>(i, choice));
				vi++;
			}

			// Keys 40 to 92 add 10 minutes each; below one hour the label stays in minutes (key 41
			// "50 min"), key 42 reaches 3600 and reads "1 h", and key 43 reads "1 h 10 min".
			for (int i = vi + 0; i < 93; i++)
			{
				vf = vf + 600;
				// The integer division keeps whole hours only, and vfResult keeps those hours for
				// the last band; key 92 is 33600 s, shown as "9 h 20 min", leaving vfResult at 9.
				int res1 = Convert.ToInt32(vf) / 3600;
				vfResult = (double)res1;
				if (res1 >= 1)
				{
					double p0 = vf - res1 * 3600;
					double p1 = p0 / 60;
					double p2 = vf % 3600;
					if (p2 == 0)
					{
						choice = string.Format("{0}", res1.ToString() + " h");
					}
					else
					{
						choice = string.Format("{0}", res1.ToString() + " h " + p1.ToString() + " min");
					}
				}
				else
				{
					choice = string.Format("{0}", (vf / 60).ToString() + " min");
				}
				res.Add(new KeyValuePair<int, string>(i, choice));
				vi++;
			}


			// Keys 93 to 127 add half an hour from the whole-hour count, giving "9.5 h" at key 93
			// up to "26.5 h" at key 127.
			for (int i = vi + 0; i < 128; i++)
			{
				vfResult = vfResult + 0.5;
				choice = string.Format("{0}", vfResult.ToString() + " h");
				res.Add(new KeyValuePair<int, string>(i, choice));
			}

			return res;
		}
		#endregion


		#region max_age_since_position
		/// <summary>
		/// Keys 0 to 29 label 1 to 30 seconds, leaving vf at 30 seconds for the next band.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_LipTrigger_max_info_age(INode self)
		{
			IList<KeyValuePair<int, string>> res = new List<KeyValuePair<int, string>>();

			int vi = 0;
			double vf = 0;
			double vfi = 0;
			double vfh = 0;

			string choice = string.Empty;
			for (int i = 0; i < 30; i++)
			{
				choice = string.Format("{0}", (i + 1).ToString() + " s");
				res.Add(new KeyValuePair<int, string>(i, choice));
				vf++;
				vi++;
			}

			// Keys 30 to 59 add 5 seconds each, splitting into minutes once vf passes 60: key 30
			// is "35 s", key 35 is "1 min", key 36 is "1 min 5 s", and key 59 is "3 min".
			for (int i = vi + 0; i < 60; i++)
			{
				vf = vf + 5;
				double ds = vf % 60;
				if (ds == 0)
				{
					vfi++;
					choice = string.Format("{0}", vfi.ToString() + " min");
				}
				else
				{
					if (vfi > 0)
					{
						choice = string.Format("{0}", vfi.ToString() + " min " + ds.ToString() + " s");
					}
					else
					{
						choice = string.Format("{0}", vf.ToString() + " s");
					}
				}
				res.Add(new KeyValuePair<int, string>(i, choice));
				vi++;
			}

			// Keys 60 to 73 continue from the minute count in half-minute steps, "3.5 min" up to
			// "10 min".
			for (int i = vi + 0; i < 74; i++)
			{
				vfi = vfi + 0.5;
				choice = string.Format("{0}", vfi.ToString() + " min");
				res.Add(new KeyValuePair<int, string>(i, choice));
				vi++;
			}

			// Keys 74 to 126 add a minute each from 10; key 123 reaches 60 minutes and reads "1
			// h", key 124 reads "1 h 1 min", and key 126 reads "1 h 3 min".
			for (int i = vi + 0; i < 127; i++)
			{
				vfi = vfi + 1;
				double ds = vfi % 60;
				if (ds == 0)
				{
					vfh++;
					choice = string.Format("{0}", vfh.ToString() + " h");
				}
				else
				{
					if (vfh > 0)
					{
						choice = string.Format("{0}", vfh.ToString() + " h " + ds.ToString() + " min");
					}
					else
					{
						choice = string.Format("{0}", vfi.ToString() + " min");
					}
				}
				res.Add(new KeyValuePair<int, string>(i, choice));
				vi++;
			}
			// Key 127 is appended after the loops with its fixed label.
			res.Add(new KeyValuePair<int, string>(127, "Best effort"));
			return res;
		}
		#endregion


		#region response_timeout
		/// <summary>
		/// Key 0 is labelled separately; every other key i maps to 2·i seconds, ending at "254 s"
		/// for key 127.
		/// </summary>
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_LipTrigger_max_resp_time(INode self)
		{
			IList<KeyValuePair<int, string>> res = new List<KeyValuePair<int, string>>();
			res.Add(new KeyValuePair<int, string>(0, "Immediate"));
			string choice = string.Empty;
			for (int i = 1; i < 128; i++)
			{
				choice = string.Format("{0}", (i * 2).ToString() + " s");
				res.Add(new KeyValuePair<int, string>(i, choice));
			}
			return res;
		}
		#endregion

		#endregion LIP Trigger convert value

		#region LRRPTrigger PowerUp_GPS_event_location_enable
		/// <summary>
		/// Only warns and never changes the value: the warning fires when the bearer list is 0,
		/// this flag itself is being edited, and it is now true.
		/// </summary>
		public static bool Valid_Constraint_LRRPTrigger_PowerUp_GPS_event_location_enable(INode self)
		{
			IListField rtnErgo = self.GetField("/cp_all_t/cp_gps_app_block/gps_app_data/gps_bearer") as IListField;
			if (rtnErgo != null && rtnErgo.Value == 0 && self.IsSelfValidating && (self as IBoolField).Value)
			{
				self.SendWarningMessage("GPS LRRP Power Up Profile", "__WarningMessage_GPSLRRPPowerUpProfile");
			}
			return true;
		}
		#endregion

		#region LRRPTrigger profile trg_unsol_interval_emergency_enabled
		/// <summary>
		/// When the lip list holds any nonzero value, an enabled emergency interval trigger is
		/// switched back off and a warning is sent.
		/// </summary>
		public static bool Valid_Constraint_LRRPTrigger_trg_unsol_interval_emergency_enabled(INode self)
		{
			IListField lip = self.GetField(@"/cp_all_t/cp_gps_app_block/gps_app_data/lip") as IListField;
			IBoolField enabled = self as IBoolField;
			if (lip != null && enabled.Value && lip.Value != 0)
			{
				enabled.Value = false;
				self.SendWarningMessage("GPS", "__WarningMessage_GPSLRRP_interval_emergency_enable");
			}
			return true;
		}
		#endregion

		#region Constraint_lip_call_temp_min_reporting_inteval
		/// <summary>
		/// Locked only when the call-related temporary minimum interval flag is found and false.
		/// </summary>
		public static bool Editable_Constraint_lip_call_temp_min_reporting_inteval(INode self)
		{
			IBoolField rtn = self.GetField(@"/cp_all_t/cp_gps_app_block/gps_app_data/lip_call_temp_min_reporting_interval_flag") as IBoolField;
			if (rtn != null)
			{
				if (!rtn.Value)
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		public enum GPS_LOCATION_PROTOCOL_VALUE
		{
			LRRP = 0,  
			LIP = 1
		}

		public enum GPS_LIP_TRIGGER_STATUS_VALUE
		{
			NOT_INITIALIZED = 0,
			DISABLED = 1,
			ENABLED = 2
		}
		#region GPSSettings lip
		public static bool Editable_Constraint_GPSSettings_lip(INode self)
		{
			bool editable = true;
			IBoolField rtnErgo = self.GetField(@"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_enabled") as IBoolField;
			if (rtnErgo != null && !rtnErgo.Value)
			{
				editable = false;
			}
			return editable;
		}

		/// <summary>
		/// When lip becomes nonzero, each trigger path in
		/// TetraConstants.GPS_LRRP_TRIGGER_FIRST14NODES_ARRAY has its timestamp_required cleared
		/// and velocity_type set to 0; paths whose fields are not found are skipped.
		/// </summary>
		public static bool Valid_Constraint_GPSSettings_lip(INode self)
		{
			IListField lipflag = (IListField)self;
			if (lipflag.Value != 0)
			{
				for (int i = 0; i < TetraConstants.GPS_LRRP_TRIGGER_FIRST14NODES_ARRAY.Length; i++)
				{
					string timestamp_required = TetraConstants.GPS_LRRP_TRIGGER_FIRST14NODES_ARRAY[i] + "/profile/timestamp_required";
					string velocity_type = TetraConstants.GPS_LRRP_TRIGGER_FIRST14NODES_ARRAY[i] + "/profile/velocity_type";
					IBoolField timestampRequie = self.GetField(timestamp_required) as IBoolField;
					IListField velocity_type_list = self.GetField(velocity_type) as IListField;
					if (timestampRequie != null)
					{
						timestampRequie.Value = false;
					}
					if (velocity_type_list != null)
					{
						velocity_type_list.Value = 0;
					}
				}

			}
			return true;
		}

		private enum GPS_LRRP_TRIGGER_VELOCITY_TYPE_VALUE
		{
			SPEED_NONE = 0,
			SPEED_HORIZONTAL = 1,
			SPEED_HORIZONTAL_WITH_ACC = 2,
			SPEED_VERTICAL = 3,
			SPEED_VERTICAL_WITH_ACC = 4,
			SPEED_HORIZONTAL_AND_VERTICAL = 5,
			SPEED_HORIZONTAL_AND_VERTICAL_WITH_ACC = 6
		}

		private enum GPS_BEARER_VALUE
		{
			PACKET_DATA = 0,
			SDS = 1,
		}

		#endregion
		#region bearer
		#region Status Value List
		#region Status Value status_value
		/// <summary>
		/// A selected record is acceptable only if it is programmed, has a nonzero id, and no
		/// programmed entry at parent indices 0 to RecNum − 1 carries the same id; with RecNum 3,
		/// entries 0 to 2 are compared.
		/// </summary>
		public static bool ValidSelRecord_Constraint_Status_value_List_status_value(INode self)
		{
			bool valid = true;
			IRefField rField = self as IRefField;
			IRecord rld = rField.SelRecord;
			IBoolField rldIn = ((INoneRecSet)rld)["programmed_entry"] as IBoolField;
			IRangeField rldId = ((INoneRecSet)rld)["id"] as IRangeField;
			if (!rldIn.Value || rldId.Value == 0)
			{
				valid = false;
			}
			if (valid)
			{
				IRecSet rldSet = ((INode)rld).Parent as IRecSet;
				double dID = (((INoneRecSet)rld)["id"] as IRangeField).Value;
				for (int i = 0; i < rld.RecNum; i++)
				{
					IBoolField rldIn2 = rldSet[i, "programmed_entry"] as IBoolField;
					if (rldIn2.Value && dID == (rldSet[i, "id"] as IRangeField).Value)
					{
						valid = false;
						break;
					}
				}
			}
			return valid;
		}
		/// <summary>
		/// Labels are the one-based position plus the alias, or the id when the alias is empty;
		/// RecNum 0 with empty alias and id 5 gives "1:5".
		/// </summary>
		public static string SelRecordsAlias_Constraint_Status_value_List_status_value(INode self)
		{
			string alias = string.Empty;
			IRefField rField = self as IRefField;
			IRecord rld = rField.SelRecord;
			int index = rld.RecNum + 1;
			IStrField rldAlias = ((INoneRecSet)rld)["alias"] as IStrField;
			IRangeField rldId = ((INoneRecSet)rld)["id"] as IRangeField;
			if (string.IsNullOrEmpty(rldAlias.Value))
			{
				alias = string.Format("{0}:{1}", index, rldId.Value);
			}
			else
			{
				alias = string.Format("{0}:{1}", index, rldAlias.Value);
			}
			return alias;
		}

		/// <summary>
		/// Keeps a reference field pointing at the record with the id it originally chose, warning
		/// when the target is lost or its id changes; it always returns true.
		/// </summary>
		public static bool Valid_Constraint_Status_value_List_status_value(INode self)
		{
			IRefField rField = self as IRefField;
			IRecord rld = rField.SelRecord;
			// With no selected record the id to look for stays 0.
			double tmp = 0;
			if (rld != null)
			{
				tmp = (((INoneRecSet)rld)["id"] as IRangeField).Value;
			}
			bool has = false;
			// When the current selection is invalid, the whole parent set is searched for the
			// first programmed entry with the same id, and the reference is moved there.
			if (rField.IsSelChoiceValid==false)
			{
				IRecSet rldSet = ((INode)rld).Parent as IRecSet;
				for (int i = 0; i < rldSet.TotalNum; i++)
				{
					IBoolField rldIn2 = rldSet[i, "programmed_entry"] as IBoolField;
					if (rldIn2.Value && tmp == (rldSet[i, "id"] as IRangeField).Value)
					{
						// AbsIndex is set one-based from the loop index, so a match at entry 0
						// stores 1; 0 is treated below as no selection.
						rField.AbsIndex = (i+1);
						((INode)rField).SendWarningMessage("Status Value List", "__WarningMessage_StatusValueList_duplicateChoice");
						has = true;
						break;
					}
				}
				// No programmed entry carries the id any more, so the selection is cleared and the
				// id-change warning is sent.
				if (!has)
				{
					rField.Index = 0;
					((INode)rField).SendWarningMessage("Status Value List", "__WarningMessage_StatusValueList_IDChange");
				}
				
			}
			if (rField.AbsIndex!=0)
			{
				IRangeField rldId = ((INoneRecSet)rld)["id"] as IRangeField;
				// Tag remembers the id seen for this reference; it is recorded on first use and
				// refreshed whenever this node itself is being edited.
				if (self.Tag == null)
				{
					self.Tag = rldId.Value;
				}
				else if (self.IsSelfValidating)
				{
					self.Tag = rldId.Value;
				}
				else if (!self.IsSelfValidating && rldId.Value != Convert.ToDouble(self.Tag))
				{
					rField.AbsIndex = 0;
					((INode)rField).SendWarningMessage("Status Value List", "__WarningMessage_StatusValueList_IDChange");
				}
			}
			return true;
		}
		#endregion

		#endregion
		#endregion
	}
}
