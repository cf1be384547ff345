namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string FAIL_GET_RESOURCE {
            get {
                return ResourceManager.GetString("FAIL_GET_RESOURCE", resourceCulture);
            }
        }
        
        public static string FAIL_GET_TEXT_FROMRES {
            get {
                return ResourceManager.GetString("FAIL_GET_TEXT_FROMRES", resourceCulture);
            }
        }
        
        public static string FAIL_GET_TREENODE {
            get {
                return ResourceManager.GetString("FAIL_GET_TREENODE", resourceCulture);
            }
        }
        
        public static string FAIL_GET_TYPE {
            get {
                return ResourceManager.GetString("FAIL_GET_TYPE", resourceCulture);
            }
        }
        
        public static string FAIL_GET_XMLDOC {
            get {
                return ResourceManager.GetString("FAIL_GET_XMLDOC", resourceCulture);
            }
        }
        
        public static string FAIL_HANDLE_MULTINST {
            get {
                return ResourceManager.GetString("FAIL_HANDLE_MULTINST", resourceCulture);
            }
        }
        
        public static string FAIL_HTML_ACCESS {
            get {
                return ResourceManager.GetString("FAIL_HTML_ACCESS", resourceCulture);
            }
        }
        
        public static string FAIL_IMAGE_ACCESS {
            get {
                return ResourceManager.GetString("FAIL_IMAGE_ACCESS", resourceCulture);
            }
        }
        
        public static string FAIL_IMAGE_NOTEXIST {
            get {
                return ResourceManager.GetString("FAIL_IMAGE_NOTEXIST", resourceCulture);
            }
        }
        
        public static string FAIL_INFO_INVALID {
            get {
                return ResourceManager.GetString("FAIL_INFO_INVALID", resourceCulture);
            }
        }
        
        public static string FAIL_INVALID_FLOAT {
            get {
                return ResourceManager.GetString("FAIL_INVALID_FLOAT", resourceCulture);
            }
        }
        
        public static string FAIL_INVALID_PARAM {
            get {
                return ResourceManager.GetString("FAIL_INVALID_PARAM", resourceCulture);
            }
        }
        
        public static string FAIL_INVALID_RANGE {
            get {
                return ResourceManager.GetString("FAIL_INVALID_RANGE", resourceCulture);
            }
        }
        
        public static string FAIL_INVALID_STRING {
            get {
                return ResourceManager.GetString("FAIL_INVALID_STRING", resourceCulture);
            }
        }
        
        public static string FAIL_INVFILENAME {
            get {
                return ResourceManager.GetString("FAIL_INVFILENAME", resourceCulture);
            }
        }
        
        public static string FAIL_LOAD_CUSTOM_DIALOG_CONTROLS {
            get {
                return ResourceManager.GetString("FAIL_LOAD_CUSTOM_DIALOG_CONTROLS", resourceCulture);
            }
        }
        
        public static string FAIL_LOAD_CUSTOM_LIST_BOX {
            get {
                return ResourceManager.GetString("FAIL_LOAD_CUSTOM_LIST_BOX", resourceCulture);
            }
        }
        
        public static string FAIL_LOAD_HELP_XML {
            get {
                return ResourceManager.GetString("FAIL_LOAD_HELP_XML", resourceCulture);
            }
        }
        
        public static string FAIL_LOAD_HELP_XSL {
            get {
                return ResourceManager.GetString("FAIL_LOAD_HELP_XSL", resourceCulture);
            }
        }
        
        public static string FAIL_LOAD_STRING_FROM_RESFILE {
            get {
                return ResourceManager.GetString("FAIL_LOAD_STRING_FROM_RESFILE", resourceCulture);
            }
        }
        
        public static string FAIL_LOAD_STRING_FROM_RESFILE_MESSAGE {
            get {
                return ResourceManager.GetString("FAIL_LOAD_STRING_FROM_RESFILE_MESSAGE", resourceCulture);
            }
        }
        
        public static string FAIL_LOAD_SYSTEM {
            get {
                return ResourceManager.GetString("FAIL_LOAD_SYSTEM", resourceCulture);
            }
        }
        
        public static string FAIL_MAP_CONTTROL_EVENT {
            get {
                return ResourceManager.GetString("FAIL_MAP_CONTTROL_EVENT", resourceCulture);
            }
        }
        
        public static string FAIL_MAPI_ATTACH {
            get {
                return ResourceManager.GetString("FAIL_MAPI_ATTACH", resourceCulture);
            }
        }
        
        public static string FAIL_MAPI_DEALLOC {
            get {
                return ResourceManager.GetString("FAIL_MAPI_DEALLOC", resourceCulture);
            }
        }
        
        public static string FAIL_MAPI_FROM {
            get {
                return ResourceManager.GetString("FAIL_MAPI_FROM", resourceCulture);
            }
        }
        
        public static string FAIL_MAPI_RECIP {
            get {
                return ResourceManager.GetString("FAIL_MAPI_RECIP", resourceCulture);
            }
        }
        
        public static string FAIL_MAPI_SEND {
            get {
                return ResourceManager.GetString("FAIL_MAPI_SEND", resourceCulture);
            }
        }
        
        public static string FAIL_MODIFY_CUSTOM_VIEW {
            get {
                return ResourceManager.GetString("FAIL_MODIFY_CUSTOM_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_MSGBOX_RESIZE {
            get {
                return ResourceManager.GetString("FAIL_MSGBOX_RESIZE", resourceCulture);
            }
        }
        
        public static string FAIL_MULTISITE_ARCHIVE_INVALID {
            get {
                return ResourceManager.GetString("FAIL_MULTISITE_ARCHIVE_INVALID", resourceCulture);
            }
        }
        
        public static string FAIL_MULTISITE_ARCHIVE_NOTEXIST {
            get {
                return ResourceManager.GetString("FAIL_MULTISITE_ARCHIVE_NOTEXIST", resourceCulture);
            }
        }
        
        public static string FAIL_MULTISITE_OPENFILE {
            get {
                return ResourceManager.GetString("FAIL_MULTISITE_OPENFILE", resourceCulture);
            }
        }
        
        public static string FAIL_NO_REPORTLANG {
            get {
                return ResourceManager.GetString("FAIL_NO_REPORTLANG", resourceCulture);
            }
        }
        
        public static string FAIL_OPENARC_INUSE {
            get {
                return ResourceManager.GetString("FAIL_OPENARC_INUSE", resourceCulture);
            }
        }
        
        public static string FAIL_OPENCON_3TIMES {
            get {
                return ResourceManager.GetString("FAIL_OPENCON_3TIMES", resourceCulture);
            }
        }
        
        public static string FAIL_PASTEFROM_CLIPBRD {
            get {
                return ResourceManager.GetString("FAIL_PASTEFROM_CLIPBRD", resourceCulture);
            }
        }
        
        public static string FAIL_POP_LISTVIEW {
            get {
                return ResourceManager.GetString("FAIL_POP_LISTVIEW", resourceCulture);
            }
        }
        
        public static string FAIL_READ_DEVICE {
            get {
                return ResourceManager.GetString("FAIL_READ_DEVICE", resourceCulture);
            }
        }
        
        public static string FAIL_READ_TREEXML {
            get {
                return ResourceManager.GetString("FAIL_READ_TREEXML", resourceCulture);
            }
        }
        
        public static string FAIL_READONLY_FILE {
            get {
                return ResourceManager.GetString("FAIL_READONLY_FILE", resourceCulture);
            }
        }
        
        public static string FAIL_REPORT_INFO_EMPTY {
            get {
                return ResourceManager.GetString("FAIL_REPORT_INFO_EMPTY", resourceCulture);
            }
        }
        
        public static string FAIL_REPORT_INFO_INVALID {
            get {
                return ResourceManager.GetString("FAIL_REPORT_INFO_INVALID", resourceCulture);
            }
        }
        
        public static string FAIL_REPORT_NOTEXIST {
            get {
                return ResourceManager.GetString("FAIL_REPORT_NOTEXIST", resourceCulture);
            }
        }
        
        public static string FAIL_REPORT_UNKNOWN {
            get {
                return ResourceManager.GetString("FAIL_REPORT_UNKNOWN", resourceCulture);
            }
        }
        
        public static string FAIL_REPORTS_PATH {
            get {
                return ResourceManager.GetString("FAIL_REPORTS_PATH", resourceCulture);
            }
        }
        
        public static string FAIL_REPORTS_RESOURCE {
            get {
                return ResourceManager.GetString("FAIL_REPORTS_RESOURCE", resourceCulture);
            }
        }
        
        public static string FAIL_SAVE_SYSTEM {
            get {
                return ResourceManager.GetString("FAIL_SAVE_SYSTEM", resourceCulture);
            }
        }
        
        public static string FAIL_SELECT_IP_ADDRESS {
            get {
                return ResourceManager.GetString("FAIL_SELECT_IP_ADDRESS", resourceCulture);
            }
        }
        
        public static string FAIL_SET_CONTENT {
            get {
                return ResourceManager.GetString("FAIL_SET_CONTENT", resourceCulture);
            }
        }
        
        public static string FAIL_SET_INDEX {
            get {
                return ResourceManager.GetString("FAIL_SET_INDEX", resourceCulture);
            }
        }
        
        public static string FAIL_SHOW_HELP {
            get {
                return ResourceManager.GetString("FAIL_SHOW_HELP", resourceCulture);
            }
        }
        
        public static string FAIL_SPACE_NOTENOUGH {
            get {
                return ResourceManager.GetString("FAIL_SPACE_NOTENOUGH", resourceCulture);
            }
        }
        
        public static string FAIL_TO_ADD_ITEMS {
            get {
                return ResourceManager.GetString("FAIL_TO_ADD_ITEMS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_APPLY_GUI_DEPENDENCY {
            get {
                return ResourceManager.GetString("FAIL_TO_APPLY_GUI_DEPENDENCY", resourceCulture);
            }
        }
        
        public static string FAIL_TO_APPLY_RESTRICTION {
            get {
                return ResourceManager.GetString("FAIL_TO_APPLY_RESTRICTION", resourceCulture);
            }
        }
        
        public static string FAIL_TO_APPLY_RULE {
            get {
                return ResourceManager.GetString("FAIL_TO_APPLY_RULE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CENTER_BUTTONS {
            get {
                return ResourceManager.GetString("FAIL_TO_CENTER_BUTTONS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CHECK_COMMON {
            get {
                return ResourceManager.GetString("FAIL_TO_CHECK_COMMON", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CONSTRUCT_DECODE {
            get {
                return ResourceManager.GetString("FAIL_TO_CONSTRUCT_DECODE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CONSTRUCT_ENCODE {
            get {
                return ResourceManager.GetString("FAIL_TO_CONSTRUCT_ENCODE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CONSTRUCT_SECURE {
            get {
                return ResourceManager.GetString("FAIL_TO_CONSTRUCT_SECURE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_ADDRESS {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_ADDRESS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_BUTTON {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_BUTTON", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_CHECKBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_CHECKBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_CHECKLISTBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_CHECKLISTBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_COMBOBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_COMBOBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_CPANELTEMPLATE {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_CPANELTEMPLATE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_EDITBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_EDITBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_GRID {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_GRID", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_IMAGEBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_IMAGEBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_INS {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_INS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_INSTANCE {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_INSTANCE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_LABEL {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_LABEL", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_LINKLABEL {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_LINKLABEL", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_LISTBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_LISTBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_PICTUREBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_PICTUREBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_PROGRESSBAR {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_PROGRESSBAR", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_REP_INSTANCE {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_REP_INSTANCE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_REPDLG {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_REPDLG", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_REPVIEW {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_REPVIEW", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_RXTXSPINEDIT {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_RXTXSPINEDIT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_SLIDERSPINEDIT {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_SLIDERSPINEDIT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_SPINEDIT {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_SPINEDIT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_CREATE_XUL_INSTANCE {
            get {
                return ResourceManager.GetString("FAIL_TO_CREATE_XUL_INSTANCE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_DECRYPT {
            get {
                return ResourceManager.GetString("FAIL_TO_DECRYPT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_DECRYPT_DECOMPRESS {
            get {
                return ResourceManager.GetString("FAIL_TO_DECRYPT_DECOMPRESS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_DETACH {
            get {
                return ResourceManager.GetString("FAIL_TO_DETACH", resourceCulture);
            }
        }
        
        public static string FAIL_TO_DEVICEUPDATE {
            get {
                return ResourceManager.GetString("FAIL_TO_DEVICEUPDATE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_DISPLAY {
            get {
                return ResourceManager.GetString("FAIL_TO_DISPLAY", resourceCulture);
            }
        }
        
        public static string FAIL_TO_DISPLAY_REP {
            get {
                return ResourceManager.GetString("FAIL_TO_DISPLAY_REP", resourceCulture);
            }
        }
        
        public static string FAIL_TO_EMAIL {
            get {
                return ResourceManager.GetString("FAIL_TO_EMAIL", resourceCulture);
            }
        }
        
        public static string FAIL_TO_ENCRYPT {
            get {
                return ResourceManager.GetString("FAIL_TO_ENCRYPT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_ENCRYPT_COMPRESS {
            get {
                return ResourceManager.GetString("FAIL_TO_ENCRYPT_COMPRESS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_ENCRYPT_FILE {
            get {
                return ResourceManager.GetString("FAIL_TO_ENCRYPT_FILE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_EXIT_ATMODE {
            get {
                return ResourceManager.GetString("FAIL_TO_EXIT_ATMODE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_FINALIZE {
            get {
                return ResourceManager.GetString("FAIL_TO_FINALIZE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_FINALIZE_RETRY3TIMES {
            get {
                return ResourceManager.GetString("FAIL_TO_FINALIZE_RETRY3TIMES", resourceCulture);
            }
        }
        
        public static string FAIL_TO_FIND_CHANNEL {
            get {
                return ResourceManager.GetString("FAIL_TO_FIND_CHANNEL", resourceCulture);
            }
        }
        
        public static string FAIL_TO_FIND_INFO {
            get {
                return ResourceManager.GetString("FAIL_TO_FIND_INFO", resourceCulture);
            }
        }
        
        public static string FAIL_TO_FORMAT {
            get {
                return ResourceManager.GetString("FAIL_TO_FORMAT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GENERATE {
            get {
                return ResourceManager.GetString("FAIL_TO_GENERATE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GET_CONTROL_IDS {
            get {
                return ResourceManager.GetString("FAIL_TO_GET_CONTROL_IDS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GET_GRID_CONTROLS {
            get {
                return ResourceManager.GetString("FAIL_TO_GET_GRID_CONTROLS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GET_INFO {
            get {
                return ResourceManager.GetString("FAIL_TO_GET_INFO", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GET_MULTIPLE_NODES {
            get {
                return ResourceManager.GetString("FAIL_TO_GET_MULTIPLE_NODES", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GET_PROGRAMMABLE_IDS {
            get {
                return ResourceManager.GetString("FAIL_TO_GET_PROGRAMMABLE_IDS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GET_REPORT_INFO {
            get {
                return ResourceManager.GetString("FAIL_TO_GET_REPORT_INFO", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GET_VIEW_VERSION {
            get {
                return ResourceManager.GetString("FAIL_TO_GET_VIEW_VERSION", resourceCulture);
            }
        }
        
        public static string FAIL_TO_GPSUPDATE {
            get {
                return ResourceManager.GetString("FAIL_TO_GPSUPDATE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_HANDLE_CONTROLS {
            get {
                return ResourceManager.GetString("FAIL_TO_HANDLE_CONTROLS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_HANDLE_GRID {
            get {
                return ResourceManager.GetString("FAIL_TO_HANDLE_GRID", resourceCulture);
            }
        }
        
        public static string FAIL_TO_HANDLE_HBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_HANDLE_HBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_HANDLE_VBOX {
            get {
                return ResourceManager.GetString("FAIL_TO_HANDLE_VBOX", resourceCulture);
            }
        }
        
        public static string FAIL_TO_INIT_REPORTS {
            get {
                return ResourceManager.GetString("FAIL_TO_INIT_REPORTS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_INITIALIZE_XUL {
            get {
                return ResourceManager.GetString("FAIL_TO_INITIALIZE_XUL", resourceCulture);
            }
        }
        
        public static string FAIL_TO_LOAD_CUSTOM_NAME_CONTROLS {
            get {
                return ResourceManager.GetString("FAIL_TO_LOAD_CUSTOM_NAME_CONTROLS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_LOAD_DOCUMENT {
            get {
                return ResourceManager.GetString("FAIL_TO_LOAD_DOCUMENT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_LOAD_IMAGES {
            get {
                return ResourceManager.GetString("FAIL_TO_LOAD_IMAGES", resourceCulture);
            }
        }
        
        public static string FAIL_TO_LOAD_LEFT_VIEW {
            get {
                return ResourceManager.GetString("FAIL_TO_LOAD_LEFT_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_TO_LOAD_REPORTS {
            get {
                return ResourceManager.GetString("FAIL_TO_LOAD_REPORTS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_LOAD_SOURCE {
            get {
                return ResourceManager.GetString("FAIL_TO_LOAD_SOURCE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_LOAD_VIEW_XML {
            get {
                return ResourceManager.GetString("FAIL_TO_LOAD_VIEW_XML", resourceCulture);
            }
        }
        
        public static string FAIL_TO_LOAD_XML {
            get {
                return ResourceManager.GetString("FAIL_TO_LOAD_XML", resourceCulture);
            }
        }
        
        public static string FAIL_TO_MAP_REPEVNT {
            get {
                return ResourceManager.GetString("FAIL_TO_MAP_REPEVNT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_NAVIGATE {
            get {
                return ResourceManager.GetString("FAIL_TO_NAVIGATE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_OPEN_FIELDINFO {
            get {
                return ResourceManager.GetString("FAIL_TO_OPEN_FIELDINFO", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PASTE_CUT_ITEM {
            get {
                return ResourceManager.GetString("FAIL_TO_PASTE_CUT_ITEM", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PERFORM_FEG_AUTOTUNE {
            get {
                return ResourceManager.GetString("FAIL_TO_PERFORM_FEG_AUTOTUNE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PERFORM_LQC_START {
            get {
                return ResourceManager.GetString("FAIL_TO_PERFORM_LQC_START", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PERFORM_RFT_START {
            get {
                return ResourceManager.GetString("FAIL_TO_PERFORM_RFT_START", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PERFORM_RX_REF_OSC_AUTOWARP {
            get {
                return ResourceManager.GetString("FAIL_TO_PERFORM_RX_REF_OSC_AUTOWARP", resourceCulture);
            }
        }
        
        public static string FAIL_TO_POPULATE_XMLDOC {
            get {
                return ResourceManager.GetString("FAIL_TO_POPULATE_XMLDOC", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PREVIEW {
            get {
                return ResourceManager.GetString("FAIL_TO_PREVIEW", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PRINT {
            get {
                return ResourceManager.GetString("FAIL_TO_PRINT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PROCESS_CONTROLS {
            get {
                return ResourceManager.GetString("FAIL_TO_PROCESS_CONTROLS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PROCESS_CUSTOM_VIEW {
            get {
                return ResourceManager.GetString("FAIL_TO_PROCESS_CUSTOM_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PROCESS_FILE {
            get {
                return ResourceManager.GetString("FAIL_TO_PROCESS_FILE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_PROCESS_PANELS {
            get {
                return ResourceManager.GetString("FAIL_TO_PROCESS_PANELS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_REMOVE_DUPLICATES {
            get {
                return ResourceManager.GetString("FAIL_TO_REMOVE_DUPLICATES", resourceCulture);
            }
        }
        
        public static string FAIL_TO_REMOVE_ITEMS {
            get {
                return ResourceManager.GetString("FAIL_TO_REMOVE_ITEMS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_REOCVERDEVICE {
            get {
                return ResourceManager.GetString("FAIL_TO_REOCVERDEVICE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_RETRIEVE_DATA_FROM_RESOURCE {
            get {
                return ResourceManager.GetString("FAIL_TO_RETRIEVE_DATA_FROM_RESOURCE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_SAVEAS {
            get {
                return ResourceManager.GetString("FAIL_TO_SAVEAS", resourceCulture);
            }
        }
        
        public static string FAIL_TO_SEARCH_VALUES {
            get {
                return ResourceManager.GetString("FAIL_TO_SEARCH_VALUES", resourceCulture);
            }
        }
        
        public static string FAIL_TO_SET_FONT {
            get {
                return ResourceManager.GetString("FAIL_TO_SET_FONT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_SET_REPORT {
            get {
                return ResourceManager.GetString("FAIL_TO_SET_REPORT", resourceCulture);
            }
        }
        
        public static string FAIL_TO_SIGN {
            get {
                return ResourceManager.GetString("FAIL_TO_SIGN", resourceCulture);
            }
        }
        
        public static string FAIL_TO_TEST_RX_BER {
            get {
                return ResourceManager.GetString("FAIL_TO_TEST_RX_BER", resourceCulture);
            }
        }
        
        public static string FAIL_TO_TRANSFORM {
            get {
                return ResourceManager.GetString("FAIL_TO_TRANSFORM", resourceCulture);
            }
        }
        
        public static string FAIL_TO_UPDATE_MODIFIED_VALUES {
            get {
                return ResourceManager.GetString("FAIL_TO_UPDATE_MODIFIED_VALUES", resourceCulture);
            }
        }
        
        public static string FAIL_TO_UPDATE_REP_VIEW {
            get {
                return ResourceManager.GetString("FAIL_TO_UPDATE_REP_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_TO_VALIDATE_NAME {
            get {
                return ResourceManager.GetString("FAIL_TO_VALIDATE_NAME", resourceCulture);
            }
        }
        
        public static string FAIL_TO_WRITE {
            get {
                return ResourceManager.GetString("FAIL_TO_WRITE", resourceCulture);
            }
        }
        
        public static string FAIL_TO_WRITE_HTML {
            get {
                return ResourceManager.GetString("FAIL_TO_WRITE_HTML", resourceCulture);
            }
        }
        
        public static string FAIL_TO_WRITE_VIEW {
            get {
                return ResourceManager.GetString("FAIL_TO_WRITE_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_TOCHANGE_FILECTRLTEXT {
            get {
                return ResourceManager.GetString("FAIL_TOCHANGE_FILECTRLTEXT", resourceCulture);
            }
        }
        
        public static string FAIL_TOCHANGE_VIEW {
            get {
                return ResourceManager.GetString("FAIL_TOCHANGE_VIEW", resourceCulture);
            }
        }
        
        public static string FAIL_TOCOPY_RXTX {
            get {
                return ResourceManager.GetString("FAIL_TOCOPY_RXTX", resourceCulture);
            }
        }
        
        public static string FAIL_TOCREATE_DIALOG {
            get {
                return ResourceManager.GetString("FAIL_TOCREATE_DIALOG", resourceCulture);
            }
        }
        
        public static string FAIL_TODEL_FROMLIST {
            get {
                return ResourceManager.GetString("FAIL_TODEL_FROMLIST", resourceCulture);
            }
        }
        
        public static string FAIL_TODELETE_FROMTREE {
            get {
                return ResourceManager.GetString("FAIL_TODELETE_FROMTREE", resourceCulture);
            }
        }
        
        public static string FAIL_TODISPLAY_CONTEXMENU {
            get {
                return ResourceManager.GetString("FAIL_TODISPLAY_CONTEXMENU", resourceCulture);
            }
        }
        
        public static string FAIL_TODO_INITIALZETUNINGSCR {
            get {
                return ResourceManager.GetString("FAIL_TODO_INITIALZETUNINGSCR", resourceCulture);
            }
        }
        
        public static string FAIL_TOFIND_INCURARCH {
            get {
                return ResourceManager.GetString("FAIL_TOFIND_INCURARCH", resourceCulture);
            }
        }
        
        public static string FAIL_TOGET_DEFAULTNAME {
            get {
                return ResourceManager.GetString("FAIL_TOGET_DEFAULTNAME", resourceCulture);
            }
        }
        
        public static string FAIL_TOGET_FIELDVAL {
            get {
                return ResourceManager.GetString("FAIL_TOGET_FIELDVAL", resourceCulture);
            }
        }
        
        public static string FAIL_TOGET_LANGCHOICES {
            get {
                return ResourceManager.GetString("FAIL_TOGET_LANGCHOICES", resourceCulture);
            }
        }
        
        public static string FAIL_TOGET_MENUTAG {
            get {
                return ResourceManager.GetString("FAIL_TOGET_MENUTAG", resourceCulture);
            }
        }
        
        public static string FAIL_TOGETLANG {
            get {
                return ResourceManager.GetString("FAIL_TOGETLANG", resourceCulture);
            }
        }
        
        public static string FAIL_TOINIT_CONFIGVIEW {
            get {
                return ResourceManager.GetString("FAIL_TOINIT_CONFIGVIEW", resourceCulture);
            }
        }
        
        public static string FAIL_TOINIT_MENU {
            get {
                return ResourceManager.GetString("FAIL_TOINIT_MENU", resourceCulture);
            }
        }
        
        public static string FAIL_TOINIT_TOOLBAR {
            get {
                return ResourceManager.GetString("FAIL_TOINIT_TOOLBAR", resourceCulture);
            }
        }
        
        public static string FAIL_TOLOAD_CHOICES {
            get {
                return ResourceManager.GetString("FAIL_TOLOAD_CHOICES", resourceCulture);
            }
        }
        
        public static string FAIL_TOLOAD_DATA {
            get {
                return ResourceManager.GetString("FAIL_TOLOAD_DATA", resourceCulture);
            }
        }
        
        public static string FAIL_TOLOAD_FIELDVAL {
            get {
                return ResourceManager.GetString("FAIL_TOLOAD_FIELDVAL", resourceCulture);
            }
        }
        
        public static string FAIL_TOLOAD_FROMREGISTRY {
            get {
                return ResourceManager.GetString("FAIL_TOLOAD_FROMREGISTRY", resourceCulture);
            }
        }
    }
}
