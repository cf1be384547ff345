namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {

        public static string CFS_NEPTUNE {
            get {
                return ResourceManager.GetString("CFS_NEPTUNE", resourceCulture);
            }
        }

        public static string CFS_NOTSUPPORTED_IN_VERSION {
            get {
                return ResourceManager.GetString("CFS_NOTSUPPORTED_IN_VERSION", resourceCulture);
            }
        }

        public static string CFS_OTAP {
            get {
                return ResourceManager.GetString("CFS_OTAP", resourceCulture);
            }
        }

        public static string CFS_PDT {
            get {
                return ResourceManager.GetString("CFS_PDT", resourceCulture);
            }
        }

        public static string CFS_PENDINGACTIVE {
            get {
                return ResourceManager.GetString("CFS_PENDINGACTIVE", resourceCulture);
            }
        }

        public static string CFS_RAS {
            get {
                return ResourceManager.GetString("CFS_RAS", resourceCulture);
            }
        }

        public static string CFS_RDIHBT {
            get {
                return ResourceManager.GetString("CFS_RDIHBT", resourceCulture);
            }
        }

        public static string CFS_RMTMNT {
            get {
                return ResourceManager.GetString("CFS_RMTMNT", resourceCulture);
            }
        }

        public static string CFS_SATELLITERECEIVER {
            get {
                return ResourceManager.GetString("CFS_SATELLITERECEIVER", resourceCulture);
            }
        }

        public static string CFS_STATUS {
            get {
                return ResourceManager.GetString("CFS_STATUS", resourceCulture);
            }
        }

        public static string CFS_TRANSINT {
            get {
                return ResourceManager.GetString("CFS_TRANSINT", resourceCulture);
            }
        }

        public static string CFS_UPGRADE_FROM_NOT_FREE_OR_ENABLED {
            get {
                return ResourceManager.GetString("CFS_UPGRADE_FROM_NOT_FREE_OR_ENABLED", resourceCulture);
            }
        }

        public static string CFS_WIRELINEVANDDL1 {
            get {
                return ResourceManager.GetString("CFS_WIRELINEVANDDL1", resourceCulture);
            }
        }

        public static string CFS_WIRELINEVANDDL2 {
            get {
                return ResourceManager.GetString("CFS_WIRELINEVANDDL2", resourceCulture);
            }
        }

        public static string CFSFEATURES_DISABLED_CONVERT {
            get {
                return ResourceManager.GetString("CFSFEATURES_DISABLED_CONVERT", resourceCulture);
            }
        }

        public static string CFSFEATURES_DISABLED_IN_RADIO {
            get {
                return ResourceManager.GetString("CFSFEATURES_DISABLED_IN_RADIO", resourceCulture);
            }
        }

        public static string CHANNEL {
            get {
                return ResourceManager.GetString("CHANNEL", resourceCulture);
            }
        }

        public static string CHANNEL_AND_ZONE {
            get {
                return ResourceManager.GetString("CHANNEL_AND_ZONE", resourceCulture);
            }
        }

        public static string CHANNEL_BUTTON {
            get {
                return ResourceManager.GetString("CHANNEL_BUTTON", resourceCulture);
            }
        }

        public static string CHANNEL_CONTROL {
            get {
                return ResourceManager.GetString("CHANNEL_CONTROL", resourceCulture);
            }
        }

        public static string CHANNEL_CONTROL_LBL {
            get {
                return ResourceManager.GetString("CHANNEL_CONTROL_LBL", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap CHANNEL_IDSICON {
            get {
                object obj = ResourceManager.GetObject("CHANNEL_IDSICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CHANNEL_IDSICON_16 {
            get {
                object obj = ResourceManager.GetObject("CHANNEL_IDSICON_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string CHANNEL_POOL_GRP {
            get {
                return ResourceManager.GetString("CHANNEL_POOL_GRP", resourceCulture);
            }
        }

        public static string CHANNEL_POSITION {
            get {
                return ResourceManager.GetString("CHANNEL_POSITION", resourceCulture);
            }
        }

        public static string CHANNELBANDWIDTH_12_5 {
            get {
                return ResourceManager.GetString("CHANNELBANDWIDTH_12_5", resourceCulture);
            }
        }

        public static string CHANNELBANDWIDTH_25 {
            get {
                return ResourceManager.GetString("CHANNELBANDWIDTH_25", resourceCulture);
            }
        }

        public static string CHANNELBANDWIDTH_800 {
            get {
                return ResourceManager.GetString("CHANNELBANDWIDTH_800", resourceCulture);
            }
        }

        public static string CHANNELBANDWIDTH_900 {
            get {
                return ResourceManager.GetString("CHANNELBANDWIDTH_900", resourceCulture);
            }
        }

        public static string CHANNELBANDWIDTH_FRI1 {
            get {
                return ResourceManager.GetString("CHANNELBANDWIDTH_FRI1", resourceCulture);
            }
        }

        public static string CHANNELBANDWIDTH_FRI2 {
            get {
                return ResourceManager.GetString("CHANNELBANDWIDTH_FRI2", resourceCulture);
            }
        }

        public static string CHANNELDIALINALLZONE {
            get {
                return ResourceManager.GetString("CHANNELDIALINALLZONE", resourceCulture);
            }
        }

        public static string CHANNELDOWN {
            get {
                return ResourceManager.GetString("CHANNELDOWN", resourceCulture);
            }
        }

        public static string CHANNELSEL1 {
            get {
                return ResourceManager.GetString("CHANNELSEL1", resourceCulture);
            }
        }

        public static string CHANNELSEL2 {
            get {
                return ResourceManager.GetString("CHANNELSEL2", resourceCulture);
            }
        }

        public static string CHANNELSEL3 {
            get {
                return ResourceManager.GetString("CHANNELSEL3", resourceCulture);
            }
        }

        public static string CHANNELSEL4 {
            get {
                return ResourceManager.GetString("CHANNELSEL4", resourceCulture);
            }
        }

        public static string CHANNELSEL5 {
            get {
                return ResourceManager.GetString("CHANNELSEL5", resourceCulture);
            }
        }

        public static string CHANNELUP {
            get {
                return ResourceManager.GetString("CHANNELUP", resourceCulture);
            }
        }

        public static string CHANNSTEERING {
            get {
                return ResourceManager.GetString("CHANNSTEERING", resourceCulture);
            }
        }

        public static string CHARACTER_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("CHARACTER_NOT_ALLOWED", resourceCulture);
            }
        }

        public static string CHECK_RP_FIELDS_FAILED {
            get {
                return ResourceManager.GetString("CHECK_RP_FIELDS_FAILED", resourceCulture);
            }
        }

        public static string CHECKBOX_NOSHOW {
            get {
                return ResourceManager.GetString("CHECKBOX_NOSHOW", resourceCulture);
            }
        }

        public static string CHECKUPDATEINFOFAILED {
            get {
                return ResourceManager.GetString("CHECKUPDATEINFOFAILED", resourceCulture);
            }
        }

        public static string CHK_LANGPACK_ADD_FAILED {
            get {
                return ResourceManager.GetString("CHK_LANGPACK_ADD_FAILED", resourceCulture);
            }
        }

        public static string CHN23 {
            get {
                return ResourceManager.GetString("CHN23", resourceCulture);
            }
        }

        public static string CHN79 {
            get {
                return ResourceManager.GetString("CHN79", resourceCulture);
            }
        }

        public static string CHNANNCMNT {
            get {
                return ResourceManager.GetString("CHNANNCMNT", resourceCulture);
            }
        }

        public static string CHNLFREEORNOTPLDPLBUTPASTTPLDPL {
            get {
                return ResourceManager.GetString("CHNLFREEORNOTPLDPLBUTPASTTPLDPL", resourceCulture);
            }
        }

        public static string ChooseRadioBtn {
            get {
                return ResourceManager.GetString("ChooseRadioBtn", resourceCulture);
            }
        }

        public static string CHUPDNFUNCEN_WARNING_MESSAGE {
            get {
                return ResourceManager.GetString("CHUPDNFUNCEN_WARNING_MESSAGE", resourceCulture);
            }
        }

        public static string CK_EXACTMATCH {
            get {
                return ResourceManager.GetString("CK_EXACTMATCH", resourceCulture);
            }
        }

        public static string CLEAR_LOG {
            get {
                return ResourceManager.GetString("CLEAR_LOG", resourceCulture);
            }
        }

        public static string CLEARDOWN {
            get {
                return ResourceManager.GetString("CLEARDOWN", resourceCulture);
            }
        }

        public static string CLEARTOSEND {
            get {
                return ResourceManager.GetString("CLEARTOSEND", resourceCulture);
            }
        }

        public static string CLONE_DEVICE_FAILED {
            get {
                return ResourceManager.GetString("CLONE_DEVICE_FAILED", resourceCulture);
            }
        }

        public static string CLONE_DEVICE_SUCCESSFULL {
            get {
                return ResourceManager.GetString("CLONE_DEVICE_SUCCESSFULL", resourceCulture);
            }
        }

        public static string CLONE_MODEL_NUM_NO_MATCH {
            get {
                return ResourceManager.GetString("CLONE_MODEL_NUM_NO_MATCH", resourceCulture);
            }
        }

        public static string CLONE_SYSTEM_KEY_PROTECTED_ITEM_FAILED {
            get {
                return ResourceManager.GetString("CLONE_SYSTEM_KEY_PROTECTED_ITEM_FAILED", resourceCulture);
            }
        }

        public static string CLONE_TIP {
            get {
                return ResourceManager.GetString("CLONE_TIP", resourceCulture);
            }
        }

        public static string CLOSEFAILURE {
            get {
                return ResourceManager.GetString("CLOSEFAILURE", resourceCulture);
            }
        }

        public static string CMP_MODELNUM_FAILED {
            get {
                return ResourceManager.GetString("CMP_MODELNUM_FAILED", resourceCulture);
            }
        }

        public static string CMP_SERIALNUM_FAILED {
            get {
                return ResourceManager.GetString("CMP_SERIALNUM_FAILED", resourceCulture);
            }
        }

        public static string CNTRLHEAD {
            get {
                return ResourceManager.GetString("CNTRLHEAD", resourceCulture);
            }
        }

        public static string CNV_PER_CMP_TYPE {
            get {
                return ResourceManager.GetString("CNV_PER_CMP_TYPE", resourceCulture);
            }
        }

        public static string CNV_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("CNV_SYS_CMP_TYPE", resourceCulture);
            }
        }

        public static string CNV_SYS_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("CNV_SYS_CMP_TYPE_PARENT", resourceCulture);
            }
        }

        public static string CODEPLUG_CORRUPTED_OUTOFRANGE {
            get {
                return ResourceManager.GetString("CODEPLUG_CORRUPTED_OUTOFRANGE", resourceCulture);
            }
        }

        public static string COLHEADER_KEY {
            get {
                return ResourceManager.GetString("COLHEADER_KEY", resourceCulture);
            }
        }

        public static string COLHEADER_TYPE {
            get {
                return ResourceManager.GetString("COLHEADER_TYPE", resourceCulture);
            }
        }

        public static string COLUMN_HEADER_FIELD {
            get {
                return ResourceManager.GetString("COLUMN_HEADER_FIELD", resourceCulture);
            }
        }

        public static string COLUMN_HEADER_FILE {
            get {
                return ResourceManager.GetString("COLUMN_HEADER_FILE", resourceCulture);
            }
        }

        public static string COLUMN_HEADER_TREE {
            get {
                return ResourceManager.GetString("COLUMN_HEADER_TREE", resourceCulture);
            }
        }

        public static string COLUMN_HEADER_VALUE {
            get {
                return ResourceManager.GetString("COLUMN_HEADER_VALUE", resourceCulture);
            }
        }

        public static string COMM_DELETE_ERROR {
            get {
                return ResourceManager.GetString("COMM_DELETE_ERROR", resourceCulture);
            }
        }

        public static string COMM_DOWNLOAD_ERROR {
            get {
                return ResourceManager.GetString("COMM_DOWNLOAD_ERROR", resourceCulture);
            }
        }

        public static string COMM_GETSIZE_ERROR {
            get {
                return ResourceManager.GetString("COMM_GETSIZE_ERROR", resourceCulture);
            }
        }

        public static string COMM_LIST_ERROR {
            get {
                return ResourceManager.GetString("COMM_LIST_ERROR", resourceCulture);
            }
        }

        public static string COMM_UPLOAD_ERROR {
            get {
                return ResourceManager.GetString("COMM_UPLOAD_ERROR", resourceCulture);
            }
        }

        public static string COMMON_PASTE_TIP {
            get {
                return ResourceManager.GetString("COMMON_PASTE_TIP", resourceCulture);
            }
        }

        public static string COMMON_PASTE_TO_SERVER_ARCHIVE_WARNING {
            get {
                return ResourceManager.GetString("COMMON_PASTE_TO_SERVER_ARCHIVE_WARNING", resourceCulture);
            }
        }

        public static string COMPANDING {
            get {
                return ResourceManager.GetString("COMPANDING", resourceCulture);
            }
        }

        public static string COMPANDINGONLY {
            get {
                return ResourceManager.GetString("COMPANDINGONLY", resourceCulture);
            }
        }

        public static string CONFIGURATIONMISSING {
            get {
                return ResourceManager.GetString("CONFIGURATIONMISSING", resourceCulture);
            }
        }

        public static string CONNECT {
            get {
                return ResourceManager.GetString("CONNECT", resourceCulture);
            }
        }

        public static string CONNECT_PLUS_MANDOWN_SUB {
            get {
                return ResourceManager.GetString("CONNECT_PLUS_MANDOWN_SUB", resourceCulture);
            }
        }

        public static string CONNECT_PLUS_SUB {
            get {
                return ResourceManager.GetString("CONNECT_PLUS_SUB", resourceCulture);
            }
        }

        public static string CONNECTED {
            get {
                return ResourceManager.GetString("CONNECTED", resourceCulture);
            }
        }

        public static string CONNECTFAILURE {
            get {
                return ResourceManager.GetString("CONNECTFAILURE", resourceCulture);
            }
        }

        public static string CONNECTION_MODE_GRPBX {
            get {
                return ResourceManager.GetString("CONNECTION_MODE_GRPBX", resourceCulture);
            }
        }

        public static string CONNECTION_MODE_LBL {
            get {
                return ResourceManager.GetString("CONNECTION_MODE_LBL", resourceCulture);
            }
        }

        public static string Contact {
            get {
                return ResourceManager.GetString("Contact", resourceCulture);
            }
        }

        public static string ContactName {
            get {
                return ResourceManager.GetString("ContactName", resourceCulture);
            }
        }

        public static string CONTACTS {
            get {
                return ResourceManager.GetString("CONTACTS", resourceCulture);
            }
        }

        public static string CONTROL_CREATION_FAILED {
            get {
                return ResourceManager.GetString("CONTROL_CREATION_FAILED", resourceCulture);
            }
        }

        public static string CONTROL_HAVE_NO_FIELDID {
            get {
                return ResourceManager.GetString("CONTROL_HAVE_NO_FIELDID", resourceCulture);
            }
        }

        public static string CONTROL_LBL {
            get {
                return ResourceManager.GetString("CONTROL_LBL", resourceCulture);
            }
        }

        public static string CONTROL_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("CONTROL_NOT_SUPPORTED", resourceCulture);
            }
        }

        public static string CONTROL_VISIBILITY_FAILED {
            get {
                return ResourceManager.GetString("CONTROL_VISIBILITY_FAILED", resourceCulture);
            }
        }

        public static string CONTROLHEAD {
            get {
                return ResourceManager.GetString("CONTROLHEAD", resourceCulture);
            }
        }

        public static string CONTROLHEADMISSING {
            get {
                return ResourceManager.GetString("CONTROLHEADMISSING", resourceCulture);
            }
        }

        public static string CONTROLLER_SERVICE {
            get {
                return ResourceManager.GetString("CONTROLLER_SERVICE", resourceCulture);
            }
        }

        public static string CONVENTIONAL_CHANNEL {
            get {
                return ResourceManager.GetString("CONVENTIONAL_CHANNEL", resourceCulture);
            }
        }

        public static string CONVENTIONAL_PERSONALITIES {
            get {
                return ResourceManager.GetString("CONVENTIONAL_PERSONALITIES", resourceCulture);
            }
        }

        public static string CONVENTIONALSCAN {
            get {
                return ResourceManager.GetString("CONVENTIONALSCAN", resourceCulture);
            }
        }

        public static string CONVERT_DEVICE_WARNING {
            get {
                return ResourceManager.GetString("CONVERT_DEVICE_WARNING", resourceCulture);
            }
        }

        public static string CONVSCAN {
            get {
                return ResourceManager.GetString("CONVSCAN", resourceCulture);
            }
        }

        public static string CONVVOTESCAN {
            get {
                return ResourceManager.GetString("CONVVOTESCAN", resourceCulture);
            }
        }

        public static string COPYNOTALLOWED {
            get {
                return ResourceManager.GetString("COPYNOTALLOWED", resourceCulture);
            }
        }

        public static string COR {
            get {
                return ResourceManager.GetString("COR", resourceCulture);
            }
        }

        public static string CORRUPTCPFILE {
            get {
                return ResourceManager.GetString("CORRUPTCPFILE", resourceCulture);
            }
        }

        public static string COVERAGE_TYPE_CHANGED {
            get {
                return ResourceManager.GetString("COVERAGE_TYPE_CHANGED", resourceCulture);
            }
        }

        public static string CP_625EDME {
            get {
                return ResourceManager.GetString("CP_625EDME", resourceCulture);
            }
        }

        public static string CP_625EDMEN {
            get {
                return ResourceManager.GetString("CP_625EDMEN", resourceCulture);
            }
        }

        public static string CP_625EDMPRFL {
            get {
                return ResourceManager.GetString("CP_625EDMPRFL", resourceCulture);
            }
        }

        public static string CP_625EDMPRFLD {
            get {
                return ResourceManager.GetString("CP_625EDMPRFLD", resourceCulture);
            }
        }

        public static string CP_ADVRFAG {
            get {
                return ResourceManager.GetString("CP_ADVRFAG", resourceCulture);
            }
        }

        public static string CP_ADVRFAGC {
            get {
                return ResourceManager.GetString("CP_ADVRFAGC", resourceCulture);
            }
        }

        public static string CP_AESPRIVACY {
            get {
                return ResourceManager.GetString("CP_AESPRIVACY", resourceCulture);
            }
        }

        public static string CP_AESPRVCY {
            get {
                return ResourceManager.GetString("CP_AESPRVCY", resourceCulture);
            }
        }

        public static string CP_AESPRVCYIT {
            get {
                return ResourceManager.GetString("CP_AESPRVCYIT", resourceCulture);
            }
        }

        public static string CP_ANALOGVOICESCRAMBLINGENABL {
            get {
                return ResourceManager.GetString("CP_ANALOGVOICESCRAMBLINGENABL", resourceCulture);
            }
        }

        public static string CP_ANALOGVOICESCRAMBLINGENABLE {
            get {
                return ResourceManager.GetString("CP_ANALOGVOICESCRAMBLINGENABLE", resourceCulture);
            }
        }

        public static string CP_ANSYSITE {
            get {
                return ResourceManager.GetString("CP_ANSYSITE", resourceCulture);
            }
        }

        public static string CP_ANSYSITEM {
            get {
                return ResourceManager.GetString("CP_ANSYSITEM", resourceCulture);
            }
        }

        public static string CP_ARS {
            get {
                return ResourceManager.GetString("CP_ARS", resourceCulture);
            }
        }

        public static string CP_ARSEN {
            get {
                return ResourceManager.GetString("CP_ARSEN", resourceCulture);
            }
        }

        public static string CP_ARSPLU {
            get {
                return ResourceManager.GetString("CP_ARSPLU", resourceCulture);
            }
        }

        public static string CP_ARSPLUS {
            get {
                return ResourceManager.GetString("CP_ARSPLUS", resourceCulture);
            }
        }

        public static string CP_ARTSMODETYP {
            get {
                return ResourceManager.GetString("CP_ARTSMODETYP", resourceCulture);
            }
        }

        public static string CP_ARTSMODETYPE {
            get {
                return ResourceManager.GetString("CP_ARTSMODETYPE", resourceCulture);
            }
        }

        public static string CP_ARTSTXPR {
            get {
                return ResourceManager.GetString("CP_ARTSTXPR", resourceCulture);
            }
        }

        public static string CP_ARTSTXPRD {
            get {
                return ResourceManager.GetString("CP_ARTSTXPRD", resourceCulture);
            }
        }

        public static string CP_AUTHORISATIO {
            get {
                return ResourceManager.GetString("CP_AUTHORISATIO", resourceCulture);
            }
        }

        public static string CP_AUTHORISATION {
            get {
                return ResourceManager.GetString("CP_AUTHORISATION", resourceCulture);
            }
        }

        public static string CP_AUTORESETDEAUTHOR {
            get {
                return ResourceManager.GetString("CP_AUTORESETDEAUTHOR", resourceCulture);
            }
        }

        public static string CP_AUTORESETDEAUTHORT {
            get {
                return ResourceManager.GetString("CP_AUTORESETDEAUTHORT", resourceCulture);
            }
        }

        public static string CP_AUTORESETMOD {
            get {
                return ResourceManager.GetString("CP_AUTORESETMOD", resourceCulture);
            }
        }

        public static string CP_AUTORESETMODE {
            get {
                return ResourceManager.GetString("CP_AUTORESETMODE", resourceCulture);
            }
        }

        public static string CP_BWDTH {
            get {
                return ResourceManager.GetString("CP_BWDTH", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON1KEYUPTE {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON1KEYUPTE", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON1KEYUPTEL {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON1KEYUPTEL", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON2KEYUPTE {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON2KEYUPTE", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON2KEYUPTEL {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON2KEYUPTEL", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON3KEYUPTE {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON3KEYUPTE", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON3KEYUPTEL {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON3KEYUPTEL", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON4KEYUPTE {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON4KEYUPTE", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON4KEYUPTEL {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON4KEYUPTEL", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON5KEYUPTE {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON5KEYUPTE", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON5KEYUPTEL {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON5KEYUPTEL", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON6KEYUPTE {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON6KEYUPTE", resourceCulture);
            }
        }

        public static string CP_CALLBUTTON6KEYUPTEL {
            get {
                return ResourceManager.GetString("CP_CALLBUTTON6KEYUPTEL", resourceCulture);
            }
        }

        public static string CP_CAPPLUSBEACONINTERVA {
            get {
                return ResourceManager.GetString("CP_CAPPLUSBEACONINTERVA", resourceCulture);
            }
        }

        public static string CP_CAPPLUSBEACONINTERVAL {
            get {
                return ResourceManager.GetString("CP_CAPPLUSBEACONINTERVAL", resourceCulture);
            }
        }

        public static string CP_CAPPLUSCHANNUMSLO1 {
            get {
                return ResourceManager.GetString("CP_CAPPLUSCHANNUMSLO1", resourceCulture);
            }
        }

        public static string CP_CAPPLUSCHANNUMSLO2 {
            get {
                return ResourceManager.GetString("CP_CAPPLUSCHANNUMSLO2", resourceCulture);
            }
        }

        public static string CP_CAPPLUSCHANNUMSLOT1 {
            get {
                return ResourceManager.GetString("CP_CAPPLUSCHANNUMSLOT1", resourceCulture);
            }
        }

        public static string CP_CAPPLUSCHANNUMSLOT2 {
            get {
                return ResourceManager.GetString("CP_CAPPLUSCHANNUMSLOT2", resourceCulture);
            }
        }

        public static string CP_CAPPLUSPREFLE {
            get {
                return ResourceManager.GetString("CP_CAPPLUSPREFLE", resourceCulture);
            }
        }

        public static string CP_CAPPLUSPREFLEV {
            get {
                return ResourceManager.GetString("CP_CAPPLUSPREFLEV", resourceCulture);
            }
        }

        public static string CP_CHNLBWDTH {
            get {
                return ResourceManager.GetString("CP_CHNLBWDTH", resourceCulture);
            }
        }

        public static string CP_CNIHBTSLT {
            get {
                return ResourceManager.GetString("CP_CNIHBTSLT", resourceCulture);
            }
        }

        public static string CP_CNIHBTSLTN {
            get {
                return ResourceManager.GetString("CP_CNIHBTSLTN", resourceCulture);
            }
        }

        public static string CP_CNVALIAS {
            get {
                return ResourceManager.GetString("CP_CNVALIAS", resourceCulture);
            }
        }

        public static string CP_CNVPERSALIAS {
            get {
                return ResourceManager.GetString("CP_CNVPERSALIAS", resourceCulture);
            }
        }

        public static string CP_COLORCOD {
            get {
                return ResourceManager.GetString("CP_COLORCOD", resourceCulture);
            }
        }

        public static string CP_COLORCODE {
            get {
                return ResourceManager.GetString("CP_COLORCODE", resourceCulture);
            }
        }

        public static string CP_COPYFREQBTN {
            get {
                return ResourceManager.GetString("CP_COPYFREQBTN", resourceCulture);
            }
        }

        public static string CP_CSBKDATAENABL {
            get {
                return ResourceManager.GetString("CP_CSBKDATAENABL", resourceCulture);
            }
        }

        public static string CP_CSBKDATAENABLE {
            get {
                return ResourceManager.GetString("CP_CSBKDATAENABLE", resourceCulture);
            }
        }

        public static string CP_CTOTRESETDURATION {
            get {
                return ResourceManager.GetString("CP_CTOTRESETDURATION", resourceCulture);
            }
        }

        public static string CP_CTOTRESETDURATIONT {
            get {
                return ResourceManager.GetString("CP_CTOTRESETDURATIONT", resourceCulture);
            }
        }

        public static string CP_CTOTTYP {
            get {
                return ResourceManager.GetString("CP_CTOTTYP", resourceCulture);
            }
        }

        public static string CP_CTOTTYPE {
            get {
                return ResourceManager.GetString("CP_CTOTTYPE", resourceCulture);
            }
        }

        public static string CP_CVFNLITE {
            get {
                return ResourceManager.GetString("CP_CVFNLITE", resourceCulture);
            }
        }

        public static string CP_CVFNLITEM {
            get {
                return ResourceManager.GetString("CP_CVFNLITEM", resourceCulture);
            }
        }

        public static string CP_DATAREVCHANLISTI {
            get {
                return ResourceManager.GetString("CP_DATAREVCHANLISTI", resourceCulture);
            }
        }

        public static string CP_DATAREVCHANLISTIT {
            get {
                return ResourceManager.GetString("CP_DATAREVCHANLISTIT", resourceCulture);
            }
        }

        public static string CP_DEVMEDFORINDDATACAL {
            get {
                return ResourceManager.GetString("CP_DEVMEDFORINDDATACAL", resourceCulture);
            }
        }

        public static string CP_DEVMEDFORINDDATACALL {
            get {
                return ResourceManager.GetString("CP_DEVMEDFORINDDATACALL", resourceCulture);
            }
        }

        public static string CP_DISCONTE {
            get {
                return ResourceManager.GetString("CP_DISCONTE", resourceCulture);
            }
        }

        public static string CP_DISCONTEL {
            get {
                return ResourceManager.GetString("CP_DISCONTEL", resourceCulture);
            }
        }

        public static string CP_EMACKE {
            get {
                return ResourceManager.GetString("CP_EMACKE", resourceCulture);
            }
        }

        public static string CP_EMACKEN {
            get {
                return ResourceManager.GetString("CP_EMACKEN", resourceCulture);
            }
        }

        public static string CP_EMALRMINDE {
            get {
                return ResourceManager.GetString("CP_EMALRMINDE", resourceCulture);
            }
        }

        public static string CP_EMALRMINDEN {
            get {
                return ResourceManager.GetString("CP_EMALRMINDEN", resourceCulture);
            }
        }

        public static string CP_EMCALINDE {
            get {
                return ResourceManager.GetString("CP_EMCALINDE", resourceCulture);
            }
        }

        public static string CP_EMCALINDEN {
            get {
                return ResourceManager.GetString("CP_EMCALINDEN", resourceCulture);
            }
        }

        public static string CP_EMPHASE {
            get {
                return ResourceManager.GetString("CP_EMPHASE", resourceCulture);
            }
        }

        public static string CP_EMPHASEL {
            get {
                return ResourceManager.GetString("CP_EMPHASEL", resourceCulture);
            }
        }

        public static string CP_EMSYSI {
            get {
                return ResourceManager.GetString("CP_EMSYSI", resourceCulture);
            }
        }

        public static string CP_EMSYSIT {
            get {
                return ResourceManager.GetString("CP_EMSYSIT", resourceCulture);
            }
        }

        public static string CP_ENCODEHOLDTIM {
            get {
                return ResourceManager.GetString("CP_ENCODEHOLDTIM", resourceCulture);
            }
        }

        public static string CP_ENCODEHOLDTIME {
            get {
                return ResourceManager.GetString("CP_ENCODEHOLDTIME", resourceCulture);
            }
        }

        public static string CP_ENHCPRVCY {
            get {
                return ResourceManager.GetString("CP_ENHCPRVCY", resourceCulture);
            }
        }

        public static string CP_ENHCPRVCYIT {
            get {
                return ResourceManager.GetString("CP_ENHCPRVCYIT", resourceCulture);
            }
        }

        public static string CP_FREQOFFSET {
            get {
                return ResourceManager.GetString("CP_FREQOFFSET", resourceCulture);
            }
        }

        public static string CP_GPSRVRTPERSI {
            get {
                return ResourceManager.GetString("CP_GPSRVRTPERSI", resourceCulture);
            }
        }

        public static string CP_GPSRVRTPERSIT {
            get {
                return ResourceManager.GetString("CP_GPSRVRTPERSIT", resourceCulture);
            }
        }

        public static string CP_GPSRVRTPERSIT_Zone {
            get {
                return ResourceManager.GetString("CP_GPSRVRTPERSIT_Zone", resourceCulture);
            }
        }

        public static string CP_HCS {
            get {
                return ResourceManager.GetString("CP_HCS", resourceCulture);
            }
        }
    }
}
