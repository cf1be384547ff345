namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string UPDATEFIELDFAILED {
            get {
                return ResourceManager.GetString("UPDATEFIELDFAILED", resourceCulture);
            }
        }
        
        public static string UPDATEFIELDSTRUCTFAILED {
            get {
                return ResourceManager.GetString("UPDATEFIELDSTRUCTFAILED", resourceCulture);
            }
        }
        
        public static string UPDATEFIRMWAREFAILED {
            get {
                return ResourceManager.GetString("UPDATEFIRMWAREFAILED", resourceCulture);
            }
        }
        
        public static string UPDATEPSDTFAILED {
            get {
                return ResourceManager.GetString("UPDATEPSDTFAILED", resourceCulture);
            }
        }
        
        public static string UPDATERXCODEPLUGFAILED {
            get {
                return ResourceManager.GetString("UPDATERXCODEPLUGFAILED", resourceCulture);
            }
        }
        
        public static string UPDPACK_VERSION {
            get {
                return ResourceManager.GetString("UPDPACK_VERSION", resourceCulture);
            }
        }
        
        public static string USB {
            get {
                return ResourceManager.GetString("USB", resourceCulture);
            }
        }
        
        public static string USED {
            get {
                return ResourceManager.GetString("USED", resourceCulture);
            }
        }
        
        public static string USER_LOG {
            get {
                return ResourceManager.GetString("USER_LOG", resourceCulture);
            }
        }
        
        public static string USERDEFINED1 {
            get {
                return ResourceManager.GetString("USERDEFINED1", resourceCulture);
            }
        }
        
        public static string USERDEFINED2 {
            get {
                return ResourceManager.GetString("USERDEFINED2", resourceCulture);
            }
        }
        
        public static string UserDefined5ToneListItems {
            get {
                return ResourceManager.GetString("UserDefined5ToneListItems", resourceCulture);
            }
        }
        
        public static string USERMODE {
            get {
                return ResourceManager.GetString("USERMODE", resourceCulture);
            }
        }
        
        public static string userNameLabel {
            get {
                return ResourceManager.GetString("userNameLabel", resourceCulture);
            }
        }
        
        public static string usrPwdLabel {
            get {
                return ResourceManager.GetString("usrPwdLabel", resourceCulture);
            }
        }
        
        public static string VA_ACTIONLIST {
            get {
                return ResourceManager.GetString("VA_ACTIONLIST", resourceCulture);
            }
        }
        
        public static string VA_ALLALERTTONESOFF {
            get {
                return ResourceManager.GetString("VA_ALLALERTTONESOFF", resourceCulture);
            }
        }
        
        public static string VA_ALLALERTTONESON {
            get {
                return ResourceManager.GetString("VA_ALLALERTTONESON", resourceCulture);
            }
        }
        
        public static string VA_ANALOGVOICESCRAMBLING3PT29KHZ {
            get {
                return ResourceManager.GetString("VA_ANALOGVOICESCRAMBLING3PT29KHZ", resourceCulture);
            }
        }
        
        public static string VA_ANALOGVOICESCRAMBLING3PT39KHZ {
            get {
                return ResourceManager.GetString("VA_ANALOGVOICESCRAMBLING3PT39KHZ", resourceCulture);
            }
        }
        
        public static string VA_ANALOGVOICESCRAMBLINGOFF {
            get {
                return ResourceManager.GetString("VA_ANALOGVOICESCRAMBLINGOFF", resourceCulture);
            }
        }
        
        public static string VA_ANALOGVOICESCRAMBLINGON {
            get {
                return ResourceManager.GetString("VA_ANALOGVOICESCRAMBLINGON", resourceCulture);
            }
        }
        
        public static string VA_BACKLIGHTAUTOOFF {
            get {
                return ResourceManager.GetString("VA_BACKLIGHTAUTOOFF", resourceCulture);
            }
        }
        
        public static string VA_BACKLIGHTAUTOON {
            get {
                return ResourceManager.GetString("VA_BACKLIGHTAUTOON", resourceCulture);
            }
        }
        
        public static string VA_BATTERYINDICATORHIGH {
            get {
                return ResourceManager.GetString("VA_BATTERYINDICATORHIGH", resourceCulture);
            }
        }
        
        public static string VA_BATTERYINDICATORLOW {
            get {
                return ResourceManager.GetString("VA_BATTERYINDICATORLOW", resourceCulture);
            }
        }
        
        public static string VA_BATTERYINDICATORMEDIUM {
            get {
                return ResourceManager.GetString("VA_BATTERYINDICATORMEDIUM", resourceCulture);
            }
        }
        
        public static string VA_BLUETOOTHCONNECT {
            get {
                return ResourceManager.GetString("VA_BLUETOOTHCONNECT", resourceCulture);
            }
        }
        
        public static string VA_BLUETOOTHDISCONNECT {
            get {
                return ResourceManager.GetString("VA_BLUETOOTHDISCONNECT", resourceCulture);
            }
        }
        
        public static string VA_BLUETOOTHDISCOVERABLEOFF {
            get {
                return ResourceManager.GetString("VA_BLUETOOTHDISCOVERABLEOFF", resourceCulture);
            }
        }
        
        public static string VA_BLUETOOTHDISCOVERABLEON {
            get {
                return ResourceManager.GetString("VA_BLUETOOTHDISCOVERABLEON", resourceCulture);
            }
        }
        
        public static string VA_BRIGHTNESS {
            get {
                return ResourceManager.GetString("VA_BRIGHTNESS", resourceCulture);
            }
        }
        
        public static string VA_BRIGHTNESSLEVEL1 {
            get {
                return ResourceManager.GetString("VA_BRIGHTNESSLEVEL1", resourceCulture);
            }
        }
        
        public static string VA_BRIGHTNESSLEVEL2 {
            get {
                return ResourceManager.GetString("VA_BRIGHTNESSLEVEL2", resourceCulture);
            }
        }
        
        public static string VA_BRIGHTNESSLEVEL3 {
            get {
                return ResourceManager.GetString("VA_BRIGHTNESSLEVEL3", resourceCulture);
            }
        }
        
        public static string VA_BRIGHTNESSLEVEL4 {
            get {
                return ResourceManager.GetString("VA_BRIGHTNESSLEVEL4", resourceCulture);
            }
        }
        
        public static string VA_CALLALERT {
            get {
                return ResourceManager.GetString("VA_CALLALERT", resourceCulture);
            }
        }
        
        public static string VA_CALLFORWARDINGCLEAR {
            get {
                return ResourceManager.GetString("VA_CALLFORWARDINGCLEAR", resourceCulture);
            }
        }
        
        public static string VA_CALLFORWARDINGSET {
            get {
                return ResourceManager.GetString("VA_CALLFORWARDINGSET", resourceCulture);
            }
        }
        
        public static string VA_CALLLOG {
            get {
                return ResourceManager.GetString("VA_CALLLOG", resourceCulture);
            }
        }
        
        public static string VA_CANNOT_ACCESS_FILE {
            get {
                return ResourceManager.GetString("VA_CANNOT_ACCESS_FILE", resourceCulture);
            }
        }
        
        public static string VA_COMM_DELETE_ERROR {
            get {
                return ResourceManager.GetString("VA_COMM_DELETE_ERROR", resourceCulture);
            }
        }
        
        public static string VA_COMM_DOWNLOAD_ERROR {
            get {
                return ResourceManager.GetString("VA_COMM_DOWNLOAD_ERROR", resourceCulture);
            }
        }
        
        public static string VA_COMM_GETSIZE_ERROR {
            get {
                return ResourceManager.GetString("VA_COMM_GETSIZE_ERROR", resourceCulture);
            }
        }
        
        public static string VA_COMM_LIST_ERROR {
            get {
                return ResourceManager.GetString("VA_COMM_LIST_ERROR", resourceCulture);
            }
        }
        
        public static string VA_COMM_UPLOAD_ERROR {
            get {
                return ResourceManager.GetString("VA_COMM_UPLOAD_ERROR", resourceCulture);
            }
        }
        
        public static string VA_CONTACTS {
            get {
                return ResourceManager.GetString("VA_CONTACTS", resourceCulture);
            }
        }
        
        public static string VA_DAYMODE {
            get {
                return ResourceManager.GetString("VA_DAYMODE", resourceCulture);
            }
        }
        
        public static string VA_DEVICE_FILE_ALREADY_EXIST {
            get {
                return ResourceManager.GetString("VA_DEVICE_FILE_ALREADY_EXIST", resourceCulture);
            }
        }
        
        public static string VA_DurationCol {
            get {
                return ResourceManager.GetString("VA_DurationCol", resourceCulture);
            }
        }
        
        public static string VA_DYNAMICDISTORTIONCONTROLOFF {
            get {
                return ResourceManager.GetString("VA_DYNAMICDISTORTIONCONTROLOFF", resourceCulture);
            }
        }
        
        public static string VA_DYNAMICDISTORTIONCONTROLON {
            get {
                return ResourceManager.GetString("VA_DYNAMICDISTORTIONCONTROLON", resourceCulture);
            }
        }
        
        public static string VA_EMERGENCYOFF {
            get {
                return ResourceManager.GetString("VA_EMERGENCYOFF", resourceCulture);
            }
        }
        
        public static string VA_EMERGENCYON {
            get {
                return ResourceManager.GetString("VA_EMERGENCYON", resourceCulture);
            }
        }
        
        public static string VA_EXTERNALPUBLICADDRESSOFF {
            get {
                return ResourceManager.GetString("VA_EXTERNALPUBLICADDRESSOFF", resourceCulture);
            }
        }
        
        public static string VA_EXTERNALPUBLICADDRESSON {
            get {
                return ResourceManager.GetString("VA_EXTERNALPUBLICADDRESSON", resourceCulture);
            }
        }
        
        public static string VA_FILE_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("VA_FILE_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        public static string VA_FILE_CANNOT_WRITE {
            get {
                return ResourceManager.GetString("VA_FILE_CANNOT_WRITE", resourceCulture);
            }
        }
        
        public static string VA_FILE_NOT_EXIST {
            get {
                return ResourceManager.GetString("VA_FILE_NOT_EXIST", resourceCulture);
            }
        }
        
        public static string VA_FILENAME_DECODE_ERROR {
            get {
                return ResourceManager.GetString("VA_FILENAME_DECODE_ERROR", resourceCulture);
            }
        }
        
        public static string VA_FILENAME_ENCODE_ERROR {
            get {
                return ResourceManager.GetString("VA_FILENAME_ENCODE_ERROR", resourceCulture);
            }
        }
        
        public static string VA_FILENAME_TOO_LONG {
            get {
                return ResourceManager.GetString("VA_FILENAME_TOO_LONG", resourceCulture);
            }
        }
        
        public static string VA_FileNameCol {
            get {
                return ResourceManager.GetString("VA_FileNameCol", resourceCulture);
            }
        }
        
        public static string VA_FLEXIBLERXLISTOFF {
            get {
                return ResourceManager.GetString("VA_FLEXIBLERXLISTOFF", resourceCulture);
            }
        }
        
        public static string VA_FLEXIBLERXLISTON {
            get {
                return ResourceManager.GetString("VA_FLEXIBLERXLISTON", resourceCulture);
            }
        }
        
        public static string VA_FOLDER_NOT_EXIST {
            get {
                return ResourceManager.GetString("VA_FOLDER_NOT_EXIST", resourceCulture);
            }
        }
        
        public static string VA_GPSOFF {
            get {
                return ResourceManager.GetString("VA_GPSOFF", resourceCulture);
            }
        }
        
        public static string VA_GPSON {
            get {
                return ResourceManager.GetString("VA_GPSON", resourceCulture);
            }
        }
        
        public static string VA_HIGHPOWER {
            get {
                return ResourceManager.GetString("VA_HIGHPOWER", resourceCulture);
            }
        }
        
        public static string VA_HORNLIGHTSOFF {
            get {
                return ResourceManager.GetString("VA_HORNLIGHTSOFF", resourceCulture);
            }
        }
        
        public static string VA_HORNLIGHTSON {
            get {
                return ResourceManager.GetString("VA_HORNLIGHTSON", resourceCulture);
            }
        }
        
        public static string VA_HOWLINGSUPPRESSOROFF {
            get {
                return ResourceManager.GetString("VA_HOWLINGSUPPRESSOROFF", resourceCulture);
            }
        }
        
        public static string VA_HOWLINGSUPPRESSORON {
            get {
                return ResourceManager.GetString("VA_HOWLINGSUPPRESSORON", resourceCulture);
            }
        }
        
        public static string VA_INFO_TO_ADD_IN_ERROR {
            get {
                return ResourceManager.GetString("VA_INFO_TO_ADD_IN_ERROR", resourceCulture);
            }
        }
        
        public static string VA_INTELLIGENTAUDIOOFF {
            get {
                return ResourceManager.GetString("VA_INTELLIGENTAUDIOOFF", resourceCulture);
            }
        }
        
        public static string VA_INTELLIGENTAUDIOON {
            get {
                return ResourceManager.GetString("VA_INTELLIGENTAUDIOON", resourceCulture);
            }
        }
        
        public static string VA_INTERNALPUBLICADDRESSOFF {
            get {
                return ResourceManager.GetString("VA_INTERNALPUBLICADDRESSOFF", resourceCulture);
            }
        }
        
        public static string VA_INTERNALPUBLICADDRESSON {
            get {
                return ResourceManager.GetString("VA_INTERNALPUBLICADDRESSON", resourceCulture);
            }
        }
        
        public static string VA_INVALID_FILENAME_FORMAT {
            get {
                return ResourceManager.GetString("VA_INVALID_FILENAME_FORMAT", resourceCulture);
            }
        }
        
        public static string VA_INVALID_MVA_FORMAT {
            get {
                return ResourceManager.GetString("VA_INVALID_MVA_FORMAT", resourceCulture);
            }
        }
        
        public static string VA_INVALID_WAV_FORMAT {
            get {
                return ResourceManager.GetString("VA_INVALID_WAV_FORMAT", resourceCulture);
            }
        }
        
        public static string VA_INVALID_XML_CONFIG {
            get {
                return ResourceManager.GetString("VA_INVALID_XML_CONFIG", resourceCulture);
            }
        }
        
        public static string VA_JOBTICKETS {
            get {
                return ResourceManager.GetString("VA_JOBTICKETS", resourceCulture);
            }
        }
        
        public static string VA_KEYPADLOCKOFF {
            get {
                return ResourceManager.GetString("VA_KEYPADLOCKOFF", resourceCulture);
            }
        }
        
        public static string VA_KEYPADLOCKON {
            get {
                return ResourceManager.GetString("VA_KEYPADLOCKON", resourceCulture);
            }
        }
        
        public static string VA_LOWPOWER {
            get {
                return ResourceManager.GetString("VA_LOWPOWER", resourceCulture);
            }
        }
        
        public static string VA_MANDOWNOFF {
            get {
                return ResourceManager.GetString("VA_MANDOWNOFF", resourceCulture);
            }
        }
        
        public static string VA_MANDOWNON {
            get {
                return ResourceManager.GetString("VA_MANDOWNON", resourceCulture);
            }
        }
        
        public static string VA_MANUALDIALFORPRIVATECALL {
            get {
                return ResourceManager.GetString("VA_MANUALDIALFORPRIVATECALL", resourceCulture);
            }
        }
        
        public static string VA_MANUALSITEROAM {
            get {
                return ResourceManager.GetString("VA_MANUALSITEROAM", resourceCulture);
            }
        }
        
        public static string VA_MICROPHONEAGCOFF {
            get {
                return ResourceManager.GetString("VA_MICROPHONEAGCOFF", resourceCulture);
            }
        }
        
        public static string VA_MICROPHONEAGCON {
            get {
                return ResourceManager.GetString("VA_MICROPHONEAGCON", resourceCulture);
            }
        }
        
        public static string VA_MONITOR {
            get {
                return ResourceManager.GetString("VA_MONITOR", resourceCulture);
            }
        }
        
        public static string VA_NIGHTMODE {
            get {
                return ResourceManager.GetString("VA_NIGHTMODE", resourceCulture);
            }
        }
        
        public static string VA_NORMALSQUELCH {
            get {
                return ResourceManager.GetString("VA_NORMALSQUELCH", resourceCulture);
            }
        }
        
        public static string VA_NOT_ENOUGH_SIZE {
            get {
                return ResourceManager.GetString("VA_NOT_ENOUGH_SIZE", resourceCulture);
            }
        }
        
        public static string VA_NOTIFICATIONS {
            get {
                return ResourceManager.GetString("VA_NOTIFICATIONS", resourceCulture);
            }
        }
        
        public static string VA_NUISANCEDELETE {
            get {
                return ResourceManager.GetString("VA_NUISANCEDELETE", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHCALLALERTSENDING {
            get {
                return ResourceManager.GetString("VA_ONETOUCHCALLALERTSENDING", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHGROUPCALL {
            get {
                return ResourceManager.GetString("VA_ONETOUCHGROUPCALL", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHHOMEREVERT {
            get {
                return ResourceManager.GetString("VA_ONETOUCHHOMEREVERT", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHMESSAGESENDING {
            get {
                return ResourceManager.GetString("VA_ONETOUCHMESSAGESENDING", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHPHONECALL {
            get {
                return ResourceManager.GetString("VA_ONETOUCHPHONECALL", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHPRIVATECALL {
            get {
                return ResourceManager.GetString("VA_ONETOUCHPRIVATECALL", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHSTATUSSENDING {
            get {
                return ResourceManager.GetString("VA_ONETOUCHSTATUSSENDING", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHTELEGRAMSENDING {
            get {
                return ResourceManager.GetString("VA_ONETOUCHTELEGRAMSENDING", resourceCulture);
            }
        }
        
        public static string VA_ONETOUCHTEXTMESSAGESENDING {
            get {
                return ResourceManager.GetString("VA_ONETOUCHTEXTMESSAGESENDING", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE1 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE1", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE10 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE10", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE11 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE11", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE12 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE12", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE13 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE13", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE14 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE14", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE15 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE15", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE2 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE2", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE3 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE3", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE4 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE4", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE5 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE5", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE6 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE6", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE7 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE7", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE8 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE8", resourceCulture);
            }
        }
        
        public static string VA_OPTIONBOARDFEATURE9 {
            get {
                return ResourceManager.GetString("VA_OPTIONBOARDFEATURE9", resourceCulture);
            }
        }
        
        public static string VA_OUTOFMEMORY {
            get {
                return ResourceManager.GetString("VA_OUTOFMEMORY", resourceCulture);
            }
        }
        
        public static string VA_OVERRIDE_FILE {
            get {
                return ResourceManager.GetString("VA_OVERRIDE_FILE", resourceCulture);
            }
        }
        
        public static string VA_PERMANENTMONITOROFF {
            get {
                return ResourceManager.GetString("VA_PERMANENTMONITOROFF", resourceCulture);
            }
        }
        
        public static string VA_PERMANENTMONITORON {
            get {
                return ResourceManager.GetString("VA_PERMANENTMONITORON", resourceCulture);
            }
        }
        
        public static string VA_PHONEENTRYLIST {
            get {
                return ResourceManager.GetString("VA_PHONEENTRYLIST", resourceCulture);
            }
        }
        
        public static string VA_PHONEEXIT {
            get {
                return ResourceManager.GetString("VA_PHONEEXIT", resourceCulture);
            }
        }
        
        public static string VA_PHONEMANUALDIAL {
            get {
                return ResourceManager.GetString("VA_PHONEMANUALDIAL", resourceCulture);
            }
        }
        
        public static string VA_PRIVACYOFF {
            get {
                return ResourceManager.GetString("VA_PRIVACYOFF", resourceCulture);
            }
        }
        
        public static string VA_PRIVACYON {
            get {
                return ResourceManager.GetString("VA_PRIVACYON", resourceCulture);
            }
        }
        
        public static string VA_RADIO_NOT_MATCH {
            get {
                return ResourceManager.GetString("VA_RADIO_NOT_MATCH", resourceCulture);
            }
        }
        
        public static string VA_RADIOALIASDISPLAY {
            get {
                return ResourceManager.GetString("VA_RADIOALIASDISPLAY", resourceCulture);
            }
        }
        
        public static string VA_RADIOCHECK {
            get {
                return ResourceManager.GetString("VA_RADIOCHECK", resourceCulture);
            }
        }
        
        public static string VA_RADIODISABLE {
            get {
                return ResourceManager.GetString("VA_RADIODISABLE", resourceCulture);
            }
        }
        
        public static string VA_RADIOENABLE {
            get {
                return ResourceManager.GetString("VA_RADIOENABLE", resourceCulture);
            }
        }
        
        public static string VA_REMOTEMONITOR {
            get {
                return ResourceManager.GetString("VA_REMOTEMONITOR", resourceCulture);
            }
        }
        
        public static string VA_REPEATERMODE {
            get {
                return ResourceManager.GetString("VA_REPEATERMODE", resourceCulture);
            }
        }
        
        public static string VA_RINGTONESTYLE {
            get {
                return ResourceManager.GetString("VA_RINGTONESTYLE", resourceCulture);
            }
        }
        
        public static string VA_ROUTEAUDIOTOBLUETOOTH {
            get {
                return ResourceManager.GetString("VA_ROUTEAUDIOTOBLUETOOTH", resourceCulture);
            }
        }
        
        public static string VA_ROUTEAUDIOTOSPEAKER {
            get {
                return ResourceManager.GetString("VA_ROUTEAUDIOTOSPEAKER", resourceCulture);
            }
        }
        
        public static string VA_SCANOFF {
            get {
                return ResourceManager.GetString("VA_SCANOFF", resourceCulture);
            }
        }
        
        public static string VA_SCANON {
            get {
                return ResourceManager.GetString("VA_SCANON", resourceCulture);
            }
        }
        
        public static string VA_SelectedCol {
            get {
                return ResourceManager.GetString("VA_SelectedCol", resourceCulture);
            }
        }
        
        public static string VA_SITELOCKOFF {
            get {
                return ResourceManager.GetString("VA_SITELOCKOFF", resourceCulture);
            }
        }
        
        public static string VA_SITELOCKON {
            get {
                return ResourceManager.GetString("VA_SITELOCKON", resourceCulture);
            }
        }
        
        public static string VA_SOUND_TOO_LONG {
            get {
                return ResourceManager.GetString("VA_SOUND_TOO_LONG", resourceCulture);
            }
        }
        
        public static string VA_STATUSLIST {
            get {
                return ResourceManager.GetString("VA_STATUSLIST", resourceCulture);
            }
        }
        
        public static string VA_TALKAROUNDMODE {
            get {
                return ResourceManager.GetString("VA_TALKAROUNDMODE", resourceCulture);
            }
        }
        
        public static string VA_TELEMETRYBUTTON1 {
            get {
                return ResourceManager.GetString("VA_TELEMETRYBUTTON1", resourceCulture);
            }
        }
        
        public static string VA_TELEMETRYBUTTON2 {
            get {
                return ResourceManager.GetString("VA_TELEMETRYBUTTON2", resourceCulture);
            }
        }
        
        public static string VA_TELEMETRYBUTTON3 {
            get {
                return ResourceManager.GetString("VA_TELEMETRYBUTTON3", resourceCulture);
            }
        }
        
        public static string VA_TEXTMESSAGE {
            get {
                return ResourceManager.GetString("VA_TEXTMESSAGE", resourceCulture);
            }
        }
        
        public static string VA_TIGHTSQUELCH {
            get {
                return ResourceManager.GetString("VA_TIGHTSQUELCH", resourceCulture);
            }
        }
        
        public static string VA_TXINTERRUPTREMOTEDEKEY {
            get {
                return ResourceManager.GetString("VA_TXINTERRUPTREMOTEDEKEY", resourceCulture);
            }
        }
        
        public static string VA_UNSUPPORTED_FILE_EXT {
            get {
                return ResourceManager.GetString("VA_UNSUPPORTED_FILE_EXT", resourceCulture);
            }
        }
        
        public static string VA_VOICEANNOUNCEMENTOFF {
            get {
                return ResourceManager.GetString("VA_VOICEANNOUNCEMENTOFF", resourceCulture);
            }
        }
        
        public static string VA_VOICEANNOUNCEMENTON {
            get {
                return ResourceManager.GetString("VA_VOICEANNOUNCEMENTON", resourceCulture);
            }
        }
        
        public static string VA_VOXOFF {
            get {
                return ResourceManager.GetString("VA_VOXOFF", resourceCulture);
            }
        }
        
        public static string VA_VOXON {
            get {
                return ResourceManager.GetString("VA_VOXON", resourceCulture);
            }
        }
        
        public static string VABrowseFolder {
            get {
                return ResourceManager.GetString("VABrowseFolder", resourceCulture);
            }
        }
        
        public static string VAC_VAPRI {
            get {
                return ResourceManager.GetString("VAC_VAPRI", resourceCulture);
            }
        }
        
        public static string VAC_VASTS {
            get {
                return ResourceManager.GetString("VAC_VASTS", resourceCulture);
            }
        }
        
        public static string VALID_NODE_FAILED {
            get {
                return ResourceManager.GetString("VALID_NODE_FAILED", resourceCulture);
            }
        }
        
        public static string VALIDATE_PASSWD_FAILED {
            get {
                return ResourceManager.GetString("VALIDATE_PASSWD_FAILED", resourceCulture);
            }
        }
        
        public static string VALUE {
            get {
                return ResourceManager.GetString("VALUE", resourceCulture);
            }
        }
        
        public static string VALUE_NOT_SUPPORTED_BY_CFS {
            get {
                return ResourceManager.GetString("VALUE_NOT_SUPPORTED_BY_CFS", resourceCulture);
            }
        }
        
        public static string VALUEDPDFAILED {
            get {
                return ResourceManager.GetString("VALUEDPDFAILED", resourceCulture);
            }
        }
        
        public static string VALUEOUTOFRANGE {
            get {
                return ResourceManager.GetString("VALUEOUTOFRANGE", resourceCulture);
            }
        }
        
        public static string VAVFNLDLL_VAFLKCNT {
            get {
                return ResourceManager.GetString("VAVFNLDLL_VAFLKCNT", resourceCulture);
            }
        }
        
        public static string VAVFNLDLL_VAVFN {
            get {
                return ResourceManager.GetString("VAVFNLDLL_VAVFN", resourceCulture);
            }
        }
        
        public static string VBOX_CONTROL_LAYOUT_FAILED {
            get {
                return ResourceManager.GetString("VBOX_CONTROL_LAYOUT_FAILED", resourceCulture);
            }
        }
        
        public static string VIABLUETOOTH {
            get {
                return ResourceManager.GetString("VIABLUETOOTH", resourceCulture);
            }
        }
        
        public static string VIANONIP {
            get {
                return ResourceManager.GetString("VIANONIP", resourceCulture);
            }
        }
        
        public static string VIAUSB {
            get {
                return ResourceManager.GetString("VIAUSB", resourceCulture);
            }
        }
        
        public static string VIEW {
            get {
                return ResourceManager.GetString("VIEW", resourceCulture);
            }
        }
        
        public static string VIEW_CURRENTLY_IN_USE {
            get {
                return ResourceManager.GetString("VIEW_CURRENTLY_IN_USE", resourceCulture);
            }
        }
        
        public static string VIEW_DIR_NOT_FOUND {
            get {
                return ResourceManager.GetString("VIEW_DIR_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string VIEW_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("VIEW_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string VIEW_NAME_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("VIEW_NAME_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        public static string VIEW_NAME_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("VIEW_NAME_NOT_ALLOWED", resourceCulture);
            }
        }
        
        public static string VIEW_SELECT {
            get {
                return ResourceManager.GetString("VIEW_SELECT", resourceCulture);
            }
        }
        
        public static string VIEWS_DIR_NOT_PRESENT {
            get {
                return ResourceManager.GetString("VIEWS_DIR_NOT_PRESENT", resourceCulture);
            }
        }
        
        public static string VIO1 {
            get {
                return ResourceManager.GetString("VIO1", resourceCulture);
            }
        }
        
        public static string VIO2 {
            get {
                return ResourceManager.GetString("VIO2", resourceCulture);
            }
        }
        
        public static string VIO3 {
            get {
                return ResourceManager.GetString("VIO3", resourceCulture);
            }
        }
        
        public static string VIO4 {
            get {
                return ResourceManager.GetString("VIO4", resourceCulture);
            }
        }
        
        public static string VIO5 {
            get {
                return ResourceManager.GetString("VIO5", resourceCulture);
            }
        }
        
        public static string VIOBTN1 {
            get {
                return ResourceManager.GetString("VIOBTN1", resourceCulture);
            }
        }
        
        public static string VIOBTN2 {
            get {
                return ResourceManager.GetString("VIOBTN2", resourceCulture);
            }
        }
        
        public static string VIOBTN3 {
            get {
                return ResourceManager.GetString("VIOBTN3", resourceCulture);
            }
        }
        
        public static string VOICE_LISTS {
            get {
                return ResourceManager.GetString("VOICE_LISTS", resourceCulture);
            }
        }
        
        public static string VOICEANNOUNCEMENT {
            get {
                return ResourceManager.GetString("VOICEANNOUNCEMENT", resourceCulture);
            }
        }
        
        public static string VoiceAnnouncementFile {
            get {
                return ResourceManager.GetString("VoiceAnnouncementFile", resourceCulture);
            }
        }
        
        public static string VoiceFileName {
            get {
                return ResourceManager.GetString("VoiceFileName", resourceCulture);
            }
        }
    }
}
