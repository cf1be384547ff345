namespace Pritatro.CommonCPS.ResourceRepository.ASTRO {
    public partial class AcgResources {
        
        public static string ID_CB {
            get {
                return ResourceManager.GetString("ID_CB", resourceCulture);
            }
        }
        
        public static string ID_CCAPDAC {
            get {
                return ResourceManager.GetString("ID_CCAPDAC", resourceCulture);
            }
        }
        
        public static string ID_CCAPDACLIST {
            get {
                return ResourceManager.GetString("ID_CCAPDACLIST", resourceCulture);
            }
        }
        
        public static string ID_CHAN {
            get {
                return ResourceManager.GetString("ID_CHAN", resourceCulture);
            }
        }
        
        public static string ID_CHANNEL {
            get {
                return ResourceManager.GetString("ID_CHANNEL", resourceCulture);
            }
        }
        
        public static string ID_CHANNELANNOUNCEMENT {
            get {
                return ResourceManager.GetString("ID_CHANNELANNOUNCEMENT", resourceCulture);
            }
        }
        
        public static string ID_CHANNELASSIGNMENTLIST {
            get {
                return ResourceManager.GetString("ID_CHANNELASSIGNMENTLIST", resourceCulture);
            }
        }
        
        public static string ID_CHANNELASSIGNMENTTYPE {
            get {
                return ResourceManager.GetString("ID_CHANNELASSIGNMENTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CHANNELBANDWIDTHKHZ {
            get {
                return ResourceManager.GetString("ID_CHANNELBANDWIDTHKHZ", resourceCulture);
            }
        }
        
        public static string ID_CHANNELCHANGEONHUB {
            get {
                return ResourceManager.GetString("ID_CHANNELCHANGEONHUB", resourceCulture);
            }
        }
        
        public static string ID_CHANNELCONTROLLOCKOUTWITHACC {
            get {
                return ResourceManager.GetString("ID_CHANNELCONTROLLOCKOUTWITHACC", resourceCulture);
            }
        }
        
        public static string ID_CHANNELCONTROLLOCKOUTWITHRSM {
            get {
                return ResourceManager.GetString("ID_CHANNELCONTROLLOCKOUTWITHRSM", resourceCulture);
            }
        }
        
        public static string ID_CHANNELDELAYSEC {
            get {
                return ResourceManager.GetString("ID_CHANNELDELAYSEC", resourceCulture);
            }
        }
        
        public static string ID_CHANNELDOWN {
            get {
                return ResourceManager.GetString("ID_CHANNELDOWN", resourceCulture);
            }
        }
        
        public static string ID_CHANNELID {
            get {
                return ResourceManager.GetString("ID_CHANNELID", resourceCulture);
            }
        }
        
        public static string ID_CHANNELNAME {
            get {
                return ResourceManager.GetString("ID_CHANNELNAME", resourceCulture);
            }
        }
        
        public static string ID_CHANNELRANGESMHZ {
            get {
                return ResourceManager.GetString("ID_CHANNELRANGESMHZ", resourceCulture);
            }
        }
        
        public static string ID_CHANNELS {
            get {
                return ResourceManager.GetString("ID_CHANNELS", resourceCulture);
            }
        }
        
        public static string ID_CHANNELSEARCH {
            get {
                return ResourceManager.GetString("ID_CHANNELSEARCH", resourceCulture);
            }
        }
        
        public static string ID_CHANNELSELECT {
            get {
                return ResourceManager.GetString("ID_CHANNELSELECT", resourceCulture);
            }
        }
        
        public static string ID_CHANNELSELECTORONSWITCH {
            get {
                return ResourceManager.GetString("ID_CHANNELSELECTORONSWITCH", resourceCulture);
            }
        }
        
        public static string ID_CHANNELSPACINGKHZ {
            get {
                return ResourceManager.GetString("ID_CHANNELSPACINGKHZ", resourceCulture);
            }
        }
        
        public static string ID_CHANNELSUBSELECT {
            get {
                return ResourceManager.GetString("ID_CHANNELSUBSELECT", resourceCulture);
            }
        }
        
        public static string ID_CHANNELTEXTSIZE {
            get {
                return ResourceManager.GetString("ID_CHANNELTEXTSIZE", resourceCulture);
            }
        }
        
        public static string ID_CHANNELTYPE {
            get {
                return ResourceManager.GetString("ID_CHANNELTYPE", resourceCulture);
            }
        }
        
        public static string ID_CHANNELUP {
            get {
                return ResourceManager.GetString("ID_CHANNELUP", resourceCulture);
            }
        }
        
        public static string ID_CHANSUBSELECT {
            get {
                return ResourceManager.GetString("ID_CHANSUBSELECT", resourceCulture);
            }
        }
        
        public static string ID_CHARACTERENCODINGTYPE {
            get {
                return ResourceManager.GetString("ID_CHARACTERENCODINGTYPE", resourceCulture);
            }
        }
        
        public static string ID_CHDN {
            get {
                return ResourceManager.GetString("ID_CHDN", resourceCulture);
            }
        }
        
        public static string ID_CHINESETRADITIONAL {
            get {
                return ResourceManager.GetString("ID_CHINESETRADITIONAL", resourceCulture);
            }
        }
        
        public static string ID_CHSR {
            get {
                return ResourceManager.GetString("ID_CHSR", resourceCulture);
            }
        }
        
        public static string ID_CHUP {
            get {
                return ResourceManager.GetString("ID_CHUP", resourceCulture);
            }
        }
        
        public static string ID_CKR {
            get {
                return ResourceManager.GetString("ID_CKR", resourceCulture);
            }
        }
        
        public static string ID_CKRNUMBER {
            get {
                return ResourceManager.GetString("ID_CKRNUMBER", resourceCulture);
            }
        }
        
        public static string ID_CLASSICAPCO25 {
            get {
                return ResourceManager.GetString("ID_CLASSICAPCO25", resourceCulture);
            }
        }
        
        public static string ID_CLCK {
            get {
                return ResourceManager.GetString("ID_CLCK", resourceCulture);
            }
        }
        
        public static string ID_CLEAR {
            get {
                return ResourceManager.GetString("ID_CLEAR", resourceCulture);
            }
        }
        
        public static string ID_CLEARALERTTONES {
            get {
                return ResourceManager.GetString("ID_CLEARALERTTONES", resourceCulture);
            }
        }
        
        public static string ID_CLEARONLY {
            get {
                return ResourceManager.GetString("ID_CLEARONLY", resourceCulture);
            }
        }
        
        public static string ID_CLEARTXSELECT {
            get {
                return ResourceManager.GetString("ID_CLEARTXSELECT", resourceCulture);
            }
        }
        
        public static string ID_CLONINGINPROGRESS {
            get {
                return ResourceManager.GetString("ID_CLONINGINPROGRESS", resourceCulture);
            }
        }
        
        public static string ID_CNTS {
            get {
                return ResourceManager.GetString("ID_CNTS", resourceCulture);
            }
        }
        
        public static string ID_CNV {
            get {
                return ResourceManager.GetString("ID_CNV", resourceCulture);
            }
        }
        
        public static string ID_CNVBUTTON {
            get {
                return ResourceManager.GetString("ID_CNVBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CNVPER {
            get {
                return ResourceManager.GetString("ID_CNVPER", resourceCulture);
            }
        }
        
        public static string ID_CNVSHEPH {
            get {
                return ResourceManager.GetString("ID_CNVSHEPH", resourceCulture);
            }
        }
        
        public static string ID_CNVSWITCH {
            get {
                return ResourceManager.GetString("ID_CNVSWITCH", resourceCulture);
            }
        }
        
        public static string ID_CNVSYS {
            get {
                return ResourceManager.GetString("ID_CNVSYS", resourceCulture);
            }
        }
        
        public static string ID_CNVTRKSPECIFICFORMINLOWONLY {
            get {
                return ResourceManager.GetString("ID_CNVTRKSPECIFICFORMINLOWONLY", resourceCulture);
            }
        }
        
        public static string ID_CNVTXPOWERLEVELLOWW {
            get {
                return ResourceManager.GetString("ID_CNVTXPOWERLEVELLOWW", resourceCulture);
            }
        }
        
        public static string ID_CNVTXPOWERLEVELMINIMUMW {
            get {
                return ResourceManager.GetString("ID_CNVTXPOWERLEVELMINIMUMW", resourceCulture);
            }
        }
        
        public static string ID_CODE {
            get {
                return ResourceManager.GetString("ID_CODE", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGALIAS {
            get {
                return ResourceManager.GetString("ID_CODEPLUGALIAS", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGALLOWSEXPANDEDAUSTRALIAFREQUENCIES {
            get {
                return ResourceManager.GetString("ID_CODEPLUGALLOWSEXPANDEDAUSTRALIAFREQUENCIES", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGFREQUENCIES {
            get {
                return ResourceManager.GetString("ID_CODEPLUGFREQUENCIES", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGFREQUENCIES7800MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_CODEPLUGFREQUENCIES7800MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGFREQUENCIES900MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_CODEPLUGFREQUENCIES900MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGFREQUENCIESALLOWINVALIDFREQUENCIES {
            get {
                return ResourceManager.GetString("ID_CODEPLUGFREQUENCIESALLOWINVALIDFREQUENCIES", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGFREQUENCIESUHF1USEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_CODEPLUGFREQUENCIESUHF1USEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGFREQUENCIESUHF2USEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_CODEPLUGFREQUENCIESUHF2USEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGFREQUENCIESVHFUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_CODEPLUGFREQUENCIESVHFUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_CODEPLUGVERSION {
            get {
                return ResourceManager.GetString("ID_CODEPLUGVERSION", resourceCulture);
            }
        }
        
        public static string ID_CODETYPE {
            get {
                return ResourceManager.GetString("ID_CODETYPE", resourceCulture);
            }
        }
        
        public static string ID_COLOR {
            get {
                return ResourceManager.GetString("ID_COLOR", resourceCulture);
            }
        }
        
        public static string ID_COLORTEXT {
            get {
                return ResourceManager.GetString("ID_COLORTEXT", resourceCulture);
            }
        }
        
        public static string ID_COLR {
            get {
                return ResourceManager.GetString("ID_COLR", resourceCulture);
            }
        }
        
        public static string ID_COMBINEDVOLUMEANDCHANNELCHANGE {
            get {
                return ResourceManager.GetString("ID_COMBINEDVOLUMEANDCHANNELCHANGE", resourceCulture);
            }
        }
        
        public static string ID_COMPANDINGANDNOISECANCELLATION {
            get {
                return ResourceManager.GetString("ID_COMPANDINGANDNOISECANCELLATION", resourceCulture);
            }
        }
        
        public static string ID_COMPANDINGONLY {
            get {
                return ResourceManager.GetString("ID_COMPANDINGONLY", resourceCulture);
            }
        }
        
        public static string ID_CONCENTRICPIGNITIONMSWITCH {
            get {
                return ResourceManager.GetString("ID_CONCENTRICPIGNITIONMSWITCH", resourceCulture);
            }
        }
        
        public static string ID_CONCENTRICSWITCH {
            get {
                return ResourceManager.GetString("ID_CONCENTRICSWITCH", resourceCulture);
            }
        }
        
        public static string ID_CONCENTRICSWITCHPOSITIONA {
            get {
                return ResourceManager.GetString("ID_CONCENTRICSWITCHPOSITIONA", resourceCulture);
            }
        }
        
        public static string ID_CONCENTRICSWITCHPOSITIONB {
            get {
                return ResourceManager.GetString("ID_CONCENTRICSWITCHPOSITIONB", resourceCulture);
            }
        }
        
        public static string ID_CONCURRENTRXENABLE {
            get {
                return ResourceManager.GetString("ID_CONCURRENTRXENABLE", resourceCulture);
            }
        }
        
        public static string ID_CONFIGURABLE {
            get {
                return ResourceManager.GetString("ID_CONFIGURABLE", resourceCulture);
            }
        }
        
        public static string ID_CONFIRMED {
            get {
                return ResourceManager.GetString("ID_CONFIRMED", resourceCulture);
            }
        }
        
        public static string ID_CONNECTTONEHZ {
            get {
                return ResourceManager.GetString("ID_CONNECTTONEHZ", resourceCulture);
            }
        }
        
        public static string ID_CONSOLEACKREQUIRED {
            get {
                return ResourceManager.GetString("ID_CONSOLEACKREQUIRED", resourceCulture);
            }
        }
        
        public static string ID_CONSOLEACKREQUIREDDVRS {
            get {
                return ResourceManager.GetString("ID_CONSOLEACKREQUIREDDVRS", resourceCulture);
            }
        }
        
        public static string ID_CONSOLETTEENABLE {
            get {
                return ResourceManager.GetString("ID_CONSOLETTEENABLE", resourceCulture);
            }
        }
        
        public static string ID_CONSOLETTEFATALERROR {
            get {
                return ResourceManager.GetString("ID_CONSOLETTEFATALERROR", resourceCulture);
            }
        }
        
        public static string ID_CONSOLETTEMODEL {
            get {
                return ResourceManager.GetString("ID_CONSOLETTEMODEL", resourceCulture);
            }
        }
        
        public static string ID_CONSOLIDATEDACTIONBCOLIST {
            get {
                return ResourceManager.GetString("ID_CONSOLIDATEDACTIONBCOLIST", resourceCulture);
            }
        }
        
        public static string ID_CONSOLIDATEDACTIONLISTINDEX {
            get {
                return ResourceManager.GetString("ID_CONSOLIDATEDACTIONLISTINDEX", resourceCulture);
            }
        }
        
        public static string ID_CONSOLIDATEDACTIONNAME {
            get {
                return ResourceManager.GetString("ID_CONSOLIDATEDACTIONNAME", resourceCulture);
            }
        }
        
        public static string ID_CONSOLIDATEDACTIONS {
            get {
                return ResourceManager.GetString("ID_CONSOLIDATEDACTIONS", resourceCulture);
            }
        }
        
        public static string ID_CONTACTALIAS {
            get {
                return ResourceManager.GetString("ID_CONTACTALIAS", resourceCulture);
            }
        }
        
        public static string ID_CONTACTDATAORDER {
            get {
                return ResourceManager.GetString("ID_CONTACTDATAORDER", resourceCulture);
            }
        }
        
        public static string ID_CONTACTS {
            get {
                return ResourceManager.GetString("ID_CONTACTS", resourceCulture);
            }
        }
        
        public static string ID_CONTEXTACTIVATIONHOLDOFFMODE {
            get {
                return ResourceManager.GetString("ID_CONTEXTACTIVATIONHOLDOFFMODE", resourceCulture);
            }
        }
        
        public static string ID_CONTEXTACTIVATIONHOLDOFFTIMEMIN {
            get {
                return ResourceManager.GetString("ID_CONTEXTACTIVATIONHOLDOFFTIMEMIN", resourceCulture);
            }
        }
        
        public static string ID_CONTEXTACTIVATIONHOLDOFFTIMERSEC {
            get {
                return ResourceManager.GetString("ID_CONTEXTACTIVATIONHOLDOFFTIMERSEC", resourceCulture);
            }
        }
        
        public static string ID_CONTEXTDEACTIVATIONALERTTONE {
            get {
                return ResourceManager.GetString("ID_CONTEXTDEACTIVATIONALERTTONE", resourceCulture);
            }
        }
        
        public static string ID_CONTEXTRENEWALTIMERMIN {
            get {
                return ResourceManager.GetString("ID_CONTEXTRENEWALTIMERMIN", resourceCulture);
            }
        }
        
        public static string ID_CONTINOUSROTARYFEATURESELECT {
            get {
                return ResourceManager.GetString("ID_CONTINOUSROTARYFEATURESELECT", resourceCulture);
            }
        }
        
        public static string ID_CONTINUEUPONERROR {
            get {
                return ResourceManager.GetString("ID_CONTINUEUPONERROR", resourceCulture);
            }
        }
        
        public static string ID_CONTINUOUS {
            get {
                return ResourceManager.GetString("ID_CONTINUOUS", resourceCulture);
            }
        }
        
        public static string ID_CONTINUOUSROTARY {
            get {
                return ResourceManager.GetString("ID_CONTINUOUSROTARY", resourceCulture);
            }
        }
        
        public static string ID_CONTINUOUSWARNINGTONE {
            get {
                return ResourceManager.GetString("ID_CONTINUOUSWARNINGTONE", resourceCulture);
            }
        }
        
        public static string ID_CONTROL1OFF {
            get {
                return ResourceManager.GetString("ID_CONTROL1OFF", resourceCulture);
            }
        }
        
        public static string ID_CONTROL1ON {
            get {
                return ResourceManager.GetString("ID_CONTROL1ON", resourceCulture);
            }
        }
        
        public static string ID_CONTROLCHANNELS {
            get {
                return ResourceManager.GetString("ID_CONTROLCHANNELS", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEAD {
            get {
                return ResourceManager.GetString("ID_CONTROLHEAD", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADALIAS {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADALIAS", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADALIASLIST {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADALIASLIST", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADCONFIGURATION {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADCONFIGURATION", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADO2 {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADO2", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADO3 {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADO3", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADO5 {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADO5", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADO7 {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADO7", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADO9 {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADO9", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADSELECTION {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADSELECTION", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADSREQUIREDFORPOWERUP {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADSREQUIREDFORPOWERUP", resourceCulture);
            }
        }
        
        public static string ID_CONTROLHEADVIPINPUTSOURCE {
            get {
                return ResourceManager.GetString("ID_CONTROLHEADVIPINPUTSOURCE", resourceCulture);
            }
        }
        
        public static string ID_CONTROLLEDCHANNELACCESS {
            get {
                return ResourceManager.GetString("ID_CONTROLLEDCHANNELACCESS", resourceCulture);
            }
        }
        
        public static string ID_CONTROLS {
            get {
                return ResourceManager.GetString("ID_CONTROLS", resourceCulture);
            }
        }
        
        public static string ID_Conv_ASTRO {
            get {
                return ResourceManager.GetString("ID_Conv_ASTRO", resourceCulture);
            }
        }
        
        public static string ID_Conv_MDC {
            get {
                return ResourceManager.GetString("ID_Conv_MDC", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONAL {
            get {
                return ResourceManager.GetString("ID_CONVENTIONAL", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALACCY1DOT {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALACCY1DOT", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALACCY2DOT {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALACCY2DOT", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALACCYNODOT {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALACCYNODOT", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALACCYORANGE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALACCYORANGE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALALIASLISTS {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALALIASLISTS", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALARSDEREGISTRATIONDELAYTIMER {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALARSDEREGISTRATIONDELAYTIMER", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALAVAILABLEMENUITEMS {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALAVAILABLEMENUITEMS", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALBCO {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALBCO", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALBROADBAND {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALBROADBAND", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALBUTTONLISTID {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALBUTTONLISTID", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALBUTTONLISTKEY {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALBUTTONLISTKEY", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALCONFIGURATION {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALCONFIGURATION", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALCUSTOMERIDHEX {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALCUSTOMERIDHEX", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALDATABUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALDATABUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALEMERGENCYPROFILES {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALEMERGENCYPROFILES", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALEMERGENCYPROFILESTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALEMERGENCYPROFILESTABLEVIEW", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALEMERGENCYPROFILETONECONFIGURATIONLISTITEMNAMEID {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALEMERGENCYPROFILETONECONFIGURATIONLISTITEMNAMEID", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALEMERGENCYTONELIST {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALEMERGENCYTONELIST", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFEATURE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFEATURE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFOBBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFOBBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFOBSALARM {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFOBSALARM", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFOBSLOCKDOWN {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFOBSLOCKDOWN", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFOBSLOCKUP {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFOBSLOCKUP", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFOBSUNLOCKDOWN {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFOBSUNLOCKDOWN", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFOBSUNLOCKTRUNK {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFOBSUNLOCKTRUNK", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFOBSUNLOCKUP {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFOBSUNLOCKUP", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALFREQUENCYOPTION {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALFREQUENCYOPTION", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALINDEX {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALINDEX", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALKMBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALKMBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALKMSIDEBOTTOMBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALKMSIDEBOTTOMBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALKMSIDEMIDDLEBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALKMSIDEMIDDLEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALKMSIDETOPBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALKMSIDETOPBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALO3HHCHBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALO3HHCHBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALO3HHCHSIDEBOTTOMBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALO3HHCHSIDEBOTTOMBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALO3HHCHSIDEMIDDLEBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALO3HHCHSIDEMIDDLEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALO3HHCHSIDETOPBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALO3HHCHSIDETOPBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALO3HHCHTOPMIDDLEBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALO3HHCHTOPMIDDLEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALO3HHCHTOPRIGHTBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALO3HHCHTOPRIGHTBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALONETOUCH {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALONETOUCH", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPERSONALITY {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPERSONALITY", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPERSONALITYCHANNELOPTIONSLISTITEMID {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPERSONALITYCHANNELOPTIONSLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPERSONALITYNAME {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPERSONALITYNAME", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPERSONALITYONETOUCHLISTITEMNAMEID {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPERSONALITYONETOUCHLISTITEMNAMEID", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPERSONALITYTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPERSONALITYTABLEVIEW", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPORTABLEBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPORTABLEBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPRODUCTINDEPENDENTBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPRODUCTINDEPENDENTBUTTON", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPRODUCTINDEPENDENTBUTTONKEY {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPRODUCTINDEPENDENTBUTTONKEY", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPRODUCTINDEPENDENTBUTTONLIST {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPRODUCTINDEPENDENTBUTTONLIST", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPRODUCTINDEPENDENTBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPRODUCTINDEPENDENTBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALPRODUCTO9CONTROLHEADPROGRAMMABLEBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALPRODUCTO9CONTROLHEADPROGRAMMABLEBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALRSMBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALRSMBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALSELECTEDMENUITEMS {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSELECTEDMENUITEMS", resourceCulture);
            }
        }
        
        public static string ID_CONVENTIONALSHEPHERD {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSHEPHERD", resourceCulture);
            }
        }
    }
}
