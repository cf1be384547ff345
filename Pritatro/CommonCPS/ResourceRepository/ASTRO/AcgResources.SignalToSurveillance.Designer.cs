namespace Pritatro.CommonCPS.ResourceRepository.ASTRO {
    public partial class AcgResources {
        
        public static string ID_SIG1 {
            get {
                return ResourceManager.GetString("ID_SIG1", resourceCulture);
            }
        }
        
        public static string ID_SIG2 {
            get {
                return ResourceManager.GetString("ID_SIG2", resourceCulture);
            }
        }
        
        public static string ID_SIG3 {
            get {
                return ResourceManager.GetString("ID_SIG3", resourceCulture);
            }
        }
        
        public static string ID_SIG4DISP {
            get {
                return ResourceManager.GetString("ID_SIG4DISP", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTBUTTONLISTID {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTBUTTONLISTID", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTBUTTONLISTKEY {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTBUTTONLISTKEY", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTO5M5MXCHIEFCHBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTO5M5MXCHIEFCHBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTNONPROGRAMMABLEBUTTON {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTNONPROGRAMMABLEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTNONPROGRAMMABLEBUTTONLIST {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTNONPROGRAMMABLEBUTTONLIST", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTNONPROGRAMMABLEBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTNONPROGRAMMABLEBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTPROGRAMMABLEBUTTON {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTPROGRAMMABLEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTPROGRAMMABLEBUTTONLIST {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTPROGRAMMABLEBUTTONLIST", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTPROGRAMMABLEBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_SIGNALINDEPENDENTPRODUCTINDEPENDENTPROGRAMMABLEBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_SIGNALING {
            get {
                return ResourceManager.GetString("ID_SIGNALING", resourceCulture);
            }
        }
        
        public static string ID_SIGNALINGTYPE {
            get {
                return ResourceManager.GetString("ID_SIGNALINGTYPE", resourceCulture);
            }
        }
        
        public static string ID_SIGNNONPRG {
            get {
                return ResourceManager.GetString("ID_SIGNNONPRG", resourceCulture);
            }
        }
        
        public static string ID_SIGNPRG {
            get {
                return ResourceManager.GetString("ID_SIGNPRG", resourceCulture);
            }
        }
        
        public static string ID_SILENT {
            get {
                return ResourceManager.GetString("ID_SILENT", resourceCulture);
            }
        }
        
        public static string ID_SILENTALARM {
            get {
                return ResourceManager.GetString("ID_SILENTALARM", resourceCulture);
            }
        }
        
        public static string ID_SILENTAUDIOTXPERIODSEC {
            get {
                return ResourceManager.GetString("ID_SILENTAUDIOTXPERIODSEC", resourceCulture);
            }
        }
        
        public static string ID_SINGLETONEFREQUENCYLIST {
            get {
                return ResourceManager.GetString("ID_SINGLETONEFREQUENCYLIST", resourceCulture);
            }
        }
        
        public static string ID_SINGLETONEFREQUENCYTABLE {
            get {
                return ResourceManager.GetString("ID_SINGLETONEFREQUENCYTABLE", resourceCulture);
            }
        }
        
        public static string ID_SINGLEWARNINGTONE {
            get {
                return ResourceManager.GetString("ID_SINGLEWARNINGTONE", resourceCulture);
            }
        }
        
        public static string ID_SIREN {
            get {
                return ResourceManager.GetString("ID_SIREN", resourceCulture);
            }
        }
        
        public static string ID_SIRENAIRHORN {
            get {
                return ResourceManager.GetString("ID_SIRENAIRHORN", resourceCulture);
            }
        }
        
        public static string ID_SIRENANDLIGHTSKEYPADENABLE {
            get {
                return ResourceManager.GetString("ID_SIRENANDLIGHTSKEYPADENABLE", resourceCulture);
            }
        }
        
        public static string ID_SIRENHILO {
            get {
                return ResourceManager.GetString("ID_SIRENHILO", resourceCulture);
            }
        }
        
        public static string ID_SIRENHILO_1 {
            get {
                return ResourceManager.GetString("ID_SIRENHILO_1", resourceCulture);
            }
        }
        
        public static string ID_SIRENHILOAIRHORNTONES {
            get {
                return ResourceManager.GetString("ID_SIRENHILOAIRHORNTONES", resourceCulture);
            }
        }
        
        public static string ID_SIRENIGNITIONSENSE {
            get {
                return ResourceManager.GetString("ID_SIRENIGNITIONSENSE", resourceCulture);
            }
        }
        
        public static string ID_SIRENMANUAL {
            get {
                return ResourceManager.GetString("ID_SIRENMANUAL", resourceCulture);
            }
        }
        
        public static string ID_SIRENMANUALTONE {
            get {
                return ResourceManager.GetString("ID_SIRENMANUALTONE", resourceCulture);
            }
        }
        
        public static string ID_SIRENOFF {
            get {
                return ResourceManager.GetString("ID_SIRENOFF", resourceCulture);
            }
        }
        
        public static string ID_SIRENON {
            get {
                return ResourceManager.GetString("ID_SIRENON", resourceCulture);
            }
        }
        
        public static string ID_SIRENOPERATION {
            get {
                return ResourceManager.GetString("ID_SIRENOPERATION", resourceCulture);
            }
        }
        
        public static string ID_SIRENPA {
            get {
                return ResourceManager.GetString("ID_SIRENPA", resourceCulture);
            }
        }
        
        public static string ID_SIRENPA_1 {
            get {
                return ResourceManager.GetString("ID_SIRENPA_1", resourceCulture);
            }
        }
        
        public static string ID_SIRENPAAFTERRESET {
            get {
                return ResourceManager.GetString("ID_SIRENPAAFTERRESET", resourceCulture);
            }
        }
        
        public static string ID_SIRENPAFATALERROR {
            get {
                return ResourceManager.GetString("ID_SIRENPAFATALERROR", resourceCulture);
            }
        }
        
        public static string ID_SIRENPAONLY {
            get {
                return ResourceManager.GetString("ID_SIRENPAONLY", resourceCulture);
            }
        }
        
        public static string ID_SIRENPASYSTEMLOOKUP {
            get {
                return ResourceManager.GetString("ID_SIRENPASYSTEMLOOKUP", resourceCulture);
            }
        }
        
        public static string ID_SIRENSIRENIGNITIONSENSE {
            get {
                return ResourceManager.GetString("ID_SIRENSIRENIGNITIONSENSE", resourceCulture);
            }
        }
        
        public static string ID_SIRENTYPE {
            get {
                return ResourceManager.GetString("ID_SIRENTYPE", resourceCulture);
            }
        }
        
        public static string ID_SIRENTYPEERRORSTRATEGY {
            get {
                return ResourceManager.GetString("ID_SIRENTYPEERRORSTRATEGY", resourceCulture);
            }
        }
        
        public static string ID_SIRENWAIL {
            get {
                return ResourceManager.GetString("ID_SIRENWAIL", resourceCulture);
            }
        }
        
        public static string ID_SIRENYELP {
            get {
                return ResourceManager.GetString("ID_SIRENYELP", resourceCulture);
            }
        }
        
        public static string ID_SITE {
            get {
                return ResourceManager.GetString("ID_SITE", resourceCulture);
            }
        }
        
        public static string ID_SITE_1 {
            get {
                return ResourceManager.GetString("ID_SITE_1", resourceCulture);
            }
        }
        
        public static string ID_SITE1 {
            get {
                return ResourceManager.GetString("ID_SITE1", resourceCulture);
            }
        }
        
        public static string ID_SITEALIAS {
            get {
                return ResourceManager.GetString("ID_SITEALIAS", resourceCulture);
            }
        }
        
        public static string ID_SITEALIASENABLE {
            get {
                return ResourceManager.GetString("ID_SITEALIASENABLE", resourceCulture);
            }
        }
        
        public static string ID_SITEALIASTEXT {
            get {
                return ResourceManager.GetString("ID_SITEALIASTEXT", resourceCulture);
            }
        }
        
        public static string ID_SITEALIASTYPE {
            get {
                return ResourceManager.GetString("ID_SITEALIASTYPE", resourceCulture);
            }
        }
        
        public static string ID_SITEDISPLSRCH {
            get {
                return ResourceManager.GetString("ID_SITEDISPLSRCH", resourceCulture);
            }
        }
        
        public static string ID_SITEID {
            get {
                return ResourceManager.GetString("ID_SITEID", resourceCulture);
            }
        }
        
        public static string ID_SITELOCKUNLOCK {
            get {
                return ResourceManager.GetString("ID_SITELOCKUNLOCK", resourceCulture);
            }
        }
        
        public static string ID_SITENUMBER {
            get {
                return ResourceManager.GetString("ID_SITENUMBER", resourceCulture);
            }
        }
        
        public static string ID_SITESELECTABLEALERT {
            get {
                return ResourceManager.GetString("ID_SITESELECTABLEALERT", resourceCulture);
            }
        }
        
        public static string ID_SITESELECTABLEALERTALIASTEXTLISTSELECTION {
            get {
                return ResourceManager.GetString("ID_SITESELECTABLEALERTALIASTEXTLISTSELECTION", resourceCulture);
            }
        }
        
        public static string ID_SITESELECTABLEALERTLISTSELECTION {
            get {
                return ResourceManager.GetString("ID_SITESELECTABLEALERTLISTSELECTION", resourceCulture);
            }
        }
        
        public static string ID_SITESELECTABLEALERTSITESELECTABLEALERTALIASTEXTLISTSELECTION {
            get {
                return ResourceManager.GetString("ID_SITESELECTABLEALERTSITESELECTABLEALERTALIASTEXTLISTSELECTION", resourceCulture);
            }
        }
        
        public static string ID_SITESELECTABLEALERTSITESELECTABLEALERTLISTSELECTION {
            get {
                return ResourceManager.GetString("ID_SITESELECTABLEALERTSITESELECTABLEALERTLISTSELECTION", resourceCulture);
            }
        }
        
        public static string ID_SITESELECTABLEALERTTABLE {
            get {
                return ResourceManager.GetString("ID_SITESELECTABLEALERTTABLE", resourceCulture);
            }
        }
        
        public static string ID_SITETRUNKING {
            get {
                return ResourceManager.GetString("ID_SITETRUNKING", resourceCulture);
            }
        }
        
        public static string ID_SITETRUNKINGINDICATOR {
            get {
                return ResourceManager.GetString("ID_SITETRUNKINGINDICATOR", resourceCulture);
            }
        }
        
        public static string ID_SIX6 {
            get {
                return ResourceManager.GetString("ID_SIX6", resourceCulture);
            }
        }
        
        public static string ID_SLOTA {
            get {
                return ResourceManager.GetString("ID_SLOTA", resourceCulture);
            }
        }
        
        public static string ID_SLOTB {
            get {
                return ResourceManager.GetString("ID_SLOTB", resourceCulture);
            }
        }
        
        public static string ID_SLOTSIZE {
            get {
                return ResourceManager.GetString("ID_SLOTSIZE", resourceCulture);
            }
        }
        
        public static string ID_SLOWSCROLLCOUNT {
            get {
                return ResourceManager.GetString("ID_SLOWSCROLLCOUNT", resourceCulture);
            }
        }
        
        public static string ID_SLOWSCROLLRATEMS {
            get {
                return ResourceManager.GetString("ID_SLOWSCROLLRATEMS", resourceCulture);
            }
        }
        
        public static string ID_SMARTKEYFOBBUTTONS {
            get {
                return ResourceManager.GetString("ID_SMARTKEYFOBBUTTONS", resourceCulture);
            }
        }
        
        public static string ID_SMARTKEYFOBBUTTONTABLE {
            get {
                return ResourceManager.GetString("ID_SMARTKEYFOBBUTTONTABLE", resourceCulture);
            }
        }
        
        public static string ID_SMARTKEYFOBSLOCKUNLOCKSWITCH {
            get {
                return ResourceManager.GetString("ID_SMARTKEYFOBSLOCKUNLOCKSWITCH", resourceCulture);
            }
        }
        
        public static string ID_SMARTLOWBATTERYALERT {
            get {
                return ResourceManager.GetString("ID_SMARTLOWBATTERYALERT", resourceCulture);
            }
        }
        
        public static string ID_SMARTLOWBATTERYTHRESHOLD {
            get {
                return ResourceManager.GetString("ID_SMARTLOWBATTERYTHRESHOLD", resourceCulture);
            }
        }
        
        public static string ID_SMARTPTT {
            get {
                return ResourceManager.GetString("ID_SMARTPTT", resourceCulture);
            }
        }
        
        public static string ID_SMARTPTTQUICKKEYOVERRIDE {
            get {
                return ResourceManager.GetString("ID_SMARTPTTQUICKKEYOVERRIDE", resourceCulture);
            }
        }
        
        public static string ID_SMARTPTTQUICKKEYTIMERMS {
            get {
                return ResourceManager.GetString("ID_SMARTPTTQUICKKEYTIMERMS", resourceCulture);
            }
        }
        
        public static string ID_SMARTPTTRETRYTIMERMS {
            get {
                return ResourceManager.GetString("ID_SMARTPTTRETRYTIMERMS", resourceCulture);
            }
        }
        
        public static string ID_SMARTPTTSMARTPTTQUICKKEYTIMERMS {
            get {
                return ResourceManager.GetString("ID_SMARTPTTSMARTPTTQUICKKEYTIMERMS", resourceCulture);
            }
        }
        
        public static string ID_SMARTPTTSMARTPTTRETRYTIMERMS {
            get {
                return ResourceManager.GetString("ID_SMARTPTTSMARTPTTRETRYTIMERMS", resourceCulture);
            }
        }
        
        public static string ID_SMARTPTTSMARTPTTTYPE {
            get {
                return ResourceManager.GetString("ID_SMARTPTTSMARTPTTTYPE", resourceCulture);
            }
        }
        
        public static string ID_SMARTPTTTYPE {
            get {
                return ResourceManager.GetString("ID_SMARTPTTTYPE", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONE {
            get {
                return ResourceManager.GetString("ID_SMARTZONE", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONE_1 {
            get {
                return ResourceManager.GetString("ID_SMARTZONE_1", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEAFFILIATIONHOLDOFFSEC {
            get {
                return ResourceManager.GetString("ID_SMARTZONEAFFILIATIONHOLDOFFSEC", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEFAILSOFTINACTIVITYSEC {
            get {
                return ResourceManager.GetString("ID_SMARTZONEFAILSOFTINACTIVITYSEC", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEFILTERCONSTANTS {
            get {
                return ResourceManager.GetString("ID_SMARTZONEFILTERCONSTANTS", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEFILTERCONSTANTSFILTERCONSTANTK1 {
            get {
                return ResourceManager.GetString("ID_SMARTZONEFILTERCONSTANTSFILTERCONSTANTK1", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEFILTERCONSTANTSFILTERCONSTANTK2 {
            get {
                return ResourceManager.GetString("ID_SMARTZONEFILTERCONSTANTSFILTERCONSTANTK2", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEFILTERCONSTANTSFILTERCONSTANTK3 {
            get {
                return ResourceManager.GetString("ID_SMARTZONEFILTERCONSTANTSFILTERCONSTANTK3", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEFULLSPECTRUMCONTROLCHANNELSCAN {
            get {
                return ResourceManager.GetString("ID_SMARTZONEFULLSPECTRUMCONTROLCHANNELSCAN", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEFULLSPECTRUMCONTROLCHANNELSCANTIMERSEC {
            get {
                return ResourceManager.GetString("ID_SMARTZONEFULLSPECTRUMCONTROLCHANNELSCANTIMERSEC", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEHOLDOFFDELAYSEC {
            get {
                return ResourceManager.GetString("ID_SMARTZONEHOLDOFFDELAYSEC", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEINTERNALRADIOHOLDOFFMIN {
            get {
                return ResourceManager.GetString("ID_SMARTZONEINTERNALRADIOHOLDOFFMIN", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONEOMNILINK {
            get {
                return ResourceManager.GetString("ID_SMARTZONEOMNILINK", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONERSSITHRESHOLDS {
            get {
                return ResourceManager.GetString("ID_SMARTZONERSSITHRESHOLDS", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONERSSITHRESHOLDSRSSIACCEPTABLETHRESHOLD {
            get {
                return ResourceManager.GetString("ID_SMARTZONERSSITHRESHOLDSRSSIACCEPTABLETHRESHOLD", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONERSSITHRESHOLDSRSSIEXCELLENTTHRESHOLD {
            get {
                return ResourceManager.GetString("ID_SMARTZONERSSITHRESHOLDSRSSIEXCELLENTTHRESHOLD", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONERSSITHRESHOLDSRSSIGOODTHRESHOLD {
            get {
                return ResourceManager.GetString("ID_SMARTZONERSSITHRESHOLDSRSSIGOODTHRESHOLD", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONERSSITHRESHOLDSRSSIVERYGOODTHRESHOLD {
            get {
                return ResourceManager.GetString("ID_SMARTZONERSSITHRESHOLDSRSSIVERYGOODTHRESHOLD", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONERSSITHRESHOLDSSTRONGSIGNALROAMING {
            get {
                return ResourceManager.GetString("ID_SMARTZONERSSITHRESHOLDSSTRONGSIGNALROAMING", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONETHRESHOLDCONSTANTS {
            get {
                return ResourceManager.GetString("ID_SMARTZONETHRESHOLDCONSTANTS", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONETHRESHOLDCONSTANTSFILTERTHRESHOLDCONSTANTT1 {
            get {
                return ResourceManager.GetString("ID_SMARTZONETHRESHOLDCONSTANTSFILTERTHRESHOLDCONSTANTT1", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONETHRESHOLDCONSTANTSFILTERTHRESHOLDCONSTANTT2 {
            get {
                return ResourceManager.GetString("ID_SMARTZONETHRESHOLDCONSTANTSFILTERTHRESHOLDCONSTANTT2", resourceCulture);
            }
        }
        
        public static string ID_SMARTZONETHRESHOLDCONSTANTSFILTERTHRESHOLDCONSTANTT3 {
            get {
                return ResourceManager.GetString("ID_SMARTZONETHRESHOLDCONSTANTSFILTERTHRESHOLDCONSTANTT3", resourceCulture);
            }
        }
        
        public static string ID_SNDCPV1 {
            get {
                return ResourceManager.GetString("ID_SNDCPV1", resourceCulture);
            }
        }
        
        public static string ID_SNDCPV3 {
            get {
                return ResourceManager.GetString("ID_SNDCPV3", resourceCulture);
            }
        }
        
        public static string ID_SNMPTRAPS {
            get {
                return ResourceManager.GetString("ID_SNMPTRAPS", resourceCulture);
            }
        }
        
        public static string ID_SOFTIDFEATUREENABLE {
            get {
                return ResourceManager.GetString("ID_SOFTIDFEATUREENABLE", resourceCulture);
            }
        }
        
        public static string ID_SOFTIDUSERNAME {
            get {
                return ResourceManager.GetString("ID_SOFTIDUSERNAME", resourceCulture);
            }
        }
        
        public static string ID_SOFTIDUSERNAMEDISPLAYTEXTSIZE {
            get {
                return ResourceManager.GetString("ID_SOFTIDUSERNAMEDISPLAYTEXTSIZE", resourceCulture);
            }
        }
        
        public static string ID_SOFTKEY1LEFT {
            get {
                return ResourceManager.GetString("ID_SOFTKEY1LEFT", resourceCulture);
            }
        }
        
        public static string ID_SOFTKEY2 {
            get {
                return ResourceManager.GetString("ID_SOFTKEY2", resourceCulture);
            }
        }
        
        public static string ID_SOFTKEY3MIDDLE {
            get {
                return ResourceManager.GetString("ID_SOFTKEY3MIDDLE", resourceCulture);
            }
        }
        
        public static string ID_SOFTKEY4 {
            get {
                return ResourceManager.GetString("ID_SOFTKEY4", resourceCulture);
            }
        }
        
        public static string ID_SOFTKEY5RIGHT {
            get {
                return ResourceManager.GetString("ID_SOFTKEY5RIGHT", resourceCulture);
            }
        }
        
        public static string ID_SOFTPOWEROFF {
            get {
                return ResourceManager.GetString("ID_SOFTPOWEROFF", resourceCulture);
            }
        }
        
        public static string ID_SOURCE {
            get {
                return ResourceManager.GetString("ID_SOURCE", resourceCulture);
            }
        }
        
        public static string ID_SPANISH {
            get {
                return ResourceManager.GetString("ID_SPANISH", resourceCulture);
            }
        }
        
        public static string ID_SPEAKERAUDIOROUTING {
            get {
                return ResourceManager.GetString("ID_SPEAKERAUDIOROUTING", resourceCulture);
            }
        }
        
        public static string ID_SPECIFIED {
            get {
                return ResourceManager.GetString("ID_SPECIFIED", resourceCulture);
            }
        }
        
        public static string ID_SPKR {
            get {
                return ResourceManager.GetString("ID_SPKR", resourceCulture);
            }
        }
        
        public static string ID_SPLINTERCHANNEL {
            get {
                return ResourceManager.GetString("ID_SPLINTERCHANNEL", resourceCulture);
            }
        }
        
        public static string ID_SQL {
            get {
                return ResourceManager.GetString("ID_SQL", resourceCulture);
            }
        }
        
        public static string ID_SQUELCHFINETUNE {
            get {
                return ResourceManager.GetString("ID_SQUELCHFINETUNE", resourceCulture);
            }
        }
        
        public static string ID_SQUELCHPERPERSONALITY {
            get {
                return ResourceManager.GetString("ID_SQUELCHPERPERSONALITY", resourceCulture);
            }
        }
        
        public static string ID_SSA {
            get {
                return ResourceManager.GetString("ID_SSA", resourceCulture);
            }
        }
        
        public static string ID_STANDARD {
            get {
                return ResourceManager.GetString("ID_STANDARD", resourceCulture);
            }
        }
        
        public static string ID_STANDBYCHIRPSEC {
            get {
                return ResourceManager.GetString("ID_STANDBYCHIRPSEC", resourceCulture);
            }
        }
        
        public static string ID_STAR_KEY {
            get {
                return ResourceManager.GetString("ID_STAR_KEY", resourceCulture);
            }
        }
        
        public static string ID_STARTFREQUENCYSPLITMHZ {
            get {
                return ResourceManager.GetString("ID_STARTFREQUENCYSPLITMHZ", resourceCulture);
            }
        }
        
        public static string ID_STARTSEQUENCE {
            get {
                return ResourceManager.GetString("ID_STARTSEQUENCE", resourceCulture);
            }
        }
        
        public static string ID_STATIC {
            get {
                return ResourceManager.GetString("ID_STATIC", resourceCulture);
            }
        }
        
        public static string ID_STATICNATIPADDRESS {
            get {
                return ResourceManager.GetString("ID_STATICNATIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_STATUS {
            get {
                return ResourceManager.GetString("ID_STATUS", resourceCulture);
            }
        }
        
        public static string ID_STATUS_1 {
            get {
                return ResourceManager.GetString("ID_STATUS_1", resourceCulture);
            }
        }
        
        public static string ID_STATUS1 {
            get {
                return ResourceManager.GetString("ID_STATUS1", resourceCulture);
            }
        }
        
        public static string ID_STATUSALERTTONE {
            get {
                return ResourceManager.GetString("ID_STATUSALERTTONE", resourceCulture);
            }
        }
        
        public static string ID_STATUSALIAS {
            get {
                return ResourceManager.GetString("ID_STATUSALIAS", resourceCulture);
            }
        }
        
        public static string ID_STATUSALIASENABLE {
            get {
                return ResourceManager.GetString("ID_STATUSALIASENABLE", resourceCulture);
            }
        }
        
        public static string ID_STATUSALIASITEM {
            get {
                return ResourceManager.GetString("ID_STATUSALIASITEM", resourceCulture);
            }
        }
        
        public static string ID_STATUSALIASLIST {
            get {
                return ResourceManager.GetString("ID_STATUSALIASLIST", resourceCulture);
            }
        }
        
        public static string ID_STATUSALIASNUMBER {
            get {
                return ResourceManager.GetString("ID_STATUSALIASNUMBER", resourceCulture);
            }
        }
        
        public static string ID_STATUSALIASTABLE {
            get {
                return ResourceManager.GetString("ID_STATUSALIASTABLE", resourceCulture);
            }
        }
        
        public static string ID_STATUSALIASTEXT {
            get {
                return ResourceManager.GetString("ID_STATUSALIASTEXT", resourceCulture);
            }
        }
        
        public static string ID_STATUSAUTOEXIT {
            get {
                return ResourceManager.GetString("ID_STATUSAUTOEXIT", resourceCulture);
            }
        }
        
        public static string ID_STATUSENABLE {
            get {
                return ResourceManager.GetString("ID_STATUSENABLE", resourceCulture);
            }
        }
        
        public static string ID_STATUSMESSAGE {
            get {
                return ResourceManager.GetString("ID_STATUSMESSAGE", resourceCulture);
            }
        }
        
        public static string ID_STATUSMESSAGEMESSAGEENABLE {
            get {
                return ResourceManager.GetString("ID_STATUSMESSAGEMESSAGEENABLE", resourceCulture);
            }
        }
        
        public static string ID_STATUSMESSAGESTATUSENABLE {
            get {
                return ResourceManager.GetString("ID_STATUSMESSAGESTATUSENABLE", resourceCulture);
            }
        }
        
        public static string ID_STATUSNUMBEROFATTEMPTS {
            get {
                return ResourceManager.GetString("ID_STATUSNUMBEROFATTEMPTS", resourceCulture);
            }
        }
        
        public static string ID_STATUSREQUEST {
            get {
                return ResourceManager.GetString("ID_STATUSREQUEST", resourceCulture);
            }
        }
        
        public static string ID_STATUSVADDETCOUNT {
            get {
                return ResourceManager.GetString("ID_STATUSVADDETCOUNT", resourceCulture);
            }
        }
        
        public static string ID_STATUSVADDETTHRESHDBQ8 {
            get {
                return ResourceManager.GetString("ID_STATUSVADDETTHRESHDBQ8", resourceCulture);
            }
        }
        
        public static string ID_STEALTH {
            get {
                return ResourceManager.GetString("ID_STEALTH", resourceCulture);
            }
        }
        
        public static string ID_STEALTHMODE {
            get {
                return ResourceManager.GetString("ID_STEALTHMODE", resourceCulture);
            }
        }
        
        public static string ID_STEALTHMODEDISABLELIGHTSLEDS {
            get {
                return ResourceManager.GetString("ID_STEALTHMODEDISABLELIGHTSLEDS", resourceCulture);
            }
        }
        
        public static string ID_STEALTHMODEDISABLETONES {
            get {
                return ResourceManager.GetString("ID_STEALTHMODEDISABLETONES", resourceCulture);
            }
        }
        
        public static string ID_STOPSEQUENCE {
            get {
                return ResourceManager.GetString("ID_STOPSEQUENCE", resourceCulture);
            }
        }
        
        public static string ID_STRAPPED {
            get {
                return ResourceManager.GetString("ID_STRAPPED", resourceCulture);
            }
        }
        
        public static string ID_STRONGINTERFERENCE {
            get {
                return ResourceManager.GetString("ID_STRONGINTERFERENCE", resourceCulture);
            }
        }
        
        public static string ID_STRONGSIGNALROAMING {
            get {
                return ResourceManager.GetString("ID_STRONGSIGNALROAMING", resourceCulture);
            }
        }
        
        public static string ID_STS {
            get {
                return ResourceManager.GetString("ID_STS", resourceCulture);
            }
        }
        
        public static string ID_STSMSGINDEX {
            get {
                return ResourceManager.GetString("ID_STSMSGINDEX", resourceCulture);
            }
        }
        
        public static string ID_STUN {
            get {
                return ResourceManager.GetString("ID_STUN", resourceCulture);
            }
        }
        
        public static string ID_STUNOPERATION {
            get {
                return ResourceManager.GetString("ID_STUNOPERATION", resourceCulture);
            }
        }
        
        public static string ID_STYL {
            get {
                return ResourceManager.GetString("ID_STYL", resourceCulture);
            }
        }
        
        public static string ID_SUBSCRIBERAIRINTERFACEIPADDRESS {
            get {
                return ResourceManager.GetString("ID_SUBSCRIBERAIRINTERFACEIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_SUBSCRIBERIPADDRESS {
            get {
                return ResourceManager.GetString("ID_SUBSCRIBERIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_SUBSCRIBEROTARPORT {
            get {
                return ResourceManager.GetString("ID_SUBSCRIBEROTARPORT", resourceCulture);
            }
        }
        
        public static string ID_SURVEILLANCE {
            get {
                return ResourceManager.GetString("ID_SURVEILLANCE", resourceCulture);
            }
        }
        
        public static string ID_SURVEILLANCEMODE {
            get {
                return ResourceManager.GetString("ID_SURVEILLANCEMODE", resourceCulture);
            }
        }
        
        public static string ID_SURVEILLANCEMODEDISABLELIGHTS {
            get {
                return ResourceManager.GetString("ID_SURVEILLANCEMODEDISABLELIGHTS", resourceCulture);
            }
        }
    }
}
