namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string DEVICE_CONVERT_SUCCSESFUL {
            get {
                return ResourceManager.GetString("DEVICE_CONVERT_SUCCSESFUL", resourceCulture);
            }
        }
        
        public static string DEVICE_CORRECTION_NEEDED {
            get {
                return ResourceManager.GetString("DEVICE_CORRECTION_NEEDED", resourceCulture);
            }
        }
        
        public static string DEVICE_CORRECTION_NEEDED_NO_25KHZ {
            get {
                return ResourceManager.GetString("DEVICE_CORRECTION_NEEDED_NO_25KHZ", resourceCulture);
            }
        }
        
        public static string DEVICE_CORRECTION_NEEDED_NO_25KHZ_UPGRADE {
            get {
                return ResourceManager.GetString("DEVICE_CORRECTION_NEEDED_NO_25KHZ_UPGRADE", resourceCulture);
            }
        }
        
        public static string DEVICE_IN_FLASHMODE {
            get {
                return ResourceManager.GetString("DEVICE_IN_FLASHMODE", resourceCulture);
            }
        }
        
        public static string DEVICE_INFO {
            get {
                return ResourceManager.GetString("DEVICE_INFO", resourceCulture);
            }
        }
        
        public static string DEVICE_RECOVER_SUCCSESFUL {
            get {
                return ResourceManager.GetString("DEVICE_RECOVER_SUCCSESFUL", resourceCulture);
            }
        }
        
        public static string DEVICE_UPDATE_NOTNEEDED {
            get {
                return ResourceManager.GetString("DEVICE_UPDATE_NOTNEEDED", resourceCulture);
            }
        }
        
        public static string DEVICE_UPDATE_SUCCSESFUL {
            get {
                return ResourceManager.GetString("DEVICE_UPDATE_SUCCSESFUL", resourceCulture);
            }
        }
        
        public static string DEVICENOTPRESENT {
            get {
                return ResourceManager.GetString("DEVICENOTPRESENT", resourceCulture);
            }
        }
        
        public static string DG_CPLUSAVAIL {
            get {
                return ResourceManager.GetString("DG_CPLUSAVAIL", resourceCulture);
            }
        }
        
        public static string DG_CPLUSAVAILABLE {
            get {
                return ResourceManager.GetString("DG_CPLUSAVAILABLE", resourceCulture);
            }
        }
        
        public static string DG_CPLUSMEM {
            get {
                return ResourceManager.GetString("DG_CPLUSMEM", resourceCulture);
            }
        }
        
        public static string DG_CPLUSMEMBERS {
            get {
                return ResourceManager.GetString("DG_CPLUSMEMBERS", resourceCulture);
            }
        }
        
        public static string DG_DECODEAVAILABLE {
            get {
                return ResourceManager.GetString("DG_DECODEAVAILABLE", resourceCulture);
            }
        }
        
        public static string DG_DECODEMEMBERS {
            get {
                return ResourceManager.GetString("DG_DECODEMEMBERS", resourceCulture);
            }
        }
        
        public static string DG_DRAVAIL {
            get {
                return ResourceManager.GetString("DG_DRAVAIL", resourceCulture);
            }
        }
        
        public static string DG_DRAVAILABLE {
            get {
                return ResourceManager.GetString("DG_DRAVAILABLE", resourceCulture);
            }
        }
        
        public static string DG_DRMEM {
            get {
                return ResourceManager.GetString("DG_DRMEM", resourceCulture);
            }
        }
        
        public static string DG_DRMEMBERS {
            get {
                return ResourceManager.GetString("DG_DRMEMBERS", resourceCulture);
            }
        }
        
        public static string DG_FLEX_TGCAPPLUSAVAIL {
            get {
                return ResourceManager.GetString("DG_FLEX_TGCAPPLUSAVAIL", resourceCulture);
            }
        }
        
        public static string DG_FLEX_TGCAPPLUSAVAILABLE {
            get {
                return ResourceManager.GetString("DG_FLEX_TGCAPPLUSAVAILABLE", resourceCulture);
            }
        }
        
        public static string DG_FLEX_TGCAPPLUSMEM {
            get {
                return ResourceManager.GetString("DG_FLEX_TGCAPPLUSMEM", resourceCulture);
            }
        }
        
        public static string DG_FLEX_TGCAPPLUSMEMBERS {
            get {
                return ResourceManager.GetString("DG_FLEX_TGCAPPLUSMEMBERS", resourceCulture);
            }
        }
        
        public static string DG_PRIVACY {
            get {
                return ResourceManager.GetString("DG_PRIVACY", resourceCulture);
            }
        }
        
        public static string DG_RLAVAIL {
            get {
                return ResourceManager.GetString("DG_RLAVAIL", resourceCulture);
            }
        }
        
        public static string DG_RLAVAILABLE {
            get {
                return ResourceManager.GetString("DG_RLAVAILABLE", resourceCulture);
            }
        }
        
        public static string DG_RLMEM {
            get {
                return ResourceManager.GetString("DG_RLMEM", resourceCulture);
            }
        }
        
        public static string DG_RLMEMBERS {
            get {
                return ResourceManager.GetString("DG_RLMEMBERS", resourceCulture);
            }
        }
        
        public static string DG_SLAVAIL {
            get {
                return ResourceManager.GetString("DG_SLAVAIL", resourceCulture);
            }
        }
        
        public static string DG_SLAVAILABLE {
            get {
                return ResourceManager.GetString("DG_SLAVAILABLE", resourceCulture);
            }
        }
        
        public static string DG_SLMEM {
            get {
                return ResourceManager.GetString("DG_SLMEM", resourceCulture);
            }
        }
        
        public static string DG_SLMEMBERS {
            get {
                return ResourceManager.GetString("DG_SLMEMBERS", resourceCulture);
            }
        }
        
        public static string DG_TGAVAIL {
            get {
                return ResourceManager.GetString("DG_TGAVAIL", resourceCulture);
            }
        }
        
        public static string DG_TGAVAILABLE {
            get {
                return ResourceManager.GetString("DG_TGAVAILABLE", resourceCulture);
            }
        }
        
        public static string DG_TGCAPPLUSAVAIL {
            get {
                return ResourceManager.GetString("DG_TGCAPPLUSAVAIL", resourceCulture);
            }
        }
        
        public static string DG_TGCAPPLUSAVAILABLE {
            get {
                return ResourceManager.GetString("DG_TGCAPPLUSAVAILABLE", resourceCulture);
            }
        }
        
        public static string DG_TGCAPPLUSMEM {
            get {
                return ResourceManager.GetString("DG_TGCAPPLUSMEM", resourceCulture);
            }
        }
        
        public static string DG_TGCAPPLUSMEMBERS {
            get {
                return ResourceManager.GetString("DG_TGCAPPLUSMEMBERS", resourceCulture);
            }
        }
        
        public static string DG_TGMEM {
            get {
                return ResourceManager.GetString("DG_TGMEM", resourceCulture);
            }
        }
        
        public static string DG_TGMEMBER {
            get {
                return ResourceManager.GetString("DG_TGMEMBER", resourceCulture);
            }
        }
        
        public static string DGTLALLSYSCALL {
            get {
                return ResourceManager.GetString("DGTLALLSYSCALL", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap DGTLALLSYSCALL1 {
            get {
                object obj = ResourceManager.GetObject("DGTLALLSYSCALL1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DGTLCARRSQCH {
            get {
                return ResourceManager.GetString("DGTLCARRSQCH", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap DGTLCONV12PT5 {
            get {
                object obj = ResourceManager.GetObject("DGTLCONV12PT5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DGTLCONV6PT25 {
            get {
                return ResourceManager.GetString("DGTLCONV6PT25", resourceCulture);
            }
        }
        
        public static string DGTLCONVCAPPLUS {
            get {
                return ResourceManager.GetString("DGTLCONVCAPPLUS", resourceCulture);
            }
        }
        
        public static string DGTLCONVCAPPLUSDATA {
            get {
                return ResourceManager.GetString("DGTLCONVCAPPLUSDATA", resourceCulture);
            }
        }
        
        public static string DGTLCONVCAPPLUSSYSTEM {
            get {
                return ResourceManager.GetString("DGTLCONVCAPPLUSSYSTEM", resourceCulture);
            }
        }
        
        public static string DGTLCONVCAPPLUSVOICE {
            get {
                return ResourceManager.GetString("DGTLCONVCAPPLUSVOICE", resourceCulture);
            }
        }
        
        public static string DIAGNOSIS {
            get {
                return ResourceManager.GetString("DIAGNOSIS", resourceCulture);
            }
        }
        
        public static string DIAGNOSTICS_LBL {
            get {
                return ResourceManager.GetString("DIAGNOSTICS_LBL", resourceCulture);
            }
        }
        
        public static string DIFFERENTSERIAL {
            get {
                return ResourceManager.GetString("DIFFERENTSERIAL", resourceCulture);
            }
        }
        
        public static string DIG_EMERGENCY_SUB {
            get {
                return ResourceManager.GetString("DIG_EMERGENCY_SUB", resourceCulture);
            }
        }
        
        public static string DIGITAL {
            get {
                return ResourceManager.GetString("DIGITAL", resourceCulture);
            }
        }
        
        public static string DIGITAL_AO {
            get {
                return ResourceManager.GetString("DIGITAL_AO", resourceCulture);
            }
        }
        
        public static string DIGITAL_AO_REP {
            get {
                return ResourceManager.GetString("DIGITAL_AO_REP", resourceCulture);
            }
        }
        
        public static string DIGITAL_AO_SUB {
            get {
                return ResourceManager.GetString("DIGITAL_AO_SUB", resourceCulture);
            }
        }
        
        public static string DIGITAL_AO_SUB_PL {
            get {
                return ResourceManager.GetString("DIGITAL_AO_SUB_PL", resourceCulture);
            }
        }
        
        public static string DIGITAL_BLUE_EVENT {
            get {
                return ResourceManager.GetString("DIGITAL_BLUE_EVENT", resourceCulture);
            }
        }
        
        public static string DIGITAL_CALL {
            get {
                return ResourceManager.GetString("DIGITAL_CALL", resourceCulture);
            }
        }
        
        public static string DIGITAL_CALLS {
            get {
                return ResourceManager.GetString("DIGITAL_CALLS", resourceCulture);
            }
        }
        
        public static string DIGITAL_CHANNEL {
            get {
                return ResourceManager.GetString("DIGITAL_CHANNEL", resourceCulture);
            }
        }
        
        public static string DIGITAL_ESS_CMP_TYPE {
            get {
                return ResourceManager.GetString("DIGITAL_ESS_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string DIGITAL_ESS_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("DIGITAL_ESS_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        
        public static string DIGITAL_RXA_GREEN_EVENT {
            get {
                return ResourceManager.GetString("DIGITAL_RXA_GREEN_EVENT", resourceCulture);
            }
        }
        
        public static string DIGITAL_SATELLITE_RECEIVER {
            get {
                return ResourceManager.GetString("DIGITAL_SATELLITE_RECEIVER", resourceCulture);
            }
        }
        
        public static string DIGITAL_SATELLITE_RECEIVER_MUST_BE_PEER {
            get {
                return ResourceManager.GetString("DIGITAL_SATELLITE_RECEIVER_MUST_BE_PEER", resourceCulture);
            }
        }
        
        public static string DIGITAL_TXA_YELLOW_EVENT {
            get {
                return ResourceManager.GetString("DIGITAL_TXA_YELLOW_EVENT", resourceCulture);
            }
        }
        
        public static string DIGITAL_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("DIGITAL_UCL_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string DIGITAL_UCL_DLT_TYPE {
            get {
                return ResourceManager.GetString("DIGITAL_UCL_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string DIGITAL_VOTER {
            get {
                return ResourceManager.GetString("DIGITAL_VOTER", resourceCulture);
            }
        }
        
        public static string DigitalCalls {
            get {
                return ResourceManager.GetString("DigitalCalls", resourceCulture);
            }
        }
        
        public static string DIGITALCHOICE {
            get {
                return ResourceManager.GetString("DIGITALCHOICE", resourceCulture);
            }
        }
        
        public static string DigitalRXGroupListItems {
            get {
                return ResourceManager.GetString("DigitalRXGroupListItems", resourceCulture);
            }
        }
        
        public static string DIGITALVOTING_BANDIT {
            get {
                return ResourceManager.GetString("DIGITALVOTING_BANDIT", resourceCulture);
            }
        }
        
        public static string DIGITALVOTING_REP {
            get {
                return ResourceManager.GetString("DIGITALVOTING_REP", resourceCulture);
            }
        }
        
        public static string DISABLE {
            get {
                return ResourceManager.GetString("DISABLE", resourceCulture);
            }
        }
        
        public static string DISABLE_AND_LE_FIELDS_CHANGED_REMOTE_WRITE {
            get {
                return ResourceManager.GetString("DISABLE_AND_LE_FIELDS_CHANGED_REMOTE_WRITE", resourceCulture);
            }
        }
        
        public static string DISABLE_FRED_EVENT {
            get {
                return ResourceManager.GetString("DISABLE_FRED_EVENT", resourceCulture);
            }
        }
        
        public static string DISABLE_OFF_EVENT {
            get {
                return ResourceManager.GetString("DISABLE_OFF_EVENT", resourceCulture);
            }
        }
        
        public static string DISABLE_REMOTE_WRITE {
            get {
                return ResourceManager.GetString("DISABLE_REMOTE_WRITE", resourceCulture);
            }
        }
        
        public static string DISABLE_SRED_EVENT {
            get {
                return ResourceManager.GetString("DISABLE_SRED_EVENT", resourceCulture);
            }
        }
        
        public static string DISABLED {
            get {
                return ResourceManager.GetString("DISABLED", resourceCulture);
            }
        }
        
        public static string DISABLEFEATURE_DEPENDENCY_ERROR {
            get {
                return ResourceManager.GetString("DISABLEFEATURE_DEPENDENCY_ERROR", resourceCulture);
            }
        }
        
        public static string DISABLEFEATURE_FEATDESC_DPD_ERROR {
            get {
                return ResourceManager.GetString("DISABLEFEATURE_FEATDESC_DPD_ERROR", resourceCulture);
            }
        }
        
        public static string DISABLEFEATURE_FREEFEATURE {
            get {
                return ResourceManager.GetString("DISABLEFEATURE_FREEFEATURE", resourceCulture);
            }
        }
        
        public static string DISABLEFEATURE_INVALIDMODEL {
            get {
                return ResourceManager.GetString("DISABLEFEATURE_INVALIDMODEL", resourceCulture);
            }
        }
        
        public static string DISABLEFEATURE_INVALIDREGION {
            get {
                return ResourceManager.GetString("DISABLEFEATURE_INVALIDREGION", resourceCulture);
            }
        }
        
        public static string DISABLEFEATURE_INVALIDVERSION {
            get {
                return ResourceManager.GetString("DISABLEFEATURE_INVALIDVERSION", resourceCulture);
            }
        }
        
        public static string DISABLEFEATURE_SOMEFEATURES_DISBLED {
            get {
                return ResourceManager.GetString("DISABLEFEATURE_SOMEFEATURES_DISBLED", resourceCulture);
            }
        }
        
        public static string DISABLEFEATURE_VALIDATEAVAIL_FAILED {
            get {
                return ResourceManager.GetString("DISABLEFEATURE_VALIDATEAVAIL_FAILED", resourceCulture);
            }
        }
        
        public static string DISABLEIGNITIONOFF {
            get {
                return ResourceManager.GetString("DISABLEIGNITIONOFF", resourceCulture);
            }
        }
        
        public static string DISCONBTAUDIO {
            get {
                return ResourceManager.GetString("DISCONBTAUDIO", resourceCulture);
            }
        }
        
        public static string DISCONNECT {
            get {
                return ResourceManager.GetString("DISCONNECT", resourceCulture);
            }
        }
        
        public static string DISCONNECTED {
            get {
                return ResourceManager.GetString("DISCONNECTED", resourceCulture);
            }
        }
        
        public static string DISPATCHER {
            get {
                return ResourceManager.GetString("DISPATCHER", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap DISPATCHER1 {
            get {
                object obj = ResourceManager.GetObject("DISPATCHER1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DISPLAYONLY {
            get {
                return ResourceManager.GetString("DISPLAYONLY", resourceCulture);
            }
        }
        
        public static string DISPSITEALIAS {
            get {
                return ResourceManager.GetString("DISPSITEALIAS", resourceCulture);
            }
        }
        
        public static string DLG_ABOUT {
            get {
                return ResourceManager.GetString("DLG_ABOUT", resourceCulture);
            }
        }
        
        public static string DLG_ABOUT_RDAC {
            get {
                return ResourceManager.GetString("DLG_ABOUT_RDAC", resourceCulture);
            }
        }
        
        public static string DLG_ABOUT_TUNER {
            get {
                return ResourceManager.GetString("DLG_ABOUT_TUNER", resourceCulture);
            }
        }
        
        public static string DLG_CONDEV {
            get {
                return ResourceManager.GetString("DLG_CONDEV", resourceCulture);
            }
        }
        
        public static string DLG_DEALERINFO {
            get {
                return ResourceManager.GetString("DLG_DEALERINFO", resourceCulture);
            }
        }
        
        public static string DLG_DELLANGPACK {
            get {
                return ResourceManager.GetString("DLG_DELLANGPACK", resourceCulture);
            }
        }
        
        public static string DLG_DEVICEINFOCONFIG {
            get {
                return ResourceManager.GetString("DLG_DEVICEINFOCONFIG", resourceCulture);
            }
        }
        
        public static string DLG_DEVUPDATE {
            get {
                return ResourceManager.GetString("DLG_DEVUPDATE", resourceCulture);
            }
        }
        
        public static string DLG_FIND {
            get {
                return ResourceManager.GetString("DLG_FIND", resourceCulture);
            }
        }
        
        public static string DLG_GPSUPDATE {
            get {
                return ResourceManager.GetString("DLG_GPSUPDATE", resourceCulture);
            }
        }
        
        public static string DLG_LOADLANGPACK {
            get {
                return ResourceManager.GetString("DLG_LOADLANGPACK", resourceCulture);
            }
        }
        
        public static string DLG_PREF {
            get {
                return ResourceManager.GetString("DLG_PREF", resourceCulture);
            }
        }
        
        public static string DLG_PROGIND {
            get {
                return ResourceManager.GetString("DLG_PROGIND", resourceCulture);
            }
        }
        
        public static string DLG_PWD {
            get {
                return ResourceManager.GetString("DLG_PWD", resourceCulture);
            }
        }
        
        public static string DLG_RECOVER {
            get {
                return ResourceManager.GetString("DLG_RECOVER", resourceCulture);
            }
        }
        
        public static string DLG_SYSKEYREPORT {
            get {
                return ResourceManager.GetString("DLG_SYSKEYREPORT", resourceCulture);
            }
        }
        
        public static string DMM {
            get {
                return ResourceManager.GetString("DMM", resourceCulture);
            }
        }
        
        public static string DMM_BANDIT {
            get {
                return ResourceManager.GetString("DMM_BANDIT", resourceCulture);
            }
        }
        
        public static string DMM_EVENT {
            get {
                return ResourceManager.GetString("DMM_EVENT", resourceCulture);
            }
        }
        
        public static string DMM_REP {
            get {
                return ResourceManager.GetString("DMM_REP", resourceCulture);
            }
        }
        
        public static string DOMESTIC {
            get {
                return ResourceManager.GetString("DOMESTIC", resourceCulture);
            }
        }
        
        public static string DPL {
            get {
                return ResourceManager.GetString("DPL", resourceCulture);
            }
        }
        
        public static string DPL_114 {
            get {
                return ResourceManager.GetString("DPL_114", resourceCulture);
            }
        }
        
        public static string DPL_115 {
            get {
                return ResourceManager.GetString("DPL_115", resourceCulture);
            }
        }
        
        public static string DPL_116 {
            get {
                return ResourceManager.GetString("DPL_116", resourceCulture);
            }
        }
        
        public static string DPL_125 {
            get {
                return ResourceManager.GetString("DPL_125", resourceCulture);
            }
        }
        
        public static string DPL_131 {
            get {
                return ResourceManager.GetString("DPL_131", resourceCulture);
            }
        }
        
        public static string DPL_132 {
            get {
                return ResourceManager.GetString("DPL_132", resourceCulture);
            }
        }
        
        public static string DPL_134 {
            get {
                return ResourceManager.GetString("DPL_134", resourceCulture);
            }
        }
        
        public static string DPL_143 {
            get {
                return ResourceManager.GetString("DPL_143", resourceCulture);
            }
        }
        
        public static string DPL_152 {
            get {
                return ResourceManager.GetString("DPL_152", resourceCulture);
            }
        }
        
        public static string DPL_155 {
            get {
                return ResourceManager.GetString("DPL_155", resourceCulture);
            }
        }
        
        public static string DPL_156 {
            get {
                return ResourceManager.GetString("DPL_156", resourceCulture);
            }
        }
        
        public static string DPL_162 {
            get {
                return ResourceManager.GetString("DPL_162", resourceCulture);
            }
        }
        
        public static string DPL_165 {
            get {
                return ResourceManager.GetString("DPL_165", resourceCulture);
            }
        }
        
        public static string DPL_172 {
            get {
                return ResourceManager.GetString("DPL_172", resourceCulture);
            }
        }
        
        public static string DPL_174 {
            get {
                return ResourceManager.GetString("DPL_174", resourceCulture);
            }
        }
        
        public static string DPL_205 {
            get {
                return ResourceManager.GetString("DPL_205", resourceCulture);
            }
        }
        
        public static string DPL_223 {
            get {
                return ResourceManager.GetString("DPL_223", resourceCulture);
            }
        }
        
        public static string DPL_226 {
            get {
                return ResourceManager.GetString("DPL_226", resourceCulture);
            }
        }
        
        public static string DPL_23 {
            get {
                return ResourceManager.GetString("DPL_23", resourceCulture);
            }
        }
        
        public static string DPL_243 {
            get {
                return ResourceManager.GetString("DPL_243", resourceCulture);
            }
        }
        
        public static string DPL_244 {
            get {
                return ResourceManager.GetString("DPL_244", resourceCulture);
            }
        }
        
        public static string DPL_245 {
            get {
                return ResourceManager.GetString("DPL_245", resourceCulture);
            }
        }
        
        public static string DPL_25 {
            get {
                return ResourceManager.GetString("DPL_25", resourceCulture);
            }
        }
        
        public static string DPL_251 {
            get {
                return ResourceManager.GetString("DPL_251", resourceCulture);
            }
        }
        
        public static string DPL_26 {
            get {
                return ResourceManager.GetString("DPL_26", resourceCulture);
            }
        }
        
        public static string DPL_261 {
            get {
                return ResourceManager.GetString("DPL_261", resourceCulture);
            }
        }
        
        public static string DPL_263 {
            get {
                return ResourceManager.GetString("DPL_263", resourceCulture);
            }
        }
        
        public static string DPL_265 {
            get {
                return ResourceManager.GetString("DPL_265", resourceCulture);
            }
        }
        
        public static string DPL_271 {
            get {
                return ResourceManager.GetString("DPL_271", resourceCulture);
            }
        }
        
        public static string DPL_306 {
            get {
                return ResourceManager.GetString("DPL_306", resourceCulture);
            }
        }
        
        public static string DPL_31 {
            get {
                return ResourceManager.GetString("DPL_31", resourceCulture);
            }
        }
        
        public static string DPL_311 {
            get {
                return ResourceManager.GetString("DPL_311", resourceCulture);
            }
        }
        
        public static string DPL_315 {
            get {
                return ResourceManager.GetString("DPL_315", resourceCulture);
            }
        }
        
        public static string DPL_32 {
            get {
                return ResourceManager.GetString("DPL_32", resourceCulture);
            }
        }
        
        public static string DPL_331 {
            get {
                return ResourceManager.GetString("DPL_331", resourceCulture);
            }
        }
        
        public static string DPL_343 {
            get {
                return ResourceManager.GetString("DPL_343", resourceCulture);
            }
        }
        
        public static string DPL_346 {
            get {
                return ResourceManager.GetString("DPL_346", resourceCulture);
            }
        }
        
        public static string DPL_351 {
            get {
                return ResourceManager.GetString("DPL_351", resourceCulture);
            }
        }
        
        public static string DPL_364 {
            get {
                return ResourceManager.GetString("DPL_364", resourceCulture);
            }
        }
        
        public static string DPL_365 {
            get {
                return ResourceManager.GetString("DPL_365", resourceCulture);
            }
        }
        
        public static string DPL_371 {
            get {
                return ResourceManager.GetString("DPL_371", resourceCulture);
            }
        }
        
        public static string DPL_411 {
            get {
                return ResourceManager.GetString("DPL_411", resourceCulture);
            }
        }
        
        public static string DPL_412 {
            get {
                return ResourceManager.GetString("DPL_412", resourceCulture);
            }
        }
        
        public static string DPL_413 {
            get {
                return ResourceManager.GetString("DPL_413", resourceCulture);
            }
        }
        
        public static string DPL_423 {
            get {
                return ResourceManager.GetString("DPL_423", resourceCulture);
            }
        }
        
        public static string DPL_43 {
            get {
                return ResourceManager.GetString("DPL_43", resourceCulture);
            }
        }
        
        public static string DPL_431 {
            get {
                return ResourceManager.GetString("DPL_431", resourceCulture);
            }
        }
        
        public static string DPL_432 {
            get {
                return ResourceManager.GetString("DPL_432", resourceCulture);
            }
        }
        
        public static string DPL_445 {
            get {
                return ResourceManager.GetString("DPL_445", resourceCulture);
            }
        }
        
        public static string DPL_464 {
            get {
                return ResourceManager.GetString("DPL_464", resourceCulture);
            }
        }
        
        public static string DPL_465 {
            get {
                return ResourceManager.GetString("DPL_465", resourceCulture);
            }
        }
        
        public static string DPL_466 {
            get {
                return ResourceManager.GetString("DPL_466", resourceCulture);
            }
        }
        
        public static string DPL_47 {
            get {
                return ResourceManager.GetString("DPL_47", resourceCulture);
            }
        }
        
        public static string DPL_503 {
            get {
                return ResourceManager.GetString("DPL_503", resourceCulture);
            }
        }
        
        public static string DPL_506 {
            get {
                return ResourceManager.GetString("DPL_506", resourceCulture);
            }
        }
        
        public static string DPL_51 {
            get {
                return ResourceManager.GetString("DPL_51", resourceCulture);
            }
        }
        
        public static string DPL_516 {
            get {
                return ResourceManager.GetString("DPL_516", resourceCulture);
            }
        }
        
        public static string DPL_525 {
            get {
                return ResourceManager.GetString("DPL_525", resourceCulture);
            }
        }
        
        public static string DPL_532 {
            get {
                return ResourceManager.GetString("DPL_532", resourceCulture);
            }
        }
        
        public static string DPL_54 {
            get {
                return ResourceManager.GetString("DPL_54", resourceCulture);
            }
        }
        
        public static string DPL_546 {
            get {
                return ResourceManager.GetString("DPL_546", resourceCulture);
            }
        }
        
        public static string DPL_565 {
            get {
                return ResourceManager.GetString("DPL_565", resourceCulture);
            }
        }
        
        public static string DPL_606 {
            get {
                return ResourceManager.GetString("DPL_606", resourceCulture);
            }
        }
        
        public static string DPL_612 {
            get {
                return ResourceManager.GetString("DPL_612", resourceCulture);
            }
        }
        
        public static string DPL_624 {
            get {
                return ResourceManager.GetString("DPL_624", resourceCulture);
            }
        }
        
        public static string DPL_627 {
            get {
                return ResourceManager.GetString("DPL_627", resourceCulture);
            }
        }
        
        public static string DPL_631 {
            get {
                return ResourceManager.GetString("DPL_631", resourceCulture);
            }
        }
        
        public static string DPL_632 {
            get {
                return ResourceManager.GetString("DPL_632", resourceCulture);
            }
        }
        
        public static string DPL_645 {
            get {
                return ResourceManager.GetString("DPL_645", resourceCulture);
            }
        }
        
        public static string DPL_65 {
            get {
                return ResourceManager.GetString("DPL_65", resourceCulture);
            }
        }
        
        public static string DPL_654 {
            get {
                return ResourceManager.GetString("DPL_654", resourceCulture);
            }
        }
        
        public static string DPL_662 {
            get {
                return ResourceManager.GetString("DPL_662", resourceCulture);
            }
        }
        
        public static string DPL_664 {
            get {
                return ResourceManager.GetString("DPL_664", resourceCulture);
            }
        }
        
        public static string DPL_703 {
            get {
                return ResourceManager.GetString("DPL_703", resourceCulture);
            }
        }
        
        public static string DPL_71 {
            get {
                return ResourceManager.GetString("DPL_71", resourceCulture);
            }
        }
        
        public static string DPL_712 {
            get {
                return ResourceManager.GetString("DPL_712", resourceCulture);
            }
        }
        
        public static string DPL_72 {
            get {
                return ResourceManager.GetString("DPL_72", resourceCulture);
            }
        }
        
        public static string DPL_723 {
            get {
                return ResourceManager.GetString("DPL_723", resourceCulture);
            }
        }
        
        public static string DPL_73 {
            get {
                return ResourceManager.GetString("DPL_73", resourceCulture);
            }
        }
        
        public static string DPL_731 {
            get {
                return ResourceManager.GetString("DPL_731", resourceCulture);
            }
        }
        
        public static string DPL_732 {
            get {
                return ResourceManager.GetString("DPL_732", resourceCulture);
            }
        }
        
        public static string DPL_734 {
            get {
                return ResourceManager.GetString("DPL_734", resourceCulture);
            }
        }
        
        public static string DPL_74 {
            get {
                return ResourceManager.GetString("DPL_74", resourceCulture);
            }
        }
        
        public static string DPL_743 {
            get {
                return ResourceManager.GetString("DPL_743", resourceCulture);
            }
        }
        
        public static string DPL_754 {
            get {
                return ResourceManager.GetString("DPL_754", resourceCulture);
            }
        }
        
        public static string DRAGCHNLINFO {
            get {
                return ResourceManager.GetString("DRAGCHNLINFO", resourceCulture);
            }
        }
        
        public static string DRAGZNINFO {
            get {
                return ResourceManager.GetString("DRAGZNINFO", resourceCulture);
            }
        }
        
        public static string DSBLEIGNOFF {
            get {
                return ResourceManager.GetString("DSBLEIGNOFF", resourceCulture);
            }
        }
        
        public static string DSS_CMP_TYPE {
            get {
                return ResourceManager.GetString("DSS_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string DSS_COLORCODE {
            get {
                return ResourceManager.GetString("DSS_COLORCODE", resourceCulture);
            }
        }
        
        public static string DSS_EMRMOTEN {
            get {
                return ResourceManager.GetString("DSS_EMRMOTEN", resourceCulture);
            }
        }
        
        public static string DSS_RDDISDECEN {
            get {
                return ResourceManager.GetString("DSS_RDDISDECEN", resourceCulture);
            }
        }
        
        public static string DSS_RDIPADDR {
            get {
                return ResourceManager.GetString("DSS_RDIPADDR", resourceCulture);
            }
        }
        
        public static string DSS_RDSUBMASK {
            get {
                return ResourceManager.GetString("DSS_RDSUBMASK", resourceCulture);
            }
        }
        
        public static string DSS_RMOTDECEN {
            get {
                return ResourceManager.GetString("DSS_RMOTDECEN", resourceCulture);
            }
        }
        
        public static string DSS_RMOTDUR {
            get {
                return ResourceManager.GetString("DSS_RMOTDUR", resourceCulture);
            }
        }
        
        public static string DSS_TXLIMPATTIME {
            get {
                return ResourceManager.GetString("DSS_TXLIMPATTIME", resourceCulture);
            }
        }
        
        public static string DSS_TXSYNCWAKETOT {
            get {
                return ResourceManager.GetString("DSS_TXSYNCWAKETOT", resourceCulture);
            }
        }
    }
}
