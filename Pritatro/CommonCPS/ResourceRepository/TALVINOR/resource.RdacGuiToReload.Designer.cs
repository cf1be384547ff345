namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string RDAC_GUI_FAIL_LOAD_RESOURCE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_RESOURCE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_SMTP {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_SMTP", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_STATE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_STATE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_OPEN_CONTROLLER {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_OPEN_CONTROLLER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_PEER_CHANGE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_PEER_CHANGE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_PERFORM_LAYOUT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_PERFORM_LAYOUT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_READ_LOG {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_READ_LOG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_RELOAD {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_RELOAD", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_RESET {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_RESET", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SAVE_LOG {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SAVE_LOG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SAVE_SMTP {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SAVE_SMTP", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SAVE_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SAVE_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SELECTION {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SELECTION", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SEND_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SEND_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SET_TAB_IMAGE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SET_TAB_IMAGE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_CREATE_INS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_CREATE_INS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_ALARM {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_ALARM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_DISCONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_DISCONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_DV_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_DV_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_DV_DISCONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_DV_DISCONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_GATEWAY_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_GATEWAY_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_STATE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_STATE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_INIT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_INIT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_NOTIFY {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_NOTIFY", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_RETRIEVE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_RETRIEVE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_RETRIEVE_DV_DATA {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_RETRIEVE_DV_DATA", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_RETRY {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_RETRY", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_SET {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_SET", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_SHOW {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_SHOW", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_UPDATE_DV_PEER {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_UPDATE_DV_PEER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_UPDATE_PEER {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_UPDATE_PEER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_UPDATE_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_UPDATE_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_WRITE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_WRITE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAILED_MAP_CONTROL {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAILED_MAP_CONTROL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAILED_TOLOAD_RANGEXML {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAILED_TOLOAD_RANGEXML", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAILED_TOLOAD_VIEWXML {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAILED_TOLOAD_VIEWXML", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_GET_ALARM_FAILED {
            get {
                return ResourceManager.GetString("RDAC_GUI_GET_ALARM_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_ALARM_LIST {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_ALARM_LIST", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_ALARM_PARAM {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_ALARM_PARAM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_CONTROLLER {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_CONTROLLER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_DIAG_PARAM {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_DIAG_PARAM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_FROM_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_FROM_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_PARAM {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_PARAM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALUED_PARAM_SMTP {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALUED_PARAM_SMTP", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_MAX_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_MAX_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_MAX_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_MAX_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_MAX_LOG_REACHED {
            get {
                return ResourceManager.GetString("RDAC_GUI_MAX_LOG_REACHED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_MAX_LOG_REACHED_DV {
            get {
                return ResourceManager.GetString("RDAC_GUI_MAX_LOG_REACHED_DV", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_MAX_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_MAX_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_MAX_TARGET_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_MAX_TARGET_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_NO_DEVICE_CONNECTED {
            get {
                return ResourceManager.GetString("RDAC_GUI_NO_DEVICE_CONNECTED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_NOT_ENABLE_EMAIL_NOTIFICATION {
            get {
                return ResourceManager.GetString("RDAC_GUI_NOT_ENABLE_EMAIL_NOTIFICATION", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_PARSE_XML_ERROR {
            get {
                return ResourceManager.GetString("RDAC_GUI_PARSE_XML_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_SAME_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_SAME_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_SAME_LOCAL_PORT {
            get {
                return ResourceManager.GetString("RDAC_GUI_SAME_LOCAL_PORT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_SAME_SYS_NAME {
            get {
                return ResourceManager.GetString("RDAC_GUI_SAME_SYS_NAME", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_SAME_SYSTEM {
            get {
                return ResourceManager.GetString("RDAC_GUI_SAME_SYSTEM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_SENT_TEST_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_SENT_TEST_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_SYS_NAME_RESERVED {
            get {
                return ResourceManager.GetString("RDAC_GUI_SYS_NAME_RESERVED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_SYS_NOT_EXIST {
            get {
                return ResourceManager.GetString("RDAC_GUI_SYS_NOT_EXIST", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_TIMER_EXPIRED {
            get {
                return ResourceManager.GetString("RDAC_GUI_TIMER_EXPIRED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_TOO_MANY_LOG {
            get {
                return ResourceManager.GetString("RDAC_GUI_TOO_MANY_LOG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_TOO_MANY_LOG_DV {
            get {
                return ResourceManager.GetString("RDAC_GUI_TOO_MANY_LOG_DV", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_WARN_CHECK_ALARM {
            get {
                return ResourceManager.GetString("RDAC_GUI_WARN_CHECK_ALARM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_WARN_CLOSE {
            get {
                return ResourceManager.GetString("RDAC_GUI_WARN_CLOSE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_WARN_CONFIGURE {
            get {
                return ResourceManager.GetString("RDAC_GUI_WARN_CONFIGURE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_WARN_MODIFIED {
            get {
                return ResourceManager.GetString("RDAC_GUI_WARN_MODIFIED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_WARN_REGISTER_MULSYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_WARN_REGISTER_MULSYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_WARN_SAVE {
            get {
                return ResourceManager.GetString("RDAC_GUI_WARN_SAVE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_WARN_SPACE {
            get {
                return ResourceManager.GetString("RDAC_GUI_WARN_SPACE", resourceCulture);
            }
        }
        
        public static string RDAC_HOST_FAIL_CREATE {
            get {
                return ResourceManager.GetString("RDAC_HOST_FAIL_CREATE", resourceCulture);
            }
        }
        
        public static string RDAC_HOST_FAIL_GENERATE {
            get {
                return ResourceManager.GetString("RDAC_HOST_FAIL_GENERATE", resourceCulture);
            }
        }
        
        public static string RDAC_HOST_FAIL_NOTIFY {
            get {
                return ResourceManager.GetString("RDAC_HOST_FAIL_NOTIFY", resourceCulture);
            }
        }
        
        public static string RDAC_HOST_FAIL_REGISTER {
            get {
                return ResourceManager.GetString("RDAC_HOST_FAIL_REGISTER", resourceCulture);
            }
        }
        
        public static string RDAC_ID_LBL {
            get {
                return ResourceManager.GetString("RDAC_ID_LBL", resourceCulture);
            }
        }
        
        public static string RDAC_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("RDAC_INVALID_PARAMETER", resourceCulture);
            }
        }
        
        public static string RDAC_LBL_REGISTER_INFO {
            get {
                return ResourceManager.GetString("RDAC_LBL_REGISTER_INFO", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_COLUMN_HEADER_CLICK_FAIL {
            get {
                return ResourceManager.GetString("RDAC_LOG_COLUMN_HEADER_CLICK_FAIL", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_COLUMN_SORT_FAIL {
            get {
                return ResourceManager.GetString("RDAC_LOG_COLUMN_SORT_FAIL", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_DATAGRID_CELLVALUENEEDED_FAILED {
            get {
                return ResourceManager.GetString("RDAC_LOG_DATAGRID_CELLVALUENEEDED_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_DATAGRIDVIEW_REFRESH_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_DATAGRIDVIEW_REFRESH_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_DATECHECKBOX_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_DATECHECKBOX_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_EMAIL_FAILED {
            get {
                return ResourceManager.GetString("RDAC_LOG_EMAIL_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_ENDDATEPICKER_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_ENDDATEPICKER_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_EXPORT_EXCEL_FAILED {
            get {
                return ResourceManager.GetString("RDAC_LOG_EXPORT_EXCEL_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_FAILED_TO_LOAD_DATA {
            get {
                return ResourceManager.GetString("RDAC_LOG_FAILED_TO_LOAD_DATA", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_FAILED_TO_LOAD_FORM {
            get {
                return ResourceManager.GetString("RDAC_LOG_FAILED_TO_LOAD_FORM", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_FAILED_TO_SAVE {
            get {
                return ResourceManager.GetString("RDAC_LOG_FAILED_TO_SAVE", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_FAILED_TO_SET_DATA_CACHE {
            get {
                return ResourceManager.GetString("RDAC_LOG_FAILED_TO_SET_DATA_CACHE", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_FILE_ACCESS_FAIL {
            get {
                return ResourceManager.GetString("RDAC_LOG_FILE_ACCESS_FAIL", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_HTML_CONVERSION_FAILED {
            get {
                return ResourceManager.GetString("RDAC_LOG_HTML_CONVERSION_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_PARSE_RESPONSE_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_PARSE_RESPONSE_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_PRINT_FAILED {
            get {
                return ResourceManager.GetString("RDAC_LOG_PRINT_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_PRINT_PREVIEW_FAILED {
            get {
                return ResourceManager.GetString("RDAC_LOG_PRINT_PREVIEW_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_REFRESH_PICKER_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_REFRESH_PICKER_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_RESOURCE_FILE_FAIL {
            get {
                return ResourceManager.GetString("RDAC_LOG_RESOURCE_FILE_FAIL", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_SAVEAS_FAILED {
            get {
                return ResourceManager.GetString("RDAC_LOG_SAVEAS_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_STARTDATEPICKER_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_STARTDATEPICKER_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_SYSTEMLISTCOMBOBO_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_SYSTEMLISTCOMBOBO_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_TABLELIBRARY_GETLOGROW_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_TABLELIBRARY_GETLOGROW_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_TABLELIBRARY_HEADER_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_TABLELIBRARY_HEADER_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_TABLELIBRARY_LOG_HTML_ERROR {
            get {
                return ResourceManager.GetString("RDAC_LOG_TABLELIBRARY_LOG_HTML_ERROR", resourceCulture);
            }
        }
        
        public static string RDAC_LOG_VIEW_TITLE {
            get {
                return ResourceManager.GetString("RDAC_LOG_VIEW_TITLE", resourceCulture);
            }
        }
        
        public static string RDAC_METHOD_NOT_IMPL {
            get {
                return ResourceManager.GetString("RDAC_METHOD_NOT_IMPL", resourceCulture);
            }
        }
        
        public static string RDAC_MULSYS {
            get {
                return ResourceManager.GetString("RDAC_MULSYS", resourceCulture);
            }
        }
        
        public static string RDAC_NOT_INITIALIZED {
            get {
                return ResourceManager.GetString("RDAC_NOT_INITIALIZED", resourceCulture);
            }
        }
        
        public static string RDAC_OUTOFMEMORY {
            get {
                return ResourceManager.GetString("RDAC_OUTOFMEMORY", resourceCulture);
            }
        }
        
        public static string RDAC_PORT_LBL {
            get {
                return ResourceManager.GetString("RDAC_PORT_LBL", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_ACTIVE {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_ACTIVE", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_APPLICATION {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_APPLICATION", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_CLOSE {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_CLOSE", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_CREATE {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_CREATE", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_HOOK {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_HOOK", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_INIT {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_INIT", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_METHOD {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_METHOD", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_NOTIFY {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_NOTIFY", resourceCulture);
            }
        }
        
        public static string RDAC_REMOTE_FAIL_SEND {
            get {
                return ResourceManager.GetString("RDAC_REMOTE_FAIL_SEND", resourceCulture);
            }
        }
        
        public static string RDAC_SA_EMPTY_QUERY_RESULT {
            get {
                return ResourceManager.GetString("RDAC_SA_EMPTY_QUERY_RESULT", resourceCulture);
            }
        }
        
        public static string RDAC_SA_FAIL_DELETE_DATABASE {
            get {
                return ResourceManager.GetString("RDAC_SA_FAIL_DELETE_DATABASE", resourceCulture);
            }
        }
        
        public static string RDAC_SA_FAIL_INSERT_DATABASE {
            get {
                return ResourceManager.GetString("RDAC_SA_FAIL_INSERT_DATABASE", resourceCulture);
            }
        }
        
        public static string RDAC_SA_FAIL_OPEN_DATABASE {
            get {
                return ResourceManager.GetString("RDAC_SA_FAIL_OPEN_DATABASE", resourceCulture);
            }
        }
        
        public static string RDAC_SA_FAIL_OPERATE_QUERY_RESULT {
            get {
                return ResourceManager.GetString("RDAC_SA_FAIL_OPERATE_QUERY_RESULT", resourceCulture);
            }
        }
        
        public static string RDAC_SA_FAIL_QUERY_DATABASE {
            get {
                return ResourceManager.GetString("RDAC_SA_FAIL_QUERY_DATABASE", resourceCulture);
            }
        }
        
        public static string RDAC_SA_FAIL_UPDATE_DATABASE {
            get {
                return ResourceManager.GetString("RDAC_SA_FAIL_UPDATE_DATABASE", resourceCulture);
            }
        }
        
        public static string RDAC_SA_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("RDAC_SA_INVALID_PARAMETER", resourceCulture);
            }
        }
        
        public static string RDAC_SERVICE {
            get {
                return ResourceManager.GetString("RDAC_SERVICE", resourceCulture);
            }
        }
        
        public static string RDAC_SHARED_FAIL_METHOD {
            get {
                return ResourceManager.GetString("RDAC_SHARED_FAIL_METHOD", resourceCulture);
            }
        }
        
        public static string RDAC_SHARED_FAIL_NOTIFY {
            get {
                return ResourceManager.GetString("RDAC_SHARED_FAIL_NOTIFY", resourceCulture);
            }
        }
        
        public static string READ_DEVICE_FAILED {
            get {
                return ResourceManager.GetString("READ_DEVICE_FAILED", resourceCulture);
            }
        }
        
        public static string READ_FILE_FAILED {
            get {
                return ResourceManager.GetString("READ_FILE_FAILED", resourceCulture);
            }
        }
        
        public static string READ_LANGPACK_FAILED {
            get {
                return ResourceManager.GetString("READ_LANGPACK_FAILED", resourceCulture);
            }
        }
        
        public static string READ_LOG {
            get {
                return ResourceManager.GetString("READ_LOG", resourceCulture);
            }
        }
        
        public static string READFAILURE {
            get {
                return ResourceManager.GetString("READFAILURE", resourceCulture);
            }
        }
        
        public static string READONLY_FILE {
            get {
                return ResourceManager.GetString("READONLY_FILE", resourceCulture);
            }
        }
        
        public static string REARACCSSRYMIC {
            get {
                return ResourceManager.GetString("REARACCSSRYMIC", resourceCulture);
            }
        }
        
        public static string REARIP {
            get {
                return ResourceManager.GetString("REARIP", resourceCulture);
            }
        }
        
        public static string REARMICAUDIO {
            get {
                return ResourceManager.GetString("REARMICAUDIO", resourceCulture);
            }
        }
        
        public static string REARNONIP {
            get {
                return ResourceManager.GetString("REARNONIP", resourceCulture);
            }
        }
        
        public static string RECEIVEFAILURE {
            get {
                return ResourceManager.GetString("RECEIVEFAILURE", resourceCulture);
            }
        }
        
        public static string RECEIVER_VOTED {
            get {
                return ResourceManager.GetString("RECEIVER_VOTED", resourceCulture);
            }
        }
        
        public static string RECEIVEREEPROMCORRUPTION1 {
            get {
                return ResourceManager.GetString("RECEIVEREEPROMCORRUPTION1", resourceCulture);
            }
        }
        
        public static string RECEIVEREEPROMCORRUPTION2 {
            get {
                return ResourceManager.GetString("RECEIVEREEPROMCORRUPTION2", resourceCulture);
            }
        }
        
        public static string RECEIVEREEPROMCORRUPTION3 {
            get {
                return ResourceManager.GetString("RECEIVEREEPROMCORRUPTION3", resourceCulture);
            }
        }
        
        public static string RECEIVING {
            get {
                return ResourceManager.GetString("RECEIVING", resourceCulture);
            }
        }
        
        public static string RECEIVING_STATUS {
            get {
                return ResourceManager.GetString("RECEIVING_STATUS", resourceCulture);
            }
        }
        
        public static string RECMNUITEM_NULL {
            get {
                return ResourceManager.GetString("RECMNUITEM_NULL", resourceCulture);
            }
        }
        
        public static string RECMNUITEM_PARENT_NULL {
            get {
                return ResourceManager.GetString("RECMNUITEM_PARENT_NULL", resourceCulture);
            }
        }
        
        public static string RECMNUITEM_PARENT_VIEW_NULL {
            get {
                return ResourceManager.GetString("RECMNUITEM_PARENT_VIEW_NULL", resourceCulture);
            }
        }
        
        public static string RECMNUITEM_VIEW_NULL {
            get {
                return ResourceManager.GetString("RECMNUITEM_VIEW_NULL", resourceCulture);
            }
        }
        
        public static string RECORD_DEFAULTEXT {
            get {
                return ResourceManager.GetString("RECORD_DEFAULTEXT", resourceCulture);
            }
        }
        
        public static string RECORD_DEFAULTFILENAME {
            get {
                return ResourceManager.GetString("RECORD_DEFAULTFILENAME", resourceCulture);
            }
        }
        
        public static string RECORD_FILTER {
            get {
                return ResourceManager.GetString("RECORD_FILTER", resourceCulture);
            }
        }
        
        public static string RECOVER_DEVICE_WARNING {
            get {
                return ResourceManager.GetString("RECOVER_DEVICE_WARNING", resourceCulture);
            }
        }
        
        public static string RECOVER_TAB_NAME {
            get {
                return ResourceManager.GetString("RECOVER_TAB_NAME", resourceCulture);
            }
        }
        
        public static string RECOVERDEVICEFAILED {
            get {
                return ResourceManager.GetString("RECOVERDEVICEFAILED", resourceCulture);
            }
        }
        
        public static string REDO_FAILED {
            get {
                return ResourceManager.GetString("REDO_FAILED", resourceCulture);
            }
        }
        
        public static string REFERENCE_AMBER_EVENT {
            get {
                return ResourceManager.GetString("REFERENCE_AMBER_EVENT", resourceCulture);
            }
        }
        
        public static string REFERENCE_GREEN_EVENT {
            get {
                return ResourceManager.GetString("REFERENCE_GREEN_EVENT", resourceCulture);
            }
        }
        
        public static string REFERENCE_OFF_EVENT {
            get {
                return ResourceManager.GetString("REFERENCE_OFF_EVENT", resourceCulture);
            }
        }
        
        public static string REGISTER_IMPORT_FILTER {
            get {
                return ResourceManager.GetString("REGISTER_IMPORT_FILTER", resourceCulture);
            }
        }
        
        public static string REGKEYNAME_NULL {
            get {
                return ResourceManager.GetString("REGKEYNAME_NULL", resourceCulture);
            }
        }
        
        public static string REGULAR {
            get {
                return ResourceManager.GetString("REGULAR", resourceCulture);
            }
        }
        
        public static string RELEASED {
            get {
                return ResourceManager.GetString("RELEASED", resourceCulture);
            }
        }
        
        public static string ReloadBtn {
            get {
                return ResourceManager.GetString("ReloadBtn", resourceCulture);
            }
        }
    }
}
