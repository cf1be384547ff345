/*
 * Builds a table of function entries and caches a localized copy in static fields on first read.
 * Each row holds an id string, a resource key that is later replaced by its localized text, a
 * comma-separated name list and a dash-separated range, and the last two are often empty. Reading
 * OTB_FUNCTION_ID_NAME_TABLE runs InitiateFunctioList, which makes an instance and translates
 * column 1 in place. Reading AllUniqueFunctionNames runs InitiateUniqueFunctioName, which reads
 * that table and so fills it first when needed. Two comparers order id/name pairs, one by name
 * with id 0 first and the other by id.
 */
using System.Collections;
using System.Globalization;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Constraints
{
    #region OTB Function ID & Name List
    public class OtbFunctionIdNameList
    {
        /// <summary>
        /// Raw table filled by the constructor, with resource keys still in column 1 until
        /// InitiateFunctioList translates them.
        /// </summary>
        string[,] OTB_FUNCTION_ID_NAME_TABLE_str;

        /// <summary>
        /// Returns the field's own array, so writes through it change this instance's table.
        /// </summary>
        public string[,] OTB_FUNCTION_ID_NAME_TABLE_ResourceStr
        {
            get { return OTB_FUNCTION_ID_NAME_TABLE_str; }
        }

        /// <summary>
        /// Static caches: null until first built, then reused for the life of the process.
        /// </summary>
        private static Hashtable uniquefunctionNames = null;
        private static string[,] OTB_FUNCTION_ID_NAME_LIST = null;
        /// <summary>
        /// Builds the id-to-name map on first read. The setter ignores assigned values.
        /// </summary>
        public static Hashtable AllUniqueFunctionNames
        {
            get {
                if (uniquefunctionNames != null)
                {
                    return uniquefunctionNames;
                }
                InitiateUniqueFunctioName();
                return uniquefunctionNames;
            }
            set {
            }
        }
        /// <summary>
        /// Returns the cached localized table, building it on first read. The setter ignores
        /// assigned values.
        /// </summary>
        public static string[,] OTB_FUNCTION_ID_NAME_TABLE
        {
            get {
                if (OTB_FUNCTION_ID_NAME_LIST != null)
                {
                    return OTB_FUNCTION_ID_NAME_LIST;
                }
                InitiateFunctioList();
                return OTB_FUNCTION_ID_NAME_LIST;
            }
            set {
            }
        }
        /// <summary>
        /// Maps each id string in column 0 to the name in column 1 of its first row. Ids with
        /// several rows, such as "41" with four, keep only the first row's name, so later rows add
        /// nothing.
        /// </summary>
        public static void InitiateUniqueFunctioName()
        {
            if (uniquefunctionNames != null)
            {
                return;
            }
            Hashtable table = new Hashtable();
            // Reading the property builds the localized table if it is not cached yet, so the
            // names stored here are already translated.
            string[,] functinoNametable = OTB_FUNCTION_ID_NAME_TABLE;
            int length = functinoNametable.GetLength(0);
            for (int i = 0; i < length; i++)
            {
                // Hashtable.Add throws on a key that is already present, and ids such as "38",
                // "40" and "44" repeat, so the check is required.
                if (!table.ContainsKey(functinoNametable[i, 0]))
                {
                    table.Add(functinoNametable[i, 0], functinoNametable[i, 1]);
                }
            }
            uniquefunctionNames = table;
        }
        /// <summary>
        /// Turns a fresh raw table into the shared localized one: each resource key in column 1 is
        /// replaced by its text from the language resource service.
        /// </summary>
        public static void InitiateFunctioList()
        {
            if (OTB_FUNCTION_ID_NAME_LIST != null)
            {
                return;
            }
            OtbFunctionIdNameList tempOTB_FUNCTION_ID_NAME_TABLE = new OtbFunctionIdNameList();
            BELVEVEX.ResourceManager.IResourceService Services = ResourceServiceSingleton.LanguageResource();
            // The same array the new instance holds, so the loop below writes into it directly.
            string[,] resourceString = tempOTB_FUNCTION_ID_NAME_TABLE.OTB_FUNCTION_ID_NAME_TABLE_ResourceStr;
            int length = resourceString.GetLength(0);
            for (int i = 0; i < length; i++)
            {
                // Column 1 is read and overwritten in the same row, so each key is looked up once
                // before it is replaced.
                resourceString[i, 1] = Services.GetString(tempOTB_FUNCTION_ID_NAME_TABLE.OTB_FUNCTION_ID_NAME_TABLE_ResourceStr[i, 1]);
            }
            // The cache is set only after every row is translated, so the property never returns a
            // half-translated table.
            OTB_FUNCTION_ID_NAME_LIST = resourceString;
        }
        public OtbFunctionIdNameList()
        {
            // 64 rows of 4 strings. Ids are not contiguous (18 to 27 are absent, 250 closes the
            // list), and some ids repeat with different name lists and ranges.
            string[,] temp = new string[64, 4]{
	{ "0", "Choice_OtbFun_Unassigned", "", "" },

	{ "1", "Choice_OtbFun_Backlight_Adjustment", "FRODO,MILAN2E,BOSAI_MOBILE,PATRIOT_PORTABLE,FREON_PORTABLE", "" },

	{ "2", "Choice_OtbFun_TMO_Talkgroup_Scan", "", "" },
	{ "3", "Choice_OtbFun_Home_Revert", "", "" },
	{ "4", "Choice_OtbFun_TMO_DMO_Switch", "", "" },
	{ "5", "Choice_OtbFun_Sending_Status", "", "" },
	{ "6", "Choice_OtbFun_Flip_Display", "", "" },
	{ "7", "Choice_OtbFun_Change_Talkgroup", "", "" },
	{ "8", "Choice_OtbFun_Hi_Low_Audio", "", "" },
	{ "9", "Choice_OtbFun_Sending_Predefined_Message", "", "" },
	{ "10", "Choice_OtbFun_TXI", "", "" },
	{ "11", "Choice_OtbFun_Private_Call", "", "" },
	{ "12", "Choice_OtbFun_Phone_Call", "", "" },
	{ "13", "Choice_OtbFun_Pabx_Call", "", "" },
	{ "14", "Choice_OtbFun_Screen_Saver_Activation", "FRODO,MILAN2E,BOSAI_MOBILE,PATRIOT_PORTABLE,FREON_PORTABLE", "" },
	{ "15", "Choice_OtbFun_Sending_User_Defined_Message", "", "" },
	{ "16", "Choice_OtbFun_Covert_Mode", "", "" },
	{ "17", "Choice_OtbFun_Horn_Lights", "FRODO,MILAN2E,BOSAI_MOBILE", "" },

	{ "28", "Choice_OtbFun_Display_Time", "", "" },

	{ "29", "Choice_OtbFun_Change_Audio_Profile", "ATEX,BARNEY,BOSAI_PORTABLE,COMMERCIAL_BARNEY,RHINO,RHINO_DALNELIX,FREON_PORTABLE", "" },
	{ "30", "Choice_OtbFun_Enable_Disable_Howling_Suppression", "ATEX,BARNEY,BOSAI_PORTABLE,COMMERCIAL_BARNEY,RHINO,RHINO_DALNELIX,FREON_PORTABLE", "" },
	{ "31", "Choice_OtbFun_Man_Down_On_Off", "ATEX,RHINO,RHINO_DALNELIX,5501,5502,5503", "" },
	{ "32", "Choice_OtbFun_Change_Font_Size", "ATEX,5501,5502,5503", "" },
	{ "33", "Choice_OtbFun_Init_Call_Out_Fallback_Alert", "FRODO,MILAN2E,BOSAI_MOBILE,PATRIOT_PORTABLE,5501,5502,5503", "" },
	{ "34", "Choice_OtbFun_LOG_ON_LOG_OFF_RUI", "FRODO,MILAN2E,BOSAI_MOBILE,PATRIOT_PORTABLE,5501,5502,5503", "" },
	{ "35", "Choice_OtbFun_Change_Talkgroup_to_Previous", "FRODO,MILAN2E,BOSAI_MOBILE,PATRIOT_PORTABLE,FREON_PORTABLE", "" },
	{ "36", "Choice_OtbFun_Display_OPTA", "FRODO,MILAN2E,BOSAI_MOBILE,PATRIOT_PORTABLE,5501,5502,5503,5605,5607", "" },
	{ "37", "Choice_OtbFun_BSI_Encryption", "FRODO,MILAN2E,BOSAI_MOBILE,PATRIOT_PORTABLE,5501,5502,5503,5605,5607", "" },
	{ "38", "Choice_OtbFun_Scroll_Audio_Profile", "ATEX,COMMERCIAL_BARNEY,RHINO_DALNELIX,FREON_PORTABLE", "" },
	{ "38", "Choice_OtbFun_Scroll_Audio_Profile", "BARNEY,RHINO", "7070-7999"},
	{ "39", "Choice_OtbFun_Direct_Private_Number_Dialing", "ATEX,COMMERCIAL_BARNEY,RHINO_DALNELIX,5601,5602,5604,5605", "" },
	{ "40", "Choice_OtbFun_Toggle_RF_Power_Class", "65070,65071,RHINO,RHINO_DALNELIX", "6858-7999" },
	{ "40", "Choice_OtbFun_Toggle_RF_Power_Class", "FREON_PORTABLE", "" },
	{ "41", "Choice_OtbFun_RMS_Mode", "PATRIOT_PORTABLE", "7036-7999" },
	{ "41", "Choice_OtbFun_RMS_Mode", "MILAN2E", "7264-7999" },
	{ "41", "Choice_OtbFun_RMS_Mode", "BOSAI_PORTABLE,BOSAI_MOBILE,FRODO", "" },
	{ "41", "Choice_OtbFun_RMS_Mode", "5501,5502,5503", "0017-7999" },	
	{ "42", "Choice_OtbFun_RSM_Earpiece", "RHINO,RHINO_DALNELIX", "7058-7999" },
	{ "42", "Choice_OtbFun_RSM_Earpiece", "FREON_PORTABLE", "" },
	{ "43", "Choice_OtbFun_Speaker_Enable_Disable_Per_Call", "MILAN2E", "7309-7999" },
	{ "43", "Choice_OtbFun_Speaker_Enable_Disable_Per_Call", "FRODO", "180-7999" },
	{ "44", "Choice_OtbFun_Turn_On_Off_Repeater_Mode", "RHINO", "7090-7999" },
	{ "44", "Choice_OtbFun_Turn_On_Off_Repeater_Mode", "FRODO", "150-7999" },
	{ "44", "Choice_OtbFun_Turn_On_Off_Repeater_Mode", "65052,65087,65051,65071,65088,65055", "7376-7999" },
	{ "44", "Choice_OtbFun_Turn_On_Off_Repeater_Mode", "5501,5502,5503", "0017-7999" },
	{ "45", "Choice_OtbFun_GPS_LIP_Report", "RHINO", "7091-7999" },
	{ "45", "Choice_OtbFun_GPS_LIP_Report", "COMMERCIAL_BARNEY,RHINO_DALNELIX,ATEX,BARNEY,FRED2", "7350-7999" },
	{ "45", "Choice_OtbFun_GPS_LIP_Report", "MILAN2E", "7350-7999" },
	{ "45", "Choice_OtbFun_GPS_LIP_Report", "FRODO", "150-7999" },
	{ "45", "Choice_OtbFun_GPS_LIP_Report", "FREON_PORTABLE", "" },
	{ "46", "Choice_OtbFun_Turn_On_Off_GW_Mode", "FRODO", "150-7999" },
	{ "47", "Choice_OtbFun_Default_Setting", "65084", "7093-7105" },
	{ "47", "Choice_OtbFun_Default_Setting", "RHINO", "7106-7349" },
	{ "47", "Choice_OtbFun_Default_Setting", "PATRIOT_PORTABLE", "7350-7999" },
	{ "47", "Choice_OtbFun_Default_Setting", "MILAN2E", "7355-7999" },
	{ "47", "Choice_OtbFun_Default_Setting", "FRODO", "152-7999" },
	{ "47", "Choice_OtbFun_Default_Setting", "FREON_PORTABLE", "" },
	{ "48", "Choice_OtbFun_Timed_TG_Change", "PATRIOT_PORTABLE,SPYPOD", "7350-7999" },
	{ "48", "Choice_OtbFun_Timed_TG_Change", "MILAN2E", "7352-7999" },
	{ "48", "Choice_OtbFun_Timed_TG_Change", "FRODO", "180-7999" },
	{ "48", "Choice_OtbFun_Timed_TG_Change", "5501,5502,5503", "7999-7999" },
	{ "49", "Choice_OtbFun_Rotary_Switches_Lock_Unlock", "FREON_PORTABLE", "6-7999" },
	{ "50", "Choice_OtbFun_Backlight_Intensity_Toggle", "FREON_PORTABLE", "29-7999"},

	{ "250", "Choice_OtbFun_Sending_Targeted_Status", "", "" }
};
            OTB_FUNCTION_ID_NAME_TABLE_str = temp;
        }
    }
    #endregion
    #region OTB Function ID Compare
    /// <summary>
    /// Orders function entries by name with invariant-culture, case-insensitive comparison.
    /// </summary>
    class OtbFunctionIdCompare : IComparer
    {
        private CaseInsensitiveComparer ObjectCompare;

        public OtbFunctionIdCompare()
        {
            ObjectCompare = new CaseInsensitiveComparer(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// A null on either side counts as equal to the other value, so nulls keep no fixed order.
        /// </summary>
        public int Compare(object xPair, object yPair)
        {
            if (xPair == null || yPair == null)
            {
                return 0;
            }
            return ObjectCompare.Compare(xPair, yPair);
        }
        #region Compare KeyValue Pari
        /// <summary>
        /// Puts key 0 ahead of every other key, then orders the rest by value. For example, (0,
        /// "Z") against (5, "A") gives -1, while (5, "b") against (7, "A") gives a positive result
        /// because "b" follows "A" when case is ignored. This overload is not part of IComparer, so
        /// only callers that pass KeyValuePair arguments reach it.
        /// </summary>
        public int Compare(System.Collections.Generic.KeyValuePair<int, string> xPair, System.Collections.Generic.KeyValuePair<int, string> yPair)
        {
            if (xPair.Key == 0 && yPair.Key == 0)
            {
                return 0;
            }
            if (xPair.Key == 0)
            {
                return -1;
            }
            if (yPair.Key == 0)
            {
                return 1;
            }
            return ObjectCompare.Compare(xPair.Value, yPair.Value);
        }
        #endregion
    }
    #endregion
    #region OTB Contact List Option Compare
    /// <summary>
    /// Orders contact list option pairs by their integer key.
    /// </summary>
    class OtbContactListOptionCompare : IComparer
    {
        private CaseInsensitiveComparer ObjectCompare;

        public OtbContactListOptionCompare()
        {
            ObjectCompare = new CaseInsensitiveComparer(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same null rule as the function-id comparer: a null on either side gives 0.
        /// </summary>
        public int Compare(object xPair, object yPair)
        {
            if (xPair == null || yPair == null)
            {
                return 0;
            }
            return ObjectCompare.Compare(xPair, yPair);
        }
        #region Compare KeyValue Pair
        /// <summary>
        /// The keys are not strings, so the case-insensitive comparer falls back to default
        /// comparison and orders them numerically: keys 3 and 10 give a negative result.
        /// </summary>
        public int Compare(System.Collections.Generic.KeyValuePair<int, string> xPair, System.Collections.Generic.KeyValuePair<int, string> yPair)
        {
            return ObjectCompare.Compare(xPair.Key, yPair.Key);
        }
        #endregion
    }
    #endregion

}
