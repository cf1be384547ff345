namespace Pritatro.CommonCPS.ResourceRepository.ASTRO {
    public partial class AcgResources {
        
        public static string ID_GA00898V24SOFTWARE {
            get {
                return ResourceManager.GetString("ID_GA00898V24SOFTWARE", resourceCulture);
            }
        }

        public static string ID_GA01267RSIDATA {
            get {
                return ResourceManager.GetString("ID_GA01267RSIDATA", resourceCulture);
            }
        }

        public static string ID_GB {
            get {
                return ResourceManager.GetString("ID_GB", resourceCulture);
            }
        }

        public static string ID_GENERAL {
            get {
                return ResourceManager.GetString("ID_GENERAL", resourceCulture);
            }
        }

        public static string ID_GENERATESTATUSONDVRSMODECHANGE {
            get {
                return ResourceManager.GetString("ID_GENERATESTATUSONDVRSMODECHANGE", resourceCulture);
            }
        }

        public static string ID_GENERATESTATUSONDVRSMODECHANGEHOLDOFFSEC {
            get {
                return ResourceManager.GetString("ID_GENERATESTATUSONDVRSMODECHANGEHOLDOFFSEC", resourceCulture);
            }
        }

        public static string ID_GEOFENCEMODE {
            get {
                return ResourceManager.GetString("ID_GEOFENCEMODE", resourceCulture);
            }
        }

        public static string ID_GLOBAL {
            get {
                return ResourceManager.GetString("ID_GLOBAL", resourceCulture);
            }
        }

        public static string ID_GLOBALNOISEREDUCTIONLIST {
            get {
                return ResourceManager.GetString("ID_GLOBALNOISEREDUCTIONLIST", resourceCulture);
            }
        }

        public static string ID_GLOBALNOISEREDUCTIONLISTTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_GLOBALNOISEREDUCTIONLISTTABLEVIEW", resourceCulture);
            }
        }

        public static string ID_GLOBALNRLIST {
            get {
                return ResourceManager.GetString("ID_GLOBALNRLIST", resourceCulture);
            }
        }

        public static string ID_GLOBALPRODUCTO9DIRECTIONALLIGHTPROGRAMMABLEBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_GLOBALPRODUCTO9DIRECTIONALLIGHTPROGRAMMABLEBUTTONLISTTYPE", resourceCulture);
            }
        }

        public static string ID_GLOBALPRODUCTO9PROGRAMMABLEBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_GLOBALPRODUCTO9PROGRAMMABLEBUTTONLISTTYPE", resourceCulture);
            }
        }

        public static string ID_GLOBALSHEP {
            get {
                return ResourceManager.GetString("ID_GLOBALSHEP", resourceCulture);
            }
        }

        public static string ID_GLOBALSHEPHERD {
            get {
                return ResourceManager.GetString("ID_GLOBALSHEPHERD", resourceCulture);
            }
        }

        public static string ID_GLOBALSHEPHERDLIST {
            get {
                return ResourceManager.GetString("ID_GLOBALSHEPHERDLIST", resourceCulture);
            }
        }

        public static string ID_GPSFAILTONEINTERVAL {
            get {
                return ResourceManager.GetString("ID_GPSFAILTONEINTERVAL", resourceCulture);
            }
        }

        public static string ID_GPSMODE {
            get {
                return ResourceManager.GetString("ID_GPSMODE", resourceCulture);
            }
        }

        public static string ID_GPSREPORT {
            get {
                return ResourceManager.GetString("ID_GPSREPORT", resourceCulture);
            }
        }

        public static string ID_GPSREPORTERRORSTRATEGY {
            get {
                return ResourceManager.GetString("ID_GPSREPORTERRORSTRATEGY", resourceCulture);
            }
        }

        public static string ID_GRAPHICALVIEW {
            get {
                return ResourceManager.GetString("ID_GRAPHICALVIEW", resourceCulture);
            }
        }

        public static string ID_GREATERTHAN40M131FT {
            get {
                return ResourceManager.GetString("ID_GREATERTHAN40M131FT", resourceCulture);
            }
        }

        public static string ID_GREEN {
            get {
                return ResourceManager.GetString("ID_GREEN", resourceCulture);
            }
        }

        public static string ID_GROUP {
            get {
                return ResourceManager.GetString("ID_GROUP", resourceCulture);
            }
        }

        public static string ID_GROUPID {
            get {
                return ResourceManager.GetString("ID_GROUPID", resourceCulture);
            }
        }

        public static string ID_GUNLOCK {
            get {
                return ResourceManager.GetString("ID_GUNLOCK", resourceCulture);
            }
        }

        public static string ID_GUNLOCK1 {
            get {
                return ResourceManager.GetString("ID_GUNLOCK1", resourceCulture);
            }
        }

        public static string ID_GUNLOCK1_1 {
            get {
                return ResourceManager.GetString("ID_GUNLOCK1_1", resourceCulture);
            }
        }

        public static string ID_GUNLOCK2 {
            get {
                return ResourceManager.GetString("ID_GUNLOCK2", resourceCulture);
            }
        }

        public static string ID_GUNLOCK2_1 {
            get {
                return ResourceManager.GetString("ID_GUNLOCK2_1", resourceCulture);
            }
        }

        public static string ID_GUNLOCK3 {
            get {
                return ResourceManager.GetString("ID_GUNLOCK3", resourceCulture);
            }
        }

        public static string ID_GUNLOCK3_1 {
            get {
                return ResourceManager.GetString("ID_GUNLOCK3_1", resourceCulture);
            }
        }

        public static string ID_GUNLOCKALL {
            get {
                return ResourceManager.GetString("ID_GUNLOCKALL", resourceCulture);
            }
        }

        public static string ID_GUNLOCKALL_1 {
            get {
                return ResourceManager.GetString("ID_GUNLOCKALL_1", resourceCulture);
            }
        }

        public static string ID_GZ {
            get {
                return ResourceManager.GetString("ID_GZ", resourceCulture);
            }
        }

        public static string ID_H02ENCRYPTEDTACTICALINHIBIT {
            get {
                return ResourceManager.GetString("ID_H02ENCRYPTEDTACTICALINHIBIT", resourceCulture);
            }
        }

        public static string ID_H04CONVTACTICALREKEY {
            get {
                return ResourceManager.GetString("ID_H04CONVTACTICALREKEY", resourceCulture);
            }
        }

        public static string ID_H37G50SMARTNETOPERATION {
            get {
                return ResourceManager.GetString("ID_H37G50SMARTNETOPERATION", resourceCulture);
            }
        }

        public static string ID_H38G51SMARTZONEOPERATION {
            get {
                return ResourceManager.GetString("ID_H38G51SMARTZONEOPERATION", resourceCulture);
            }
        }

        public static string ID_H43G170TRUNKEDRADIOTRACEREMOTEMONITOR {
            get {
                return ResourceManager.GetString("ID_H43G170TRUNKEDRADIOTRACEREMOTEMONITOR", resourceCulture);
            }
        }

        public static string ID_H46G683ONETOUCHSTATUSMSG {
            get {
                return ResourceManager.GetString("ID_H46G683ONETOUCHSTATUSMSG", resourceCulture);
            }
        }

        public static string ID_H868W968OTARANDMULTIKEY {
            get {
                return ResourceManager.GetString("ID_H868W968OTARANDMULTIKEY", resourceCulture);
            }
        }

        public static string ID_H869W969MULTIKEY {
            get {
                return ResourceManager.GetString("ID_H869W969MULTIKEY", resourceCulture);
            }
        }

        public static string ID_H97TGD9PW1AN {
            get {
                return ResourceManager.GetString("ID_H97TGD9PW1AN", resourceCulture);
            }
        }

        public static string ID_HA {
            get {
                return ResourceManager.GetString("ID_HA", resourceCulture);
            }
        }

        public static string ID_HARDWARE {
            get {
                return ResourceManager.GetString("ID_HARDWARE", resourceCulture);
            }
        }

        public static string ID_HARDWAREKEYREFERENCE {
            get {
                return ResourceManager.GetString("ID_HARDWAREKEYREFERENCE", resourceCulture);
            }
        }

        public static string ID_HB {
            get {
                return ResourceManager.GetString("ID_HB", resourceCulture);
            }
        }

        public static string ID_HEARCLEAR {
            get {
                return ResourceManager.GetString("ID_HEARCLEAR", resourceCulture);
            }
        }

        public static string ID_HEBREW {
            get {
                return ResourceManager.GetString("ID_HEBREW", resourceCulture);
            }
        }

        public static string ID_HIGH {
            get {
                return ResourceManager.GetString("ID_HIGH", resourceCulture);
            }
        }

        public static string ID_HIGHDEVIATIONTX {
            get {
                return ResourceManager.GetString("ID_HIGHDEVIATIONTX", resourceCulture);
            }
        }

        public static string ID_HILO {
            get {
                return ResourceManager.GetString("ID_HILO", resourceCulture);
            }
        }

        public static string ID_HILO_1 {
            get {
                return ResourceManager.GetString("ID_HILO_1", resourceCulture);
            }
        }

        public static string ID_HILOAIRHORNTONES {
            get {
                return ResourceManager.GetString("ID_HILOAIRHORNTONES", resourceCulture);
            }
        }

        public static string ID_HILOON {
            get {
                return ResourceManager.GetString("ID_HILOON", resourceCulture);
            }
        }

        public static string ID_HL {
            get {
                return ResourceManager.GetString("ID_HL", resourceCulture);
            }
        }

        public static string ID_HOLDOFFALWAYS {
            get {
                return ResourceManager.GetString("ID_HOLDOFFALWAYS", resourceCulture);
            }
        }

        public static string ID_HOLDOFFDELAYSEC {
            get {
                return ResourceManager.GetString("ID_HOLDOFFDELAYSEC", resourceCulture);
            }
        }

        public static string ID_HOLDOFFUPONFAILURE {
            get {
                return ResourceManager.GetString("ID_HOLDOFFUPONFAILURE", resourceCulture);
            }
        }

        public static string ID_HOME {
            get {
                return ResourceManager.GetString("ID_HOME", resourceCulture);
            }
        }

        public static string ID_HOMEBACK {
            get {
                return ResourceManager.GetString("ID_HOMEBACK", resourceCulture);
            }
        }

        public static string ID_HOMEID {
            get {
                return ResourceManager.GetString("ID_HOMEID", resourceCulture);
            }
        }

        public static string ID_HOMEMODE {
            get {
                return ResourceManager.GetString("ID_HOMEMODE", resourceCulture);
            }
        }

        public static string ID_HOMERASWACNNUMBER {
            get {
                return ResourceManager.GetString("ID_HOMERASWACNNUMBER", resourceCulture);
            }
        }

        public static string ID_HOMEWACNID {
            get {
                return ResourceManager.GetString("ID_HOMEWACNID", resourceCulture);
            }
        }

        public static string ID_HORIZONTALANDMOTIONLESS {
            get {
                return ResourceManager.GetString("ID_HORIZONTALANDMOTIONLESS", resourceCulture);
            }
        }

        public static string ID_HORIZONTALONLY {
            get {
                return ResourceManager.GetString("ID_HORIZONTALONLY", resourceCulture);
            }
        }

        public static string ID_HORN {
            get {
                return ResourceManager.GetString("ID_HORN", resourceCulture);
            }
        }

        public static string ID_HORNANDLIGHTS {
            get {
                return ResourceManager.GetString("ID_HORNANDLIGHTS", resourceCulture);
            }
        }

        public static string ID_HORNANDLIGHTSHORNDURATIONSEC {
            get {
                return ResourceManager.GetString("ID_HORNANDLIGHTSHORNDURATIONSEC", resourceCulture);
            }
        }

        public static string ID_HORNANDLIGHTSLIGHTDURATIONSEC {
            get {
                return ResourceManager.GetString("ID_HORNANDLIGHTSLIGHTDURATIONSEC", resourceCulture);
            }
        }

        public static string ID_HORNANDLIGHTSPERMANENTHORNANDLIGHTS {
            get {
                return ResourceManager.GetString("ID_HORNANDLIGHTSPERMANENTHORNANDLIGHTS", resourceCulture);
            }
        }

        public static string ID_HORNDURATIONSEC {
            get {
                return ResourceManager.GetString("ID_HORNDURATIONSEC", resourceCulture);
            }
        }

        public static string ID_HORNLIGHTS {
            get {
                return ResourceManager.GetString("ID_HORNLIGHTS", resourceCulture);
            }
        }

        public static string ID_HORNRING {
            get {
                return ResourceManager.GetString("ID_HORNRING", resourceCulture);
            }
        }

        public static string ID_HORNRINGTRNS {
            get {
                return ResourceManager.GetString("ID_HORNRINGTRNS", resourceCulture);
            }
        }

        public static string ID_HOTAUXMICACTIVATION {
            get {
                return ResourceManager.GetString("ID_HOTAUXMICACTIVATION", resourceCulture);
            }
        }

        public static string ID_HOTBEAMDETTHRESHDBQ8 {
            get {
                return ResourceManager.GetString("ID_HOTBEAMDETTHRESHDBQ8", resourceCulture);
            }
        }

        public static string ID_HOTKEYPAD {
            get {
                return ResourceManager.GetString("ID_HOTKEYPAD", resourceCulture);
            }
        }

        public static string ID_HOTKEYPADDTMF {
            get {
                return ResourceManager.GetString("ID_HOTKEYPADDTMF", resourceCulture);
            }
        }

        public static string ID_HOTMICEMERGENCY {
            get {
                return ResourceManager.GetString("ID_HOTMICEMERGENCY", resourceCulture);
            }
        }

        public static string ID_HOTMICTXPERIODSEC {
            get {
                return ResourceManager.GetString("ID_HOTMICTXPERIODSEC", resourceCulture);
            }
        }

        public static string ID_HUB {
            get {
                return ResourceManager.GetString("ID_HUB", resourceCulture);
            }
        }

        public static string ID_HUBCONTROLLED {
            get {
                return ResourceManager.GetString("ID_HUBCONTROLLED", resourceCulture);
            }
        }

        public static string ID_HUBDEFEATSPL {
            get {
                return ResourceManager.GetString("ID_HUBDEFEATSPL", resourceCulture);
            }
        }

        public static string ID_HUBSUSPENDSSCAN {
            get {
                return ResourceManager.GetString("ID_HUBSUSPENDSSCAN", resourceCulture);
            }
        }

        public static string ID_HUBSWITCH {
            get {
                return ResourceManager.GetString("ID_HUBSWITCH", resourceCulture);
            }
        }

        public static string ID_HZ {
            get {
                return ResourceManager.GetString("ID_HZ", resourceCulture);
            }
        }

        public static string ID_IBUTTON {
            get {
                return ResourceManager.GetString("ID_IBUTTON", resourceCulture);
            }
        }

        public static string ID_ICM {
            get {
                return ResourceManager.GetString("ID_ICM", resourceCulture);
            }
        }

        public static string ID_ICMALLOWED {
            get {
                return ResourceManager.GetString("ID_ICMALLOWED", resourceCulture);
            }
        }

        public static string ID_ICMBUTTONMENUCONTROLLED {
            get {
                return ResourceManager.GetString("ID_ICMBUTTONMENUCONTROLLED", resourceCulture);
            }
        }

        public static string ID_ICMPECHO {
            get {
                return ResourceManager.GetString("ID_ICMPECHO", resourceCulture);
            }
        }

        public static string ID_ICUAAUTORESETTIMESEC {
            get {
                return ResourceManager.GetString("ID_ICUAAUTORESETTIMESEC", resourceCulture);
            }
        }

        public static string ID_ICUARESET {
            get {
                return ResourceManager.GetString("ID_ICUARESET", resourceCulture);
            }
        }

        public static string ID_IDDISPLAY {
            get {
                return ResourceManager.GetString("ID_IDDISPLAY", resourceCulture);
            }
        }

        public static string ID_IDDISPLAYTABLE {
            get {
                return ResourceManager.GetString("ID_IDDISPLAYTABLE", resourceCulture);
            }
        }

        public static string ID_IDENTIFIERENABLE {
            get {
                return ResourceManager.GetString("ID_IDENTIFIERENABLE", resourceCulture);
            }
        }

        public static string ID_IGNITIONAUTOPOWEROFFMIN {
            get {
                return ResourceManager.GetString("ID_IGNITIONAUTOPOWEROFFMIN", resourceCulture);
            }
        }

        public static string ID_IGNITIONONLYPOWERUP {
            get {
                return ResourceManager.GetString("ID_IGNITIONONLYPOWERUP", resourceCulture);
            }
        }

        public static string ID_IGNITIONSENSE {
            get {
                return ResourceManager.GetString("ID_IGNITIONSENSE", resourceCulture);
            }
        }

        public static string ID_IGNITIONSWITCH {
            get {
                return ResourceManager.GetString("ID_IGNITIONSWITCH", resourceCulture);
            }
        }

        public static string ID_IGNORERXCLEARPACKETDATA {
            get {
                return ResourceManager.GetString("ID_IGNORERXCLEARPACKETDATA", resourceCulture);
            }
        }

        public static string ID_IGNORERXCLEARVOICE {
            get {
                return ResourceManager.GetString("ID_IGNORERXCLEARVOICE", resourceCulture);
            }
        }

        public static string ID_IGNORESECURECLEARSWITCHWHENSTRAPPED {
            get {
                return ResourceManager.GetString("ID_IGNORESECURECLEARSWITCHWHENSTRAPPED", resourceCulture);
            }
        }

        public static string ID_IGNORESITERESOURCEPREFERENCE {
            get {
                return ResourceManager.GetString("ID_IGNORESITERESOURCEPREFERENCE", resourceCulture);
            }
        }

        public static string ID_II {
            get {
                return ResourceManager.GetString("ID_II", resourceCulture);
            }
        }

        public static string ID_IMBALANCEDCOVERAGEINDICATOR {
            get {
                return ResourceManager.GetString("ID_IMBALANCEDCOVERAGEINDICATOR", resourceCulture);
            }
        }

        public static string ID_IMMEDIATE {
            get {
                return ResourceManager.GetString("ID_IMMEDIATE", resourceCulture);
            }
        }

        public static string ID_IMMEDIATEBUFFERED {
            get {
                return ResourceManager.GetString("ID_IMMEDIATEBUFFERED", resourceCulture);
            }
        }

        public static string ID_IMMEDIATELIVE {
            get {
                return ResourceManager.GetString("ID_IMMEDIATELIVE", resourceCulture);
            }
        }

        public static string ID_IMPOLITERETRIES {
            get {
                return ResourceManager.GetString("ID_IMPOLITERETRIES", resourceCulture);
            }
        }

        public static string ID_INACTIVETHRESHDBQ8 {
            get {
                return ResourceManager.GetString("ID_INACTIVETHRESHDBQ8", resourceCulture);
            }
        }

        public static string ID_INACTIVITYAUTOPOWEROFFMIN {
            get {
                return ResourceManager.GetString("ID_INACTIVITYAUTOPOWEROFFMIN", resourceCulture);
            }
        }

        public static string ID_INACTIVITYEXIT {
            get {
                return ResourceManager.GetString("ID_INACTIVITYEXIT", resourceCulture);
            }
        }

        public static string ID_INACTIVITYONLY {
            get {
                return ResourceManager.GetString("ID_INACTIVITYONLY", resourceCulture);
            }
        }

        public static string ID_INCALLUSERALERT {
            get {
                return ResourceManager.GetString("ID_INCALLUSERALERT", resourceCulture);
            }
        }

        public static string ID_INCALLUSERALERTENABLE {
            get {
                return ResourceManager.GetString("ID_INCALLUSERALERTENABLE", resourceCulture);
            }
        }

        public static string ID_INCALLUSERALERTICUAAUTORESETTIMESEC {
            get {
                return ResourceManager.GetString("ID_INCALLUSERALERTICUAAUTORESETTIMESEC", resourceCulture);
            }
        }

        public static string ID_INCALLUSERALERTICUARESET {
            get {
                return ResourceManager.GetString("ID_INCALLUSERALERTICUARESET", resourceCulture);
            }
        }
        
        public static string ID_INCARMONITOR {
            get {
                return ResourceManager.GetString("ID_INCARMONITOR", resourceCulture);
            }
        }
        
        public static string ID_INCIDENTSIGNALINGTYPE {
            get {
                return ResourceManager.GetString("ID_INCIDENTSIGNALINGTYPE", resourceCulture);
            }
        }

        public static string ID_INDEPENDENTTOPLIGHT {
            get {
                return ResourceManager.GetString("ID_INDEPENDENTTOPLIGHT", resourceCulture);
            }
        }

        public static string ID_INDEX {
            get {
                return ResourceManager.GetString("ID_INDEX", resourceCulture);
            }
        }

        public static string ID_INDEXED {
            get {
                return ResourceManager.GetString("ID_INDEXED", resourceCulture);
            }
        }

        public static string ID_INDICATIONS {
            get {
                return ResourceManager.GetString("ID_INDICATIONS", resourceCulture);
            }
        }

        public static string ID_INDIVIDUAL {
            get {
                return ResourceManager.GetString("ID_INDIVIDUAL", resourceCulture);
            }
        }

        public static string ID_INDIVIDUALASTROOTARRADIOID {
            get {
                return ResourceManager.GetString("ID_INDIVIDUALASTROOTARRADIOID", resourceCulture);
            }
        }

        public static string ID_INDIVIDUALCALLMAXTARGETRINGTIMESEC {
            get {
                return ResourceManager.GetString("ID_INDIVIDUALCALLMAXTARGETRINGTIMESEC", resourceCulture);
            }
        }

        public static string ID_INDIVIDUALID {
            get {
                return ResourceManager.GetString("ID_INDIVIDUALID", resourceCulture);
            }
        }

        public static string ID_INDIVIDUALIDTONES {
            get {
                return ResourceManager.GetString("ID_INDIVIDUALIDTONES", resourceCulture);
            }
        }

        public static string ID_INFINITE {
            get {
                return ResourceManager.GetString("ID_INFINITE", resourceCulture);
            }
        }

        public static string ID_INFINITEKEYRETENTION {
            get {
                return ResourceManager.GetString("ID_INFINITEKEYRETENTION", resourceCulture);
            }
        }

        public static string ID_INFINITEUKEKRETENTION {
            get {
                return ResourceManager.GetString("ID_INFINITEUKEKRETENTION", resourceCulture);
            }
        }

        public static string ID_INFO {
            get {
                return ResourceManager.GetString("ID_INFO", resourceCulture);
            }
        }

        public static string ID_INFO_1 {
            get {
                return ResourceManager.GetString("ID_INFO_1", resourceCulture);
            }
        }

        public static string ID_INFO_2 {
            get {
                return ResourceManager.GetString("ID_INFO_2", resourceCulture);
            }
        }

        public static string ID_INHIBITONCARRIER {
            get {
                return ResourceManager.GetString("ID_INHIBITONCARRIER", resourceCulture);
            }
        }

        public static string ID_INHIBITONCORRECTNAC {
            get {
                return ResourceManager.GetString("ID_INHIBITONCORRECTNAC", resourceCulture);
            }
        }

        public static string ID_INHIBITONSTATUSSYMBOLS {
            get {
                return ResourceManager.GetString("ID_INHIBITONSTATUSSYMBOLS", resourceCulture);
            }
        }

        public static string ID_INHIBITONWRONGPL {
            get {
                return ResourceManager.GetString("ID_INHIBITONWRONGPL", resourceCulture);
            }
        }

        public static string ID_INITIALDELAYMS {
            get {
                return ResourceManager.GetString("ID_INITIALDELAYMS", resourceCulture);
            }
        }

        public static string ID_INPUTBCO {
            get {
                return ResourceManager.GetString("ID_INPUTBCO", resourceCulture);
            }
        }

        public static string ID_INPUTFEATURE {
            get {
                return ResourceManager.GetString("ID_INPUTFEATURE", resourceCulture);
            }
        }

        public static string ID_INTC {
            get {
                return ResourceManager.GetString("ID_INTC", resourceCulture);
            }
        }

        public static string ID_INTELLIGENTLIGHTING {
            get {
                return ResourceManager.GetString("ID_INTELLIGENTLIGHTING", resourceCulture);
            }
        }

        public static string ID_INTELLIGENTLIGHTINGDISABLECALLNOTIFICATION {
            get {
                return ResourceManager.GetString("ID_INTELLIGENTLIGHTINGDISABLECALLNOTIFICATION", resourceCulture);
            }
        }

        public static string ID_INTELLIGENTLIGHTINGDISABLECRITICALNOTIFICATION {
            get {
                return ResourceManager.GetString("ID_INTELLIGENTLIGHTINGDISABLECRITICALNOTIFICATION", resourceCulture);
            }
        }

        public static string ID_INTELLIGENTLIGHTINGDISABLEEMERGENCYNOTIFICATION {
            get {
                return ResourceManager.GetString("ID_INTELLIGENTLIGHTINGDISABLEEMERGENCYNOTIFICATION", resourceCulture);
            }
        }

        public static string ID_INTERCOM {
            get {
                return ResourceManager.GetString("ID_INTERCOM", resourceCulture);
            }
        }

        public static string ID_INTERCOMTIMEOUTTIMERSEC {
            get {
                return ResourceManager.GetString("ID_INTERCOMTIMEOUTTIMERSEC", resourceCulture);
            }
        }

        public static string ID_INTERCONNECTKEYSELECT {
            get {
                return ResourceManager.GetString("ID_INTERCONNECTKEYSELECT", resourceCulture);
            }
        }

        public static string ID_INTERDIGITDELAYMS {
            get {
                return ResourceManager.GetString("ID_INTERDIGITDELAYMS", resourceCulture);
            }
        }

        public static string ID_INTERNALMAINSPEAKER {
            get {
                return ResourceManager.GetString("ID_INTERNALMAINSPEAKER", resourceCulture);
            }
        }

        public static string ID_INTERNALMICANALOGAGC {
            get {
                return ResourceManager.GetString("ID_INTERNALMICANALOGAGC", resourceCulture);
            }
        }

        public static string ID_INTERNALMICANALOGFIXEDGAIN {
            get {
                return ResourceManager.GetString("ID_INTERNALMICANALOGFIXEDGAIN", resourceCulture);
            }
        }

        public static string ID_INTERNALMICBACKGROUNDNOISEREDUCTIONLEVEL {
            get {
                return ResourceManager.GetString("ID_INTERNALMICBACKGROUNDNOISEREDUCTIONLEVEL", resourceCulture);
            }
        }

        public static string ID_INTERNALMICBACKGROUNDNOISEREDUCTIONMODE {
            get {
                return ResourceManager.GetString("ID_INTERNALMICBACKGROUNDNOISEREDUCTIONMODE", resourceCulture);
            }
        }

        public static string ID_INTERNALMICDIGITALAGC {
            get {
                return ResourceManager.GetString("ID_INTERNALMICDIGITALAGC", resourceCulture);
            }
        }

        public static string ID_INTERNALMICDIGITALFIXEDGAIN {
            get {
                return ResourceManager.GetString("ID_INTERNALMICDIGITALFIXEDGAIN", resourceCulture);
            }
        }

        public static string ID_INTERNALMICDIRECTIVITYMODE {
            get {
                return ResourceManager.GetString("ID_INTERNALMICDIRECTIVITYMODE", resourceCulture);
            }
        }

        public static string ID_INTERNALMICGAIN {
            get {
                return ResourceManager.GetString("ID_INTERNALMICGAIN", resourceCulture);
            }
        }

        public static string ID_INTERNALMICGAININTERNALMICANALOGAGC {
            get {
                return ResourceManager.GetString("ID_INTERNALMICGAININTERNALMICANALOGAGC", resourceCulture);
            }
        }

        public static string ID_INTERNALMICGAININTERNALMICANALOGFIXEDGAIN {
            get {
                return ResourceManager.GetString("ID_INTERNALMICGAININTERNALMICANALOGFIXEDGAIN", resourceCulture);
            }
        }

        public static string ID_INTERNALMICGAININTERNALMICDIGITALAGC {
            get {
                return ResourceManager.GetString("ID_INTERNALMICGAININTERNALMICDIGITALAGC", resourceCulture);
            }
        }

        public static string ID_INTERNALMICGAININTERNALMICDIGITALFIXEDGAIN {
            get {
                return ResourceManager.GetString("ID_INTERNALMICGAININTERNALMICDIGITALFIXEDGAIN", resourceCulture);
            }
        }

        public static string ID_INTERNALMICGAININTERNALMICSECURENETAGC {
            get {
                return ResourceManager.GetString("ID_INTERNALMICGAININTERNALMICSECURENETAGC", resourceCulture);
            }
        }

        public static string ID_INTERNALMICGAININTERNALMICSECURENETFIXEDGAIN {
            get {
                return ResourceManager.GetString("ID_INTERNALMICGAININTERNALMICSECURENETFIXEDGAIN", resourceCulture);
            }
        }

        public static string ID_INTERNALMICNOISEREDUCTIONPROFILE {
            get {
                return ResourceManager.GetString("ID_INTERNALMICNOISEREDUCTIONPROFILE", resourceCulture);
            }
        }

        public static string ID_INTERNALMICNOISEREDUCTIONPROFILENAME {
            get {
                return ResourceManager.GetString("ID_INTERNALMICNOISEREDUCTIONPROFILENAME", resourceCulture);
            }
        }

        public static string ID_INTERNALMICNOISEREDUCTIONPROFILESELECTION {
            get {
                return ResourceManager.GetString("ID_INTERNALMICNOISEREDUCTIONPROFILESELECTION", resourceCulture);
            }
        }

        public static string ID_INTERNALMICNOISEREDUCTIONPROFILETABLEVIEW {
            get {
                return ResourceManager.GetString("ID_INTERNALMICNOISEREDUCTIONPROFILETABLEVIEW", resourceCulture);
            }
        }

        public static string ID_INTERNALMICPASSALARMFILTER {
            get {
                return ResourceManager.GetString("ID_INTERNALMICPASSALARMFILTER", resourceCulture);
            }
        }

        public static string ID_INTERNALMICSECURENETAGC {
            get {
                return ResourceManager.GetString("ID_INTERNALMICSECURENETAGC", resourceCulture);
            }
        }

        public static string ID_INTERNALMICSECURENETFIXEDGAIN {
            get {
                return ResourceManager.GetString("ID_INTERNALMICSECURENETFIXEDGAIN", resourceCulture);
            }
        }

        public static string ID_INTERNALMICSOURCEMODE {
            get {
                return ResourceManager.GetString("ID_INTERNALMICSOURCEMODE", resourceCulture);
            }
        }

        public static string ID_INTERNALMICWINDNOISEREDUCTIONLEVEL {
            get {
                return ResourceManager.GetString("ID_INTERNALMICWINDNOISEREDUCTIONLEVEL", resourceCulture);
            }
        }

        public static string ID_INTERNALMICWINDNOISEREDUCTIONMODE {
            get {
                return ResourceManager.GetString("ID_INTERNALMICWINDNOISEREDUCTIONMODE", resourceCulture);
            }
        }

        public static string ID_INTERNALRADIOHOLDOFFMIN {
            get {
                return ResourceManager.GetString("ID_INTERNALRADIOHOLDOFFMIN", resourceCulture);
            }
        }

        public static string ID_INTERNALRADIOSUBNET {
            get {
                return ResourceManager.GetString("ID_INTERNALRADIOSUBNET", resourceCulture);
            }
        }

        public static string ID_INTERNALSPEAKERAUDIOROUTING {
            get {
                return ResourceManager.GetString("ID_INTERNALSPEAKERAUDIOROUTING", resourceCulture);
            }
        }

        public static string ID_INTERNALSPEAKERONLY {
            get {
                return ResourceManager.GetString("ID_INTERNALSPEAKERONLY", resourceCulture);
            }
        }
        
        public static string ID_INTERNATIONAL {
            get {
                return ResourceManager.GetString("ID_INTERNATIONAL", resourceCulture);
            }
        }
    }
}
