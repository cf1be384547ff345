namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string MDP_MANDOWNDISABLEDALERTREPEATPERIO {
            get {
                return ResourceManager.GetString("MDP_MANDOWNDISABLEDALERTREPEATPERIO", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNDISABLEDALERTREPEATPERIOD {
            get {
                return ResourceManager.GetString("MDP_MANDOWNDISABLEDALERTREPEATPERIOD", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNMOVEMENTALARMDURATIO {
            get {
                return ResourceManager.GetString("MDP_MANDOWNMOVEMENTALARMDURATIO", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNMOVEMENTALARMDURATION {
            get {
                return ResourceManager.GetString("MDP_MANDOWNMOVEMENTALARMDURATION", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNMOVEMENTALERTTONEENABL {
            get {
                return ResourceManager.GetString("MDP_MANDOWNMOVEMENTALERTTONEENABL", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNMOVEMENTALERTTONEENABLE {
            get {
                return ResourceManager.GetString("MDP_MANDOWNMOVEMENTALERTTONEENABLE", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNMOVEMENTPREALARMDURATIO {
            get {
                return ResourceManager.GetString("MDP_MANDOWNMOVEMENTPREALARMDURATIO", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNMOVEMENTPREALARMDURATION {
            get {
                return ResourceManager.GetString("MDP_MANDOWNMOVEMENTPREALARMDURATION", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNNOMOVEMENTALARMDURATIO {
            get {
                return ResourceManager.GetString("MDP_MANDOWNNOMOVEMENTALARMDURATIO", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNNOMOVEMENTALARMDURATION {
            get {
                return ResourceManager.GetString("MDP_MANDOWNNOMOVEMENTALARMDURATION", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNNOMOVEMENTPREALARMDURATIO {
            get {
                return ResourceManager.GetString("MDP_MANDOWNNOMOVEMENTPREALARMDURATIO", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNNOMOVEMENTPREALARMDURATION {
            get {
                return ResourceManager.GetString("MDP_MANDOWNNOMOVEMENTPREALARMDURATION", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNSENSORSENSITIVIT {
            get {
                return ResourceManager.GetString("MDP_MANDOWNSENSORSENSITIVIT", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNSENSORSENSITIVITY {
            get {
                return ResourceManager.GetString("MDP_MANDOWNSENSORSENSITIVITY", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNTYP {
            get {
                return ResourceManager.GetString("MDP_MANDOWNTYP", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNTYPE {
            get {
                return ResourceManager.GetString("MDP_MANDOWNTYPE", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNVOLUM {
            get {
                return ResourceManager.GetString("MDP_MANDOWNVOLUM", resourceCulture);
            }
        }
        
        public static string MDP_MANDOWNVOLUME {
            get {
                return ResourceManager.GetString("MDP_MANDOWNVOLUME", resourceCulture);
            }
        }
        
        public static string MDP_PROFILEALIAS {
            get {
                return ResourceManager.GetString("MDP_PROFILEALIAS", resourceCulture);
            }
        }
        
        public static string MEDIUM {
            get {
                return ResourceManager.GetString("MEDIUM", resourceCulture);
            }
        }
        
        public static string MEM {
            get {
                return ResourceManager.GetString("MEM", resourceCulture);
            }
        }
        
        public static string MENU_5TSUIDSUB {
            get {
                return ResourceManager.GetString("MENU_5TSUIDSUB", resourceCulture);
            }
        }
        
        public static string MENU_ACCBTNSUB {
            get {
                return ResourceManager.GetString("MENU_ACCBTNSUB", resourceCulture);
            }
        }
        
        public static string MENU_ANALOG {
            get {
                return ResourceManager.GetString("MENU_ANALOG", resourceCulture);
            }
        }
        
        public static string MENU_ANSWSUB {
            get {
                return ResourceManager.GetString("MENU_ANSWSUB", resourceCulture);
            }
        }
        
        public static string MENU_AUTOBLSUB {
            get {
                return ResourceManager.GetString("MENU_AUTOBLSUB", resourceCulture);
            }
        }
        
        public static string MENU_BUTTON {
            get {
                return ResourceManager.GetString("MENU_BUTTON", resourceCulture);
            }
        }
        
        public static string MENU_CALLALTSUB {
            get {
                return ResourceManager.GetString("MENU_CALLALTSUB", resourceCulture);
            }
        }
        
        public static string MENU_CALLFW {
            get {
                return ResourceManager.GetString("MENU_CALLFW", resourceCulture);
            }
        }
        
        public static string MENU_CBLMDSUB {
            get {
                return ResourceManager.GetString("MENU_CBLMDSUB", resourceCulture);
            }
        }
        
        public static string MENU_CONNECT {
            get {
                return ResourceManager.GetString("MENU_CONNECT", resourceCulture);
            }
        }
        
        public static string MENU_CONNECT_DROP {
            get {
                return ResourceManager.GetString("MENU_CONNECT_DROP", resourceCulture);
            }
        }
        
        public static string MENU_CONTROL {
            get {
                return ResourceManager.GetString("MENU_CONTROL", resourceCulture);
            }
        }
        
        public static string MENU_DELSUB {
            get {
                return ResourceManager.GetString("MENU_DELSUB", resourceCulture);
            }
        }
        
        public static string MENU_DIGITAL {
            get {
                return ResourceManager.GetString("MENU_DIGITAL", resourceCulture);
            }
        }
        
        public static string MENU_EDCHANSUB {
            get {
                return ResourceManager.GetString("MENU_EDCHANSUB", resourceCulture);
            }
        }
        
        public static string MENU_EDITENTRY {
            get {
                return ResourceManager.GetString("MENU_EDITENTRY", resourceCulture);
            }
        }
        
        public static string MENU_EDITLSTSUB {
            get {
                return ResourceManager.GetString("MENU_EDITLSTSUB", resourceCulture);
            }
        }
        
        public static string MENU_EDITNASUB {
            get {
                return ResourceManager.GetString("MENU_EDITNASUB", resourceCulture);
            }
        }
        
        public static string MENU_EDITNUMSUB {
            get {
                return ResourceManager.GetString("MENU_EDITNUMSUB", resourceCulture);
            }
        }
        
        public static string MENU_EDITPOSSUB {
            get {
                return ResourceManager.GetString("MENU_EDITPOSSUB", resourceCulture);
            }
        }
        
        public static string MENU_EDZONESUB {
            get {
                return ResourceManager.GetString("MENU_EDZONESUB", resourceCulture);
            }
        }
        
        public static string MENU_FLEXIBLERXLIST {
            get {
                return ResourceManager.GetString("MENU_FLEXIBLERXLIST", resourceCulture);
            }
        }
        
        public static string MENU_GPSSTATESUB {
            get {
                return ResourceManager.GetString("MENU_GPSSTATESUB", resourceCulture);
            }
        }
        
        public static string MENU_HANGTM {
            get {
                return ResourceManager.GetString("MENU_HANGTM", resourceCulture);
            }
        }
        
        public static string MENU_HANGTMR {
            get {
                return ResourceManager.GetString("MENU_HANGTMR", resourceCulture);
            }
        }
        
        public static string MENU_HELP {
            get {
                return ResourceManager.GetString("MENU_HELP", resourceCulture);
            }
        }
        
        public static string MENU_HELP_ABOUT {
            get {
                return ResourceManager.GetString("MENU_HELP_ABOUT", resourceCulture);
            }
        }
        
        public static string MENU_HELP_CONTENTS {
            get {
                return ResourceManager.GetString("MENU_HELP_CONTENTS", resourceCulture);
            }
        }
        
        public static string MENU_HELP_REGISTER {
            get {
                return ResourceManager.GetString("MENU_HELP_REGISTER", resourceCulture);
            }
        }
        
        public static string MENU_HELP_VIEW_FEATURES {
            get {
                return ResourceManager.GetString("MENU_HELP_VIEW_FEATURES", resourceCulture);
            }
        }
        
        public static string MENU_HORNLGTSUB {
            get {
                return ResourceManager.GetString("MENU_HORNLGTSUB", resourceCulture);
            }
        }
        
        public static string MENU_HWLSPRSSUB {
            get {
                return ResourceManager.GetString("MENU_HWLSPRSSUB", resourceCulture);
            }
        }
        
        public static string MENU_INSUB {
            get {
                return ResourceManager.GetString("MENU_INSUB", resourceCulture);
            }
        }
        
        public static string MENU_JBTKTMMNAME {
            get {
                return ResourceManager.GetString("MENU_JBTKTMMNAME", resourceCulture);
            }
        }
        
        public static string MENU_JBTKTSTLBNAME {
            get {
                return ResourceManager.GetString("MENU_JBTKTSTLBNAME", resourceCulture);
            }
        }
        
        public static string MENU_KPLOCKSUB {
            get {
                return ResourceManager.GetString("MENU_KPLOCKSUB", resourceCulture);
            }
        }
        
        public static string MENU_LEDINDSUB {
            get {
                return ResourceManager.GetString("MENU_LEDINDSUB", resourceCulture);
            }
        }
        
        public static string MENU_LOG {
            get {
                return ResourceManager.GetString("MENU_LOG", resourceCulture);
            }
        }
        
        public static string MENU_MAIN_CALLLOG {
            get {
                return ResourceManager.GetString("MENU_MAIN_CALLLOG", resourceCulture);
            }
        }
        
        public static string MENU_MAIN_CONTACTS {
            get {
                return ResourceManager.GetString("MENU_MAIN_CONTACTS", resourceCulture);
            }
        }
        
        public static string MENU_MAIN_MESSAGE {
            get {
                return ResourceManager.GetString("MENU_MAIN_MESSAGE", resourceCulture);
            }
        }
        
        public static string MENU_MAIN_SCAN {
            get {
                return ResourceManager.GetString("MENU_MAIN_SCAN", resourceCulture);
            }
        }
        
        public static string MENU_MAIN_UTILITIES {
            get {
                return ResourceManager.GetString("MENU_MAIN_UTILITIES", resourceCulture);
            }
        }
        
        public static string MENU_MAIN_ZONE {
            get {
                return ResourceManager.GetString("MENU_MAIN_ZONE", resourceCulture);
            }
        }
        
        public static string MENU_MDIALSUB {
            get {
                return ResourceManager.GetString("MENU_MDIALSUB", resourceCulture);
            }
        }
        
        public static string MENU_MENUANALOGVOICESCRAMBLING {
            get {
                return ResourceManager.GetString("MENU_MENUANALOGVOICESCRAMBLING", resourceCulture);
            }
        }
        
        public static string MENU_MENUDYNAMICDISTORTIONCONTROL {
            get {
                return ResourceManager.GetString("MENU_MENUDYNAMICDISTORTIONCONTROL", resourceCulture);
            }
        }
        
        public static string MENU_MESSAGE {
            get {
                return ResourceManager.GetString("MENU_MESSAGE", resourceCulture);
            }
        }
        
        public static string MENU_MICGAINSUB {
            get {
                return ResourceManager.GetString("MENU_MICGAINSUB", resourceCulture);
            }
        }
        
        public static string MENU_MISSEDSUB {
            get {
                return ResourceManager.GetString("MENU_MISSEDSUB", resourceCulture);
            }
        }
        
        public static string MENU_MSG {
            get {
                return ResourceManager.GetString("MENU_MSG", resourceCulture);
            }
        }
        
        public static string MENU_MSGSUB {
            get {
                return ResourceManager.GetString("MENU_MSGSUB", resourceCulture);
            }
        }
        
        public static string MENU_NEWLSTSUB {
            get {
                return ResourceManager.GetString("MENU_NEWLSTSUB", resourceCulture);
            }
        }
        
        public static string MENU_OPTIONS {
            get {
                return ResourceManager.GetString("MENU_OPTIONS", resourceCulture);
            }
        }
        
        public static string MENU_OUTSUB {
            get {
                return ResourceManager.GetString("MENU_OUTSUB", resourceCulture);
            }
        }
        
        public static string MENU_PHNDLSUB {
            get {
                return ResourceManager.GetString("MENU_PHNDLSUB", resourceCulture);
            }
        }
        
        public static string MENU_PHOMDIAL {
            get {
                return ResourceManager.GetString("MENU_PHOMDIAL", resourceCulture);
            }
        }
        
        public static string MENU_POWERSUB {
            get {
                return ResourceManager.GetString("MENU_POWERSUB", resourceCulture);
            }
        }
        
        public static string MENU_PRSVC {
            get {
                return ResourceManager.GetString("MENU_PRSVC", resourceCulture);
            }
        }
        
        public static string MENU_PSWDLCKSUB {
            get {
                return ResourceManager.GetString("MENU_PSWDLCKSUB", resourceCulture);
            }
        }
        
        public static string MENU_QCKDLSUB {
            get {
                return ResourceManager.GetString("MENU_QCKDLSUB", resourceCulture);
            }
        }
        
        public static string MENU_RADBTNSUB {
            get {
                return ResourceManager.GetString("MENU_RADBTNSUB", resourceCulture);
            }
        }
        
        public static string MENU_RADCHKSUB {
            get {
                return ResourceManager.GetString("MENU_RADCHKSUB", resourceCulture);
            }
        }
        
        public static string MENU_RADDISSUB {
            get {
                return ResourceManager.GetString("MENU_RADDISSUB", resourceCulture);
            }
        }
        
        public static string MENU_RADENSUB {
            get {
                return ResourceManager.GetString("MENU_RADENSUB", resourceCulture);
            }
        }
        
        public static string MENU_REPEATER_LOG {
            get {
                return ResourceManager.GetString("MENU_REPEATER_LOG", resourceCulture);
            }
        }
        
        public static string MENU_RMTMOTSUB {
            get {
                return ResourceManager.GetString("MENU_RMTMOTSUB", resourceCulture);
            }
        }
        
        public static string MENU_RSTYLESUB {
            get {
                return ResourceManager.GetString("MENU_RSTYLESUB", resourceCulture);
            }
        }
        
        public static string MENU_SCANONOFFSUB {
            get {
                return ResourceManager.GetString("MENU_SCANONOFFSUB", resourceCulture);
            }
        }
        
        public static string MENU_SIGSYSSUB {
            get {
                return ResourceManager.GetString("MENU_SIGSYSSUB", resourceCulture);
            }
        }
        
        public static string MENU_SQUSUB {
            get {
                return ResourceManager.GetString("MENU_SQUSUB", resourceCulture);
            }
        }
        
        public static string MENU_STATUSEDIT {
            get {
                return ResourceManager.GetString("MENU_STATUSEDIT", resourceCulture);
            }
        }
        
        public static string MENU_STATUSMENUDIAL {
            get {
                return ResourceManager.GetString("MENU_STATUSMENUDIAL", resourceCulture);
            }
        }
        
        public static string MENU_STATUSSUB {
            get {
                return ResourceManager.GetString("MENU_STATUSSUB", resourceCulture);
            }
        }
        
        public static string MENU_STLKSUB {
            get {
                return ResourceManager.GetString("MENU_STLKSUB", resourceCulture);
            }
        }
        
        public static string MENU_STSRCHSUB {
            get {
                return ResourceManager.GetString("MENU_STSRCHSUB", resourceCulture);
            }
        }
        
        public static string MENU_SUB_ANSWERED {
            get {
                return ResourceManager.GetString("MENU_SUB_ANSWERED", resourceCulture);
            }
        }
        
        public static string MENU_SUB_BACKLIGHT {
            get {
                return ResourceManager.GetString("MENU_SUB_BACKLIGHT", resourceCulture);
            }
        }
        
        public static string MENU_SUB_CALL_ALERT {
            get {
                return ResourceManager.GetString("MENU_SUB_CALL_ALERT", resourceCulture);
            }
        }
        
        public static string MENU_SUB_COMP {
            get {
                return ResourceManager.GetString("MENU_SUB_COMP", resourceCulture);
            }
        }
        
        public static string MENU_SUB_DELETE {
            get {
                return ResourceManager.GetString("MENU_SUB_DELETE", resourceCulture);
            }
        }
        
        public static string MENU_SUB_EDIT_NAME {
            get {
                return ResourceManager.GetString("MENU_SUB_EDIT_NAME", resourceCulture);
            }
        }
        
        public static string MENU_SUB_EDIT_NUMBER {
            get {
                return ResourceManager.GetString("MENU_SUB_EDIT_NUMBER", resourceCulture);
            }
        }
        
        public static string MENU_SUB_EDIT_POSITION {
            get {
                return ResourceManager.GetString("MENU_SUB_EDIT_POSITION", resourceCulture);
            }
        }
        
        public static string MENU_SUB_HORN {
            get {
                return ResourceManager.GetString("MENU_SUB_HORN", resourceCulture);
            }
        }
        
        public static string MENU_SUB_INBOX {
            get {
                return ResourceManager.GetString("MENU_SUB_INBOX", resourceCulture);
            }
        }
        
        public static string MENU_SUB_KEYPAD {
            get {
                return ResourceManager.GetString("MENU_SUB_KEYPAD", resourceCulture);
            }
        }
        
        public static string MENU_SUB_LED {
            get {
                return ResourceManager.GetString("MENU_SUB_LED", resourceCulture);
            }
        }
        
        public static string MENU_SUB_MANUAL_DIAL {
            get {
                return ResourceManager.GetString("MENU_SUB_MANUAL_DIAL", resourceCulture);
            }
        }
        
        public static string MENU_SUB_MISSED {
            get {
                return ResourceManager.GetString("MENU_SUB_MISSED", resourceCulture);
            }
        }
        
        public static string MENU_SUB_NEW {
            get {
                return ResourceManager.GetString("MENU_SUB_NEW", resourceCulture);
            }
        }
        
        public static string MENU_SUB_OUTGOING {
            get {
                return ResourceManager.GetString("MENU_SUB_OUTGOING", resourceCulture);
            }
        }
        
        public static string MENU_SUB_POWER {
            get {
                return ResourceManager.GetString("MENU_SUB_POWER", resourceCulture);
            }
        }
        
        public static string MENU_SUB_QUICK {
            get {
                return ResourceManager.GetString("MENU_SUB_QUICK", resourceCulture);
            }
        }
        
        public static string MENU_SUB_RADIO_CHECK {
            get {
                return ResourceManager.GetString("MENU_SUB_RADIO_CHECK", resourceCulture);
            }
        }
        
        public static string MENU_SUB_RADIO_DISABLE {
            get {
                return ResourceManager.GetString("MENU_SUB_RADIO_DISABLE", resourceCulture);
            }
        }
        
        public static string MENU_SUB_RADIO_ENABLE {
            get {
                return ResourceManager.GetString("MENU_SUB_RADIO_ENABLE", resourceCulture);
            }
        }
        
        public static string MENU_SUB_RADIO_INFO {
            get {
                return ResourceManager.GetString("MENU_SUB_RADIO_INFO", resourceCulture);
            }
        }
        
        public static string MENU_SUB_RADIO_SETTINGS {
            get {
                return ResourceManager.GetString("MENU_SUB_RADIO_SETTINGS", resourceCulture);
            }
        }
        
        public static string MENU_SUB_REM_MON {
            get {
                return ResourceManager.GetString("MENU_SUB_REM_MON", resourceCulture);
            }
        }
        
        public static string MENU_SUB_RING_STYLE {
            get {
                return ResourceManager.GetString("MENU_SUB_RING_STYLE", resourceCulture);
            }
        }
        
        public static string MENU_SUB_SCAN_EDIT {
            get {
                return ResourceManager.GetString("MENU_SUB_SCAN_EDIT", resourceCulture);
            }
        }
        
        public static string MENU_SUB_SCAN_ONOFF {
            get {
                return ResourceManager.GetString("MENU_SUB_SCAN_ONOFF", resourceCulture);
            }
        }
        
        public static string MENU_SUB_SQUELCH {
            get {
                return ResourceManager.GetString("MENU_SUB_SQUELCH", resourceCulture);
            }
        }
        
        public static string MENU_SUB_TALKAROUND {
            get {
                return ResourceManager.GetString("MENU_SUB_TALKAROUND", resourceCulture);
            }
        }
        
        public static string MENU_SUB_TONES {
            get {
                return ResourceManager.GetString("MENU_SUB_TONES", resourceCulture);
            }
        }
        
        public static string MENU_SUB_VIEW_NUMBER {
            get {
                return ResourceManager.GetString("MENU_SUB_VIEW_NUMBER", resourceCulture);
            }
        }
        
        public static string MENU_SUB_VIEW_POSITION {
            get {
                return ResourceManager.GetString("MENU_SUB_VIEW_POSITION", resourceCulture);
            }
        }
        
        public static string MENU_SUB_WELCOME {
            get {
                return ResourceManager.GetString("MENU_SUB_WELCOME", resourceCulture);
            }
        }
        
        public static string MENU_SUB_WRITE {
            get {
                return ResourceManager.GetString("MENU_SUB_WRITE", resourceCulture);
            }
        }
        
        public static string MENU_SYSTEM {
            get {
                return ResourceManager.GetString("MENU_SYSTEM", resourceCulture);
            }
        }
        
        public static string MENU_TKRNDSUB {
            get {
                return ResourceManager.GetString("MENU_TKRNDSUB", resourceCulture);
            }
        }
        
        public static string MENU_TONEALTSUB {
            get {
                return ResourceManager.GetString("MENU_TONEALTSUB", resourceCulture);
            }
        }
        
        public static string MENU_TXINHSUB {
            get {
                return ResourceManager.GetString("MENU_TXINHSUB", resourceCulture);
            }
        }
        
        public static string MENU_TXTMSGALTSUB {
            get {
                return ResourceManager.GetString("MENU_TXTMSGALTSUB", resourceCulture);
            }
        }
        
        public static string MENU_VOXSUB {
            get {
                return ResourceManager.GetString("MENU_VOXSUB", resourceCulture);
            }
        }
        
        public static string MENU_WELSCRSUB {
            get {
                return ResourceManager.GetString("MENU_WELSCRSUB", resourceCulture);
            }
        }
        
        public static string MENUEDIT_COLLAPSEALL {
            get {
                return ResourceManager.GetString("MENUEDIT_COLLAPSEALL", resourceCulture);
            }
        }
        
        public static string MENUEIDT_EXPANDALL {
            get {
                return ResourceManager.GetString("MENUEIDT_EXPANDALL", resourceCulture);
            }
        }
        
        public static string menuFileMRU {
            get {
                return ResourceManager.GetString("menuFileMRU", resourceCulture);
            }
        }
        
        public static string MENUITEM_DEVICE_CONVERT {
            get {
                return ResourceManager.GetString("MENUITEM_DEVICE_CONVERT", resourceCulture);
            }
        }
        
        public static string menuItemGoTo {
            get {
                return ResourceManager.GetString("menuItemGoTo", resourceCulture);
            }
        }
        
        public static string MESSAGE {
            get {
                return ResourceManager.GetString("MESSAGE", resourceCulture);
            }
        }
        
        public static string MESSAGE_TRUNKING {
            get {
                return ResourceManager.GetString("MESSAGE_TRUNKING", resourceCulture);
            }
        }
        
        public static string METHODNOTIMPLEMENT {
            get {
                return ResourceManager.GetString("METHODNOTIMPLEMENT", resourceCulture);
            }
        }
        
        public static string MIC_BUTTON {
            get {
                return ResourceManager.GetString("MIC_BUTTON", resourceCulture);
            }
        }
        
        public static string MICFOLLOWSPTT {
            get {
                return ResourceManager.GetString("MICFOLLOWSPTT", resourceCulture);
            }
        }
        
        public static string MIGRATION_IN_FLASHMODE {
            get {
                return ResourceManager.GetString("MIGRATION_IN_FLASHMODE", resourceCulture);
            }
        }
        
        public static string MIGRATION_SAME_PRODUCT {
            get {
                return ResourceManager.GetString("MIGRATION_SAME_PRODUCT", resourceCulture);
            }
        }
        
        public static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        public static string MINIMUM {
            get {
                return ResourceManager.GetString("MINIMUM", resourceCulture);
            }
        }
        
        public static string MINOR {
            get {
                return ResourceManager.GetString("MINOR", resourceCulture);
            }
        }
        
        public static string MIRRORED {
            get {
                return ResourceManager.GetString("MIRRORED", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap MIXEDMODECHANNELICON {
            get {
                object obj = ResourceManager.GetObject("MIXEDMODECHANNELICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MIXMODECONV {
            get {
                return ResourceManager.GetString("MIXMODECONV", resourceCulture);
            }
        }
        
        public static string mnuApplicationFeatures {
            get {
                return ResourceManager.GetString("mnuApplicationFeatures", resourceCulture);
            }
        }
        
        public static string mnuConnect {
            get {
                return ResourceManager.GetString("mnuConnect", resourceCulture);
            }
        }
        
        public static string mnuDevice {
            get {
                return ResourceManager.GetString("mnuDevice", resourceCulture);
            }
        }
        
        public static string mnuDeviceBluetooth {
            get {
                return ResourceManager.GetString("mnuDeviceBluetooth", resourceCulture);
            }
        }
        
        public static string mnuDeviceClone {
            get {
                return ResourceManager.GetString("mnuDeviceClone", resourceCulture);
            }
        }
        
        public static string mnuDeviceConvert {
            get {
                return ResourceManager.GetString("mnuDeviceConvert", resourceCulture);
            }
        }
        
        public static string mnuDeviceDelLanPack {
            get {
                return ResourceManager.GetString("mnuDeviceDelLanPack", resourceCulture);
            }
        }
        
        public static string mnuDeviceLoadLanPack {
            get {
                return ResourceManager.GetString("mnuDeviceLoadLanPack", resourceCulture);
            }
        }
        
        public static string mnuDeviceRead {
            get {
                return ResourceManager.GetString("mnuDeviceRead", resourceCulture);
            }
        }
        
        public static string mnuDeviceRecover {
            get {
                return ResourceManager.GetString("mnuDeviceRecover", resourceCulture);
            }
        }
        
        public static string mnuDeviceUpdate {
            get {
                return ResourceManager.GetString("mnuDeviceUpdate", resourceCulture);
            }
        }
        
        public static string mnuDeviceVoiceManage {
            get {
                return ResourceManager.GetString("mnuDeviceVoiceManage", resourceCulture);
            }
        }
        
        public static string mnuDeviceWrite {
            get {
                return ResourceManager.GetString("mnuDeviceWrite", resourceCulture);
            }
        }
        
        public static string mnuDisconnect {
            get {
                return ResourceManager.GetString("mnuDisconnect", resourceCulture);
            }
        }
        
        public static string mnuEdit {
            get {
                return ResourceManager.GetString("mnuEdit", resourceCulture);
            }
        }
        
        public static string mnuEditAdd {
            get {
                return ResourceManager.GetString("mnuEditAdd", resourceCulture);
            }
        }
        
        public static string mnuEditAdd5ToneChannel {
            get {
                return ResourceManager.GetString("mnuEditAdd5ToneChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddAllSysCall {
            get {
                return ResourceManager.GetString("mnuEditAddAllSysCall", resourceCulture);
            }
        }
        
        public static string mnuEditAddAnalogChannel {
            get {
                return ResourceManager.GetString("mnuEditAddAnalogChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddAnlogConvChannel {
            get {
                return ResourceManager.GetString("mnuEditAddAnlogConvChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddAutoAcknowledge {
            get {
                return ResourceManager.GetString("mnuEditAddAutoAcknowledge", resourceCulture);
            }
        }
        
        public static string mnuEditAddCapacityPlusDataChannel {
            get {
                return ResourceManager.GetString("mnuEditAddCapacityPlusDataChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddCapacityPlusDataList {
            get {
                return ResourceManager.GetString("mnuEditAddCapacityPlusDataList", resourceCulture);
            }
        }
        
        public static string mnuEditAddCapacityPlusSystemChannel {
            get {
                return ResourceManager.GetString("mnuEditAddCapacityPlusSystemChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddCapacityPlusVoiceChannel {
            get {
                return ResourceManager.GetString("mnuEditAddCapacityPlusVoiceChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddCapacityPlusVoiceList {
            get {
                return ResourceManager.GetString("mnuEditAddCapacityPlusVoiceList", resourceCulture);
            }
        }
        
        public static string mnuEditAddDefinition {
            get {
                return ResourceManager.GetString("mnuEditAddDefinition", resourceCulture);
            }
        }
        
        public static string mnuEditAddDigitalChannel {
            get {
                return ResourceManager.GetString("mnuEditAddDigitalChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddDispatch {
            get {
                return ResourceManager.GetString("mnuEditAddDispatch", resourceCulture);
            }
        }
        
        public static string mnuEditAddDynamicMixedModeChannel {
            get {
                return ResourceManager.GetString("mnuEditAddDynamicMixedModeChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddFolder {
            get {
                return ResourceManager.GetString("mnuEditAddFolder", resourceCulture);
            }
        }
        
        public static string mnuEditAddLCPDataChannel {
            get {
                return ResourceManager.GetString("mnuEditAddLCPDataChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddLCPPersChannel {
            get {
                return ResourceManager.GetString("mnuEditAddLCPPersChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddLCPSiteList {
            get {
                return ResourceManager.GetString("mnuEditAddLCPSiteList", resourceCulture);
            }
        }
        
        public static string mnuEditAddLCPVoiceChannel {
            get {
                return ResourceManager.GetString("mnuEditAddLCPVoiceChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddMonitorScanList {
            get {
                return ResourceManager.GetString("mnuEditAddMonitorScanList", resourceCulture);
            }
        }
        
        public static string mnuEditAddPC {
            get {
                return ResourceManager.GetString("mnuEditAddPC", resourceCulture);
            }
        }
        
        public static string mnuEditAddPeer {
            get {
                return ResourceManager.GetString("mnuEditAddPeer", resourceCulture);
            }
        }
        
        public static string mnuEditAddPhone {
            get {
                return ResourceManager.GetString("mnuEditAddPhone", resourceCulture);
            }
        }
        
        public static string mnuEditAddPreferredSiteList {
            get {
                return ResourceManager.GetString("mnuEditAddPreferredSiteList", resourceCulture);
            }
        }
        
        public static string mnuEditAddPrivateCall {
            get {
                return ResourceManager.GetString("mnuEditAddPrivateCall", resourceCulture);
            }
        }
        
        public static string mnuEditAddQCIICall {
            get {
                return ResourceManager.GetString("mnuEditAddQCIICall", resourceCulture);
            }
        }
        
        public static string mnuEditAddRoamList {
            get {
                return ResourceManager.GetString("mnuEditAddRoamList", resourceCulture);
            }
        }
        
        public static string mnuEditAddScanList {
            get {
                return ResourceManager.GetString("mnuEditAddScanList", resourceCulture);
            }
        }
        
        public static string mnuEditAddScanListCnv {
            get {
                return ResourceManager.GetString("mnuEditAddScanListCnv", resourceCulture);
            }
        }
        
        public static string mnuEditAddSequence {
            get {
                return ResourceManager.GetString("mnuEditAddSequence", resourceCulture);
            }
        }
    }
}
