// Tetra.Packet.TetraConstants

namespace Tetra.Packet.Constants
{
	/// <summary>
	/// Nested enums here are referenced as TetraConstants.X; the rest of the namespace declares its
	/// enums at top level, so moving one changes every reference to it.
	/// </summary>
	public static class TetraConstants
	{
		/// <summary>
		/// No explicit values are given, so members number from zero in declaration order;
		/// inserting or reordering a member shifts every stored or transmitted value after it.
		/// </summary>
		public enum ch_type_value
		{
			CH_NOT_PRESENT,
			CH_RECH,
			CH_TSCH,
			CH_OEMCH,
			CH_AUTO_DETECT
		}

		/// <summary>
		/// LastSelected is 0, so a zeroed or default field reads as LastSelected rather than TMO or
		/// DMO.
		/// </summary>
		public enum Startup_Mode_Value
		{
			LastSelected,
			TMO,
			DMO
		}

		/// <summary>
		/// Shares the LastSelected name with Startup_Mode_Value, but the two are separate types; an
		/// explicit cast is needed to move a value between them.
		/// </summary>
		public enum Home_Group_Startup_Mode_Value
		{
			LastSelected,
			HomeGroup
		}

		/// <summary>
		/// HomeGroup is 2 here but 1 in Home_Group_Startup_Mode_Value, so the two cannot be
		/// converted by number.
		/// </summary>
		public enum Home_Group_Switch_Mode_Value
		{
			LastSelected,
			GroupMappings,
			HomeGroup
		}

		/// <summary>
		/// Band values are indexes 0 to 2, not frequencies; the numbers in the names are not the
		/// stored values.
		/// </summary>
		public enum Antenna_Frequency_Band
		{
			Band_350_400,
			Band_380_430,
			Band_410_470
		}

		public enum Foreign_DGNA_To_Folder
		{
			Same_As_DGNA_To_Folder,
			Foreign_DGNA_Folder
		}

		public enum Foreign_DGNA_Folder_Clear
		{
			NEVER,
			On_NEW_DGNA_MNI,
			On_LEAVING_NETWORK
		}

		public enum TDualDisplayBehaviour
		{
			None,
			EN_ACTIVEPASSIVE,
			EN_MIRRORED
		}

		public enum HookMethod
		{
			Direct,
			Hook
		}

		#region Local language strings
		/// <summary>
		/// Message ids of the local language strings, indexed by the permanent_ID of a
		/// local_language_header record; an id outside the list shows an empty message id.
		/// </summary>
		public static readonly string[] CPS_LLS_ID_LIST = BuildLlsIdList(256);

		private static string[] BuildLlsIdList(int count)
		{
			string[] ids = new string[count];
			for (int i = 0; i < count; i++)
			{
				ids[i] = string.Format("LLS_{0:D3}", i);
			}
			return ids;
		}
		#endregion

		#region TAP/iTAP
		/// <summary>
		/// TAP and iTAP choices per entry of ro/language_enabled, in the form
		/// "value^label;value^label" that Language.ParseListItems reads. The value of a language's
		/// TAP is twice its index, the value of its iTAP one more.
		/// </summary>
		public static readonly string[] CP_TAP_ITAP = BuildTapItapList(new string[]
		{
			"English", "German", "French", "Chinese Traditional", "Chinese Simplified", "Spanish",
			"Italian", "Portuguese", "Dutch", "Swedish", "Norwegian", "Danish", "Finnish", "Polish",
			"Czech", "Hungarian", "Russian", "Greek", "Turkish", "Arabic", "Hebrew", "Korean",
			"Japanese", "Thai", "Chinese Traditional (Hong Kong)"
		});

		/// <summary>
		/// Traditional Chinese choices of a codeplug that has neither chinese_sorting_method nor
		/// cjk_sorting_method: one input method, no sorting variants.
		/// </summary>
		public const string OLD_TAP_ITAP_STRING_CN_COMPLEX = "6^Chinese Traditional Stroke";

		/// <summary>
		/// Simplified Chinese choices of a codeplug that has neither chinese_sorting_method nor
		/// cjk_sorting_method.
		/// </summary>
		public const string OLD_TAP_ITAP_STRING_CN_SIMPLE = "8^Chinese Simplified Pinyin";

		private static string[] BuildTapItapList(string[] languages)
		{
			string[] list = new string[languages.Length];
			for (int i = 0; i < languages.Length; i++)
			{
				list[i] = string.Format("{0}^{2} TAP;{1}^{2} iTAP", i * 2, i * 2 + 1, languages[i]);
			}
			return list;
		}
		#endregion

		#region Audio
		/// <summary>
		/// Fields of hwconst audio_tones_volume_range_table that alert_tones_attenuated shifts by 16
		/// steps.
		/// </summary>
		public static readonly string[] ALERT_TONES_ATTENUATED_ARRAY =
		{
			"alert_vol_max", "alert_vol_min", "click_vol_max", "click_vol_min", "ring_vol_max", "ring_vol_min"
		};

		/// <summary>
		/// Names of the user imported tones inside the tone file tarball; entry 0 is "no tone" and
		/// row n of the imported tones list uses entry n + 1.
		/// </summary>
		public static readonly string[] CP_AUDIO_USER_IMPORTED_TONES_NAMES =
		{
			"", "user_tone_1.wav", "user_tone_2.wav", "user_tone_3.wav", "user_tone_4.wav", "user_tone_5.wav"
		};
		#endregion

		#region Colour palette
		/// <summary>
		/// Palette nodes whose color_hex_values are reset when colour display is switched off and
		/// loaded from colorPalatteValue when it is switched on.
		/// </summary>
		public static readonly string[] CP_COLOR_PALATTE_INFO =
		{
			"/cp_all_t/cp_ergo_block/ergo_data/rw/color_palatte_info[0]",
			"/cp_all_t/cp_ergo_block/ergo_data/rw/color_palatte_info[1]"
		};

		/// <summary>
		/// Colours (0xRRGGBB) of each palette in CP_COLOR_PALATTE_INFO: row = palette (day,
		/// night), column = entry of color_hex_values.
		/// </summary>
		public static readonly int[,] colorPalatteValue =
		{
			{ 0xFFFFFF, 0x000000, 0x0000FF, 0x00A000, 0xFF0000, 0xFFA500, 0xC0C0C0, 0x404040 },
			{ 0x000000, 0xFFFFFF, 0x6080FF, 0x00FF00, 0xFF4040, 0xFFC000, 0x404040, 0xC0C0C0 }
		};
		#endregion

		#region One touch buttons
		/// <summary>
		/// One touch button functions that only one button may hold at a time (toggles of a radio
		/// wide state).
		/// </summary>
		public static readonly uint[] OTB_NON_MULTI_ASSIGN_FUNCTION =
		{
			TetraOTBFunctionID.OtbFunctionId_TMO_TG_SCAN,
			TetraOTBFunctionID.OtbFunctionId_HOME_REVERT,
			TetraOTBFunctionID.OtbFunctionId_TMO_DMO,
			TetraOTBFunctionID.OtbFunctionId_COVERT_MODE,
			TetraOTBFunctionID.OtbFunctionId_MAN_DOWN,
			TetraOTBFunctionID.OtbFunctionId_BSI_ENCRYPTION,
			TetraOTBFunctionID.OtbFunctionId_TOGGLE_RF_POWER,
			TetraOTBFunctionID.OtbFunctionId_TOGGLE_REPEATER_MODE,
			TetraOTBFunctionID.OtbFunctionId_TOGGLE_GATEWAY_MODE,
			TetraOTBFunctionID.OtbFunctionId_ROTARY_SWITCHES_LOCK_UNLOCK
		};
		#endregion

		#region Accessories
		/// <summary>
		/// Drop-down fields that hold a row of the ADD (accessory) table and are set to 255 when
		/// that row is removed.
		/// </summary>
		public static readonly string[] RESET_FIELDS_BY_REMOVE_ADD =
		{
			"/cp_all_t/cp_ergo_block/ergo_data/rw/preferred_emergency_accry",
			"/cp_all_t/cp_ergo_block/ergo_data/rw/preferred_audio_accry"
		};
		#endregion

		#region GPS
		private const string GPS_APP_DATA = "/cp_all_t/cp_gps_app_block/gps_app_data";

		/// <summary>
		/// LRRP trigger nodes; each holds a "/profile" with enable, timestamp_required,
		/// velocity_type, max_data_age and the other profile fields.
		/// </summary>
		public static readonly string[] GPS_LRRP_TRIGGER_FIRST14NODES_ARRAY =
		{
			GPS_APP_DATA + "/trg_unsol_interval",
			GPS_APP_DATA + "/trg_unsol_interval_emergency",
			GPS_APP_DATA + "/trg_unsol_distance",
			GPS_APP_DATA + "/trg_unsol_distance_emergency",
			GPS_APP_DATA + "/trg_power_up",
			GPS_APP_DATA + "/trg_power_down",
			GPS_APP_DATA + "/trg_emergency",
			GPS_APP_DATA + "/trg_tmo_mode",
			GPS_APP_DATA + "/trg_dmo_mode",
			GPS_APP_DATA + "/trg_status",
			GPS_APP_DATA + "/trg_ptt",
			GPS_APP_DATA + "/trg_coverage_enter",
			GPS_APP_DATA + "/trg_coverage_leave",
			GPS_APP_DATA + "/trg_requested"
		};

		/// <summary>
		/// Every LRRP trigger profile node: the first 14 and the call triggers.
		/// </summary>
		public static readonly string[] GPS_LRRP_PROFILE_NODES_ARRAY = BuildLrrpProfileNodes();

		/// <summary>
		/// Profile fields (relative to a node of GPS_LRRP_PROFILE_NODES_ARRAY) reset to their
		/// defaults when the profile is disabled.
		/// </summary>
		public static readonly string[] GPS_LRRP_PROFILE_UPGRADE_FOCUS =
		{
			"/profile/max_data_age", "/profile/timestamp_required", "/profile/velocity_type"
		};

		/// <summary>
		/// LIP trigger items under lip_trigger_data/lip_trigger_status.
		/// </summary>
		public static readonly string[] GPS_LIP_TRIGGER_NODES_ARRAY =
		{
			GPS_APP_DATA + "/lip_trigger_data/lip_trigger_status/generic",
			GPS_APP_DATA + "/lip_trigger_data/lip_trigger_status/emergency",
			GPS_APP_DATA + "/lip_trigger_data/lip_trigger_status/tmo_mode",
			GPS_APP_DATA + "/lip_trigger_data/lip_trigger_status/dmo_mode",
			GPS_APP_DATA + "/lip_trigger_data/lip_trigger_status/power_up"
		};

		/// <summary>
		/// Status field of a LIP trigger item (relative to a node of GPS_LIP_TRIGGER_NODES_ARRAY).
		/// </summary>
		public static readonly string[] GPS_LIP_TRIGGER_STATUS = { "/status" };

		/// <summary>
		/// Visible/sensitive fields of a LIP trigger item (relative to a node of
		/// GPS_LIP_TRIGGER_NODES_ARRAY); their values are 7-bit codes.
		/// </summary>
		public static readonly string[] GPS_LIP_TRIGGER_VISIBLE =
		{
			"/location_distance", "/reporting_interval", "/max_age_since_position", "/response_timeout"
		};

		private static string[] BuildLrrpProfileNodes()
		{
			string[] nodes = new string[GPS_LRRP_TRIGGER_FIRST14NODES_ARRAY.Length + 2];
			GPS_LRRP_TRIGGER_FIRST14NODES_ARRAY.CopyTo(nodes, 0);
			nodes[nodes.Length - 2] = GPS_APP_DATA + "/trg_call_start";
			nodes[nodes.Length - 1] = GPS_APP_DATA + "/trg_call_end";
			return nodes;
		}
		#endregion
	}
}
namespace Tetra.Packet.Constants
{
	public enum ARS_PROFILE_SPECIAL_VALUES
	{
		DISABLED
	}
}
namespace Tetra.Packet.Constants
{
	public enum ARS_SERVER_ADDRESS_NETWORK_VALUES
	{
		MS_MNI
	}
}
namespace Tetra.Packet.Constants
{
	public enum CJKSortingMethod
	{
		PinYingSimplifiedMethod,
		BopomofoTraditionalMethod,
		UnicodeMethod,
		JapaneseMethod
	}
}
namespace Tetra.Packet.Constants
{
	/// <summary>
	/// None_DontUse takes 0, so an unset field of this type is None_DontUse and the real address
	/// types start at 1.
	/// </summary>
	public enum EnumAddressType
	{
		None_DontUse,
		eISSI,
		eITSI,
		eMS_ISDN
	}
}
namespace Tetra.Packet.Constants
{
	public enum EnumTaregtType
	{
		eGroupTarget,
		ePrivateTarget,
		ePhoneTarget,
		eDynamic,
		eAddressBundle
	}
}
namespace Tetra.Packet.Constants
{
	public enum EnumPrivateCallType
	{
		eSimplex,
		eDuplex
	}
}
namespace Tetra.Packet.Constants
{
	/// <summary>
	/// Values are explicit and not in declaration order: eVibeOn is 1 and eVibeOff is 2. Keep the
	/// numbers when reordering members, and note that 0 is the unset value, not "off".
	/// </summary>
	public enum EnumVibrateGroupCall
	{
		None_DontUse = 0,
		eVibeOff = 2,
		eVibeOn = 1
	}
}
namespace Tetra.Packet.Constants
{
	public enum EnumVibrateMode
	{
		eVibeAndRing,
		eVibeOnly,
		eRingOnly,
		eIndividuallySet,
		/// <summary>
		/// Names of the vibrate mode list (vibe_type settings) that UnpackTransform_Vibrate_Mode
		/// returns; VIBER_OFF (3) is the choice that PackTransform_Vibrate_Mode stores as
		/// "vibrate disabled".
		/// </summary>
		RING_ONLY = 0,
		CONTINUOUS_RING = 1,
		SILENT = 2,
		VIBER_OFF = 3
	}
}
namespace Tetra.Packet.Constants
{
	public enum ExtendStatusIconArea
	{
		Disabled,
		IdleScreenOnly,
		Always
	}
}
namespace Tetra.Packet.Constants
{
	public enum FontLevel
	{
		small,
		Medium,
		Large
	}
}
namespace Tetra.Packet.Constants
{
	public enum LIP_SPECIAL_VALUES
	{
		LRRP,
		LIP
	}
}
namespace Tetra.Packet.Constants
{
	public enum LOCATION_BEARER_SPECIAL_VALUES
	{
		PACKET_DATA,
		SDS
	}
}
namespace Tetra.Packet.Constants
{
	public enum LOCATION_IN_DMO_SPECIAL_VALUES
	{
		DISABLED,
		ENABLED_IN_GW_MODE,
		ENABLED_IN_ANY_DMO_MODE,
		LOCATION_BACKLOG
	}
}
namespace Tetra.Packet.Constants
{
	public enum LOCATION_SERVICE_CFG_SPECIAL_VALUES
	{
		RECEIVER_ONLY,
		RECEIVER_AND_LOCATION_PROTOCOL
	}
}
namespace Tetra.Packet.Constants
{
	/// <summary>
	/// Key ids jump from 16 to 21; 17 to 20 are not assigned here, and accessory and wireless keys
	/// occupy 21 to 27.
	/// </summary>
	public static class OtbFunctionKeyId
	{
		public const int SK_FUNCTION_KEY_1 = 10;

		public const int SK_FUNCTION_KEY_2 = 11;

		public const int SK_FUNCTION_KEY_3 = 12;

		public const int SK_FUNCTION_KEY_1_DOT = 13;

		public const int SK_FUNCTION_KEY_2_DOT = 14;

		public const int SK_FUNCTION_KEY_ASTERISK = 15;

		public const int SK_FUNCTION_KEY_HASH = 16;

		public const int SK_FUNCTION_KEY_ACCESSORY_NO_DOT_OPTION = 21;

		public const int SK_FUNCTION_KEY_ACCESSORY_1_DOT_OPTION = 22;

		public const int SK_FUNCTION_KEY_ACCESSORY_2_DOT_OPTION = 23;

		public const int SK_FUNCTION_KEY_WIRELESS_ACCESSORY_P1_BUTTON = 24;

		public const int SK_FUNCTION_KEY_WIRELESS_ACCESSORY_P2_BUTTON = 25;

		public const int SK_FUNCTION_KEY_WIRELESS_ACCESSORY_P3_BUTTON = 26;

		public const int SK_FUNCTION_KEY_WIRELESS_ACCESSORY_P4_BUTTON = 27;
	}
}
namespace Tetra.Packet.Constants
{
	/// <summary>
	/// Ids are listed out of numeric order, so scan the whole list before choosing a new value.
	/// ERROR is -1 and UNDEFINED is 0, so a zeroed field reads as UNDEFINED, not as a function.
	/// </summary>
	public static class TetraOTBFunctionID
	{
		public const int OtbFunctionId_ERROR = -1;

		public const int OtbFunctionId_UNDEFINED = 0;

		public const int OtbFunctionId_BACKLIGHT = 1;

		public const int OtbFunctionId_TMO_DMO = 4;

		public const int OtbFunctionId_FLIP_DISPLAY = 6;

		public const int OtbFunctionId_TG_SELECT = 7;

		public const int OtbFunctionId_HILO_AUDIO = 8;

		public const int OtbFunctionId_TXI = 10;

		public const int OtbFunctionId_PRIVATE_CALL = 11;

		public const int OtbFunctionId_PHONE_CALL = 12;

		public const int OtbFunctionId_PABX_CALL = 13;

		public const int OtbFunctionId_SCREEN_SAVER = 14;

		/// <summary>
		/// STATUS, HOME_REVERT, TMO_TG_SCAN and PREDEF_TEMPLATES fill 2, 3, 5 and 9 out of
		/// sequence, giving 0 to 17 without gaps.
		/// </summary>
		public const int OtbFunctionId_STATUS = 5;

		public const int OtbFunctionId_HOME_REVERT = 3;

		public const int OtbFunctionId_COVERT_MODE = 16;

		public const int OtbFunctionId_TMO_TG_SCAN = 2;

		public const int OtbFunctionId_USER_TEMPLATES = 15;

		public const int OtbFunctionId_PREDEF_TEMPLATES = 9;

		public const int OtbFunctionId_HORN_AND_LIGHT = 17;

		public const int OtbFunctionId_DISPLAY = 28;

		public const int OtbFunctionId_CHANGE_AUDIO_PROFILE = 29;

		public const int OtbFunctionId_HOWLING_SUPPERSSION = 30;

		public const int OtbFunctionId_MAN_DOWN = 31;

		public const int OtbFunctionId_CHANGE_FONT_SIZE = 32;

		public const int OtbFunctionId_INIT_CALL_OUT = 33;

		public const int OtbFunctionId_LOG_ON_OFF_RUI = 34;

		public const int OtbFunctionId_TG_SELECT_PREVIOUS = 35;

		/// <summary>
		/// TARGET_STATUS sits at 250, far outside the 0 to 94 run used by the other ids except
		/// SWITCH_ACTIVE_DISPLAY at 151; a value held in one byte still fits.
		/// </summary>
		public const int OtbFunctionId_TARGET_STATUS = 250;

		public const int OtbFunctionId_RMS_MODE = 41;

		public const int OtbFunctionId_DISPLAY_OTPA = 36;

		public const int OtbFunctionId_BSI_ENCRYPTION = 37;

		public const int OtbFunctionId_SCROLL_AUDIO_PROFILE = 38;

		public const int OtbFunctionId_DIRECT_PRIVATE_NUMBER_DIALLING = 39;

		public const int OtbFunctionId_TOGGLE_RF_POWER = 40;

		public const int OtbFunctionId_RSM_EARPIECE = 42;

		public const int OtbFunctionId_SPEAKER_ENABLE_DISABLE_PER_CALL = 43;

		public const int OtbFunctionId_TOGGLE_REPEATER_MODE = 44;

		public const int OtbFunctionId_GPS_LIP_REPORT = 45;

		public const int OtbFunctionId_TOGGLE_GATEWAY_MODE = 46;

		public const int OtbFunctionId_DEFAULT_SETTING = 47;

		public const int OtbFunctionId_TIMED_TG_CHANGE = 48;

		public const int OtbFunctionId_ROTARY_SWITCHES_LOCK_UNLOCK = 49;

		public const int OtbFunctionId_BACKLIGHT_INTENSITY_TOGGLE = 50;

		public const int OtbFunctionId_Start_Camera = 51;

		public const int OtbFunctionId_Quick_Photo = 52;

		public const int OtbFunctionId_HSM_SECONDARY_ACCESSORY_TOGGLE = 53;

		public const int OtbFunctionId_Flashlight_On_Off = 54;

		public const int OtbFunctionId_Turn_On_Off_Bluetooth = 55;

		public const int OtbFunctionId_Bluetooth_Discoverable_Mode = 56;

		public const int OtbFunctionId_Add_Bluetooth_Device = 57;

		public const int OtbFunctionId_Disconnect_Connected_Bluetooth_Devices = 58;

		public const int OtbFunctionId_DOUBLE_PUSH_PTT = 59;

		public const int OtbFunctionId_Volume_UP = 60;

		public const int OtbFunctionId_Volume_Down = 61;

		public const int OtbFunctionId_Extra_Zoom = 62;

		public const int OtbFunctionId_Car_Kit_Permanent_Speaker = 63;

		public const int OtbFunctionId_Bluetooth_Indoor_Location = 65;

		/// <summary>
		/// DMO_Pre_emptive_SDS is 72, placed here ahead of 67 to 71; 64 and 66 are not used in this
		/// list.
		/// </summary>
		public const int OtbFunctionId_DMO_Pre_emptive_SDS = 72;

		public const int OtbFunctionId_Bluetooth_Smart_Proximity_Pairing = 67;

		public const int OtbFunctionId_Toggle_Bluetooth_GATT_Sensor_MMI_Alerts = 68;

		public const int OtbFunctionId_Display_Bluetooth_GATT_Sensors_Battery_Levels = 69;

		public const int OtbFunctionId_Display_Heart_Rate = 70;

		public const int OtbFunctionId_Display_GATT_Service_Data = 71;

		public const int OtbFunctionId_RMS_MMI_Menu = 73;

		/// <summary>
		/// These two use the prefix ObtFunctionId rather than OtbFunctionId, so a search by prefix
		/// misses them.
		/// </summary>
		public const int ObtFunctionId_Next_Transceiver = 74;

		public const int ObtFunctionId_Call_Forward_On_Off = 75;

		public const int OtbFunctionId_Inactive_One_Touch_Key_0 = 76;

		public const int OtbFunctionId_Home_Only = 77;

		public const int OtbFunctionId_Home_TG_Network = 78;

		public const int OtbFunctionId_Any_TG_Network = 79;

		public const int OtbFunctionId_Any_Network = 80;

		public const int OtbFunctionId_Lock_Current_Network = 81;

		public const int OtbFunctionId_Select_TG_Network = 82;

		public const int OtbFunctionId_Prefer_TG_Network = 83;

		public const int OtbFunctionId_User_Profile_List = 84;

		public const int OtbFunctionId_Message_Inbox = 85;

		public const int OtbFunctionId_Callout_Box = 86;

		/// <summary>
		/// 87 is not assigned; Talkgroup_Previous is 89 and Talkgroup_Next is 90, the reverse of
		/// their listed order.
		/// </summary>
		public const int OtbFunctionId_Turn_On_Off_Wifi = 88;

		public const int OtbFunctionId_Talkgroup_Next = 90;

		public const int OtbFunctionId_Talkgroup_Previous = 89;

		public const int OtbFunctionId_Change_User_Profile = 91;

		public const int OtbFunctionId_Scroll_User_Profile = 92;

		public const int OtbFunctionId_Shortcuts_List = 93;

		public const int OtbFunctionId_Shortcuts = 94;

		public const int OtbFunctionId_SWITCH_ACTIVE_DISPLAY = 151;
	}
}
namespace Tetra.Packet.Constants
{
	/// <summary>
	/// Default is 0 and HOME is 1, the same numbers as LastSelected and HomeGroup in
	/// Home_Group_Startup_Mode_Value, but held as plain ints.
	/// </summary>
	public static class TetraOTBTypeAbsIndex
	{
		public const int Default = 0;

		public const int HOME = 1;
	}
}
