namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string DSS_TXWAKEMSGLMT {
            get {
                return ResourceManager.GetString("DSS_TXWAKEMSGLMT", resourceCulture);
            }
        }
        
        public static string DT_APP_NAME {
            get {
                return ResourceManager.GetString("DT_APP_NAME", resourceCulture);
            }
        }
        
        public static string DT_APP_TITLE {
            get {
                return ResourceManager.GetString("DT_APP_TITLE", resourceCulture);
            }
        }
        
        public static string DTMFCLELL_ACCCOD {
            get {
                return ResourceManager.GetString("DTMFCLELL_ACCCOD", resourceCulture);
            }
        }
        
        public static string DTMFCLELL_ACCCODE {
            get {
                return ResourceManager.GetString("DTMFCLELL_ACCCODE", resourceCulture);
            }
        }
        
        public static string DTMFCLELL_DEACCCOD {
            get {
                return ResourceManager.GetString("DTMFCLELL_DEACCCOD", resourceCulture);
            }
        }
        
        public static string DTMFCLELL_DEACCCODE {
            get {
                return ResourceManager.GetString("DTMFCLELL_DEACCCODE", resourceCulture);
            }
        }
        
        public static string DTMFCLELL_DEACCCODE_REPEATER {
            get {
                return ResourceManager.GetString("DTMFCLELL_DEACCCODE_REPEATER", resourceCulture);
            }
        }
        
        public static string DTP_STANDARD_TONE_TEST_PATTERN {
            get {
                return ResourceManager.GetString("DTP_STANDARD_TONE_TEST_PATTERN", resourceCulture);
            }
        }
        
        public static string DTPSYS_PGI {
            get {
                return ResourceManager.GetString("DTPSYS_PGI", resourceCulture);
            }
        }
        
        public static string DTPSYS_PGID {
            get {
                return ResourceManager.GetString("DTPSYS_PGID", resourceCulture);
            }
        }
        
        public static string DU_CALLALIA {
            get {
                return ResourceManager.GetString("DU_CALLALIA", resourceCulture);
            }
        }
        
        public static string DU_CALLALIAS {
            get {
                return ResourceManager.GetString("DU_CALLALIAS", resourceCulture);
            }
        }
        
        public static string DU_CALLLSTI {
            get {
                return ResourceManager.GetString("DU_CALLLSTI", resourceCulture);
            }
        }
        
        public static string DU_CALLLSTID {
            get {
                return ResourceManager.GetString("DU_CALLLSTID", resourceCulture);
            }
        }
        
        public static string DU_CALLPRCDTNE {
            get {
                return ResourceManager.GetString("DU_CALLPRCDTNE", resourceCulture);
            }
        }
        
        public static string DU_CALLPRCDTNEN {
            get {
                return ResourceManager.GetString("DU_CALLPRCDTNEN", resourceCulture);
            }
        }
        
        public static string DU_CALLTYPE {
            get {
                return ResourceManager.GetString("DU_CALLTYPE", resourceCulture);
            }
        }
        
        public static string DU_CONNECTTYP {
            get {
                return ResourceManager.GetString("DU_CONNECTTYP", resourceCulture);
            }
        }
        
        public static string DU_CONNECTTYPE {
            get {
                return ResourceManager.GetString("DU_CONNECTTYPE", resourceCulture);
            }
        }
        
        public static string DU_RINGTYP {
            get {
                return ResourceManager.GetString("DU_RINGTYP", resourceCulture);
            }
        }
        
        public static string DU_RINGTYPE {
            get {
                return ResourceManager.GetString("DU_RINGTYPE", resourceCulture);
            }
        }
        
        public static string DU_ROUTETYP {
            get {
                return ResourceManager.GetString("DU_ROUTETYP", resourceCulture);
            }
        }
        
        public static string DU_ROUTETYPE {
            get {
                return ResourceManager.GetString("DU_ROUTETYPE", resourceCulture);
            }
        }
        
        public static string DU_RVRTPERS {
            get {
                return ResourceManager.GetString("DU_RVRTPERS", resourceCulture);
            }
        }
        
        public static string DU_TXTMSGALTTNT {
            get {
                return ResourceManager.GetString("DU_TXTMSGALTTNT", resourceCulture);
            }
        }
        
        public static string DU_TXTMSGALTTNTP {
            get {
                return ResourceManager.GetString("DU_TXTMSGALTTNTP", resourceCulture);
            }
        }
        
        public static string DUPLICATE_ALIAS {
            get {
                return ResourceManager.GetString("DUPLICATE_ALIAS", resourceCulture);
            }
        }
        
        public static string DUPLICATESERIAL {
            get {
                return ResourceManager.GetString("DUPLICATESERIAL", resourceCulture);
            }
        }
        
        public static string DV_RESET_WARN_LBL {
            get {
                return ResourceManager.GetString("DV_RESET_WARN_LBL", resourceCulture);
            }
        }
        
        public static string DV_SLOT1 {
            get {
                return ResourceManager.GetString("DV_SLOT1", resourceCulture);
            }
        }
        
        public static string DV_SLOT2 {
            get {
                return ResourceManager.GetString("DV_SLOT2", resourceCulture);
            }
        }
        
        public static string DV_SQE {
            get {
                return ResourceManager.GetString("DV_SQE", resourceCulture);
            }
        }
        
        public static string DVSLELL_DGTDU {
            get {
                return ResourceManager.GetString("DVSLELL_DGTDU", resourceCulture);
            }
        }
        
        public static string DVSLELL_DGTDUR {
            get {
                return ResourceManager.GetString("DVSLELL_DGTDUR", resourceCulture);
            }
        }
        
        public static string DVSLELL_DGTDUR_REPEATER {
            get {
                return ResourceManager.GetString("DVSLELL_DGTDUR_REPEATER", resourceCulture);
            }
        }
        
        public static string DVSLELL_INITD {
            get {
                return ResourceManager.GetString("DVSLELL_INITD", resourceCulture);
            }
        }
        
        public static string DVSLELL_INITDL {
            get {
                return ResourceManager.GetString("DVSLELL_INITDL", resourceCulture);
            }
        }
        
        public static string DVSLELL_ITDGTD {
            get {
                return ResourceManager.GetString("DVSLELL_ITDGTD", resourceCulture);
            }
        }
        
        public static string DVSLELL_ITDGTDL {
            get {
                return ResourceManager.GetString("DVSLELL_ITDGTDL", resourceCulture);
            }
        }
        
        public static string DVSLELL_ITDGTDL_REPEATER {
            get {
                return ResourceManager.GetString("DVSLELL_ITDGTDL_REPEATER", resourceCulture);
            }
        }
        
        public static string DYN {
            get {
                return ResourceManager.GetString("DYN", resourceCulture);
            }
        }
        
        public static string DYN_MEMORY_NOT_APPICABLE {
            get {
                return ResourceManager.GetString("DYN_MEMORY_NOT_APPICABLE", resourceCulture);
            }
        }
        
        public static string E_ADAPTER_OUTOFMEMORY {
            get {
                return ResourceManager.GetString("E_ADAPTER_OUTOFMEMORY", resourceCulture);
            }
        }
        
        public static string E_ADAPTERP_INVALIDARAMETER {
            get {
                return ResourceManager.GetString("E_ADAPTERP_INVALIDARAMETER", resourceCulture);
            }
        }
        
        public static string EEA {
            get {
                return ResourceManager.GetString("EEA", resourceCulture);
            }
        }
        
        public static string EEPROM_CORRUPT {
            get {
                return ResourceManager.GetString("EEPROM_CORRUPT", resourceCulture);
            }
        }
        
        public static string ELIGIBLE {
            get {
                return ResourceManager.GetString("ELIGIBLE", resourceCulture);
            }
        }
        
        public static string EMAIL_ASSRESS_LBL {
            get {
                return ResourceManager.GetString("EMAIL_ASSRESS_LBL", resourceCulture);
            }
        }
        
        public static string EMAIL_GLOBAL_ADDRESS_LBL {
            get {
                return ResourceManager.GetString("EMAIL_GLOBAL_ADDRESS_LBL", resourceCulture);
            }
        }
        
        public static string EMAIL_LOG {
            get {
                return ResourceManager.GetString("EMAIL_LOG", resourceCulture);
            }
        }
        
        public static string EMAIL_NOTIFICATION {
            get {
                return ResourceManager.GetString("EMAIL_NOTIFICATION", resourceCulture);
            }
        }
        
        public static string EMAIL_NOTIFICATION_ALARMINFO {
            get {
                return ResourceManager.GetString("EMAIL_NOTIFICATION_ALARMINFO", resourceCulture);
            }
        }
        
        public static string EMAIL_NOTIFICATION_CONNECTIONINFO {
            get {
                return ResourceManager.GetString("EMAIL_NOTIFICATION_CONNECTIONINFO", resourceCulture);
            }
        }
        
        public static string EMAIL_NOTIFICATION_GATEWAYPEERINFO {
            get {
                return ResourceManager.GetString("EMAIL_NOTIFICATION_GATEWAYPEERINFO", resourceCulture);
            }
        }
        
        public static string EMAIL_NOTIFICATION_PEERINFO_WITH_TYPE {
            get {
                return ResourceManager.GetString("EMAIL_NOTIFICATION_PEERINFO_WITH_TYPE", resourceCulture);
            }
        }
        
        public static string EMAIL_NOTIFICATION_SUBJECT {
            get {
                return ResourceManager.GetString("EMAIL_NOTIFICATION_SUBJECT", resourceCulture);
            }
        }
        
        public static string EMAIL_NOTIFICATION_TEST_EMAIL {
            get {
                return ResourceManager.GetString("EMAIL_NOTIFICATION_TEST_EMAIL", resourceCulture);
            }
        }
        
        public static string EMAIL_NOTIFICATION_TEST_SUBJECT {
            get {
                return ResourceManager.GetString("EMAIL_NOTIFICATION_TEST_SUBJECT", resourceCulture);
            }
        }
        
        public static string EMAIL_TARGET_ADDRESS_LBL {
            get {
                return ResourceManager.GetString("EMAIL_TARGET_ADDRESS_LBL", resourceCulture);
            }
        }
        
        public static string EMERALRONLY {
            get {
                return ResourceManager.GetString("EMERALRONLY", resourceCulture);
            }
        }
        
        public static string EMERCALRANDCALL {
            get {
                return ResourceManager.GetString("EMERCALRANDCALL", resourceCulture);
            }
        }
        
        public static string EMERCALRWITHVOICE {
            get {
                return ResourceManager.GetString("EMERCALRWITHVOICE", resourceCulture);
            }
        }
        
        public static string EMERGENCYEXIT {
            get {
                return ResourceManager.GetString("EMERGENCYEXIT", resourceCulture);
            }
        }
        
        public static string EMERGENCYOFF {
            get {
                return ResourceManager.GetString("EMERGENCYOFF", resourceCulture);
            }
        }
        
        public static string EMERGENCYON {
            get {
                return ResourceManager.GetString("EMERGENCYON", resourceCulture);
            }
        }
        
        public static string EMPTY_LOG {
            get {
                return ResourceManager.GetString("EMPTY_LOG", resourceCulture);
            }
        }
        
        public static string en_ob {
            get {
                return ResourceManager.GetString("en_ob", resourceCulture);
            }
        }
        
        public static string EN_US {
            get {
                return ResourceManager.GetString("EN-US", resourceCulture);
            }
        }
        
        public static string EN_US_LANG_PACK_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("EN_US_LANG_PACK_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string ENABLED {
            get {
                return ResourceManager.GetString("ENABLED", resourceCulture);
            }
        }
        
        public static string ENABLEDWITHREQUEST {
            get {
                return ResourceManager.GetString("ENABLEDWITHREQUEST", resourceCulture);
            }
        }
        
        public static string ENABLEFEATURE_DEPENDENCY_ERROR {
            get {
                return ResourceManager.GetString("ENABLEFEATURE_DEPENDENCY_ERROR", resourceCulture);
            }
        }
        
        public static string ENABLEFEATURE_ENABLEDFEATURE {
            get {
                return ResourceManager.GetString("ENABLEFEATURE_ENABLEDFEATURE", resourceCulture);
            }
        }
        
        public static string ENABLEFEATURE_FEATDESC_DPD_ERROR {
            get {
                return ResourceManager.GetString("ENABLEFEATURE_FEATDESC_DPD_ERROR", resourceCulture);
            }
        }
        
        public static string ENABLEFEATURE_FREEFEATURE {
            get {
                return ResourceManager.GetString("ENABLEFEATURE_FREEFEATURE", resourceCulture);
            }
        }
        
        public static string ENABLEFEATURE_INVALIDMODEL {
            get {
                return ResourceManager.GetString("ENABLEFEATURE_INVALIDMODEL", resourceCulture);
            }
        }
        
        public static string ENABLEFEATURE_INVALIDREGION {
            get {
                return ResourceManager.GetString("ENABLEFEATURE_INVALIDREGION", resourceCulture);
            }
        }
        
        public static string ENABLEFEATURE_INVALIDVERSION {
            get {
                return ResourceManager.GetString("ENABLEFEATURE_INVALIDVERSION", resourceCulture);
            }
        }
        
        public static string ENABLEFEATURE_VALIDATEAVAIL_FAILED {
            get {
                return ResourceManager.GetString("ENABLEFEATURE_VALIDATEAVAIL_FAILED", resourceCulture);
            }
        }
        
        public static string ENBL_HDR {
            get {
                return ResourceManager.GetString("ENBL_HDR", resourceCulture);
            }
        }
        
        public static string EncoderStatusListItems {
            get {
                return ResourceManager.GetString("EncoderStatusListItems", resourceCulture);
            }
        }
        
        public static string ENCRYPTFILEFAILED {
            get {
                return ResourceManager.GetString("ENCRYPTFILEFAILED", resourceCulture);
            }
        }
        
        public static string ENDOFSTR {
            get {
                return ResourceManager.GetString("ENDOFSTR", resourceCulture);
            }
        }
        
        public static string ENDUPDATES_FAILED {
            get {
                return ResourceManager.GetString("ENDUPDATES_FAILED", resourceCulture);
            }
        }
        
        public static string ENH_PRIVACY {
            get {
                return ResourceManager.GetString("ENH_PRIVACY", resourceCulture);
            }
        }
        
        public static string ENH_PRIVACY_SUB {
            get {
                return ResourceManager.GetString("ENH_PRIVACY_SUB", resourceCulture);
            }
        }
        
        public static string ENHANCED {
            get {
                return ResourceManager.GetString("ENHANCED", resourceCulture);
            }
        }
        
        public static string ENHANCEDGPS_BANDIT {
            get {
                return ResourceManager.GetString("ENHANCEDGPS_BANDIT", resourceCulture);
            }
        }
        
        public static string ENHANCEDGPS_REP {
            get {
                return ResourceManager.GetString("ENHANCEDGPS_REP", resourceCulture);
            }
        }
        
        public static string EnhancedPrivacyKey {
            get {
                return ResourceManager.GetString("EnhancedPrivacyKey", resourceCulture);
            }
        }
        
        public static string EnhancedPrivacyKeys {
            get {
                return ResourceManager.GetString("EnhancedPrivacyKeys", resourceCulture);
            }
        }
        
        public static string ENHANCEDUNITTOUNIT {
            get {
                return ResourceManager.GetString("ENHANCEDUNITTOUNIT", resourceCulture);
            }
        }
        
        public static string ENHPRI_CMP_TYPE {
            get {
                return ResourceManager.GetString("ENHPRI_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string ENHPRI_PKEY {
            get {
                return ResourceManager.GetString("ENHPRI_PKEY", resourceCulture);
            }
        }
        
        public static string ENHPRI_PKEYALIAS {
            get {
                return ResourceManager.GetString("ENHPRI_PKEYALIAS", resourceCulture);
            }
        }
        
        public static string ENHPRI_PKEYALIAS_HEADER {
            get {
                return ResourceManager.GetString("ENHPRI_PKEYALIAS_HEADER", resourceCulture);
            }
        }
        
        public static string ENHPRI_PKEYID {
            get {
                return ResourceManager.GetString("ENHPRI_PKEYID", resourceCulture);
            }
        }
        
        public static string ENHPRVCY {
            get {
                return ResourceManager.GetString("ENHPRVCY", resourceCulture);
            }
        }
        
        public static string ERROR_LOG {
            get {
                return ResourceManager.GetString("ERROR_LOG", resourceCulture);
            }
        }
        
        public static string ERROR_NO {
            get {
                return ResourceManager.GetString("ERROR_NO", resourceCulture);
            }
        }
        
        public static string es_co {
            get {
                return ResourceManager.GetString("es_co", resourceCulture);
            }
        }
        
        public static string ES_ES {
            get {
                return ResourceManager.GetString("ES-ES", resourceCulture);
            }
        }
        
        public static string ESTIMATED_ASYMMETRY {
            get {
                return ResourceManager.GetString("ESTIMATED_ASYMMETRY", resourceCulture);
            }
        }
        
        public static string ETHERNET_FGREEN_EVENT {
            get {
                return ResourceManager.GetString("ETHERNET_FGREEN_EVENT", resourceCulture);
            }
        }
        
        public static string ETHERNET_GREEN_EVENT {
            get {
                return ResourceManager.GetString("ETHERNET_GREEN_EVENT", resourceCulture);
            }
        }
        
        public static string ETHERNET_OFF_EVENT {
            get {
                return ResourceManager.GetString("ETHERNET_OFF_EVENT", resourceCulture);
            }
        }
        
        public static string EVENT_LOG {
            get {
                return ResourceManager.GetString("EVENT_LOG", resourceCulture);
            }
        }
        
        public static string EVERYPTT {
            get {
                return ResourceManager.GetString("EVERYPTT", resourceCulture);
            }
        }
        
        public static string EXACT {
            get {
                return ResourceManager.GetString("EXACT", resourceCulture);
            }
        }
        
        public static string EXCEPTIONINDEVICEINFO {
            get {
                return ResourceManager.GetString("EXCEPTIONINDEVICEINFO", resourceCulture);
            }
        }
        
        public static string EXCHANGE_ACKDERAND_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_ACKDERAND_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_ACKPRS_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_ACKPRS_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_ACKSN_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_ACKSN_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_COMM_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_COMM_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_COMM_FAILED {
            get {
                return ResourceManager.GetString("EXCHANGE_COMM_FAILED", resourceCulture);
            }
        }
        
        public static string EXCHANGE_COMM_NOT_OPEN {
            get {
                return ResourceManager.GetString("EXCHANGE_COMM_NOT_OPEN", resourceCulture);
            }
        }
        
        public static string EXCHANGE_DCACK_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_DCACK_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_DE_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_DE_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_DEVICE_NOT_SUPPORT {
            get {
                return ResourceManager.GetString("EXCHANGE_DEVICE_NOT_SUPPORT", resourceCulture);
            }
        }
        
        public static string EXCHANGE_DS_COMM_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_DS_COMM_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_DUP_MSG {
            get {
                return ResourceManager.GetString("EXCHANGE_DUP_MSG", resourceCulture);
            }
        }
        
        public static string EXCHANGE_EN_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_EN_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_FCACK_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_FCACK_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_FEATURE_FAILED {
            get {
                return ResourceManager.GetString("EXCHANGE_FEATURE_FAILED", resourceCulture);
            }
        }
        
        public static string EXCHANGE_FSREQACK_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_FSREQACK_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_INVALID_ARGUMENT {
            get {
                return ResourceManager.GetString("EXCHANGE_INVALID_ARGUMENT", resourceCulture);
            }
        }
        
        public static string EXCHANGE_INVALID_FEATURE {
            get {
                return ResourceManager.GetString("EXCHANGE_INVALID_FEATURE", resourceCulture);
            }
        }
        
        public static string EXCHANGE_INVALID_XML_INPUT {
            get {
                return ResourceManager.GetString("EXCHANGE_INVALID_XML_INPUT", resourceCulture);
            }
        }
        
        public static string EXCHANGE_LULACK_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_LULACK_ERROR", resourceCulture);
            }
        }
        
        public static string EXCHANGE_NO_LCNS {
            get {
                return ResourceManager.GetString("EXCHANGE_NO_LCNS", resourceCulture);
            }
        }
        
        public static string EXCHANGE_TOMSG_ERROR {
            get {
                return ResourceManager.GetString("EXCHANGE_TOMSG_ERROR", resourceCulture);
            }
        }
        
        public static string EXCITERDRIVERAMPALARM {
            get {
                return ResourceManager.GetString("EXCITERDRIVERAMPALARM", resourceCulture);
            }
        }
        
        public static string EXCITEREEPROMCORRUPTION1 {
            get {
                return ResourceManager.GetString("EXCITEREEPROMCORRUPTION1", resourceCulture);
            }
        }
        
        public static string EXCITEREEPROMCORRUPTION2 {
            get {
                return ResourceManager.GetString("EXCITEREEPROMCORRUPTION2", resourceCulture);
            }
        }
        
        public static string EXCITEREEPROMCORRUPTION3 {
            get {
                return ResourceManager.GetString("EXCITEREEPROMCORRUPTION3", resourceCulture);
            }
        }
        
        public static string EXCITERFINALAMPALARM {
            get {
                return ResourceManager.GetString("EXCITERFINALAMPALARM", resourceCulture);
            }
        }
        
        public static string EXCITERPAINCOMPATIBILITY {
            get {
                return ResourceManager.GetString("EXCITERPAINCOMPATIBILITY", resourceCulture);
            }
        }
        
        public static string EXPANDED {
            get {
                return ResourceManager.GetString("EXPANDED", resourceCulture);
            }
        }
        
        public static string Expert_View {
            get {
                return ResourceManager.GetString("Expert_View", resourceCulture);
            }
        }
        
        public static string ExportToPCBtn {
            get {
                return ResourceManager.GetString("ExportToPCBtn", resourceCulture);
            }
        }
        
        public static string EXT_CIRCULATOR_TEMP_ALARM_EMAIL {
            get {
                return ResourceManager.GetString("EXT_CIRCULATOR_TEMP_ALARM_EMAIL", resourceCulture);
            }
        }
        
        public static string EXTALRMHRNLGTS {
            get {
                return ResourceManager.GetString("EXTALRMHRNLGTS", resourceCulture);
            }
        }
        
        public static string EXTCIRCULATORTEMPALARM {
            get {
                return ResourceManager.GetString("EXTCIRCULATORTEMPALARM", resourceCulture);
            }
        }
        
        public static string EXTERNALPTTONLY {
            get {
                return ResourceManager.GetString("EXTERNALPTTONLY", resourceCulture);
            }
        }
        
        public static string EXTMICAUDIO {
            get {
                return ResourceManager.GetString("EXTMICAUDIO", resourceCulture);
            }
        }
        
        public static string EXTMICFLATTX {
            get {
                return ResourceManager.GetString("EXTMICFLATTX", resourceCulture);
            }
        }
        
        public static string EXTMICOFFHOOK {
            get {
                return ResourceManager.GetString("EXTMICOFFHOOK", resourceCulture);
            }
        }
        
        public static string EXTMICPTT {
            get {
                return ResourceManager.GetString("EXTMICPTT", resourceCulture);
            }
        }
        
        public static string EXTPTT {
            get {
                return ResourceManager.GetString("EXTPTT", resourceCulture);
            }
        }
        
        public static string FAIL_ADD_CHILD {
            get {
                return ResourceManager.GetString("FAIL_ADD_CHILD", resourceCulture);
            }
        }
        
        public static string FAIL_ADD_CP_ITEM {
            get {
                return ResourceManager.GetString("FAIL_ADD_CP_ITEM", resourceCulture);
            }
        }
        
        public static string FAIL_ADD_CUSTOM_VIEW {
            get {
                return ResourceManager.GetString("FAIL_ADD_CUSTOM_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_ADD_EXCEED_LIMITAION {
            get {
                return ResourceManager.GetString("FAIL_ADD_EXCEED_LIMITAION", resourceCulture);
            }
        }
        
        public static string FAIL_ADD_EXCEED_LIMITAION_ALLSYSCALL {
            get {
                return ResourceManager.GetString("FAIL_ADD_EXCEED_LIMITAION_ALLSYSCALL", resourceCulture);
            }
        }
        
        public static string FAIL_ADD_EXCEED_SERVER_LIMITAION {
            get {
                return ResourceManager.GetString("FAIL_ADD_EXCEED_SERVER_LIMITAION", resourceCulture);
            }
        }
        
        public static string FAIL_ADD_SYSTEM {
            get {
                return ResourceManager.GetString("FAIL_ADD_SYSTEM", resourceCulture);
            }
        }
        
        public static string FAIL_APPEND_DEALER {
            get {
                return ResourceManager.GetString("FAIL_APPEND_DEALER", resourceCulture);
            }
        }
        
        public static string FAIL_APPLICATION_BUSY {
            get {
                return ResourceManager.GetString("FAIL_APPLICATION_BUSY", resourceCulture);
            }
        }
        
        public static string FAIL_BROWSER_NAVIGATE {
            get {
                return ResourceManager.GetString("FAIL_BROWSER_NAVIGATE", resourceCulture);
            }
        }
        
        public static string FAIL_CLICK_INITIALIZE {
            get {
                return ResourceManager.GetString("FAIL_CLICK_INITIALIZE", resourceCulture);
            }
        }
        
        public static string FAIL_CLONE_DEVICE {
            get {
                return ResourceManager.GetString("FAIL_CLONE_DEVICE", resourceCulture);
            }
        }
        
        public static string FAIL_CLONE_DEVICE_NOT_ALL {
            get {
                return ResourceManager.GetString("FAIL_CLONE_DEVICE_NOT_ALL", resourceCulture);
            }
        }
        
        public static string FAIL_CONTENT_EMPTY {
            get {
                return ResourceManager.GetString("FAIL_CONTENT_EMPTY", resourceCulture);
            }
        }
        
        public static string FAIL_CONVERT_TO_XMLDOC {
            get {
                return ResourceManager.GetString("FAIL_CONVERT_TO_XMLDOC", resourceCulture);
            }
        }
        
        public static string FAIL_COPYTO_CLIPBRD {
            get {
                return ResourceManager.GetString("FAIL_COPYTO_CLIPBRD", resourceCulture);
            }
        }
        
        public static string FAIL_CREATE_ARRAYLIST {
            get {
                return ResourceManager.GetString("FAIL_CREATE_ARRAYLIST", resourceCulture);
            }
        }
        
        public static string FAIL_CREATE_CHILDFRAME {
            get {
                return ResourceManager.GetString("FAIL_CREATE_CHILDFRAME", resourceCulture);
            }
        }
        
        public static string FAIL_CREATE_CONTROL {
            get {
                return ResourceManager.GetString("FAIL_CREATE_CONTROL", resourceCulture);
            }
        }
        
        public static string FAIL_CREATE_TREENODE {
            get {
                return ResourceManager.GetString("FAIL_CREATE_TREENODE", resourceCulture);
            }
        }
        
        public static string FAIL_CREATE_XMLDOC {
            get {
                return ResourceManager.GetString("FAIL_CREATE_XMLDOC", resourceCulture);
            }
        }
        
        public static string FAIL_CUSTOM_CONTEXT {
            get {
                return ResourceManager.GetString("FAIL_CUSTOM_CONTEXT", resourceCulture);
            }
        }
        
        public static string FAIL_CUT_EXCEED_LIMITAION {
            get {
                return ResourceManager.GetString("FAIL_CUT_EXCEED_LIMITAION", resourceCulture);
            }
        }
        
        public static string FAIL_CUT_EXCEED_LIMITAION_ZONECHANNEL {
            get {
                return ResourceManager.GetString("FAIL_CUT_EXCEED_LIMITAION_ZONECHANNEL", resourceCulture);
            }
        }
        
        public static string FAIL_DECRYPT_FILE {
            get {
                return ResourceManager.GetString("FAIL_DECRYPT_FILE", resourceCulture);
            }
        }
        
        public static string FAIL_DEL_SYSTEM {
            get {
                return ResourceManager.GetString("FAIL_DEL_SYSTEM", resourceCulture);
            }
        }
        
        public static string FAIL_DELETE_CONTROL {
            get {
                return ResourceManager.GetString("FAIL_DELETE_CONTROL", resourceCulture);
            }
        }
        
        public static string FAIL_DELETE_CUSTOM_VIEW {
            get {
                return ResourceManager.GetString("FAIL_DELETE_CUSTOM_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_DELETE_EXCEED_LIMITAION {
            get {
                return ResourceManager.GetString("FAIL_DELETE_EXCEED_LIMITAION", resourceCulture);
            }
        }
        
        public static string FAIL_DELETE_EXCEED_LIMITAION_ZONECHANNEL {
            get {
                return ResourceManager.GetString("FAIL_DELETE_EXCEED_LIMITAION_ZONECHANNEL", resourceCulture);
            }
        }
        
        public static string FAIL_DUPLICATE_NAME {
            get {
                return ResourceManager.GetString("FAIL_DUPLICATE_NAME", resourceCulture);
            }
        }
        
        public static string FAIL_FILE_NOT_FOUND_XML {
            get {
                return ResourceManager.GetString("FAIL_FILE_NOT_FOUND_XML", resourceCulture);
            }
        }
        
        public static string FAIL_FILE_NOT_FOUND_XSL {
            get {
                return ResourceManager.GetString("FAIL_FILE_NOT_FOUND_XSL", resourceCulture);
            }
        }
        
        public static string FAIL_FILE_NOTEXISTS {
            get {
                return ResourceManager.GetString("FAIL_FILE_NOTEXISTS", resourceCulture);
            }
        }
        
        public static string FAIL_FILE_OPENBYDIFPROC {
            get {
                return ResourceManager.GetString("FAIL_FILE_OPENBYDIFPROC", resourceCulture);
            }
        }
        
        public static string FAIL_FIND_CUSTOM_FILES {
            get {
                return ResourceManager.GetString("FAIL_FIND_CUSTOM_FILES", resourceCulture);
            }
        }
        
        public static string FAIL_FORMAT_FIELD_VALUE {
            get {
                return ResourceManager.GetString("FAIL_FORMAT_FIELD_VALUE", resourceCulture);
            }
        }
        
        public static string FAIL_GET_EXPERT_TREE_VIEW {
            get {
                return ResourceManager.GetString("FAIL_GET_EXPERT_TREE_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_GET_FREESPACE {
            get {
                return ResourceManager.GetString("FAIL_GET_FREESPACE", resourceCulture);
            }
        }
        
        public static string FAIL_GET_IMAGE {
            get {
                return ResourceManager.GetString("FAIL_GET_IMAGE", resourceCulture);
            }
        }
        
        public static string FAIL_GET_RANGE {
            get {
                return ResourceManager.GetString("FAIL_GET_RANGE", resourceCulture);
            }
        }
        
        public static string FAIL_GET_RANGE_NODE {
            get {
                return ResourceManager.GetString("FAIL_GET_RANGE_NODE", resourceCulture);
            }
        }
    }
}
