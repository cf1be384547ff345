namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {

        public static string REMOTE {
            get {
                return ResourceManager.GetString("REMOTE", resourceCulture);
            }
        }
        
        public static string REMOTE_COMMAND_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("REMOTE_COMMAND_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string REMOTE_CONNECT_TIMEOUT {
            get {
                return ResourceManager.GetString("REMOTE_CONNECT_TIMEOUT", resourceCulture);
            }
        }
        
        public static string REMOTE_DISCONNECT {
            get {
                return ResourceManager.GetString("REMOTE_DISCONNECT", resourceCulture);
            }
        }
        
        public static string REMOTE_GENERIC_ERROR {
            get {
                return ResourceManager.GetString("REMOTE_GENERIC_ERROR", resourceCulture);
            }
        }
        
        public static string REMOTE_MONITOR_SUB {
            get {
                return ResourceManager.GetString("REMOTE_MONITOR_SUB", resourceCulture);
            }
        }
        
        public static string REMOTE_OPERATION_BUSY {
            get {
                return ResourceManager.GetString("REMOTE_OPERATION_BUSY", resourceCulture);
            }
        }
        
        public static string REMOTE_READ {
            get {
                return ResourceManager.GetString("REMOTE_READ", resourceCulture);
            }
        }
        
        public static string REMOTE_RECONNECT_TIMEOUT {
            get {
                return ResourceManager.GetString("REMOTE_RECONNECT_TIMEOUT", resourceCulture);
            }
        }
        
        public static string REMOTE_SERVICE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("REMOTE_SERVICE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string REMOTE_UPDATE {
            get {
                return ResourceManager.GetString("REMOTE_UPDATE", resourceCulture);
            }
        }        
        public static string REMOTE_UPDATE_SUCCESSFUL {
            get {
                return ResourceManager.GetString("REMOTE_UPDATE_SUCCESSFUL", resourceCulture);
            }
        }
        
        public static string REMOTE_VOICE_DEKEY {
            get {
                return ResourceManager.GetString("REMOTE_VOICE_DEKEY", resourceCulture);
            }
        }
        
        public static string REMOTE_WRITE {
            get {
                return ResourceManager.GetString("REMOTE_WRITE", resourceCulture);
            }
        }
        
        public static string RemoteRSNLable {
            get {
                return ResourceManager.GetString("RemoteRSNLable", resourceCulture);
            }
        }
        
        public static string REMTEMNTR {
            get {
                return ResourceManager.GetString("REMTEMNTR", resourceCulture);
            }
        }
        
        public static string REOPEN_OPENED_MODIFIED_FILE {
            get {
                return ResourceManager.GetString("REOPEN_OPENED_MODIFIED_FILE", resourceCulture);
            }
        }
        
        public static string REPEAT {
            get {
                return ResourceManager.GetString("REPEAT", resourceCulture);
            }
        }
        
        public static string REPEATER {
            get {
                return ResourceManager.GetString("REPEATER", resourceCulture);
            }
        }
        
        public static string REPEATER_CONNECTION_EMAIL {
            get {
                return ResourceManager.GetString("REPEATER_CONNECTION_EMAIL", resourceCulture);
            }
        }
        
        public static string REPEATER_DISCONNECTION_EMAIL {
            get {
                return ResourceManager.GetString("REPEATER_DISCONNECTION_EMAIL", resourceCulture);
            }
        }
        
        public static string REPEATER_INVALID_MODE {
            get {
                return ResourceManager.GetString("REPEATER_INVALID_MODE", resourceCulture);
            }
        }
        
        public static string REPEATER_IP {
            get {
                return ResourceManager.GetString("REPEATER_IP", resourceCulture);
            }
        }
        
        public static string REPEATER_LOG_LBL {
            get {
                return ResourceManager.GetString("REPEATER_LOG_LBL", resourceCulture);
            }
        }
        
        public static string REPEATER_LOG_NAME {
            get {
                return ResourceManager.GetString("REPEATER_LOG_NAME", resourceCulture);
            }
        }
        
        public static string REPEATER_LOG_STATE {
            get {
                return ResourceManager.GetString("REPEATER_LOG_STATE", resourceCulture);
            }
        }
        
        public static string REPEATER_LOG_TIME {
            get {
                return ResourceManager.GetString("REPEATER_LOG_TIME", resourceCulture);
            }
        }
        
        public static string REPEATER_LOG_TYPE {
            get {
                return ResourceManager.GetString("REPEATER_LOG_TYPE", resourceCulture);
            }
        }
        
        public static string REPEATER_SETTINGS {
            get {
                return ResourceManager.GetString("REPEATER_SETTINGS", resourceCulture);
            }
        }
        
        public static string REPEATER_STATE {
            get {
                return ResourceManager.GetString("REPEATER_STATE", resourceCulture);
            }
        }
        
        public static string REPEATERACCESSBTN1 {
            get {
                return ResourceManager.GetString("REPEATERACCESSBTN1", resourceCulture);
            }
        }
        
        public static string REPEATERDISABLE {
            get {
                return ResourceManager.GetString("REPEATERDISABLE", resourceCulture);
            }
        }
        
        public static string REPEATERRESET {
            get {
                return ResourceManager.GetString("REPEATERRESET", resourceCulture);
            }
        }
        
        public static string REPEATOR_IN_LOCKED_OR_DISABLED {
            get {
                return ResourceManager.GetString("REPEATOR_IN_LOCKED_OR_DISABLED", resourceCulture);
            }
        }
        
        public static string REPETITIVE {
            get {
                return ResourceManager.GetString("REPETITIVE", resourceCulture);
            }
        }
        
        public static string REPORT_BROWSER_TITLE {
            get {
                return ResourceManager.GetString("REPORT_BROWSER_TITLE", resourceCulture);
            }
        }
        
        public static string REPORT_SAVE_FILTER {
            get {
                return ResourceManager.GetString("REPORT_SAVE_FILTER", resourceCulture);
            }
        }
        
        public static string REPORT_TXT {
            get {
                return ResourceManager.GetString("REPORT_TXT", resourceCulture);
            }
        }
        
        public static string REPORT_VIEW_TITLE {
            get {
                return ResourceManager.GetString("REPORT_VIEW_TITLE", resourceCulture);
            }
        }

        public static string REPROGRAMREQUEST {
            get {
                return ResourceManager.GetString("REPROGRAMREQUEST", resourceCulture);
            }
        }
        
        public static string REPROGREQUEST {
            get {
                return ResourceManager.GetString("REPROGREQUEST", resourceCulture);
            }
        }
        
        public static string REQSTSEND {
            get {
                return ResourceManager.GetString("REQSTSEND", resourceCulture);
            }
        }

        public static string RESELECT_LIST_ITEM {
            get {
                return ResourceManager.GetString("RESELECT_LIST_ITEM", resourceCulture);
            }
        }
        
        public static string RESET_LOG {
            get {
                return ResourceManager.GetString("RESET_LOG", resourceCulture);
            }
        }
        
        public static string RESET_WARN_LBL {
            get {
                return ResourceManager.GetString("RESET_WARN_LBL", resourceCulture);
            }
        }
        
        public static string RESPONLY {
            get {
                return ResourceManager.GetString("RESPONLY", resourceCulture);
            }
        }
        
        public static string RESPONSE_LOG {
            get {
                return ResourceManager.GetString("RESPONSE_LOG", resourceCulture);
            }
        }
        
        public static string REST_CHANNEL_IP_ACCESSORY_IP_DIFFERENT {
            get {
                return ResourceManager.GetString("REST_CHANNEL_IP_ACCESSORY_IP_DIFFERENT", resourceCulture);
            }
        }
        
        public static string REST_CHANNEL_IP_ETHERNET_IP_DIFFERENT {
            get {
                return ResourceManager.GetString("REST_CHANNEL_IP_ETHERNET_IP_DIFFERENT", resourceCulture);
            }
        }
        
        public static string RESULT_FILENOTEXIST {
            get {
                return ResourceManager.GetString("RESULT_FILENOTEXIST", resourceCulture);
            }
        }
        
        public static string RESUME_PABIAS_FAILED {
            get {
                return ResourceManager.GetString("RESUME_PABIAS_FAILED", resourceCulture);
            }
        }
        
        public static string RETRIEVE_FROM_CP_FAILED {
            get {
                return ResourceManager.GetString("RETRIEVE_FROM_CP_FAILED", resourceCulture);
            }
        }
        
        public static string RETRIEVE_ITEM_FAILED {
            get {
                return ResourceManager.GetString("RETRIEVE_ITEM_FAILED", resourceCulture);
            }
        }
        
        public static string RETRIEVE_RANGE_FAILED {
            get {
                return ResourceManager.GetString("RETRIEVE_RANGE_FAILED", resourceCulture);
            }
        }
        
        public static string RETRIEVEUPDATEINFOFAILED {
            get {
                return ResourceManager.GetString("RETRIEVEUPDATEINFOFAILED", resourceCulture);
            }
        }
        
        public static string RETRY_TIMER_LBL {
            get {
                return ResourceManager.GetString("RETRY_TIMER_LBL", resourceCulture);
            }
        }

        public static string RF_POWER_CONTROL_ALARM_EMAIL {
            get {
                return ResourceManager.GetString("RF_POWER_CONTROL_ALARM_EMAIL", resourceCulture);
            }
        }
        
        public static string RFPOWERCONTROLALARM {
            get {
                return ResourceManager.GetString("RFPOWERCONTROLALARM", resourceCulture);
            }
        }
        
        public static string RFSMISSING {
            get {
                return ResourceManager.GetString("RFSMISSING", resourceCulture);
            }
        }

        public static string RFT_100_MS {
            get {
                return ResourceManager.GetString("RFT_100_MS", resourceCulture);
            }
        }
        
        public static string RFT_25_MS {
            get {
                return ResourceManager.GetString("RFT_25_MS", resourceCulture);
            }
        }
        
        public static string RFT_50_MS {
            get {
                return ResourceManager.GetString("RFT_50_MS", resourceCulture);
            }
        }
        
        public static string RFT_75_MS {
            get {
                return ResourceManager.GetString("RFT_75_MS", resourceCulture);
            }
        }
        
        public static string RI_LPGDATE {
            get {
                return ResourceManager.GetString("RI_LPGDATE", resourceCulture);
            }
        }
        
        public static string RI_LPGSOURCE {
            get {
                return ResourceManager.GetString("RI_LPGSOURCE", resourceCulture);
            }
        }
        
        public static string RI_LTDATE {
            get {
                return ResourceManager.GetString("RI_LTDATE", resourceCulture);
            }
        }

        public static string RINGER1 {
            get {
                return ResourceManager.GetString("RINGER1", resourceCulture);
            }
        }
        
        public static string RINGER10 {
            get {
                return ResourceManager.GetString("RINGER10", resourceCulture);
            }
        }
        
        public static string RINGER2 {
            get {
                return ResourceManager.GetString("RINGER2", resourceCulture);
            }
        }
        
        public static string RINGER3 {
            get {
                return ResourceManager.GetString("RINGER3", resourceCulture);
            }
        }
        
        public static string RINGER4 {
            get {
                return ResourceManager.GetString("RINGER4", resourceCulture);
            }
        }
        
        public static string RINGER5 {
            get {
                return ResourceManager.GetString("RINGER5", resourceCulture);
            }
        }
        
        public static string RINGER6 {
            get {
                return ResourceManager.GetString("RINGER6", resourceCulture);
            }
        }
        
        public static string RINGER7 {
            get {
                return ResourceManager.GetString("RINGER7", resourceCulture);
            }
        }
        
        public static string RINGER8 {
            get {
                return ResourceManager.GetString("RINGER8", resourceCulture);
            }
        }
        
        public static string RINGER9 {
            get {
                return ResourceManager.GetString("RINGER9", resourceCulture);
            }
        }

        public static string RINGTONESTYLE {
            get {
                return ResourceManager.GetString("RINGTONESTYLE", resourceCulture);
            }
        }
        
        public static string RMC_TALVINOR_TALVINORContacts_AnalogCalls {
            get {
                return ResourceManager.GetString("RMC_TALVINOR_TALVINORContacts_AnalogCalls", resourceCulture);
            }
        }
        
        public static string RMC_TALVINOR_TALVINORContacts_CapacityPlusCalls {
            get {
                return ResourceManager.GetString("RMC_TALVINOR_TALVINORContacts_CapacityPlusCalls", resourceCulture);
            }
        }
        
        public static string RMC_TALVINOR_TALVINORContacts_DigitalCalls {
            get {
                return ResourceManager.GetString("RMC_TALVINOR_TALVINORContacts_DigitalCalls", resourceCulture);
            }
        }
        
        public static string RMC_TALVINOR_TALVINORContacts_FiveToneCalls {
            get {
                return ResourceManager.GetString("RMC_TALVINOR_TALVINORContacts_FiveToneCalls", resourceCulture);
            }
        }
        
        public static string RMC_TALVINOR_TALVINORContacts_MDCCalls {
            get {
                return ResourceManager.GetString("RMC_TALVINOR_TALVINORContacts_MDCCalls", resourceCulture);
            }
        }
        
        public static string RMC_TALVINOR_TALVINORContacts_PhoneCalls {
            get {
                return ResourceManager.GetString("RMC_TALVINOR_TALVINORContacts_PhoneCalls", resourceCulture);
            }
        }
        
        public static string RMC_TALVINOR_TALVINORContacts_QuikCallIICalls {
            get {
                return ResourceManager.GetString("RMC_TALVINOR_TALVINORContacts_QuikCallIICalls", resourceCulture);
            }
        }
        
        public static string RMPG_FEATUREEN {
            get {
                return ResourceManager.GetString("RMPG_FEATUREEN", resourceCulture);
            }
        }
        
        public static string RMPG_USERNAME {
            get {
                return ResourceManager.GetString("RMPG_USERNAME", resourceCulture);
            }
        }
        
        public static string RMPG_USERPSWD {
            get {
                return ResourceManager.GetString("RMPG_USERPSWD", resourceCulture);
            }
        }
        
        public static string RNL_ALREADY_CONNECTED {
            get {
                return ResourceManager.GetString("RNL_ALREADY_CONNECTED", resourceCulture);
            }
        }
        
        public static string RNL_ASSINGNOTALLOWED {
            get {
                return ResourceManager.GetString("RNL_ASSINGNOTALLOWED", resourceCulture);
            }
        }
        
        public static string RNL_CLOSE_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("RNL_CLOSE_NOT_REQUIRED", resourceCulture);
            }
        }
        
        public static string RNL_CONNECT_FAILURE {
            get {
                return ResourceManager.GetString("RNL_CONNECT_FAILURE", resourceCulture);
            }
        }
        
        public static string RNL_CONNECTION_ABORT {
            get {
                return ResourceManager.GetString("RNL_CONNECTION_ABORT", resourceCulture);
            }
        }
        
        public static string RNL_COPYNOTALLOWED {
            get {
                return ResourceManager.GetString("RNL_COPYNOTALLOWED", resourceCulture);
            }
        }
        
        public static string RNL_GENERICFAILURE {
            get {
                return ResourceManager.GetString("RNL_GENERICFAILURE", resourceCulture);
            }
        }
        
        public static string RNL_INVALID_ARGUMENT {
            get {
                return ResourceManager.GetString("RNL_INVALID_ARGUMENT", resourceCulture);
            }
        }
        
        public static string RNL_INVALID_DATA {
            get {
                return ResourceManager.GetString("RNL_INVALID_DATA", resourceCulture);
            }
        }
        
        public static string RNL_MUTEX_FAILURE {
            get {
                return ResourceManager.GetString("RNL_MUTEX_FAILURE", resourceCulture);
            }
        }
        
        public static string RNL_NOT_INITIALIZED {
            get {
                return ResourceManager.GetString("RNL_NOT_INITIALIZED", resourceCulture);
            }
        }
        
        public static string RNL_OS_FAILURE {
            get {
                return ResourceManager.GetString("RNL_OS_FAILURE", resourceCulture);
            }
        }
        
        public static string RNL_OUTOFMEMORY {
            get {
                return ResourceManager.GetString("RNL_OUTOFMEMORY", resourceCulture);
            }
        }
        
        public static string RNL_RADIO_TYPE_MISMATCH {
            get {
                return ResourceManager.GetString("RNL_RADIO_TYPE_MISMATCH", resourceCulture);
            }
        }
        
        public static string RNL_RECV_MESSAGE_FAILURE {
            get {
                return ResourceManager.GetString("RNL_RECV_MESSAGE_FAILURE", resourceCulture);
            }
        }

        public static string RNL_SEND_MESSAGE_FAILURE {
            get {
                return ResourceManager.GetString("RNL_SEND_MESSAGE_FAILURE", resourceCulture);
            }
        }
        
        public static string ROAM_LIST {
            get {
                return ResourceManager.GetString("ROAM_LIST", resourceCulture);
            }
        }
        
        public static string ROAM_LISTS {
            get {
                return ResourceManager.GetString("ROAM_LISTS", resourceCulture);
            }
        }
        
        public static string RoamListItems {
            get {
                return ResourceManager.GetString("RoamListItems", resourceCulture);
            }
        }
        
        public static string ROAMONOFF {
            get {
                return ResourceManager.GetString("ROAMONOFF", resourceCulture);
            }
        }
        
        public static string RP_CNC_BTN_CANCEL {
            get {
                return ResourceManager.GetString("RP_CNC_BTN_CANCEL", resourceCulture);
            }
        }
        
        public static string RP_CNC_BTN_OK {
            get {
                return ResourceManager.GetString("RP_CNC_BTN_OK", resourceCulture);
            }
        }
        
        public static string RP_CNC_STAT_BAR_CONNECTED {
            get {
                return ResourceManager.GetString("RP_CNC_STAT_BAR_CONNECTED", resourceCulture);
            }
        }
        
        public static string RP_CNC_STAT_BAR_CONNECTING {
            get {
                return ResourceManager.GetString("RP_CNC_STAT_BAR_CONNECTING", resourceCulture);
            }
        }
        
        public static string RP_CNC_STAT_BAR_CONNECTIONLOST {
            get {
                return ResourceManager.GetString("RP_CNC_STAT_BAR_CONNECTIONLOST", resourceCulture);
            }
        }
        
        public static string RP_CNC_STAT_BAR_DISCONNECTED {
            get {
                return ResourceManager.GetString("RP_CNC_STAT_BAR_DISCONNECTED", resourceCulture);
            }
        }
        
        public static string RP_CNC_SYS_TITLE {
            get {
                return ResourceManager.GetString("RP_CNC_SYS_TITLE", resourceCulture);
            }
        }
        
        public static string RP_EXTMICANAGC {
            get {
                return ResourceManager.GetString("RP_EXTMICANAGC", resourceCulture);
            }
        }
        
        public static string RP_EXTMICANAGC_MOBRPTR {
            get {
                return ResourceManager.GetString("RP_EXTMICANAGC_MOBRPTR", resourceCulture);
            }
        }
        
        public static string RP_LOG_DATE_SEPERATOR_LBL {
            get {
                return ResourceManager.GetString("RP_LOG_DATE_SEPERATOR_LBL", resourceCulture);
            }
        }
        
        public static string RP_LOG_DATE_TIME {
            get {
                return ResourceManager.GetString("RP_LOG_DATE_TIME", resourceCulture);
            }
        }
        
        public static string RP_LOG_EVENT {
            get {
                return ResourceManager.GetString("RP_LOG_EVENT", resourceCulture);
            }
        }
        
        public static string RP_LOG_ID {
            get {
                return ResourceManager.GetString("RP_LOG_ID", resourceCulture);
            }
        }
        
        public static string RP_LOG_IP {
            get {
                return ResourceManager.GetString("RP_LOG_IP", resourceCulture);
            }
        }
        
        public static string RP_LOG_RESPONSE {
            get {
                return ResourceManager.GetString("RP_LOG_RESPONSE", resourceCulture);
            }
        }
        
        public static string RP_LOG_SELECT_DATE_FILTER {
            get {
                return ResourceManager.GetString("RP_LOG_SELECT_DATE_FILTER", resourceCulture);
            }
        }
        
        public static string RP_LOG_SYS_ALIAS {
            get {
                return ResourceManager.GetString("RP_LOG_SYS_ALIAS", resourceCulture);
            }
        }
        
        public static string RP_LOG_SYS_ALIAS_FILTER {
            get {
                return ResourceManager.GetString("RP_LOG_SYS_ALIAS_FILTER", resourceCulture);
            }
        }

        public static string RP_LOG_TITLE {
            get {
                return ResourceManager.GetString("RP_LOG_TITLE", resourceCulture);
            }
        }
        
        public static string RP_LOG_UDP {
            get {
                return ResourceManager.GetString("RP_LOG_UDP", resourceCulture);
            }
        }
        
        public static string RP_LOG_USERNAME {
            get {
                return ResourceManager.GetString("RP_LOG_USERNAME", resourceCulture);
            }
        }

        public static string RP_MASTER_LBL {
            get {
                return ResourceManager.GetString("RP_MASTER_LBL", resourceCulture);
            }
        }
        
        public static string RP_MD_SLCT_LCL {
            get {
                return ResourceManager.GetString("RP_MD_SLCT_LCL", resourceCulture);
            }
        }
        
        public static string RP_MD_SLCT_RMT {
            get {
                return ResourceManager.GetString("RP_MD_SLCT_RMT", resourceCulture);
            }
        }
        
        public static string RP_MD_SLCT_TITLE {
            get {
                return ResourceManager.GetString("RP_MD_SLCT_TITLE", resourceCulture);
            }
        }
        
        public static string RP_MTST_MTSTITMDRYETHNTIP_LBL {
            get {
                return ResourceManager.GetString("RP_MTST_MTSTITMDRYETHNTIP_LBL", resourceCulture);
            }
        }
        
        public static string RP_MTST_MTSTITMDRYUDPPTNMBR_LBL {
            get {
                return ResourceManager.GetString("RP_MTST_MTSTITMDRYUDPPTNMBR_LBL", resourceCulture);
            }
        }
        
        public static string RP_PEER_MAP_ID {
            get {
                return ResourceManager.GetString("RP_PEER_MAP_ID", resourceCulture);
            }
        }
        
        public static string RP_PEER_MAP_IP {
            get {
                return ResourceManager.GetString("RP_PEER_MAP_IP", resourceCulture);
            }
        }
        
        public static string RP_PEER_MAP_PORT {
            get {
                return ResourceManager.GetString("RP_PEER_MAP_PORT", resourceCulture);
            }
        }
        
        public static string RP_PEER_MAP_SITE_ID {
            get {
                return ResourceManager.GetString("RP_PEER_MAP_SITE_ID", resourceCulture);
            }
        }

        public static string RP_PEER_MAP_TITLE {
            get {
                return ResourceManager.GetString("RP_PEER_MAP_TITLE", resourceCulture);
            }
        }
        
        public static string RP_PROG_BAR_MSG {
            get {
                return ResourceManager.GetString("RP_PROG_BAR_MSG", resourceCulture);
            }
        }
        
        public static string RP_PROG_BAR_MSG_CONNECTED {
            get {
                return ResourceManager.GetString("RP_PROG_BAR_MSG_CONNECTED", resourceCulture);
            }
        }
        
        public static string RP_PROG_BAR_TITLE {
            get {
                return ResourceManager.GetString("RP_PROG_BAR_TITLE", resourceCulture);
            }
        }
        
        public static string RP_SYS_BTN_ADD {
            get {
                return ResourceManager.GetString("RP_SYS_BTN_ADD", resourceCulture);
            }
        }
        
        public static string RP_SYS_BTN_DEL {
            get {
                return ResourceManager.GetString("RP_SYS_BTN_DEL", resourceCulture);
            }
        }
        
        public static string RP_SYS_BTN_RENAME {
            get {
                return ResourceManager.GetString("RP_SYS_BTN_RENAME", resourceCulture);
            }
        }
        
        public static string RP_SYS_ID_LBL {
            get {
                return ResourceManager.GetString("RP_SYS_ID_LBL", resourceCulture);
            }
        }
        
        public static string RP_SYS_SET_TITLE {
            get {
                return ResourceManager.GetString("RP_SYS_SET_TITLE", resourceCulture);
            }
        }
        
        public static string RP_SYS_UDPPORT_LBL {
            get {
                return ResourceManager.GetString("RP_SYS_UDPPORT_LBL", resourceCulture);
            }
        }
        
        public static string RP_SYSALIAS_TOPIC {
            get {
                return ResourceManager.GetString("RP_SYSALIAS_TOPIC", resourceCulture);
            }
        }
        
        public static string RP_SYSDETAIL_TOPIC {
            get {
                return ResourceManager.GetString("RP_SYSDETAIL_TOPIC", resourceCulture);
            }
        }
        
        public static string RP_TCPPORT_LBL {
            get {
                return ResourceManager.GetString("RP_TCPPORT_LBL", resourceCulture);
            }
        }
        
        public static string RP_TCPPORT_TOPIC {
            get {
                return ResourceManager.GetString("RP_TCPPORT_TOPIC", resourceCulture);
            }
        }
        
        public static string RPT_CLOSE_BTN {
            get {
                return ResourceManager.GetString("RPT_CLOSE_BTN", resourceCulture);
            }
        }
        
        public static string RPT_DELETE_BTN {
            get {
                return ResourceManager.GetString("RPT_DELETE_BTN", resourceCulture);
            }
        }
        
        public static string RPT_EMAIL_BTN {
            get {
                return ResourceManager.GetString("RPT_EMAIL_BTN", resourceCulture);
            }
        }
        
        public static string RPT_LOG_DATETIME {
            get {
                return ResourceManager.GetString("RPT_LOG_DATETIME", resourceCulture);
            }
        }
        
        public static string RPT_LOG_DATETIME_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("RPT_LOG_DATETIME_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        public static string RPT_LOG_EVENT {
            get {
                return ResourceManager.GetString("RPT_LOG_EVENT", resourceCulture);
            }
        }
        
        public static string RPT_LOG_EVENT_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("RPT_LOG_EVENT_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        public static string RPT_LOG_MTST_MTSTUDPPT {
            get {
                return ResourceManager.GetString("RPT_LOG_MTST_MTSTUDPPT", resourceCulture);
            }
        }
        
        public static string RPT_LOG_RC_RADIOALIAS {
            get {
                return ResourceManager.GetString("RPT_LOG_RC_RADIOALIAS", resourceCulture);
            }
        }
        
        public static string RPT_LOG_RC_RADIOALIAS_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("RPT_LOG_RC_RADIOALIAS_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        public static string RPT_LOG_RC_SUBSCRIBERID {
            get {
                return ResourceManager.GetString("RPT_LOG_RC_SUBSCRIBERID", resourceCulture);
            }
        }
        
        public static string RPT_LOG_RC_SUBSCRIBERID_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("RPT_LOG_RC_SUBSCRIBERID_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        public static string RPT_LOG_REPEATER_IP {
            get {
                return ResourceManager.GetString("RPT_LOG_REPEATER_IP", resourceCulture);
            }
        }
        
        public static string RPT_LOG_RESPONSE {
            get {
                return ResourceManager.GetString("RPT_LOG_RESPONSE", resourceCulture);
            }
        }
        
        public static string RPT_LOG_RESPONSE_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("RPT_LOG_RESPONSE_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        public static string RPT_LOG_SITE_ID {
            get {
                return ResourceManager.GetString("RPT_LOG_SITE_ID", resourceCulture);
            }
        }
        
        public static string RPT_LOG_SYSTEM_ID {
            get {
                return ResourceManager.GetString("RPT_LOG_SYSTEM_ID", resourceCulture);
            }
        }
        
        public static string RPT_LOG_SYSTEM_ID_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("RPT_LOG_SYSTEM_ID_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        public static string RPT_LOG_USERNAME {
            get {
                return ResourceManager.GetString("RPT_LOG_USERNAME", resourceCulture);
            }
        }
        
        public static string RPT_LOG_VOTE_TYPE_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("RPT_LOG_VOTE_TYPE_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        public static string RPT_LOG_VOTER_ID_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("RPT_LOG_VOTER_ID_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        public static string RPT_PRINT_BTN {
            get {
                return ResourceManager.GetString("RPT_PRINT_BTN", resourceCulture);
            }
        }
        
        public static string RPT_PRINT_PREV_BTN {
            get {
                return ResourceManager.GetString("RPT_PRINT_PREV_BTN", resourceCulture);
            }
        }
        
        public static string RPT_SAVE_AS_BTN {
            get {
                return ResourceManager.GetString("RPT_SAVE_AS_BTN", resourceCulture);
            }
        }
        
        public static string RPT_SELECT_DATE_CLEAR {
            get {
                return ResourceManager.GetString("RPT_SELECT_DATE_CLEAR", resourceCulture);
            }
        }
        
        public static string RPT_SELECT_DATE_LBL {
            get {
                return ResourceManager.GetString("RPT_SELECT_DATE_LBL", resourceCulture);
            }
        }
        
        public static string RPT_SELECT_ID_CLEAR {
            get {
                return ResourceManager.GetString("RPT_SELECT_ID_CLEAR", resourceCulture);
            }
        }
        
        public static string RPTKDWN {
            get {
                return ResourceManager.GetString("RPTKDWN", resourceCulture);
            }
        }
        
        public static string RPTMAJALARM {
            get {
                return ResourceManager.GetString("RPTMAJALARM", resourceCulture);
            }
        }
        
        public static string RPTMINALARM {
            get {
                return ResourceManager.GetString("RPTMINALARM", resourceCulture);
            }
        }
        
        public static string RPTTXPWLEVCHANGE {
            get {
                return ResourceManager.GetString("RPTTXPWLEVCHANGE", resourceCulture);
            }
        }
        
        public static string RS_BANDFREQRGN {
            get {
                return ResourceManager.GetString("RS_BANDFREQRGN", resourceCulture);
            }
        }
        
        public static string RS_BANDFREQRGN1 {
            get {
                return ResourceManager.GetString("RS_BANDFREQRGN1", resourceCulture);
            }
        }
        
        public static string RS_BANDFREQRGN2 {
            get {
                return ResourceManager.GetString("RS_BANDFREQRGN2", resourceCulture);
            }
        }
        
        public static string RS_BANDIT_MTR2000_BAND {
            get {
                return ResourceManager.GetString("RS_BANDIT_MTR2000_BAND", resourceCulture);
            }
        }
        
        public static string RS_BANDIT_MTR2000_CCA {
            get {
                return ResourceManager.GetString("RS_BANDIT_MTR2000_CCA", resourceCulture);
            }
        }
        
        public static string RS_BANDIT_MTR2000_CCB {
            get {
                return ResourceManager.GetString("RS_BANDIT_MTR2000_CCB", resourceCulture);
            }
        }
        
        public static string RS_BANDIT_MTR2000_CCC {
            get {
                return ResourceManager.GetString("RS_BANDIT_MTR2000_CCC", resourceCulture);
            }
        }
        
        public static string RS_BANDIT_MTR2000_CCE {
            get {
                return ResourceManager.GetString("RS_BANDIT_MTR2000_CCE", resourceCulture);
            }
        }
        
        public static string RS_BANDIT_MTR2000_CCG {
            get {
                return ResourceManager.GetString("RS_BANDIT_MTR2000_CCG", resourceCulture);
            }
        }
        
        public static string RS_BANDIT_MTR2000_CCH {
            get {
                return ResourceManager.GetString("RS_BANDIT_MTR2000_CCH", resourceCulture);
            }
        }
        
        public static string RS_BANDIT_MTR2000_CCK {
            get {
                return ResourceManager.GetString("RS_BANDIT_MTR2000_CCK", resourceCulture);
            }
        }
    }
}
