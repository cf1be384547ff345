#pragma warning disable 1591

namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {

        public static string S5ENCSTSLDLL_BTN_DEL {
            get {
                return ResourceManager.GetString("S5ENCSTSLDLL_BTN_DEL", resourceCulture);
            }
        }

        public static string S5ENCTELEGRAM_ACK {
            get {
                return ResourceManager.GetString("S5ENCTELEGRAM_ACK", resourceCulture);
            }
        }

        public static string S5ENCTELEGRAM_ENCSEQ1ITEM {
            get {
                return ResourceManager.GetString("S5ENCTELEGRAM_ENCSEQ1ITEM", resourceCulture);
            }
        }

        public static string S5ENCTELEGRAM_ENCSEQ2ITEM {
            get {
                return ResourceManager.GetString("S5ENCTELEGRAM_ENCSEQ2ITEM", resourceCulture);
            }
        }

        public static string S5ENCTELEGRAM_ENCSEQ3ITEM {
            get {
                return ResourceManager.GetString("S5ENCTELEGRAM_ENCSEQ3ITEM", resourceCulture);
            }
        }

        public static string S5ENCTELEGRAM_SYSALIAS {
            get {
                return ResourceManager.GetString("S5ENCTELEGRAM_SYSALIAS", resourceCulture);
            }
        }

        public static string S5ENCTELEGRAM_TELEGRAMREPEAT {
            get {
                return ResourceManager.GetString("S5ENCTELEGRAM_TELEGRAMREPEAT", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE1EN {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE1EN", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE1ENT {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE1ENT", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE1FREQ {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE1FREQ", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE1FREQT {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE1FREQT", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE1MAXDUR {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE1MAXDUR", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE1MAXDURT {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE1MAXDURT", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE1MINDUR {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE1MINDUR", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE1MINDURT {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE1MINDURT", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE2EN {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE2EN", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE2ENT {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE2ENT", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE2FREQ {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE2FREQ", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE2FREQT {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE2FREQT", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE2MAXDUR {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE2MAXDUR", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE2MAXDURT {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE2MAXDURT", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE2MINDUR {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE2MINDUR", resourceCulture);
            }
        }

        public static string S5SS_DECSGLTONE2MINDURT {
            get {
                return ResourceManager.GetString("S5SS_DECSGLTONE2MINDURT", resourceCulture);
            }
        }

        public static string S5SS_ENCSGLTONE1DUR {
            get {
                return ResourceManager.GetString("S5SS_ENCSGLTONE1DUR", resourceCulture);
            }
        }

        public static string S5SS_ENCSGLTONE1DURT {
            get {
                return ResourceManager.GetString("S5SS_ENCSGLTONE1DURT", resourceCulture);
            }
        }

        public static string S5SS_ENCSGLTONE1FREQ {
            get {
                return ResourceManager.GetString("S5SS_ENCSGLTONE1FREQ", resourceCulture);
            }
        }

        public static string S5SS_ENCSGLTONE1FREQT {
            get {
                return ResourceManager.GetString("S5SS_ENCSGLTONE1FREQT", resourceCulture);
            }
        }

        public static string S5SS_ENCSGLTONE2DUR {
            get {
                return ResourceManager.GetString("S5SS_ENCSGLTONE2DUR", resourceCulture);
            }
        }

        public static string S5SS_ENCSGLTONE2DURT {
            get {
                return ResourceManager.GetString("S5SS_ENCSGLTONE2DURT", resourceCulture);
            }
        }

        public static string S5SS_ENCSGLTONE2FREQ {
            get {
                return ResourceManager.GetString("S5SS_ENCSGLTONE2FREQ", resourceCulture);
            }
        }

        public static string S5SS_ENCSGLTONE2FREQT {
            get {
                return ResourceManager.GetString("S5SS_ENCSGLTONE2FREQT", resourceCulture);
            }
        }

        public static string S5SS_GRPTON {
            get {
                return ResourceManager.GetString("S5SS_GRPTON", resourceCulture);
            }
        }

        public static string S5SS_GRPTONE {
            get {
                return ResourceManager.GetString("S5SS_GRPTONE", resourceCulture);
            }
        }

        public static string S5SS_RPTTON {
            get {
                return ResourceManager.GetString("S5SS_RPTTON", resourceCulture);
            }
        }

        public static string S5SS_RPTTONE {
            get {
                return ResourceManager.GetString("S5SS_RPTTONE", resourceCulture);
            }
        }

        public static string S5SS_SIGSTD {
            get {
                return ResourceManager.GetString("S5SS_SIGSTD", resourceCulture);
            }
        }

        public static string S5SS_SIGSTDT {
            get {
                return ResourceManager.GetString("S5SS_SIGSTDT", resourceCulture);
            }
        }

        public static string S5SS_SYSALIA {
            get {
                return ResourceManager.GetString("S5SS_SYSALIA", resourceCulture);
            }
        }

        public static string S5SS_SYSALIAS {
            get {
                return ResourceManager.GetString("S5SS_SYSALIAS", resourceCulture);
            }
        }

        public static string S5SSDUR_HDR {
            get {
                return ResourceManager.GetString("S5SSDUR_HDR", resourceCulture);
            }
        }

        public static string S5SSENABLE_HDR {
            get {
                return ResourceManager.GetString("S5SSENABLE_HDR", resourceCulture);
            }
        }

        public static string S5SSFREQ_HDR {
            get {
                return ResourceManager.GetString("S5SSFREQ_HDR", resourceCulture);
            }
        }

        public static string S5SSMAXDUR_HDR {
            get {
                return ResourceManager.GetString("S5SSMAXDUR_HDR", resourceCulture);
            }
        }

        public static string S5SSMINDUR_HDR {
            get {
                return ResourceManager.GetString("S5SSMINDUR_HDR", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_DECMAXDUR {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_DECMAXDUR", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_DECMINDUR {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_DECMINDUR", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_ENCTONEDUR {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_ENCTONEDUR", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE1 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE1", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE10 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE10", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE11 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE11", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE12 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE12", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE13 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE13", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE14 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE14", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE15 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE15", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE16 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE16", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE2 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE2", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE3 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE3", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE4 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE4", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE5 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE5", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE6 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE6", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE7 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE7", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE8 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE8", resourceCulture);
            }
        }

        public static string S5USRDEFSIGSTD_TONE9 {
            get {
                return ResourceManager.GetString("S5USRDEFSIGSTD_TONE9", resourceCulture);
            }
        }

        public static string SAME_CPS_PORT_EXISTS {
            get {
                return ResourceManager.GetString("SAME_CPS_PORT_EXISTS", resourceCulture);
            }
        }

        public static string SAME_SYSTEM_EXISTS {
            get {
                return ResourceManager.GetString("SAME_SYSTEM_EXISTS", resourceCulture);
            }
        }

        public static string SAME_SYSTEM_NAME {
            get {
                return ResourceManager.GetString("SAME_SYSTEM_NAME", resourceCulture);
            }
        }

        public static string SATELLITE_RECEIVER {
            get {
                return ResourceManager.GetString("SATELLITE_RECEIVER", resourceCulture);
            }
        }

        public static string SAVE_FILE_DIALOG_FILTER {
            get {
                return ResourceManager.GetString("SAVE_FILE_DIALOG_FILTER", resourceCulture);
            }
        }

        public static string SAVE_FILE_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("SAVE_FILE_DIALOG_TITLE", resourceCulture);
            }
        }

        public static string SAVE_MULTISITEDLG_FILTER {
            get {
                return ResourceManager.GetString("SAVE_MULTISITEDLG_FILTER", resourceCulture);
            }
        }

        public static string SAVEAS_FILE_DAILOG {
            get {
                return ResourceManager.GetString("SAVEAS_FILE_DAILOG", resourceCulture);
            }
        }

        public static string SaveDialogFilter {
            get {
                return ResourceManager.GetString("SaveDialogFilter", resourceCulture);
            }
        }

        public static string SaveDialogFilter_AirTracer_ErrorLog {
            get {
                return ResourceManager.GetString("SaveDialogFilter_AirTracer_ErrorLog", resourceCulture);
            }
        }

        public static string SaveDialogFilter_AirTracer_TraceLog {
            get {
                return ResourceManager.GetString("SaveDialogFilter_AirTracer_TraceLog", resourceCulture);
            }
        }

        public static string SaveDialogFilter_tuner {
            get {
                return ResourceManager.GetString("SaveDialogFilter_tuner", resourceCulture);
            }
        }

        public static string SC_ALGHANGTIME {
            get {
                return ResourceManager.GetString("SC_ALGHANGTIME", resourceCulture);
            }
        }

        public static string SC_FSTVTRSSITHD {
            get {
                return ResourceManager.GetString("SC_FSTVTRSSITHD", resourceCulture);
            }
        }

        public static string SC_HANGTIME {
            get {
                return ResourceManager.GetString("SC_HANGTIME", resourceCulture);
            }
        }

        public static string SC_HANGTIME_DIGITAL {
            get {
                return ResourceManager.GetString("SC_HANGTIME_DIGITAL", resourceCulture);
            }
        }

        public static string SC_OHSUSPSCAN {
            get {
                return ResourceManager.GetString("SC_OHSUSPSCAN", resourceCulture);
            }
        }

        public static string SC_PSCANALERTEN {
            get {
                return ResourceManager.GetString("SC_PSCANALERTEN", resourceCulture);
            }
        }

        public static string SC_PSDEFSIGEN {
            get {
                return ResourceManager.GetString("SC_PSDEFSIGEN", resourceCulture);
            }
        }

        public static string SC_SCANSIGHT {
            get {
                return ResourceManager.GetString("SC_SCANSIGHT", resourceCulture);
            }
        }

        public static string SC_STVTRSSITHD {
            get {
                return ResourceManager.GetString("SC_STVTRSSITHD", resourceCulture);
            }
        }

        public static string SC_VTSCHANGTM {
            get {
                return ResourceManager.GetString("SC_VTSCHANGTM", resourceCulture);
            }
        }

        public static string SCAN_LIST {
            get {
                return ResourceManager.GetString("SCAN_LIST", resourceCulture);
            }
        }

        public static string SCAN_LISTS {
            get {
                return ResourceManager.GetString("SCAN_LISTS", resourceCulture);
            }
        }

        public static string SCAN_PER_DLH_TYPE {
            get {
                return ResourceManager.GetString("SCAN_PER_DLH_TYPE", resourceCulture);
            }
        }

        public static string SCAN_PER_DLH_TYPE_PARENT {
            get {
                return ResourceManager.GetString("SCAN_PER_DLH_TYPE_PARENT", resourceCulture);
            }
        }

        public static string SCAN_PER_DLT_TYPE {
            get {
                return ResourceManager.GetString("SCAN_PER_DLT_TYPE", resourceCulture);
            }
        }

        public static string SCAN_RAD_CMP_TYPE {
            get {
                return ResourceManager.GetString("SCAN_RAD_CMP_TYPE", resourceCulture);
            }
        }

        public static string SCAN_RAD_TBPRIOSAMP {
            get {
                return ResourceManager.GetString("SCAN_RAD_TBPRIOSAMP", resourceCulture);
            }
        }

        public static string ScanListItems {
            get {
                return ResourceManager.GetString("ScanListItems", resourceCulture);
            }
        }

        public static string SCANLSTELH_SLTY {
            get {
                return ResourceManager.GetString("SCANLSTELH_SLTY", resourceCulture);
            }
        }

        public static string SCANLSTELH_TRKSYSITEM {
            get {
                return ResourceManager.GetString("SCANLSTELH_TRKSYSITEM", resourceCulture);
            }
        }

        public static string SCF_HDR {
            get {
                return ResourceManager.GetString("SCF_HDR", resourceCulture);
            }
        }

        public static string SCROLL_LOCK {
            get {
                return ResourceManager.GetString("SCROLL_LOCK", resourceCulture);
            }
        }

        public static string SEARCH_VALUES_FAILED {
            get {
                return ResourceManager.GetString("SEARCH_VALUES_FAILED", resourceCulture);
            }
        }

        public static string SEARCHCONTENT_EMPTY {
            get {
                return ResourceManager.GetString("SEARCHCONTENT_EMPTY", resourceCulture);
            }
        }

        public static string SEC_1 {
            get {
                return ResourceManager.GetString("SEC_1", resourceCulture);
            }
        }

        public static string SEC_127 {
            get {
                return ResourceManager.GetString("SEC_127", resourceCulture);
            }
        }

        public static string SEC_15 {
            get {
                return ResourceManager.GetString("SEC_15", resourceCulture);
            }
        }

        public static string SEC_255 {
            get {
                return ResourceManager.GetString("SEC_255", resourceCulture);
            }
        }

        public static string SEC_3 {
            get {
                return ResourceManager.GetString("SEC_3", resourceCulture);
            }
        }

        public static string SEC_31 {
            get {
                return ResourceManager.GetString("SEC_31", resourceCulture);
            }
        }

        public static string SEC_63 {
            get {
                return ResourceManager.GetString("SEC_63", resourceCulture);
            }
        }

        public static string SEC_7 {
            get {
                return ResourceManager.GetString("SEC_7", resourceCulture);
            }
        }

        public static string SEC_C15 {
            get {
                return ResourceManager.GetString("SEC_C15", resourceCulture);
            }
        }

        public static string SEC_C30 {
            get {
                return ResourceManager.GetString("SEC_C30", resourceCulture);
            }
        }

        public static string SEC_C45 {
            get {
                return ResourceManager.GetString("SEC_C45", resourceCulture);
            }
        }

        public static string SEC_C60 {
            get {
                return ResourceManager.GetString("SEC_C60", resourceCulture);
            }
        }

        public static string SELCALL1 {
            get {
                return ResourceManager.GetString("SELCALL1", resourceCulture);
            }
        }

        public static string SELCALL2 {
            get {
                return ResourceManager.GetString("SELCALL2", resourceCulture);
            }
        }

        public static string SELCALL3 {
            get {
                return ResourceManager.GetString("SELCALL3", resourceCulture);
            }
        }

        public static string SELCALL4 {
            get {
                return ResourceManager.GetString("SELCALL4", resourceCulture);
            }
        }

        public static string SELCALL5 {
            get {
                return ResourceManager.GetString("SELCALL5", resourceCulture);
            }
        }

        public static string SELCALL6 {
            get {
                return ResourceManager.GetString("SELCALL6", resourceCulture);
            }
        }

        public static string SELECT5 {
            get {
                return ResourceManager.GetString("SELECT5", resourceCulture);
            }
        }

        public static string SELECT5_CHANNEL {
            get {
                return ResourceManager.GetString("SELECT5_CHANNEL", resourceCulture);
            }
        }

        public static string SELECTED {
            get {
                return ResourceManager.GetString("SELECTED", resourceCulture);
            }
        }

        public static string SELECTEDCHANNEL {
            get {
                return ResourceManager.GetString("SELECTEDCHANNEL", resourceCulture);
            }
        }

        public static string SELECTIVE_CALL {
            get {
                return ResourceManager.GetString("SELECTIVE_CALL", resourceCulture);
            }
        }

        public static string selectModeLabel {
            get {
                return ResourceManager.GetString("selectModeLabel", resourceCulture);
            }
        }

        public static string SENDFAILURE {
            get {
                return ResourceManager.GetString("SENDFAILURE", resourceCulture);
            }
        }

        public static string SERIAL_NUM {
            get {
                return ResourceManager.GetString("SERIAL_NUM", resourceCulture);
            }
        }

        public static string SERIAL_NUM_NO_MATCH {
            get {
                return ResourceManager.GetString("SERIAL_NUM_NO_MATCH", resourceCulture);
            }
        }

        public static string SERIAL_NUM_PRESERVATION_FAILED {
            get {
                return ResourceManager.GetString("SERIAL_NUM_PRESERVATION_FAILED", resourceCulture);
            }
        }

        public static string SERIAL_NUM_UPDATE_FAILED {
            get {
                return ResourceManager.GetString("SERIAL_NUM_UPDATE_FAILED", resourceCulture);
            }
        }

        public static string SERIAL_NUMBERS_RXTXBOARD_NOTMATCH {
            get {
                return ResourceManager.GetString("SERIAL_NUMBERS_RXTXBOARD_NOTMATCH", resourceCulture);
            }
        }

        public static string SERIALNUM_MATCH {
            get {
                return ResourceManager.GetString("SERIALNUM_MATCH", resourceCulture);
            }
        }

        public static string SERIALNUM_NOT_MATCH {
            get {
                return ResourceManager.GetString("SERIALNUM_NOT_MATCH", resourceCulture);
            }
        }

        public static string SERIALNUM_NOTMATCH {
            get {
                return ResourceManager.GetString("SERIALNUM_NOTMATCH", resourceCulture);
            }
        }

        public static string SerialNumberLbl {
            get {
                return ResourceManager.GetString("SerialNumberLbl", resourceCulture);
            }
        }

        public static string SETTINGS_EMAIL_ADDRESS_LBL {
            get {
                return ResourceManager.GetString("SETTINGS_EMAIL_ADDRESS_LBL", resourceCulture);
            }
        }

        public static string SETTINGS_EMAIL_PASSWORD_LBL {
            get {
                return ResourceManager.GetString("SETTINGS_EMAIL_PASSWORD_LBL", resourceCulture);
            }
        }

        public static string SETTINGS_EMAIL_SERVER_LBL {
            get {
                return ResourceManager.GetString("SETTINGS_EMAIL_SERVER_LBL", resourceCulture);
            }
        }

        public static string SETTINGS_EMAIL_SERVER_PORT_LBL {
            get {
                return ResourceManager.GetString("SETTINGS_EMAIL_SERVER_PORT_LBL", resourceCulture);
            }
        }

        public static string SETTINGS_EMAIL_SSL_EN {
            get {
                return ResourceManager.GetString("SETTINGS_EMAIL_SSL_EN", resourceCulture);
            }
        }

        public static string SETTINGS_EMAIL_USER_LBL {
            get {
                return ResourceManager.GetString("SETTINGS_EMAIL_USER_LBL", resourceCulture);
            }
        }

        public static string SETTINGS_FROM_EMAIL_ADDRESS_LBL {
            get {
                return ResourceManager.GetString("SETTINGS_FROM_EMAIL_ADDRESS_LBL", resourceCulture);
            }
        }

        public static string SFC_ACTIVATING_DEVICE_FAILED {
            get {
                return ResourceManager.GetString("SFC_ACTIVATING_DEVICE_FAILED", resourceCulture);
            }
        }

        public static string SFC_ADD_EID_ALREADY_REGISTERED_TO_SERIAL_NUM {
            get {
                return ResourceManager.GetString("SFC_ADD_EID_ALREADY_REGISTERED_TO_SERIAL_NUM", resourceCulture);
            }
        }

        public static string SFC_AID_EID_ALREADY_REGISTERED_TO_SERIAL_NUM_AND_FILTERED {
            get {
                return ResourceManager.GetString("SFC_AID_EID_ALREADY_REGISTERED_TO_SERIAL_NUM_AND_FILTERED", resourceCulture);
            }
        }

        public static string SFC_APP_FEATURE_ALREADY_REGISTERED {
            get {
                return ResourceManager.GetString("SFC_APP_FEATURE_ALREADY_REGISTERED", resourceCulture);
            }
        }

        public static string SFC_AT_LEAST_ONE {
            get {
                return ResourceManager.GetString("SFC_AT_LEAST_ONE", resourceCulture);
            }
        }

        public static string SFC_EID_ALREADY_REGISTERED_TO_SERIAL_NUM {
            get {
                return ResourceManager.GetString("SFC_EID_ALREADY_REGISTERED_TO_SERIAL_NUM", resourceCulture);
            }
        }

        public static string SFC_ENTITLEMENTS_QUERY_FAILED {
            get {
                return ResourceManager.GetString("SFC_ENTITLEMENTS_QUERY_FAILED", resourceCulture);
            }
        }

        public static string SFC_FAILED_CONNECT {
            get {
                return ResourceManager.GetString("SFC_FAILED_CONNECT", resourceCulture);
            }
        }

        public static string SFC_FAILED_GET_FEATURE {
            get {
                return ResourceManager.GetString("SFC_FAILED_GET_FEATURE", resourceCulture);
            }
        }

        public static string SFC_FAILED_GET_LICENSE {
            get {
                return ResourceManager.GetString("SFC_FAILED_GET_LICENSE", resourceCulture);
            }
        }

        public static string SFC_FAILED_REGISTER {
            get {
                return ResourceManager.GetString("SFC_FAILED_REGISTER", resourceCulture);
            }
        }

        public static string SFC_FAILED_RETURN {
            get {
                return ResourceManager.GetString("SFC_FAILED_RETURN", resourceCulture);
            }
        }

        public static string SFC_FULFILLMENTS_QUERY_FAILED {
            get {
                return ResourceManager.GetString("SFC_FULFILLMENTS_QUERY_FAILED", resourceCulture);
            }
        }

        public static string SFC_HAS_REGISTER_IN_TS {
            get {
                return ResourceManager.GetString("SFC_HAS_REGISTER_IN_TS", resourceCulture);
            }
        }

        public static string SFC_IMPORT_EID_ALREADY_REGISTERED_TO_SERIAL_NUM {
            get {
                return ResourceManager.GetString("SFC_IMPORT_EID_ALREADY_REGISTERED_TO_SERIAL_NUM", resourceCulture);
            }
        }

        public static string SFC_IMPORT_SERIAL_NUM_ALREADY_IN_LIST {
            get {
                return ResourceManager.GetString("SFC_IMPORT_SERIAL_NUM_ALREADY_IN_LIST", resourceCulture);
            }
        }

        public static string SFC_IMPORT_SERIAL_NUM_INVALID_FORMAT {
            get {
                return ResourceManager.GetString("SFC_IMPORT_SERIAL_NUM_INVALID_FORMAT", resourceCulture);
            }
        }

        public static string SFC_INTERNERROR_ERROR_START_OFFSET {
            get {
                return ResourceManager.GetString("SFC_INTERNERROR_ERROR_START_OFFSET", resourceCulture);
            }
        }

        public static string SFC_INTERNERROR_FAILED_CREATE_LICSPEC {
            get {
                return ResourceManager.GetString("SFC_INTERNERROR_FAILED_CREATE_LICSPEC", resourceCulture);
            }
        }

        public static string SFC_INTERNERROR_FAILED_POPULATE_TS {
            get {
                return ResourceManager.GetString("SFC_INTERNERROR_FAILED_POPULATE_TS", resourceCulture);
            }
        }

        public static string SFC_INTERNERROR_INVALID_INDEX {
            get {
                return ResourceManager.GetString("SFC_INTERNERROR_INVALID_INDEX", resourceCulture);
            }
        }

        public static string SFC_INTERNERROR_NO_CALLBACK_HANDLER {
            get {
                return ResourceManager.GetString("SFC_INTERNERROR_NO_CALLBACK_HANDLER", resourceCulture);
            }
        }

        public static string SFC_INVALID_EID {
            get {
                return ResourceManager.GetString("SFC_INVALID_EID", resourceCulture);
            }
        }

        public static string SFC_LM_TS_ACT_GEN_REQ {
            get {
                return ResourceManager.GetString("SFC_LM_TS_ACT_GEN_REQ", resourceCulture);
            }
        }

        public static string SFC_LM_TS_ASR_LOAD_ONCE {
            get {
                return ResourceManager.GetString("SFC_LM_TS_ASR_LOAD_ONCE", resourceCulture);
            }
        }

        public static string SFC_LM_TS_BADPARAM {
            get {
                return ResourceManager.GetString("SFC_LM_TS_BADPARAM", resourceCulture);
            }
        }

        public static string SFC_LM_TS_BASE_ERROR {
            get {
                return ResourceManager.GetString("SFC_LM_TS_BASE_ERROR", resourceCulture);
            }
        }

        public static string SFC_LM_TS_CANT_FIND {
            get {
                return ResourceManager.GetString("SFC_LM_TS_CANT_FIND", resourceCulture);
            }
        }

        public static string SFC_LM_TS_CANTMALLOC {
            get {
                return ResourceManager.GetString("SFC_LM_TS_CANTMALLOC", resourceCulture);
            }
        }

        public static string SFC_LM_TS_CLOSE_ERROR {
            get {
                return ResourceManager.GetString("SFC_LM_TS_CLOSE_ERROR", resourceCulture);
            }
        }

        public static string SFC_LM_TS_CONFIGURATION {
            get {
                return ResourceManager.GetString("SFC_LM_TS_CONFIGURATION", resourceCulture);
            }
        }

        public static string SFC_LM_TS_CONNECTION_FAILED {
            get {
                return ResourceManager.GetString("SFC_LM_TS_CONNECTION_FAILED", resourceCulture);
            }
        }

        public static string SFC_LM_TS_DELETE {
            get {
                return ResourceManager.GetString("SFC_LM_TS_DELETE", resourceCulture);
            }
        }

        public static string SFC_LM_TS_FR_DISABLE {
            get {
                return ResourceManager.GetString("SFC_LM_TS_FR_DISABLE", resourceCulture);
            }
        }

        public static string SFC_LM_TS_INIT {
            get {
                return ResourceManager.GetString("SFC_LM_TS_INIT", resourceCulture);
            }
        }

        public static string SFC_LM_TS_INSUFFICIENT_REPAIR_COUNT {
            get {
                return ResourceManager.GetString("SFC_LM_TS_INSUFFICIENT_REPAIR_COUNT", resourceCulture);
            }
        }

        public static string SFC_LM_TS_INSUFFICIENT_RESOURCE {
            get {
                return ResourceManager.GetString("SFC_LM_TS_INSUFFICIENT_RESOURCE", resourceCulture);
            }
        }

        public static string SFC_LM_TS_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("SFC_LM_TS_INTERNAL_ERROR", resourceCulture);
            }
        }

        public static string SFC_LM_TS_INVALID_INDEX {
            get {
                return ResourceManager.GetString("SFC_LM_TS_INVALID_INDEX", resourceCulture);
            }
        }

        public static string SFC_LM_TS_INVALID_REQUEST {
            get {
                return ResourceManager.GetString("SFC_LM_TS_INVALID_REQUEST", resourceCulture);
            }
        }

        public static string SFC_LM_TS_INVALID_REQUEST_TYPE {
            get {
                return ResourceManager.GetString("SFC_LM_TS_INVALID_REQUEST_TYPE", resourceCulture);
            }
        }

        public static string SFC_LM_TS_LOAD {
            get {
                return ResourceManager.GetString("SFC_LM_TS_LOAD", resourceCulture);
            }
        }

        public static string SFC_LM_TS_LOCAL_REPAIR {
            get {
                return ResourceManager.GetString("SFC_LM_TS_LOCAL_REPAIR", resourceCulture);
            }
        }

        public static string SFC_LM_TS_MAX_COUNT_EXCEEDED {
            get {
                return ResourceManager.GetString("SFC_LM_TS_MAX_COUNT_EXCEEDED", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
