/*
 * Integer function ids kept as public constants rather than an enum, so any int can be compared
 * with them and no value is rejected here. The values are listed out of numeric order; they cover
 * 1 to 17 and 28 to 50, plus 250, with -1 for errors and 0 for undefined. Because they are const,
 * callers in other assemblies copy the numbers at compile time and must be rebuilt if one changes.
 */
namespace Tetra.Packet.Constants
{
    /// <summary> FunctionIDs of all the TMOTG supported functions, these values used in all the OTBs (fk one/two/three/special pick/signal_1/signal_2/status) </summary>
    public static class TetraOTBFunctionID
    {
        /// <summary> OtbFunctionId_ERROR used for rsm keys functionality </summary>
        public const int OtbFunctionId_ERROR = -1;
        /// <summary>
        /// Zero is the undefined id, separate from the -1 error value above, so a check for no
        /// function must decide which of the two it means.
        /// </summary>
        public const int OtbFunctionId_UNDEFINED = 0; 
        public const int OtbFunctionId_BACKLIGHT = 1; 
        public const int OtbFunctionId_CHANGE_AUDIO_PROFILE = 29; 
        public const int OtbFunctionId_TG_SELECT = 7; 
        public const int OtbFunctionId_TG_SELECT_PREVIOUS = 35; 
        public const int OtbFunctionId_COVERT_MODE = 16; 
        public const int OtbFunctionId_DISPLAY = 28; 
        public const int OtbFunctionId_HOWLING_SUPPERSSION = 30; 
        public const int OtbFunctionId_FLIP_DISPLAY = 6; 
        public const int OtbFunctionId_HILO_AUDIO = 8; 
        public const int OtbFunctionId_HOME_REVERT = 3; 
        public const int OtbFunctionId_HORN_AND_LIGHT = 17;
        public const int OtbFunctionId_INIT_CALL_OUT = 33; 
        public const int OtbFunctionId_LOG_ON_OFF_RUI = 34; 
        public const int OtbFunctionId_PABX_CALL = 13; 
        public const int OtbFunctionId_PHONE_CALL = 12; 
        public const int OtbFunctionId_PRIVATE_CALL = 11; 
        public const int OtbFunctionId_SCREEN_SAVER = 14; 
        public const int OtbFunctionId_PREDEF_TEMPLATES = 9; 
        public const int OtbFunctionId_STATUS = 5; 
        /// <summary>
        /// 250 lies outside the otherwise contiguous ranges, and ids 18 to 27 have no constant.
        /// </summary>
        public const int OtbFunctionId_TARGET_STATUS = 250; 
        public const int OtbFunctionId_USER_TEMPLATES = 15; 
        public const int OtbFunctionId_TMO_TG_SCAN = 2; 
        public const int OtbFunctionId_TMO_DMO = 4; 
        public const int OtbFunctionId_TXI = 10;
        public const int OtbFunctionId_DISPLAY_OTPA = 36;
        public const int OtbFunctionId_BSI_ENCRYPTION = 37;
        public const int OtbFunctionId_RMS_MODE = 41;
        public const int OtbFunctionId_MAN_DOWN = 31;
        public const int OtbFunctionId_CHANGE_FONT_SIZE = 32;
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
        /// <summary>
        /// 50 is the largest id below 250; a new function needs a number that no other constant
        /// here uses.
        /// </summary>
        public const int OtbFunctionId_BACKLIGHT_INTENSITY_TOGGLE = 50; 
    }
}
