namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class resource {
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LINKEDCAPPLUSDATACONV {
            get {
                return ResourceManager.GetString("LINKEDCAPPLUSDATACONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap LINKEDCAPPLUSDATAICON {
            get {
                object obj = ResourceManager.GetObject("LINKEDCAPPLUSDATAICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LINKEDCAPPLUSDATAREVERT {
            get {
                return ResourceManager.GetString("LINKEDCAPPLUSDATAREVERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap LINKEDCAPPLUSPERSICON {
            get {
                object obj = ResourceManager.GetObject("LINKEDCAPPLUSPERSICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LINKEDCAPPLUSSYSCONV {
            get {
                return ResourceManager.GetString("LINKEDCAPPLUSSYSCONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LINKEDCAPPLUSSYSTEM {
            get {
                return ResourceManager.GetString("LINKEDCAPPLUSSYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LINKEDCAPPLUSTRUNKED {
            get {
                return ResourceManager.GetString("LINKEDCAPPLUSTRUNKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LINKEDCAPPLUSVOICECONV {
            get {
                return ResourceManager.GetString("LINKEDCAPPLUSVOICECONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap LINKEDCAPPLUSVOICEICON {
            get {
                object obj = ResourceManager.GetObject("LINKEDCAPPLUSVOICEICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LISTIDMISSING {
            get {
                return ResourceManager.GetString("LISTIDMISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LISTLETIDMISSING {
            get {
                return ResourceManager.GetString("LISTLETIDMISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LISTONLY {
            get {
                return ResourceManager.GetString("LISTONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOAD_DELETE_LP_FAILED_SERIAL_NUM_MISMATCH {
            get {
                return ResourceManager.GetString("LOAD_DELETE_LP_FAILED_SERIAL_NUM_MISMATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOADLANGPACK_SUCCESS {
            get {
                return ResourceManager.GetString("LOADLANGPACK_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOADMODELINFOXMLERROR {
            get {
                return ResourceManager.GetString("LOADMODELINFOXMLERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOADRANGEVALIDXMLERROR {
            get {
                return ResourceManager.GetString("LOADRANGEVALIDXMLERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOADVALIDAVAILXMLERROR {
            get {
                return ResourceManager.GetString("LOADVALIDAVAILXMLERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Local {
            get {
                return ResourceManager.GetString("Local", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOCAL_MODE {
            get {
                return ResourceManager.GetString("LOCAL_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOCALSYSTEM_ALIAS {
            get {
                return ResourceManager.GetString("LOCALSYSTEM_ALIAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOCKED {
            get {
                return ResourceManager.GetString("LOCKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOCKFAILURE {
            get {
                return ResourceManager.GetString("LOCKFAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_DELETE_DATE_LBL {
            get {
                return ResourceManager.GetString("LOG_DELETE_DATE_LBL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_DELETE_LBL {
            get {
                return ResourceManager.GetString("LOG_DELETE_LBL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_DELETE_NO_BTN {
            get {
                return ResourceManager.GetString("LOG_DELETE_NO_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_DELETE_TITLE {
            get {
                return ResourceManager.GetString("LOG_DELETE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_DELETE_YES_BTN {
            get {
                return ResourceManager.GetString("LOG_DELETE_YES_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_DIGITAL_VOTING {
            get {
                return ResourceManager.GetString("LOG_DIGITAL_VOTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_REPORT {
            get {
                return ResourceManager.GetString("LOG_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_RP_DELETE_TITLE {
            get {
                return ResourceManager.GetString("LOG_RP_DELETE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_SAVE_FILTER {
            get {
                return ResourceManager.GetString("LOG_SAVE_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOG_VIEW_LBL {
            get {
                return ResourceManager.GetString("LOG_VIEW_LBL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOGINFORM_FAILED {
            get {
                return ResourceManager.GetString("LOGINFORM_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LONG {
            get {
                return ResourceManager.GetString("LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LONG_TONE {
            get {
                return ResourceManager.GetString("LONG_TONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOW {
            get {
                return ResourceManager.GetString("LOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOW_BATTERY {
            get {
                return ResourceManager.GetString("LOW_BATTERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOW_MEMORY_ERROR {
            get {
                return ResourceManager.GetString("LOW_MEMORY_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOW_PWR {
            get {
                return ResourceManager.GetString("LOW_PWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOW_TONE {
            get {
                return ResourceManager.GetString("LOW_TONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LOWPWR {
            get {
                return ResourceManager.GetString("LOWPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LQC_DISABLE {
            get {
                return ResourceManager.GetString("LQC_DISABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LQC_ENABLE {
            get {
                return ResourceManager.GetString("LQC_ENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LQC_REPORT {
            get {
                return ResourceManager.GetString("LQC_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRNS_LCPRPTNBSTID1 {
            get {
                return ResourceManager.GetString("LRNS_LCPRPTNBSTID1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRNS_LCPRPTNBSTID2 {
            get {
                return ResourceManager.GetString("LRNS_LCPRPTNBSTID2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRNS_LCPRPTNBSTID3 {
            get {
                return ResourceManager.GetString("LRNS_LCPRPTNBSTID3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRNS_LCPRPTNBSTID4 {
            get {
                return ResourceManager.GetString("LRNS_LCPRPTNBSTID4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRNS_LCPRPTNBSTID5 {
            get {
                return ResourceManager.GetString("LRNS_LCPRPTNBSTID5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRNS_LCPRPTNBSTID6 {
            get {
                return ResourceManager.GetString("LRNS_LCPRPTNBSTID6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRNS_LCPRPTRRSVCHQTY {
            get {
                return ResourceManager.GetString("LRNS_LCPRPTRRSVCHQTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRNS_LCPRPTRSTID {
            get {
                return ResourceManager.GetString("LRNS_LCPRPTRSTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_TGID {
            get {
                return ResourceManager.GetString("LRWAT_TGID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST10EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST10EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST11EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST11EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST12EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST12EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST13EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST13EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST14EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST14EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST15EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST15EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST1EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST1EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST2EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST2EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST3EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST3EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST4EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST4EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST5EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST5EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST6EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST6EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST7EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST7EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST8EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST8EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LRWAT_WDARST9EN {
            get {
                return ResourceManager.GetString("LRWAT_WDARST9EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string LTD_CFS_LIST {
            get {
                return ResourceManager.GetString("LTD_CFS_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MAILADDRESS_DIALOG {
            get {
                return ResourceManager.GetString("MAILADDRESS_DIALOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MAJOR {
            get {
                return ResourceManager.GetString("MAJOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MANDATORY_LOCAL_UPGRADE {
            get {
                return ResourceManager.GetString("MANDATORY_LOCAL_UPGRADE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MANDOWN {
            get {
                return ResourceManager.GetString("MANDOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MANUAL {
            get {
                return ResourceManager.GetString("MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MANUALDIALGRP {
            get {
                return ResourceManager.GetString("MANUALDIALGRP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MANUALDIALPRVTE {
            get {
                return ResourceManager.GetString("MANUALDIALPRVTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MANUALOVERRIDE {
            get {
                return ResourceManager.GetString("MANUALOVERRIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MASTER_UPDATE_DISCONNECT_QUEST {
            get {
                return ResourceManager.GetString("MASTER_UPDATE_DISCONNECT_QUEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MASTER_WRITE_DISCONNECT_QUEST {
            get {
                return ResourceManager.GetString("MASTER_WRITE_DISCONNECT_QUEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap MATRIX_PHONE_ICON {
            get {
                object obj = ResourceManager.GetObject("MATRIX_PHONE_ICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MATRIX_PRODUCT_DEVICE {
            get {
                return ResourceManager.GetString("MATRIX_PRODUCT_DEVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MATRIXTOPHOENIX_SUB {
            get {
                return ResourceManager.GetString("MATRIXTOPHOENIX_SUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MAX_CHARACTER_REACHED {
            get {
                return ResourceManager.GetString("MAX_CHARACTER_REACHED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MAX_SYSTEM_REACHED {
            get {
                return ResourceManager.GetString("MAX_SYSTEM_REACHED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MAXIMUM {
            get {
                return ResourceManager.GetString("MAXIMUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_DOSAUTOMUTEDUR {
            get {
                return ResourceManager.GetString("MDC_DOSAUTOMUTEDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_DOSCOASTDRT {
            get {
                return ResourceManager.GetString("MDC_DOSCOASTDRT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_DOSCRTTYPE {
            get {
                return ResourceManager.GetString("MDC_DOSCRTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_DOSFIXRETRYTIME {
            get {
                return ResourceManager.GetString("MDC_DOSFIXRETRYTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_EMGCYATYPE {
            get {
                return ResourceManager.GetString("MDC_EMGCYATYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_EMGCYTYPE {
            get {
                return ResourceManager.GetString("MDC_EMGCYTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_EMHOTMICCLCNT {
            get {
                return ResourceManager.GetString("MDC_EMHOTMICCLCNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_EMHOTMICRXDUR {
            get {
                return ResourceManager.GetString("MDC_EMHOTMICRXDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_EMHOTMICTXDUR {
            get {
                return ResourceManager.GetString("MDC_EMHOTMICTXDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_IMPLTRET {
            get {
                return ResourceManager.GetString("MDC_IMPLTRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_MDCEMGCYPERS {
            get {
                return ResourceManager.GetString("MDC_MDCEMGCYPERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_MESSAGE_CMP_TYPE {
            get {
                return ResourceManager.GetString("MDC_MESSAGE_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_PLTRET {
            get {
                return ResourceManager.GetString("MDC_PLTRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_PRETIME {
            get {
                return ResourceManager.GetString("MDC_PRETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_PRMI {
            get {
                return ResourceManager.GetString("MDC_PRMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_PRMID {
            get {
                return ResourceManager.GetString("MDC_PRMID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_STATUS_CMP_TYPE {
            get {
                return ResourceManager.GetString("MDC_STATUS_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("MDC_SYS_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_SYS_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("MDC_SYS_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDC_SYSTEMS {
            get {
                return ResourceManager.GetString("MDC_SYSTEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCCalls {
            get {
                return ResourceManager.GetString("MDCCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap MDCGPCAL {
            get {
                object obj = ResourceManager.GetObject("MDCGPCAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCGPCALL {
            get {
                return ResourceManager.GetString("MDCGPCALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMessageListItems {
            get {
                return ResourceManager.GetString("MDCMessageListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMODE {
            get {
                return ResourceManager.GetString("MDCMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_MDCSYSASITEM {
            get {
                return ResourceManager.GetString("MDCMSGLST_MDCSYSASITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_MDCSYSASITEMT {
            get {
                return ResourceManager.GetString("MDCMSGLST_MDCSYSASITEMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_MSGA {
            get {
                return ResourceManager.GetString("MDCMSGLST_MSGA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_MSGAT {
            get {
                return ResourceManager.GetString("MDCMSGLST_MSGAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_RVTPERITEM {
            get {
                return ResourceManager.GetString("MDCMSGLST_RVTPERITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_RVTPERITEM_Zone {
            get {
                return ResourceManager.GetString("MDCMSGLST_RVTPERITEM_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_RVTPERITEMT {
            get {
                return ResourceManager.GetString("MDCMSGLST_RVTPERITEMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_STRIPTPLDPL {
            get {
                return ResourceManager.GetString("MDCMSGLST_STRIPTPLDPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCMSGLST_STRIPTPLDPLT {
            get {
                return ResourceManager.GetString("MDCMSGLST_STRIPTPLDPLT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCPRIVCALL {
            get {
                return ResourceManager.GetString("MDCPRIVCALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap MDCPRIVCALL1 {
            get {
                object obj = ResourceManager.GetObject("MDCPRIVCALL1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCStatusListItems {
            get {
                return ResourceManager.GetString("MDCStatusListItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_MDCSYSASITEM {
            get {
                return ResourceManager.GetString("MDCSTSLST_MDCSYSASITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_MDCSYSASITEMT {
            get {
                return ResourceManager.GetString("MDCSTSLST_MDCSYSASITEMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_RVTPERITEM {
            get {
                return ResourceManager.GetString("MDCSTSLST_RVTPERITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_RVTPERITEM_Zone {
            get {
                return ResourceManager.GetString("MDCSTSLST_RVTPERITEM_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_RVTPERITEMT {
            get {
                return ResourceManager.GetString("MDCSTSLST_RVTPERITEMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_STRIPTPLDPL {
            get {
                return ResourceManager.GetString("MDCSTSLST_STRIPTPLDPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_STRIPTPLDPLT {
            get {
                return ResourceManager.GetString("MDCSTSLST_STRIPTPLDPLT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_STSA {
            get {
                return ResourceManager.GetString("MDCSTSLST_STSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSTSLST_STSAT {
            get {
                return ResourceManager.GetString("MDCSTSLST_STSAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_ATRSTTMTYP {
            get {
                return ResourceManager.GetString("MDCSYS_ATRSTTMTYP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_ATRSTTMTYPE {
            get {
                return ResourceManager.GetString("MDCSYS_ATRSTTMTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_CALTTYP {
            get {
                return ResourceManager.GetString("MDCSYS_CALTTYP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_CALTTYPE {
            get {
                return ResourceManager.GetString("MDCSYS_CALTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_DOSAUTOMUTEDUR {
            get {
                return ResourceManager.GetString("MDCSYS_DOSAUTOMUTEDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_DOSCOASTDRT {
            get {
                return ResourceManager.GetString("MDCSYS_DOSCOASTDRT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_DOSCRTTYPE {
            get {
                return ResourceManager.GetString("MDCSYS_DOSCRTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_DOSFIXRETRYTIME {
            get {
                return ResourceManager.GetString("MDCSYS_DOSFIXRETRYTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMGCYATYPE {
            get {
                return ResourceManager.GetString("MDCSYS_EMGCYATYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMGCYPTTSTE {
            get {
                return ResourceManager.GetString("MDCSYS_EMGCYPTTSTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMGCYPTTSTEN {
            get {
                return ResourceManager.GetString("MDCSYS_EMGCYPTTSTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMGCYTYPE {
            get {
                return ResourceManager.GetString("MDCSYS_EMGCYTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMGRM {
            get {
                return ResourceManager.GetString("MDCSYS_EMGRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMGRMDU {
            get {
                return ResourceManager.GetString("MDCSYS_EMGRMDU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMGRMDUR {
            get {
                return ResourceManager.GetString("MDCSYS_EMGRMDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMGRMT {
            get {
                return ResourceManager.GetString("MDCSYS_EMGRMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMHOTMICCLCNT {
            get {
                return ResourceManager.GetString("MDCSYS_EMHOTMICCLCNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMHOTMICRXDUR {
            get {
                return ResourceManager.GetString("MDCSYS_EMHOTMICRXDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_EMHOTMICTXDUR {
            get {
                return ResourceManager.GetString("MDCSYS_EMHOTMICTXDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_GRPI {
            get {
                return ResourceManager.GetString("MDCSYS_GRPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_GRPID {
            get {
                return ResourceManager.GetString("MDCSYS_GRPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_HOTMICTXDUR {
            get {
                return ResourceManager.GetString("MDCSYS_HOTMICTXDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_IMPLTRET {
            get {
                return ResourceManager.GetString("MDCSYS_IMPLTRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_MDCEMGCYPERS {
            get {
                return ResourceManager.GetString("MDCSYS_MDCEMGCYPERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_MDCEMGCYPERS_Zone {
            get {
                return ResourceManager.GetString("MDCSYS_MDCEMGCYPERS_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_MDCEMRSKYRV {
            get {
                return ResourceManager.GetString("MDCSYS_MDCEMRSKYRV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_MDCEMRSKYRVT {
            get {
                return ResourceManager.GetString("MDCSYS_MDCEMRSKYRVT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_MDCEMRSTKRVTAL {
            get {
                return ResourceManager.GetString("MDCSYS_MDCEMRSTKRVTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_MDCEMRSTKRVTALT {
            get {
                return ResourceManager.GetString("MDCSYS_MDCEMRSTKRVTALT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_MDCSYSALIA {
            get {
                return ResourceManager.GetString("MDCSYS_MDCSYSALIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_MDCSYSALIAS {
            get {
                return ResourceManager.GetString("MDCSYS_MDCSYSALIAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PLTRET {
            get {
                return ResourceManager.GetString("MDCSYS_PLTRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PREAMBLETYP {
            get {
                return ResourceManager.GetString("MDCSYS_PREAMBLETYP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PREAMBLETYPE {
            get {
                return ResourceManager.GetString("MDCSYS_PREAMBLETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PRETIME {
            get {
                return ResourceManager.GetString("MDCSYS_PRETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PRMID {
            get {
                return ResourceManager.GetString("MDCSYS_PRMID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PTTIDTYP {
            get {
                return ResourceManager.GetString("MDCSYS_PTTIDTYP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PTTIDTYPE {
            get {
                return ResourceManager.GetString("MDCSYS_PTTIDTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PTTSTTYP {
            get {
                return ResourceManager.GetString("MDCSYS_PTTSTTYP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_PTTSTTYPE {
            get {
                return ResourceManager.GetString("MDCSYS_PTTSTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_RACTYP {
            get {
                return ResourceManager.GetString("MDCSYS_RACTYP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_RACTYPE {
            get {
                return ResourceManager.GetString("MDCSYS_RACTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_RDCKDECEN {
            get {
                return ResourceManager.GetString("MDCSYS_RDCKDECEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_RDCKDECENT {
            get {
                return ResourceManager.GetString("MDCSYS_RDCKDECENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_REPACPRET {
            get {
                return ResourceManager.GetString("MDCSYS_REPACPRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_REPACPRETM {
            get {
                return ResourceManager.GetString("MDCSYS_REPACPRETM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_RMDECEN {
            get {
                return ResourceManager.GetString("MDCSYS_RMDECEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_RMDECENT {
            get {
                return ResourceManager.GetString("MDCSYS_RMDECENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_RMDU {
            get {
                return ResourceManager.GetString("MDCSYS_RMDU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_RMDUR {
            get {
                return ResourceManager.GetString("MDCSYS_RMDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_SELCDECEN {
            get {
                return ResourceManager.GetString("MDCSYS_SELCDECEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDCSYS_SELCDECENT {
            get {
                return ResourceManager.GetString("MDCSYS_SELCDECENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_CMP_TYPE {
            get {
                return ResourceManager.GetString("MDP_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("MDP_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_MANDOWNACTIVATIONANGL {
            get {
                return ResourceManager.GetString("MDP_MANDOWNACTIVATIONANGL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_MANDOWNACTIVATIONANGLE {
            get {
                return ResourceManager.GetString("MDP_MANDOWNACTIVATIONANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_MANDOWNALERTREPEATPERIO {
            get {
                return ResourceManager.GetString("MDP_MANDOWNALERTREPEATPERIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_MANDOWNALERTREPEATPERIOD {
            get {
                return ResourceManager.GetString("MDP_MANDOWNALERTREPEATPERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_MANDOWNANGLEALARMDURATIO {
            get {
                return ResourceManager.GetString("MDP_MANDOWNANGLEALARMDURATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_MANDOWNANGLEALARMDURATION {
            get {
                return ResourceManager.GetString("MDP_MANDOWNANGLEALARMDURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_MANDOWNANGLEPREALARMDURATIO {
            get {
                return ResourceManager.GetString("MDP_MANDOWNANGLEPREALARMDURATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MDP_MANDOWNANGLEPREALARMDURATION {
            get {
                return ResourceManager.GetString("MDP_MANDOWNANGLEPREALARMDURATION", resourceCulture);
            }
        }
    }
}
