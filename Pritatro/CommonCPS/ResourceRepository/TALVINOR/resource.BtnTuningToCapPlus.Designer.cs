namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {

    public partial class resource {
        
        public static string BTN_TUNING_RX_DCA_800_BUTTON01 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_800_BUTTON01", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_800_BUTTON02 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_800_BUTTON02", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_900_BUTTON00 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_900_BUTTON00", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_900_BUTTON01 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_900_BUTTON01", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_900_BUTTON02 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_900_BUTTON02", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_BUTTON00 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_BUTTON00", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_BUTTON01 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_BUTTON01", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_BUTTON02 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_BUTTON02", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_BUTTON03 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_BUTTON03", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_BUTTON04 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_BUTTON04", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_DCA_BUTTON05 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_DCA_BUTTON05", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT00 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT00", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT01 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT01", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT02 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT02", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT03 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT03", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT04 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT04", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT05 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT05", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT06 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT06", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT07 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT07", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT08 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT08", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT09 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT09", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEF_SOFTPOT10 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEF_SOFTPOT10", resourceCulture);
            }
        }

        public static string BTN_TUNING_RX_FEG_AUTOTUNE {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEG_AUTOTUNE", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_FEG_AUTOTUNE01 {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_FEG_AUTOTUNE01", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_LQC_START {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_LQC_START", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_REFOSC_AUTOWARP {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_REFOSC_AUTOWARP", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_RX_RFT_START {
            get {
                return ResourceManager.GetString("BTN_TUNING_RX_RFT_START", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_TX_VCBPWRHI_SOFTPOT00 {
            get {
                return ResourceManager.GetString("BTN_TUNING_TX_VCBPWRHI_SOFTPOT00", resourceCulture);
            }
        }
        
        public static string BTN_TUNING_TX_VCBPWRHI_SOFTPOT01 {
            get {
                return ResourceManager.GetString("BTN_TUNING_TX_VCBPWRHI_SOFTPOT01", resourceCulture);
            }
        }
        
        public static string BTN_UCLGLBPHONEADD {
            get {
                return ResourceManager.GetString("BTN_UCLGLBPHONEADD", resourceCulture);
            }
        }
        
        public static string BTN_UCLGLBPHONEDEL {
            get {
                return ResourceManager.GetString("BTN_UCLGLBPHONEDEL", resourceCulture);
            }
        }
        
        public static string BTN_UCLTRKT2ADD {
            get {
                return ResourceManager.GetString("BTN_UCLTRKT2ADD", resourceCulture);
            }
        }
        
        public static string BTN_UCLTRKT2DEL {
            get {
                return ResourceManager.GetString("BTN_UCLTRKT2DEL", resourceCulture);
            }
        }
        
        public static string BTN_VASELECTALL {
            get {
                return ResourceManager.GetString("BTN_VASELECTALL", resourceCulture);
            }
        }
        
        public static string BTN_VASELECTIONCLEAN {
            get {
                return ResourceManager.GetString("BTN_VASELECTIONCLEAN", resourceCulture);
            }
        }
        
        public static string BTN_VASELECTIONSET {
            get {
                return ResourceManager.GetString("BTN_VASELECTIONSET", resourceCulture);
            }
        }
        
        public static string BTN_VASELECTNONE {
            get {
                return ResourceManager.GetString("BTN_VASELECTNONE", resourceCulture);
            }
        }
        
        public static string BTN_ZNVASELECTIONCLEAN {
            get {
                return ResourceManager.GetString("BTN_ZNVASELECTIONCLEAN", resourceCulture);
            }
        }

        public static string BTN_ZNVASELECTIONSET {
            get {
                return ResourceManager.GetString("BTN_ZNVASELECTIONSET", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap btn1dot {
            get {
                object obj = ResourceManager.GetObject("btn1dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn2dot {
            get {
                object obj = ResourceManager.GetObject("btn2dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn2dot_hor {
            get {
                object obj = ResourceManager.GetObject("btn2dot_hor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnA {
            get {
                object obj = ResourceManager.GetObject("btnA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnB {
            get {
                object obj = ResourceManager.GetObject("btnB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnC {
            get {
                object obj = ResourceManager.GetObject("btnC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnnodot {
            get {
                object obj = ResourceManager.GetObject("btnnodot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnorange {
            get {
                object obj = ResourceManager.GetObject("btnorange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnp1 {
            get {
                object obj = ResourceManager.GetObject("btnp1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnp2 {
            get {
                object obj = ResourceManager.GetObject("btnp2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnp3 {
            get {
                object obj = ResourceManager.GetObject("btnp3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnp4 {
            get {
                object obj = ResourceManager.GetObject("btnp4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnpnodot {
            get {
                object obj = ResourceManager.GetObject("btnpnodot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btnpur {
            get {
                object obj = ResourceManager.GetObject("btnpur", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string BTPERMDISCOVERABLEMODE_SUB {
            get {
                return ResourceManager.GetString("BTPERMDISCOVERABLEMODE_SUB", resourceCulture);
            }
        }
        
        public static string BURST_ARRIVE_LATE {
            get {
                return ResourceManager.GetString("BURST_ARRIVE_LATE", resourceCulture);
            }
        }
        
        public static string BUTTON_ACTIVATE {
            get {
                return ResourceManager.GetString("BUTTON_ACTIVATE", resourceCulture);
            }
        }
        
        public static string BUTTON_ADD {
            get {
                return ResourceManager.GetString("BUTTON_ADD", resourceCulture);
            }
        }
        
        public static string BUTTON_ANOTHER {
            get {
                return ResourceManager.GetString("BUTTON_ANOTHER", resourceCulture);
            }
        }
        
        public static string BUTTON_BACK {
            get {
                return ResourceManager.GetString("BUTTON_BACK", resourceCulture);
            }
        }
        
        public static string BUTTON_CANCEL {
            get {
                return ResourceManager.GetString("BUTTON_CANCEL", resourceCulture);
            }
        }
        
        public static string BUTTON_CLEAR_LOG {
            get {
                return ResourceManager.GetString("BUTTON_CLEAR_LOG", resourceCulture);
            }
        }
        
        public static string BUTTON_CLOSE {
            get {
                return ResourceManager.GetString("BUTTON_CLOSE", resourceCulture);
            }
        }
        
        public static string BUTTON_CONTINUE {
            get {
                return ResourceManager.GetString("BUTTON_CONTINUE", resourceCulture);
            }
        }
        
        public static string BUTTON_CONTINUE_TUNER {
            get {
                return ResourceManager.GetString("BUTTON_CONTINUE_TUNER", resourceCulture);
            }
        }
        
        public static string BUTTON_CONTROL_DV_LOG {
            get {
                return ResourceManager.GetString("BUTTON_CONTROL_DV_LOG", resourceCulture);
            }
        }
        
        public static string BUTTON_CONTROL_DV_RELOAD {
            get {
                return ResourceManager.GetString("BUTTON_CONTROL_DV_RELOAD", resourceCulture);
            }
        }
        
        public static string BUTTON_CONTROL_DV_WRITE {
            get {
                return ResourceManager.GetString("BUTTON_CONTROL_DV_WRITE", resourceCulture);
            }
        }
        
        public static string BUTTON_CONTROL_RELOAD {
            get {
                return ResourceManager.GetString("BUTTON_CONTROL_RELOAD", resourceCulture);
            }
        }
        
        public static string BUTTON_CONTROL_RESET {
            get {
                return ResourceManager.GetString("BUTTON_CONTROL_RESET", resourceCulture);
            }
        }
        
        public static string BUTTON_CONTROL_WRITE {
            get {
                return ResourceManager.GetString("BUTTON_CONTROL_WRITE", resourceCulture);
            }
        }
        
        public static string BUTTON_DELETE {
            get {
                return ResourceManager.GetString("BUTTON_DELETE", resourceCulture);
            }
        }
        
        public static string BUTTON_DELLANGPACK {
            get {
                return ResourceManager.GetString("BUTTON_DELLANGPACK", resourceCulture);
            }
        }
        
        public static string BUTTON_EMAIL {
            get {
                return ResourceManager.GetString("BUTTON_EMAIL", resourceCulture);
            }
        }
        
        public static string BUTTON_EMAIL_ADD {
            get {
                return ResourceManager.GetString("BUTTON_EMAIL_ADD", resourceCulture);
            }
        }
        
        public static string BUTTON_EMAIL_CANCEL {
            get {
                return ResourceManager.GetString("BUTTON_EMAIL_CANCEL", resourceCulture);
            }
        }
        
        public static string BUTTON_EMAIL_OK {
            get {
                return ResourceManager.GetString("BUTTON_EMAIL_OK", resourceCulture);
            }
        }
        
        public static string BUTTON_EMAIL_REMOVE {
            get {
                return ResourceManager.GetString("BUTTON_EMAIL_REMOVE", resourceCulture);
            }
        }
        
        public static string BUTTON_FILTER_CANCEL {
            get {
                return ResourceManager.GetString("BUTTON_FILTER_CANCEL", resourceCulture);
            }
        }
        
        public static string BUTTON_FILTER_OK {
            get {
                return ResourceManager.GetString("BUTTON_FILTER_OK", resourceCulture);
            }
        }
        
        public static string BUTTON_FIND {
            get {
                return ResourceManager.GetString("BUTTON_FIND", resourceCulture);
            }
        }
        
        public static string BUTTON_HELP {
            get {
                return ResourceManager.GetString("BUTTON_HELP", resourceCulture);
            }
        }
        
        public static string BUTTON_HIDE {
            get {
                return ResourceManager.GetString("BUTTON_HIDE", resourceCulture);
            }
        }
        
        public static string BUTTON_IMPORT {
            get {
                return ResourceManager.GetString("BUTTON_IMPORT", resourceCulture);
            }
        }
        
        public static string BUTTON_LOADLANGPACK {
            get {
                return ResourceManager.GetString("BUTTON_LOADLANGPACK", resourceCulture);
            }
        }
        
        public static string BUTTON_MODIFY {
            get {
                return ResourceManager.GetString("BUTTON_MODIFY", resourceCulture);
            }
        }
        
        public static string BUTTON_MORE {
            get {
                return ResourceManager.GetString("BUTTON_MORE", resourceCulture);
            }
        }
        
        public static string BUTTON_NAME {
            get {
                return ResourceManager.GetString("BUTTON_NAME", resourceCulture);
            }
        }
        
        public static string BUTTON_NO {
            get {
                return ResourceManager.GetString("BUTTON_NO", resourceCulture);
            }
        }
        
        public static string BUTTON_OK {
            get {
                return ResourceManager.GetString("BUTTON_OK", resourceCulture);
            }
        }
        
        public static string BUTTON_PREV {
            get {
                return ResourceManager.GetString("BUTTON_PREV", resourceCulture);
            }
        }
        
        public static string BUTTON_PRINT {
            get {
                return ResourceManager.GetString("BUTTON_PRINT", resourceCulture);
            }
        }
        
        public static string BUTTON_READ_DEVICES {
            get {
                return ResourceManager.GetString("BUTTON_READ_DEVICES", resourceCulture);
            }
        }
        
        public static string BUTTON_READ_LOG {
            get {
                return ResourceManager.GetString("BUTTON_READ_LOG", resourceCulture);
            }
        }
        
        public static string BUTTON_REGISTER {
            get {
                return ResourceManager.GetString("BUTTON_REGISTER", resourceCulture);
            }
        }
        
        public static string BUTTON_RESET {
            get {
                return ResourceManager.GetString("BUTTON_RESET", resourceCulture);
            }
        }
        
        public static string BUTTON_RETURN {
            get {
                return ResourceManager.GetString("BUTTON_RETURN", resourceCulture);
            }
        }
        
        public static string BUTTON_RSSI {
            get {
                return ResourceManager.GetString("BUTTON_RSSI", resourceCulture);
            }
        }
        
        public static string BUTTON_SAVE {
            get {
                return ResourceManager.GetString("BUTTON_SAVE", resourceCulture);
            }
        }
        
        public static string BUTTON_SAVE_LOG {
            get {
                return ResourceManager.GetString("BUTTON_SAVE_LOG", resourceCulture);
            }
        }
        
        public static string BUTTON_SAVEAS {
            get {
                return ResourceManager.GetString("BUTTON_SAVEAS", resourceCulture);
            }
        }
        
        public static string BUTTON_SERIAL_ADD {
            get {
                return ResourceManager.GetString("BUTTON_SERIAL_ADD", resourceCulture);
            }
        }
        
        public static string BUTTON_SERIAL_REMOVE {
            get {
                return ResourceManager.GetString("BUTTON_SERIAL_REMOVE", resourceCulture);
            }
        }
        
        public static string BUTTON_SETTINGS_CANCEL {
            get {
                return ResourceManager.GetString("BUTTON_SETTINGS_CANCEL", resourceCulture);
            }
        }
        
        public static string BUTTON_SETTINGS_EMAIL_ADD {
            get {
                return ResourceManager.GetString("BUTTON_SETTINGS_EMAIL_ADD", resourceCulture);
            }
        }
        
        public static string BUTTON_SETTINGS_EMAIL_DELETE {
            get {
                return ResourceManager.GetString("BUTTON_SETTINGS_EMAIL_DELETE", resourceCulture);
            }
        }
        
        public static string BUTTON_SETTINGS_EMAIL_TEST {
            get {
                return ResourceManager.GetString("BUTTON_SETTINGS_EMAIL_TEST", resourceCulture);
            }
        }
        
        public static string BUTTON_SETTINGS_OK {
            get {
                return ResourceManager.GetString("BUTTON_SETTINGS_OK", resourceCulture);
            }
        }
        
        public static string BUTTON_SHOW {
            get {
                return ResourceManager.GetString("BUTTON_SHOW", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_ADD {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_ADD", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_APPLY {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_APPLY", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_CANCEL {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_CANCEL", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_CONNECT {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_CONNECT", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_DELETE {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_DELETE", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_EMAIL_ADD {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_EMAIL_ADD", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_EMAIL_DELETE {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_EMAIL_DELETE", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_OK {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_OK", resourceCulture);
            }
        }
        
        public static string BUTTON_SYSTEM_RENAME {
            get {
                return ResourceManager.GetString("BUTTON_SYSTEM_RENAME", resourceCulture);
            }
        }
        
        public static string BUTTON_UPDATE {
            get {
                return ResourceManager.GetString("BUTTON_UPDATE", resourceCulture);
            }
        }
        
        public static string BUTTON_VIEW_REGISTER {
            get {
                return ResourceManager.GetString("BUTTON_VIEW_REGISTER", resourceCulture);
            }
        }
        
        public static string BUTTON_YES {
            get {
                return ResourceManager.GetString("BUTTON_YES", resourceCulture);
            }
        }
        
        public static string BYTE {
            get {
                return ResourceManager.GetString("BYTE", resourceCulture);
            }
        }

        public static string CActivateComplete {
            get {
                return ResourceManager.GetString("CActivateComplete", resourceCulture);
            }
        }
        
        public static string CActivateFeature {
            get {
                return ResourceManager.GetString("CActivateFeature", resourceCulture);
            }
        }
        
        public static string CActivateInfo {
            get {
                return ResourceManager.GetString("CActivateInfo", resourceCulture);
            }
        }
        
        public static string CActivateProgress {
            get {
                return ResourceManager.GetString("CActivateProgress", resourceCulture);
            }
        }
        
        public static string CAI {
            get {
                return ResourceManager.GetString("CAI", resourceCulture);
            }
        }
        
        public static string CALL {
            get {
                return ResourceManager.GetString("CALL", resourceCulture);
            }
        }
        
        public static string CALL1 {
            get {
                return ResourceManager.GetString("CALL1", resourceCulture);
            }
        }
        
        public static string CALL2 {
            get {
                return ResourceManager.GetString("CALL2", resourceCulture);
            }
        }
        
        public static string CALL3 {
            get {
                return ResourceManager.GetString("CALL3", resourceCulture);
            }
        }
        
        public static string CALL4 {
            get {
                return ResourceManager.GetString("CALL4", resourceCulture);
            }
        }
        
        public static string CALL5 {
            get {
                return ResourceManager.GetString("CALL5", resourceCulture);
            }
        }
        
        public static string CALL6 {
            get {
                return ResourceManager.GetString("CALL6", resourceCulture);
            }
        }
        
        public static string CALLALERT {
            get {
                return ResourceManager.GetString("CALLALERT", resourceCulture);
            }
        }
        
        public static string CALLALRT {
            get {
                return ResourceManager.GetString("CALLALRT", resourceCulture);
            }
        }
        
        public static string CALLALRT_WVOICE {
            get {
                return ResourceManager.GetString("CALLALRT_WVOICE", resourceCulture);
            }
        }
        
        public static string CALLBTN {
            get {
                return ResourceManager.GetString("CALLBTN", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB {
            get {
                return ResourceManager.GetString("CALLFMT_AB", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_AC {
            get {
                return ResourceManager.GetString("CALLFMT_AB_AC", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_AC_LONG_B_LONG_C {
            get {
                return ResourceManager.GetString("CALLFMT_AB_AC_LONG_B_LONG_C", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_AC_LONG_C {
            get {
                return ResourceManager.GetString("CALLFMT_AB_AC_LONG_C", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_AD_CD {
            get {
                return ResourceManager.GetString("CALLFMT_AB_AD_CD", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_CB {
            get {
                return ResourceManager.GetString("CALLFMT_AB_CB", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_CD {
            get {
                return ResourceManager.GetString("CALLFMT_AB_CD", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_LONG_B {
            get {
                return ResourceManager.GetString("CALLFMT_AB_LONG_B", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_LONG_B_LONG_C {
            get {
                return ResourceManager.GetString("CALLFMT_AB_LONG_B_LONG_C", resourceCulture);
            }
        }
        
        public static string CALLFMT_AB_LONG_C {
            get {
                return ResourceManager.GetString("CALLFMT_AB_LONG_C", resourceCulture);
            }
        }
        
        public static string CallListItems {
            get {
                return ResourceManager.GetString("CallListItems", resourceCulture);
            }
        }
        
        public static string CALLLOGACC {
            get {
                return ResourceManager.GetString("CALLLOGACC", resourceCulture);
            }
        }
        
        public static string CALLONLY {
            get {
                return ResourceManager.GetString("CALLONLY", resourceCulture);
            }
        }
        
        public static string CALLRESPONSEBTN {
            get {
                return ResourceManager.GetString("CALLRESPONSEBTN", resourceCulture);
            }
        }
        
        public static string CAN_NOT_CREATE_DOC {
            get {
                return ResourceManager.GetString("CAN_NOT_CREATE_DOC", resourceCulture);
            }
        }
        
        public static string CAN_NOT_OPEN_DOC {
            get {
                return ResourceManager.GetString("CAN_NOT_OPEN_DOC", resourceCulture);
            }
        }
        
        public static string CAN_NOT_SAVE {
            get {
                return ResourceManager.GetString("CAN_NOT_SAVE", resourceCulture);
            }
        }
        
        public static string CANCEL_BUTTON {
            get {
                return ResourceManager.GetString("CANCEL_BUTTON", resourceCulture);
            }
        }
        
        public static string CANCEL_LOG {
            get {
                return ResourceManager.GetString("CANCEL_LOG", resourceCulture);
            }
        }
        
        public static string CANNOT_CREATE_AN_INSTANCE {
            get {
                return ResourceManager.GetString("CANNOT_CREATE_AN_INSTANCE", resourceCulture);
            }
        }
        
        public static string CANNOT_DELETE_ALL_CHANNELS {
            get {
                return ResourceManager.GetString("CANNOT_DELETE_ALL_CHANNELS", resourceCulture);
            }
        }
        
        public static string CANNOT_DELETE_ALL_SCAN_LISTS {
            get {
                return ResourceManager.GetString("CANNOT_DELETE_ALL_SCAN_LISTS", resourceCulture);
            }
        }
        
        public static string CANNOT_FIND_FILE {
            get {
                return ResourceManager.GetString("CANNOT_FIND_FILE", resourceCulture);
            }
        }
        
        public static string CAPACITY_LOG_VIEW_CHOICE {
            get {
                return ResourceManager.GetString("CAPACITY_LOG_VIEW_CHOICE", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_BANDIT {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_BANDIT", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_ESS_CMP_TYPE {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_ESS_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_ESS_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_ESS_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_REP {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_REP", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_REPEATER_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_REPEATER_MODE_MESSAGE", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_SUB {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_SUB", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_SUB_PA {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_SUB_PA", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_UCL_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string CAPACITY_PLUS_UCL_DLT_TYPE {
            get {
                return ResourceManager.GetString("CAPACITY_PLUS_UCL_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string CapacityPlusCalls {
            get {
                return ResourceManager.GetString("CapacityPlusCalls", resourceCulture);
            }
        }
        
        public static string CapacityPlusDataListItems {
            get {
                return ResourceManager.GetString("CapacityPlusDataListItems", resourceCulture);
            }
        }
        
        public static string CapacityPlusRXGroupListItems {
            get {
                return ResourceManager.GetString("CapacityPlusRXGroupListItems", resourceCulture);
            }
        }
        
        public static string CapacityPlusSiteListItems {
            get {
                return ResourceManager.GetString("CapacityPlusSiteListItems", resourceCulture);
            }
        }
        
        public static string CapacityPlusVoiceListItems {
            get {
                return ResourceManager.GetString("CapacityPlusVoiceListItems", resourceCulture);
            }
        }
        
        public static string CAPPLUS_CALL {
            get {
                return ResourceManager.GetString("CAPPLUS_CALL", resourceCulture);
            }
        }
        
        public static string CAPPLUS_PER_LIST_DLT_TYPE_PARENT {
            get {
                return ResourceManager.GetString("CAPPLUS_PER_LIST_DLT_TYPE_PARENT", resourceCulture);
            }
        }
        
        public static string CAPPLUS_RX_TALK_GROUP_LIST {
            get {
                return ResourceManager.GetString("CAPPLUS_RX_TALK_GROUP_LIST", resourceCulture);
            }
        }
        
        public static string CAPPLUS_RX_TG_LIST_DLH_TYPE {
            get {
                return ResourceManager.GetString("CAPPLUS_RX_TG_LIST_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string CAPPLUS_RX_TG_LIST_DLT_TYPE {
            get {
                return ResourceManager.GetString("CAPPLUS_RX_TG_LIST_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string CAPPLUS_RXTG_UCLCOMP {
            get {
                return ResourceManager.GetString("CAPPLUS_RXTG_UCLCOMP", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap CAPPLUSALLCALLICON {
            get {
                object obj = ResourceManager.GetObject("CAPPLUSALLCALLICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CAPPLUSDATACONV {
            get {
                return ResourceManager.GetString("CAPPLUSDATACONV", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap CAPPLUSDATAICON {
            get {
                object obj = ResourceManager.GetObject("CAPPLUSDATAICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CAPPLUSDGTLALLSYSCALL {
            get {
                return ResourceManager.GetString("CAPPLUSDGTLALLSYSCALL", resourceCulture);
            }
        }
    }
}
