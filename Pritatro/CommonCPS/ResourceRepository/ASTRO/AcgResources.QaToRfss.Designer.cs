namespace Pritatro.CommonCPS.ResourceRepository.ASTRO {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class AcgResources {
        
        public static string ID_QA00572UHF2_BAND {
            get {
                return ResourceManager.GetString("ID_QA00572UHF2_BAND", resourceCulture);
            }
        }
        
        public static string ID_QA00572UHFRANGE2 {
            get {
                return ResourceManager.GetString("ID_QA00572UHFRANGE2", resourceCulture);
            }
        }
        
        public static string ID_QA005737800MHZ {
            get {
                return ResourceManager.GetString("ID_QA005737800MHZ", resourceCulture);
            }
        }
        
        public static string ID_QA00574VHF {
            get {
                return ResourceManager.GetString("ID_QA00574VHF", resourceCulture);
            }
        }
        
        public static string ID_QA00575UHFRANGE1 {
            get {
                return ResourceManager.GetString("ID_QA00575UHFRANGE1", resourceCulture);
            }
        }
        
        public static string ID_QA00576UHFRANGE2 {
            get {
                return ResourceManager.GetString("ID_QA00576UHFRANGE2", resourceCulture);
            }
        }
        
        public static string ID_QA00577FRONTDISPLAYANDFULLKEYPAD {
            get {
                return ResourceManager.GetString("ID_QA00577FRONTDISPLAYANDFULLKEYPAD", resourceCulture);
            }
        }
        
        public static string ID_QA00579ENABLEDUALBANDOPERATION {
            get {
                return ResourceManager.GetString("ID_QA00579ENABLEDUALBANDOPERATION", resourceCulture);
            }
        }
        
        public static string ID_QA00631DVRSPSUACTIVATION {
            get {
                return ResourceManager.GetString("ID_QA00631DVRSPSUACTIVATION", resourceCulture);
            }
        }
        
        public static string ID_QA00782GA00229GPSACTIVATION {
            get {
                return ResourceManager.GetString("ID_QA00782GA00229GPSACTIVATION", resourceCulture);
            }
        }
        
        public static string ID_QA00982GA00982SITESELECTABLEALERTFORP25TRUNKING {
            get {
                return ResourceManager.GetString("ID_QA00982GA00982SITESELECTABLEALERTFORP25TRUNKING", resourceCulture);
            }
        }
        
        public static string ID_QA01648ASKENABLE {
            get {
                return ResourceManager.GetString("ID_QA01648ASKENABLE", resourceCulture);
            }
        }
        
        public static string ID_QA01749LEGACYSWENABLE {
            get {
                return ResourceManager.GetString("ID_QA01749LEGACYSWENABLE", resourceCulture);
            }
        }
        
        public static string ID_QA01768ENHANCEDZONEBANK {
            get {
                return ResourceManager.GetString("ID_QA01768ENHANCEDZONEBANK", resourceCulture);
            }
        }
        
        public static string ID_QA01770GA01770ENHANCEMENTLEVEL1 {
            get {
                return ResourceManager.GetString("ID_QA01770GA01770ENHANCEMENTLEVEL1", resourceCulture);
            }
        }
        
        public static string ID_QA01771GA01771ENHANCEMENTLEVEL2 {
            get {
                return ResourceManager.GetString("ID_QA01771GA01771ENHANCEMENTLEVEL2", resourceCulture);
            }
        }
        
        public static string ID_QA01833GA01833EXTREMENOISEREDUCTION {
            get {
                return ResourceManager.GetString("ID_QA01833GA01833EXTREMENOISEREDUCTION", resourceCulture);
            }
        }
        
        public static string ID_QA01843MANDOWN {
            get {
                return ResourceManager.GetString("ID_QA01843MANDOWN", resourceCulture);
            }
        }
        
        public static string ID_QA02006APX6000XE {
            get {
                return ResourceManager.GetString("ID_QA02006APX6000XE", resourceCulture);
            }
        }
        
        public static string ID_QA02751APXLIRADIOTRIGGER {
            get {
                return ResourceManager.GetString("ID_QA02751APXLIRADIOTRIGGER", resourceCulture);
            }
        }
        
        public static string ID_QA0281136009600TRUNKINGSINGLESYSTEMTRIGGER {
            get {
                return ResourceManager.GetString("ID_QA0281136009600TRUNKINGSINGLESYSTEMTRIGGER", resourceCulture);
            }
        }
        
        public static string ID_QA03056900MHZ {
            get {
                return ResourceManager.GetString("ID_QA03056900MHZ", resourceCulture);
            }
        }
        
        public static string ID_QA03056900MHz_BAND {
            get {
                return ResourceManager.GetString("ID_QA03056900MHz_BAND", resourceCulture);
            }
        }
        
        public static string ID_QA03176COLLABORATIVEPHASE1 {
            get {
                return ResourceManager.GetString("ID_QA03176COLLABORATIVEPHASE1", resourceCulture);
            }
        }
        
        public static string ID_QA03344LTEOPERATION {
            get {
                return ResourceManager.GetString("ID_QA03344LTEOPERATION", resourceCulture);
            }
        }
        
        public static string ID_QA03399ENHANCEDDATAOPERATION {
            get {
                return ResourceManager.GetString("ID_QA03399ENHANCEDDATAOPERATION", resourceCulture);
            }
        }
        
        public static string ID_QA03768P25COMMONAIRINTERFACE {
            get {
                return ResourceManager.GetString("ID_QA03768P25COMMONAIRINTERFACE", resourceCulture);
            }
        }
        
        public static string ID_QA03986ENCRYPTEDVPNGATEWAY {
            get {
                return ResourceManager.GetString("ID_QA03986ENCRYPTEDVPNGATEWAY", resourceCulture);
            }
        }
        
        public static string ID_QA048328900MHZ {
            get {
                return ResourceManager.GetString("ID_QA048328900MHZ", resourceCulture);
            }
        }
        
        public static string ID_QCII {
            get {
                return ResourceManager.GetString("ID_QCII", resourceCulture);
            }
        }
        
        public static string ID_QCII_1 {
            get {
                return ResourceManager.GetString("ID_QCII_1", resourceCulture);
            }
        }
        
        public static string ID_QGA00580TDMAOPERATION {
            get {
                return ResourceManager.GetString("ID_QGA00580TDMAOPERATION", resourceCulture);
            }
        }
        
        public static string ID_QGA01767RADIOAUTHENTICATION {
            get {
                return ResourceManager.GetString("ID_QGA01767RADIOAUTHENTICATION", resourceCulture);
            }
        }
        
        public static string ID_QUEUEDWELLTIMERSEC {
            get {
                return ResourceManager.GetString("ID_QUEUEDWELLTIMERSEC", resourceCulture);
            }
        }
        
        public static string ID_QUICKFADEPROTECTMS {
            get {
                return ResourceManager.GetString("ID_QUICKFADEPROTECTMS", resourceCulture);
            }
        }
        
        public static string ID_QUICKKEYOVERRIDE {
            get {
                return ResourceManager.GetString("ID_QUICKKEYOVERRIDE", resourceCulture);
            }
        }
        
        public static string ID_QUICKTEXTMESSAGE {
            get {
                return ResourceManager.GetString("ID_QUICKTEXTMESSAGE", resourceCulture);
            }
        }
        
        public static string ID_QUICKTEXTMESSAGELIST {
            get {
                return ResourceManager.GetString("ID_QUICKTEXTMESSAGELIST", resourceCulture);
            }
        }
        
        public static string ID_RAB1 {
            get {
                return ResourceManager.GetString("ID_RAB1", resourceCulture);
            }
        }
        
        public static string ID_RAB1_1 {
            get {
                return ResourceManager.GetString("ID_RAB1_1", resourceCulture);
            }
        }
        
        public static string ID_RAB2 {
            get {
                return ResourceManager.GetString("ID_RAB2", resourceCulture);
            }
        }
        
        public static string ID_RAB2_1 {
            get {
                return ResourceManager.GetString("ID_RAB2_1", resourceCulture);
            }
        }
        
        public static string ID_RAC {
            get {
                return ResourceManager.GetString("ID_RAC", resourceCulture);
            }
        }
        
        public static string ID_RACSIDETONE {
            get {
                return ResourceManager.GetString("ID_RACSIDETONE", resourceCulture);
            }
        }
        
        public static string ID_RADIOALIAS {
            get {
                return ResourceManager.GetString("ID_RADIOALIAS", resourceCulture);
            }
        }
        
        public static string ID_RADIOALIASENABLE {
            get {
                return ResourceManager.GetString("ID_RADIOALIASENABLE", resourceCulture);
            }
        }
        
        public static string ID_RADIOCHECK {
            get {
                return ResourceManager.GetString("ID_RADIOCHECK", resourceCulture);
            }
        }
        
        public static string ID_RADIOCLONING {
            get {
                return ResourceManager.GetString("ID_RADIOCLONING", resourceCulture);
            }
        }
        
        public static string ID_RADIODISPLAYLANGUAGE {
            get {
                return ResourceManager.GetString("ID_RADIODISPLAYLANGUAGE", resourceCulture);
            }
        }
        
        public static string ID_RADIOERGO {
            get {
                return ResourceManager.GetString("ID_RADIOERGO", resourceCulture);
            }
        }
        
        public static string ID_RADIOERGOEMERGENCYALARMRXINDICATOR {
            get {
                return ResourceManager.GetString("ID_RADIOERGOEMERGENCYALARMRXINDICATOR", resourceCulture);
            }
        }
        
        public static string ID_RADIOERGONOMICSCONFIGURATION {
            get {
                return ResourceManager.GetString("ID_RADIOERGONOMICSCONFIGURATION", resourceCulture);
            }
        }
        
        public static string ID_RADIOERGONOMICSWIDE {
            get {
                return ResourceManager.GetString("ID_RADIOERGONOMICSWIDE", resourceCulture);
            }
        }
        
        public static string ID_RADIOERGOSECURELED {
            get {
                return ResourceManager.GetString("ID_RADIOERGOSECURELED", resourceCulture);
            }
        }
        
        public static string ID_RADIOERGOTALKPERMITTONE {
            get {
                return ResourceManager.GetString("ID_RADIOERGOTALKPERMITTONE", resourceCulture);
            }
        }
        
        public static string ID_RADIOFRONTDISPLAYONLYSUPPORTS8CHARACTERSWHENINARABICDIACRITICCHARACTERSARENOTSUPPORTED {
            get {
                return ResourceManager.GetString("ID_RADIOFRONTDISPLAYONLYSUPPORTS8CHARACTERSWHENINARABICDIACRITICCHARACTERSARENOTS" +
                        "UPPORTED", resourceCulture);
            }
        }
        
        public static string ID_RADIOINFORMATION {
            get {
                return ResourceManager.GetString("ID_RADIOINFORMATION", resourceCulture);
            }
        }
        
        public static string ID_RADIOINHIBIT {
            get {
                return ResourceManager.GetString("ID_RADIOINHIBIT", resourceCulture);
            }
        }
        
        public static string ID_RADIOINHIBITVIAASTROOTAR {
            get {
                return ResourceManager.GetString("ID_RADIOINHIBITVIAASTROOTAR", resourceCulture);
            }
        }
        
        public static string ID_RADIOINHIBITVIAMDCOTAR {
            get {
                return ResourceManager.GetString("ID_RADIOINHIBITVIAMDCOTAR", resourceCulture);
            }
        }
        
        public static string ID_RADIOKILLED {
            get {
                return ResourceManager.GetString("ID_RADIOKILLED", resourceCulture);
            }
        }
        
        public static string ID_RADIOLOCK {
            get {
                return ResourceManager.GetString("ID_RADIOLOCK", resourceCulture);
            }
        }
        
        public static string ID_RADIOLOCKENABLE {
            get {
                return ResourceManager.GetString("ID_RADIOLOCKENABLE", resourceCulture);
            }
        }
        
        public static string ID_RADIOLOCKMANDATORYPASSWORD {
            get {
                return ResourceManager.GetString("ID_RADIOLOCKMANDATORYPASSWORD", resourceCulture);
            }
        }
        
        public static string ID_RADIOLOCKMAXIMUMPASSWORDLENGTH {
            get {
                return ResourceManager.GetString("ID_RADIOLOCKMAXIMUMPASSWORDLENGTH", resourceCulture);
            }
        }
        
        public static string ID_RADIOLOCKUNLOCKPASSWORD {
            get {
                return ResourceManager.GetString("ID_RADIOLOCKUNLOCKPASSWORD", resourceCulture);
            }
        }
        
        public static string ID_RADIOMIC {
            get {
                return ResourceManager.GetString("ID_RADIOMIC", resourceCulture);
            }
        }
        
        public static string ID_RADIOPROFILENAME {
            get {
                return ResourceManager.GetString("ID_RADIOPROFILENAME", resourceCulture);
            }
        }
        
        public static string ID_RADIOPROFILES {
            get {
                return ResourceManager.GetString("ID_RADIOPROFILES", resourceCulture);
            }
        }
        
        public static string ID_RADIOPROFILESELECTION {
            get {
                return ResourceManager.GetString("ID_RADIOPROFILESELECTION", resourceCulture);
            }
        }
        
        public static string ID_RADIOPROFILESTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_RADIOPROFILESTABLEVIEW", resourceCulture);
            }
        }
        
        public static string ID_RADIOREADPASSWORDENABLE {
            get {
                return ResourceManager.GetString("ID_RADIOREADPASSWORDENABLE", resourceCulture);
            }
        }
        
        public static string ID_RADIOSELECTION {
            get {
                return ResourceManager.GetString("ID_RADIOSELECTION", resourceCulture);
            }
        }
        
        public static string ID_RADIOTRACE {
            get {
                return ResourceManager.GetString("ID_RADIOTRACE", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIP {
            get {
                return ResourceManager.GetString("ID_RADIOVIP", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPIN1 {
            get {
                return ResourceManager.GetString("ID_RADIOVIPIN1", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPIN2 {
            get {
                return ResourceManager.GetString("ID_RADIOVIPIN2", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPIN3 {
            get {
                return ResourceManager.GetString("ID_RADIOVIPIN3", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPINBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_RADIOVIPINBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPOUT1 {
            get {
                return ResourceManager.GetString("ID_RADIOVIPOUT1", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPOUT2 {
            get {
                return ResourceManager.GetString("ID_RADIOVIPOUT2", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPOUT3 {
            get {
                return ResourceManager.GetString("ID_RADIOVIPOUT3", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPS {
            get {
                return ResourceManager.GetString("ID_RADIOVIPS", resourceCulture);
            }
        }
        
        public static string ID_RADIOVIPTABLE {
            get {
                return ResourceManager.GetString("ID_RADIOVIPTABLE", resourceCulture);
            }
        }
        
        public static string ID_RADIOWIDE {
            get {
                return ResourceManager.GetString("ID_RADIOWIDE", resourceCulture);
            }
        }
        
        public static string ID_RADIOWRITEPASSWORDENABLE {
            get {
                return ResourceManager.GetString("ID_RADIOWRITEPASSWORDENABLE", resourceCulture);
            }
        }
        
        public static string ID_RADIOWRITEPROTECTENABLED {
            get {
                return ResourceManager.GetString("ID_RADIOWRITEPROTECTENABLED", resourceCulture);
            }
        }
        
        public static string ID_RANDOMHOLDOFFTIME {
            get {
                return ResourceManager.GetString("ID_RANDOMHOLDOFFTIME", resourceCulture);
            }
        }
        
        public static string ID_RANGE {
            get {
                return ResourceManager.GetString("ID_RANGE", resourceCulture);
            }
        }
        
        public static string ID_RASWACNID {
            get {
                return ResourceManager.GetString("ID_RASWACNID", resourceCulture);
            }
        }
        
        public static string ID_RCNT {
            get {
                return ResourceManager.GetString("ID_RCNT", resourceCulture);
            }
        }
        
        public static string ID_READWRITEPASSWORD {
            get {
                return ResourceManager.GetString("ID_READWRITEPASSWORD", resourceCulture);
            }
        }
        
        public static string ID_READWRITEVOICEFILES {
            get {
                return ResourceManager.GetString("ID_READWRITEVOICEFILES", resourceCulture);
            }
        }
        
        public static string ID_RECEIVEIDLETIMEOUTMS {
            get {
                return ResourceManager.GetString("ID_RECEIVEIDLETIMEOUTMS", resourceCulture);
            }
        }
        
        public static string ID_RECEIVEONLYPERSONALITY {
            get {
                return ResourceManager.GetString("ID_RECEIVEONLYPERSONALITY", resourceCulture);
            }
        }
        
        public static string ID_RECENTCALLS {
            get {
                return ResourceManager.GetString("ID_RECENTCALLS", resourceCulture);
            }
        }
        
        public static string ID_RECORD {
            get {
                return ResourceManager.GetString("ID_RECORD", resourceCulture);
            }
        }
        
        public static string ID_RECORDAUDIO {
            get {
                return ResourceManager.GetString("ID_RECORDAUDIO", resourceCulture);
            }
        }
        
        public static string ID_RED {
            get {
                return ResourceManager.GetString("ID_RED", resourceCulture);
            }
        }
        
        public static string ID_REGIONALGOVERNANCE {
            get {
                return ResourceManager.GetString("ID_REGIONALGOVERNANCE", resourceCulture);
            }
        }
        
        public static string ID_REGISTRATION {
            get {
                return ResourceManager.GetString("ID_REGISTRATION", resourceCulture);
            }
        }
        
        public static string ID_REGISTRATIONCONTEXTACTIVATIONHOLDOFFTIMEMIN {
            get {
                return ResourceManager.GetString("ID_REGISTRATIONCONTEXTACTIVATIONHOLDOFFTIMEMIN", resourceCulture);
            }
        }
        
        public static string ID_REGISTRATIONPACKETDATAREGISTRATIONVERSION {
            get {
                return ResourceManager.GetString("ID_REGISTRATIONPACKETDATAREGISTRATIONVERSION", resourceCulture);
            }
        }
        
        public static string ID_REGISTRATIONRANDOMHOLDOFFTIME {
            get {
                return ResourceManager.GetString("ID_REGISTRATIONRANDOMHOLDOFFTIME", resourceCulture);
            }
        }
        
        public static string ID_REJECTENABLE {
            get {
                return ResourceManager.GetString("ID_REJECTENABLE", resourceCulture);
            }
        }
        
        public static string ID_REKEYREQUEST {
            get {
                return ResourceManager.GetString("ID_REKEYREQUEST", resourceCulture);
            }
        }
        
        public static string ID_REKEYREQUESTMODE {
            get {
                return ResourceManager.GetString("ID_REKEYREQUESTMODE", resourceCulture);
            }
        }
        
        public static string ID_REKEYREQUESTSTATUSALERTTONE {
            get {
                return ResourceManager.GetString("ID_REKEYREQUESTSTATUSALERTTONE", resourceCulture);
            }
        }
        
        public static string ID_REKEYREQUESTSTATUSALERTTONE_1 {
            get {
                return ResourceManager.GetString("ID_REKEYREQUESTSTATUSALERTTONE_1", resourceCulture);
            }
        }
        
        public static string ID_REKY {
            get {
                return ResourceManager.GetString("ID_REKY", resourceCulture);
            }
        }
        
        public static string ID_RELAY1 {
            get {
                return ResourceManager.GetString("ID_RELAY1", resourceCulture);
            }
        }
        
        public static string ID_RELAY10 {
            get {
                return ResourceManager.GetString("ID_RELAY10", resourceCulture);
            }
        }
        
        public static string ID_RELAY2 {
            get {
                return ResourceManager.GetString("ID_RELAY2", resourceCulture);
            }
        }
        
        public static string ID_RELAY3 {
            get {
                return ResourceManager.GetString("ID_RELAY3", resourceCulture);
            }
        }
        
        public static string ID_RELAY4 {
            get {
                return ResourceManager.GetString("ID_RELAY4", resourceCulture);
            }
        }
        
        public static string ID_RELAY5 {
            get {
                return ResourceManager.GetString("ID_RELAY5", resourceCulture);
            }
        }
        
        public static string ID_RELAY6 {
            get {
                return ResourceManager.GetString("ID_RELAY6", resourceCulture);
            }
        }
        
        public static string ID_RELAY7 {
            get {
                return ResourceManager.GetString("ID_RELAY7", resourceCulture);
            }
        }
        
        public static string ID_RELAY8 {
            get {
                return ResourceManager.GetString("ID_RELAY8", resourceCulture);
            }
        }
        
        public static string ID_RELAY9 {
            get {
                return ResourceManager.GetString("ID_RELAY9", resourceCulture);
            }
        }
        
        public static string ID_RELAYPATTERN {
            get {
                return ResourceManager.GetString("ID_RELAYPATTERN", resourceCulture);
            }
        }
        
        public static string ID_RELAYPATTERNBCOLIST {
            get {
                return ResourceManager.GetString("ID_RELAYPATTERNBCOLIST", resourceCulture);
            }
        }
        
        public static string ID_RELAYPATTERNERRORSTRATEGY {
            get {
                return ResourceManager.GetString("ID_RELAYPATTERNERRORSTRATEGY", resourceCulture);
            }
        }
        
        public static string ID_RELOCKTIMER {
            get {
                return ResourceManager.GetString("ID_RELOCKTIMER", resourceCulture);
            }
        }
        
        public static string ID_RELOCKTIMERSEC {
            get {
                return ResourceManager.GetString("ID_RELOCKTIMERSEC", resourceCulture);
            }
        }
        
        public static string ID_REMOTEMICSOURCE {
            get {
                return ResourceManager.GetString("ID_REMOTEMICSOURCE", resourceCulture);
            }
        }
        
        public static string ID_REMOTEMONITOR {
            get {
                return ResourceManager.GetString("ID_REMOTEMONITOR", resourceCulture);
            }
        }
        
        public static string ID_REMOTEMONITORRADIOTRACE {
            get {
                return ResourceManager.GetString("ID_REMOTEMONITORRADIOTRACE", resourceCulture);
            }
        }
        
        public static string ID_REMOTEMONITORRADIOTRACE_1 {
            get {
                return ResourceManager.GetString("ID_REMOTEMONITORRADIOTRACE_1", resourceCulture);
            }
        }
        
        public static string ID_REMOTEMONITORRADIOTRACEENABLE {
            get {
                return ResourceManager.GetString("ID_REMOTEMONITORRADIOTRACEENABLE", resourceCulture);
            }
        }
        
        public static string ID_REMOTEMONITORRADIOTRACEREMOTERADIOMODE {
            get {
                return ResourceManager.GetString("ID_REMOTEMONITORRADIOTRACEREMOTERADIOMODE", resourceCulture);
            }
        }
        
        public static string ID_REMOTEMONITORRADIOTRACETXBASETIMESEC {
            get {
                return ResourceManager.GetString("ID_REMOTEMONITORRADIOTRACETXBASETIMESEC", resourceCulture);
            }
        }
        
        public static string ID_REMOTEMONITORRADIOTRACETXBASETIMESEC_1 {
            get {
                return ResourceManager.GetString("ID_REMOTEMONITORRADIOTRACETXBASETIMESEC_1", resourceCulture);
            }
        }
        
        public static string ID_REMOTERADIOMODE {
            get {
                return ResourceManager.GetString("ID_REMOTERADIOMODE", resourceCulture);
            }
        }
        
        public static string ID_REMOTESITEINTERFACE {
            get {
                return ResourceManager.GetString("ID_REMOTESITEINTERFACE", resourceCulture);
            }
        }
        
        public static string ID_REMOTESITEINTERFACESYSTEM {
            get {
                return ResourceManager.GetString("ID_REMOTESITEINTERFACESYSTEM", resourceCulture);
            }
        }
        
        public static string ID_REPEATED {
            get {
                return ResourceManager.GetString("ID_REPEATED", resourceCulture);
            }
        }
        
        public static string ID_REPEATERACCESS {
            get {
                return ResourceManager.GetString("ID_REPEATERACCESS", resourceCulture);
            }
        }
        
        public static string ID_REPEATERACCESSBUTTON1PTT {
            get {
                return ResourceManager.GetString("ID_REPEATERACCESSBUTTON1PTT", resourceCulture);
            }
        }
        
        public static string ID_REPEATERACCESSBUTTON1PTTCODETYPE {
            get {
                return ResourceManager.GetString("ID_REPEATERACCESSBUTTON1PTTCODETYPE", resourceCulture);
            }
        }
        
        public static string ID_REPEATERACCESSBUTTON1PTTMDCREPEATERID {
            get {
                return ResourceManager.GetString("ID_REPEATERACCESSBUTTON1PTTMDCREPEATERID", resourceCulture);
            }
        }
        
        public static string ID_REPEATERACCESSBUTTON2 {
            get {
                return ResourceManager.GetString("ID_REPEATERACCESSBUTTON2", resourceCulture);
            }
        }
        
        public static string ID_REPEATERACCESSBUTTON2CODETYPE {
            get {
                return ResourceManager.GetString("ID_REPEATERACCESSBUTTON2CODETYPE", resourceCulture);
            }
        }
        
        public static string ID_REPEATERACCESSBUTTON2MDCREPEATERID {
            get {
                return ResourceManager.GetString("ID_REPEATERACCESSBUTTON2MDCREPEATERID", resourceCulture);
            }
        }
        
        public static string ID_REPEATERACCESSPRETIMEMS {
            get {
                return ResourceManager.GetString("ID_REPEATERACCESSPRETIMEMS", resourceCulture);
            }
        }
        
        public static string ID_REPEATERID {
            get {
                return ResourceManager.GetString("ID_REPEATERID", resourceCulture);
            }
        }
        
        public static string ID_REPEATERIDLIST {
            get {
                return ResourceManager.GetString("ID_REPEATERIDLIST", resourceCulture);
            }
        }
        
        public static string ID_REPROGRAMREQUEST {
            get {
                return ResourceManager.GetString("ID_REPROGRAMREQUEST", resourceCulture);
            }
        }
        
        public static string ID_REQUIRED {
            get {
                return ResourceManager.GetString("ID_REQUIRED", resourceCulture);
            }
        }
        
        public static string ID_RESPONDTOPOLLS {
            get {
                return ResourceManager.GetString("ID_RESPONDTOPOLLS", resourceCulture);
            }
        }
        
        public static string ID_RESPONLY {
            get {
                return ResourceManager.GetString("ID_RESPONLY", resourceCulture);
            }
        }
        
        public static string ID_RESPONSEKIND {
            get {
                return ResourceManager.GetString("ID_RESPONSEKIND", resourceCulture);
            }
        }
        
        public static string ID_RESPONSEPENDINGTIMESEC {
            get {
                return ResourceManager.GetString("ID_RESPONSEPENDINGTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_RESPONSESELECTOR {
            get {
                return ResourceManager.GetString("ID_RESPONSESELECTOR", resourceCulture);
            }
        }
        
        public static string ID_RESPONSETIMERMS {
            get {
                return ResourceManager.GetString("ID_RESPONSETIMERMS", resourceCulture);
            }
        }
        
        public static string ID_RETRYCONSTRANT {
            get {
                return ResourceManager.GetString("ID_RETRYCONSTRANT", resourceCulture);
            }
        }
        
        public static string ID_RETRYCOUNTER {
            get {
                return ResourceManager.GetString("ID_RETRYCOUNTER", resourceCulture);
            }
        }
        
        public static string ID_RETRYTIMERS {
            get {
                return ResourceManager.GetString("ID_RETRYTIMERS", resourceCulture);
            }
        }
        
        public static string ID_RETRYTIMERSLONGTIMERMIN {
            get {
                return ResourceManager.GetString("ID_RETRYTIMERSLONGTIMERMIN", resourceCulture);
            }
        }
        
        public static string ID_RETRYTIMERSNUMBEROFATTEMPTS {
            get {
                return ResourceManager.GetString("ID_RETRYTIMERSNUMBEROFATTEMPTS", resourceCulture);
            }
        }
        
        public static string ID_RETRYTIMERSSHORTTIMERSEC {
            get {
                return ResourceManager.GetString("ID_RETRYTIMERSSHORTTIMERSEC", resourceCulture);
            }
        }
        
        public static string ID_REVERSEBURSTTURNOFFCODE {
            get {
                return ResourceManager.GetString("ID_REVERSEBURSTTURNOFFCODE", resourceCulture);
            }
        }
        
        public static string ID_REVERT {
            get {
                return ResourceManager.GetString("ID_REVERT", resourceCulture);
            }
        }
        
        public static string ID_REVERTCHANNEL {
            get {
                return ResourceManager.GetString("ID_REVERTCHANNEL", resourceCulture);
            }
        }
        
        public static string ID_REVERTPTTID {
            get {
                return ResourceManager.GetString("ID_REVERTPTTID", resourceCulture);
            }
        }
        
        public static string ID_REVERTTALKGROUP {
            get {
                return ResourceManager.GetString("ID_REVERTTALKGROUP", resourceCulture);
            }
        }
        
        public static string ID_REVERTTALKGROUPREVERTTALKGROUP {
            get {
                return ResourceManager.GetString("ID_REVERTTALKGROUPREVERTTALKGROUP", resourceCulture);
            }
        }
        
        public static string ID_REVERTTALKGROUPREVERTTGKEYSELECT {
            get {
                return ResourceManager.GetString("ID_REVERTTALKGROUPREVERTTGKEYSELECT", resourceCulture);
            }
        }
        
        public static string ID_REVERTTALKGROUPREVERTTGSECURECLEARSTRAPPING {
            get {
                return ResourceManager.GetString("ID_REVERTTALKGROUPREVERTTGSECURECLEARSTRAPPING", resourceCulture);
            }
        }
        
        public static string ID_REVERTTALKGROUPREVERTTGSYSTEMID {
            get {
                return ResourceManager.GetString("ID_REVERTTALKGROUPREVERTTGSYSTEMID", resourceCulture);
            }
        }
        
        public static string ID_REVERTTALKGROUPREVERTTGWACNID {
            get {
                return ResourceManager.GetString("ID_REVERTTALKGROUPREVERTTGWACNID", resourceCulture);
            }
        }
        
        public static string ID_REVERTTGKEYSELECT {
            get {
                return ResourceManager.GetString("ID_REVERTTGKEYSELECT", resourceCulture);
            }
        }
        
        public static string ID_REVERTTGSECURECLEARSTRAPPING {
            get {
                return ResourceManager.GetString("ID_REVERTTGSECURECLEARSTRAPPING", resourceCulture);
            }
        }
        
        public static string ID_REVERTTGSYSTEMID {
            get {
                return ResourceManager.GetString("ID_REVERTTGSYSTEMID", resourceCulture);
            }
        }
        
        public static string ID_REVERTTGWACNID {
            get {
                return ResourceManager.GetString("ID_REVERTTGWACNID", resourceCulture);
            }
        }
        
        public static string ID_REVERTTYPE {
            get {
                return ResourceManager.GetString("ID_REVERTTYPE", resourceCulture);
            }
        }
        
        public static string ID_REVERTZONE {
            get {
                return ResourceManager.GetString("ID_REVERTZONE", resourceCulture);
            }
        }
        
        public static string ID_RFMODEM {
            get {
                return ResourceManager.GetString("ID_RFMODEM", resourceCulture);
            }
        }
        
        public static string ID_RFSS {
            get {
                return ResourceManager.GetString("ID_RFSS", resourceCulture);
            }
        }
        
        public static string ID_RFSSALIASNUMBER {
            get {
                return ResourceManager.GetString("ID_RFSSALIASNUMBER", resourceCulture);
            }
        }
        
        public static string ID_RFSSDEBOUNCETIMERSEC {
            get {
                return ResourceManager.GetString("ID_RFSSDEBOUNCETIMERSEC", resourceCulture);
            }
        }
        
        public static string ID_RFSSID {
            get {
                return ResourceManager.GetString("ID_RFSSID", resourceCulture);
            }
        }
        
        public static string ID_RFSSRESPONSETIMEMS {
            get {
                return ResourceManager.GetString("ID_RFSSRESPONSETIMEMS", resourceCulture);
            }
        }
        
        public static string ID_RIGHTARROW {
            get {
                return ResourceManager.GetString("ID_RIGHTARROW", resourceCulture);
            }
        }
    }
}
