namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string TLMTRYVIO3 {
            get {
                return ResourceManager.GetString("TLMTRYVIO3", resourceCulture);
            }
        }
        
        public static string TLMTRYVIO4 {
            get {
                return ResourceManager.GetString("TLMTRYVIO4", resourceCulture);
            }
        }
        
        public static string TLMTRYVIO5 {
            get {
                return ResourceManager.GetString("TLMTRYVIO5", resourceCulture);
            }
        }
        
        public static string TOCREVBRSTDSBLE {
            get {
                return ResourceManager.GetString("TOCREVBRSTDSBLE", resourceCulture);
            }
        }
        
        public static string TOGCALLFWDSTT {
            get {
                return ResourceManager.GetString("TOGCALLFWDSTT", resourceCulture);
            }
        }
        
        public static string TOGDAYNIGHTDISP {
            get {
                return ResourceManager.GetString("TOGDAYNIGHTDISP", resourceCulture);
            }
        }
        
        public static string TOGEXTPAONOFF {
            get {
                return ResourceManager.GetString("TOGEXTPAONOFF", resourceCulture);
            }
        }
        
        public static string TOGGLEVOX {
            get {
                return ResourceManager.GetString("TOGGLEVOX", resourceCulture);
            }
        }
        
        public static string TOGINTPAONOFF {
            get {
                return ResourceManager.GetString("TOGINTPAONOFF", resourceCulture);
            }
        }
        
        public static string TOGMIKEAGCONOFF {
            get {
                return ResourceManager.GetString("TOGMIKEAGCONOFF", resourceCulture);
            }
        }
        
        public static string TOGPAVOICEANN {
            get {
                return ResourceManager.GetString("TOGPAVOICEANN", resourceCulture);
            }
        }
        
        public static string TOGSCMBLCODE {
            get {
                return ResourceManager.GetString("TOGSCMBLCODE", resourceCulture);
            }
        }
        
        public static string TOGVOXANNONOFF {
            get {
                return ResourceManager.GetString("TOGVOXANNONOFF", resourceCulture);
            }
        }
        
        public static string TONE {
            get {
                return ResourceManager.GetString("TONE", resourceCulture);
            }
        }
        
        public static string toolbarAbout {
            get {
                return ResourceManager.GetString("toolbarAbout", resourceCulture);
            }
        }
        
        public static string toolbarAdd {
            get {
                return ResourceManager.GetString("toolbarAdd", resourceCulture);
            }
        }
        
        public static string toolbarBluetooth {
            get {
                return ResourceManager.GetString("toolbarBluetooth", resourceCulture);
            }
        }
        
        public static string toolbarClone {
            get {
                return ResourceManager.GetString("toolbarClone", resourceCulture);
            }
        }
        
        public static string toolbarCopy {
            get {
                return ResourceManager.GetString("toolbarCopy", resourceCulture);
            }
        }
        
        public static string toolbarCut {
            get {
                return ResourceManager.GetString("toolbarCut", resourceCulture);
            }
        }
        
        public static string toolbarDelete {
            get {
                return ResourceManager.GetString("toolbarDelete", resourceCulture);
            }
        }
        
        public static string toolbarIPToConnect {
            get {
                return ResourceManager.GetString("toolbarIPToConnect", resourceCulture);
            }
        }
        
        public static string toolbarOpen {
            get {
                return ResourceManager.GetString("toolbarOpen", resourceCulture);
            }
        }
        
        public static string toolbarPaste {
            get {
                return ResourceManager.GetString("toolbarPaste", resourceCulture);
            }
        }
        
        public static string toolbarPTTToggle {
            get {
                return ResourceManager.GetString("toolbarPTTToggle", resourceCulture);
            }
        }
        
        public static string toolbarRead {
            get {
                return ResourceManager.GetString("toolbarRead", resourceCulture);
            }
        }
        
        public static string toolbarReports {
            get {
                return ResourceManager.GetString("toolbarReports", resourceCulture);
            }
        }
        
        public static string toolbarRMC {
            get {
                return ResourceManager.GetString("toolbarRMC", resourceCulture);
            }
        }
        
        public static string toolbarSave {
            get {
                return ResourceManager.GetString("toolbarSave", resourceCulture);
            }
        }
        
        public static string toolBarSearch {
            get {
                return ResourceManager.GetString("toolBarSearch", resourceCulture);
            }
        }
        
        public static string toolbarWrite {
            get {
                return ResourceManager.GetString("toolbarWrite", resourceCulture);
            }
        }
        
        public static string TOPIC_FONT_SIZE {
            get {
                return ResourceManager.GetString("TOPIC_FONT_SIZE", resourceCulture);
            }
        }
        
        public static string TOPIC_FONT_SIZE_RDAC {
            get {
                return ResourceManager.GetString("TOPIC_FONT_SIZE_RDAC", resourceCulture);
            }
        }
        
        public static string TP_PERSIT {
            get {
                return ResourceManager.GetString("TP_PERSIT", resourceCulture);
            }
        }
        
        public static string TP_PERSIT_Zone {
            get {
                return ResourceManager.GetString("TP_PERSIT_Zone", resourceCulture);
            }
        }
        
        public static string TPL {
            get {
                return ResourceManager.GetString("TPL", resourceCulture);
            }
        }
        
        public static string TPLDPLNOTDETECTED {
            get {
                return ResourceManager.GetString("TPLDPLNOTDETECTED", resourceCulture);
            }
        }
        
        public static string tr_tr {
            get {
                return ResourceManager.GetString("tr_tr", resourceCulture);
            }
        }
        
        public static string TRANSMISSION {
            get {
                return ResourceManager.GetString("TRANSMISSION", resourceCulture);
            }
        }
        
        public static string TRANSMITFAILURE {
            get {
                return ResourceManager.GetString("TRANSMITFAILURE", resourceCulture);
            }
        }
        
        public static string TRANSMITTER_INTERRUPT {
            get {
                return ResourceManager.GetString("TRANSMITTER_INTERRUPT", resourceCulture);
            }
        }
        
        public static string TRBOCPS_25KHZ {
            get {
                return ResourceManager.GetString("TRBOCPS_25KHZ", resourceCulture);
            }
        }
        
        public static string TRBOCPS_NPSPAC {
            get {
                return ResourceManager.GetString("TRBOCPS_NPSPAC", resourceCulture);
            }
        }
        
        public static string TRBOCPS_RMSERVER_RM {
            get {
                return ResourceManager.GetString("TRBOCPS_RMSERVER_RM", resourceCulture);
            }
        }
        
        public static string TRBOCPS_RRP {
            get {
                return ResourceManager.GetString("TRBOCPS_RRP", resourceCulture);
            }
        }
        
        public static string TRC_15FREQUENCE {
            get {
                return ResourceManager.GetString("TRC_15FREQUENCE", resourceCulture);
            }
        }
        
        public static string TRC_7FREQUENCE {
            get {
                return ResourceManager.GetString("TRC_7FREQUENCE", resourceCulture);
            }
        }
        
        public static string TREE_NODE_NOT_FOUND {
            get {
                return ResourceManager.GetString("TREE_NODE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string TRK_PER_AG_TG_FS_DLH_TYPE {
            get {
                return ResourceManager.GetString("TRK_PER_AG_TG_FS_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_PER_AG_TG_FS_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_PER_AG_TG_FS_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_PER_AG_TG_FS_DLT_TYPE {
            get {
                return ResourceManager.GetString("TRK_PER_AG_TG_FS_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_PER_CMP_TYPE {
            get {
                return ResourceManager.GetString("TRK_PER_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_PER_PREF_SITE_DLH_TYPE {
            get {
                return ResourceManager.GetString("TRK_PER_PREF_SITE_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_PER_PREF_SITE_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_PER_PREF_SITE_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_PER_PREF_SITE_DLT_TYPE {
            get {
                return ResourceManager.GetString("TRK_PER_PREF_SITE_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_CC_DLH_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_CC_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_CC_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_CC_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("TRK_SYS_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        
        public static string TRK_SYS_MSG_ALS_DLH_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_MSG_ALS_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_MSG_ALS_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_MSG_ALS_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_MSG_ALS_TXT_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_MSG_ALS_TXT_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_SITE_ALS_DLH_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_SITE_ALS_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_SITE_ALS_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_SITE_ALS_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_SITE_ALS_TXT_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_SITE_ALS_TXT_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_STS_ALS_DLH_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_STS_ALS_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_STS_ALS_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_STS_ALS_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRK_SYS_STS_ALS_TXT_DLL_TYPE {
            get {
                return ResourceManager.GetString("TRK_SYS_STS_ALS_TXT_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string TRKEP_DEFPTTI {
            get {
                return ResourceManager.GetString("TRKEP_DEFPTTI", resourceCulture);
            }
        }
        
        public static string TRKEP_DEFPTTID {
            get {
                return ResourceManager.GetString("TRKEP_DEFPTTID", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERATTXM {
            get {
                return ResourceManager.GetString("TRKEP_EMERATTXM", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERATTXMD {
            get {
                return ResourceManager.GetString("TRKEP_EMERATTXMD", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERCONACKRE {
            get {
                return ResourceManager.GetString("TRKEP_EMERCONACKRE", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERCONACKREQ {
            get {
                return ResourceManager.GetString("TRKEP_EMERCONACKREQ", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERHOTMICE {
            get {
                return ResourceManager.GetString("TRKEP_EMERHOTMICE", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERHOTMICEN {
            get {
                return ResourceManager.GetString("TRKEP_EMERHOTMICEN", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERRTCN {
            get {
                return ResourceManager.GetString("TRKEP_EMERRTCN", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERRTCNT {
            get {
                return ResourceManager.GetString("TRKEP_EMERRTCNT", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERT {
            get {
                return ResourceManager.GetString("TRKEP_EMERT", resourceCulture);
            }
        }
        
        public static string TRKEP_EMERTY {
            get {
                return ResourceManager.GetString("TRKEP_EMERTY", resourceCulture);
            }
        }
        
        public static string TRKEP_HMTMTXPE {
            get {
                return ResourceManager.GetString("TRKEP_HMTMTXPE", resourceCulture);
            }
        }
        
        public static string TRKEP_HMTMTXPER {
            get {
                return ResourceManager.GetString("TRKEP_HMTMTXPER", resourceCulture);
            }
        }
        
        public static string TRKEP_TACEME {
            get {
                return ResourceManager.GetString("TRKEP_TACEME", resourceCulture);
            }
        }
        
        public static string TRKEP_TACEMER {
            get {
                return ResourceManager.GetString("TRKEP_TACEMER", resourceCulture);
            }
        }
        
        public static string TRKP_ADVRFAG {
            get {
                return ResourceManager.GetString("TRKP_ADVRFAG", resourceCulture);
            }
        }
        
        public static string TRKP_ADVRFAGC {
            get {
                return ResourceManager.GetString("TRKP_ADVRFAGC", resourceCulture);
            }
        }
        
        public static string TRKP_AUTOSCA {
            get {
                return ResourceManager.GetString("TRKP_AUTOSCA", resourceCulture);
            }
        }
        
        public static string TRKP_AUTOSCAN {
            get {
                return ResourceManager.GetString("TRKP_AUTOSCAN", resourceCulture);
            }
        }
        
        public static string TRKP_CASE {
            get {
                return ResourceManager.GetString("TRKP_CASE", resourceCulture);
            }
        }
        
        public static string TRKP_CASEL {
            get {
                return ResourceManager.GetString("TRKP_CASEL", resourceCulture);
            }
        }
        
        public static string TRKP_CHANRESSPRE {
            get {
                return ResourceManager.GetString("TRKP_CHANRESSPRE", resourceCulture);
            }
        }
        
        public static string TRKP_CHANRESSPREF {
            get {
                return ResourceManager.GetString("TRKP_CHANRESSPREF", resourceCulture);
            }
        }
        
        public static string TRKP_CONVSTNTYP {
            get {
                return ResourceManager.GetString("TRKP_CONVSTNTYP", resourceCulture);
            }
        }
        
        public static string TRKP_CONVSTNTYPE {
            get {
                return ResourceManager.GetString("TRKP_CONVSTNTYPE", resourceCulture);
            }
        }
        
        public static string TRKP_DEFTGIDNU {
            get {
                return ResourceManager.GetString("TRKP_DEFTGIDNU", resourceCulture);
            }
        }
        
        public static string TRKP_DEFTGIDNUM {
            get {
                return ResourceManager.GetString("TRKP_DEFTGIDNUM", resourceCulture);
            }
        }
        
        public static string TRKP_HTK {
            get {
                return ResourceManager.GetString("TRKP_HTK", resourceCulture);
            }
        }
        
        public static string TRKP_HTKP {
            get {
                return ResourceManager.GetString("TRKP_HTKP", resourceCulture);
            }
        }
        
        public static string TRKP_PCO {
            get {
                return ResourceManager.GetString("TRKP_PCO", resourceCulture);
            }
        }
        
        public static string TRKP_PCOP {
            get {
                return ResourceManager.GetString("TRKP_PCOP", resourceCulture);
            }
        }
        
        public static string TRKP_PCSE {
            get {
                return ResourceManager.GetString("TRKP_PCSE", resourceCulture);
            }
        }
        
        public static string TRKP_PCSEL {
            get {
                return ResourceManager.GetString("TRKP_PCSEL", resourceCulture);
            }
        }
        
        public static string TRKP_SLITE {
            get {
                return ResourceManager.GetString("TRKP_SLITE", resourceCulture);
            }
        }
        
        public static string TRKP_SLITEM {
            get {
                return ResourceManager.GetString("TRKP_SLITEM", resourceCulture);
            }
        }
        
        public static string TRKP_SLITEMID {
            get {
                return ResourceManager.GetString("TRKP_SLITEMID", resourceCulture);
            }
        }
        
        public static string TRKP_SLITEMTYPE {
            get {
                return ResourceManager.GetString("TRKP_SLITEMTYPE", resourceCulture);
            }
        }
        
        public static string TRKP_TELINTSE {
            get {
                return ResourceManager.GetString("TRKP_TELINTSE", resourceCulture);
            }
        }
        
        public static string TRKP_TELINTSEL {
            get {
                return ResourceManager.GetString("TRKP_TELINTSEL", resourceCulture);
            }
        }
        
        public static string TRKP_TGLSTE {
            get {
                return ResourceManager.GetString("TRKP_TGLSTE", resourceCulture);
            }
        }
        
        public static string TRKP_TGLSTEN {
            get {
                return ResourceManager.GetString("TRKP_TGLSTEN", resourceCulture);
            }
        }
        
        public static string TRKP_TGLSTENI {
            get {
                return ResourceManager.GetString("TRKP_TGLSTENI", resourceCulture);
            }
        }
        
        public static string TRKP_TGLSTENID {
            get {
                return ResourceManager.GetString("TRKP_TGLSTENID", resourceCulture);
            }
        }
        
        public static string TRKP_TO {
            get {
                return ResourceManager.GetString("TRKP_TO", resourceCulture);
            }
        }
        
        public static string TRKP_TOT {
            get {
                return ResourceManager.GetString("TRKP_TOT", resourceCulture);
            }
        }
        
        public static string TRKP_TP {
            get {
                return ResourceManager.GetString("TRKP_TP", resourceCulture);
            }
        }
        
        public static string TRKP_TPAGTGFLITE {
            get {
                return ResourceManager.GetString("TRKP_TPAGTGFLITE", resourceCulture);
            }
        }
        
        public static string TRKP_TPAGTGFLITEM {
            get {
                return ResourceManager.GetString("TRKP_TPAGTGFLITEM", resourceCulture);
            }
        }
        
        public static string TRKP_TPPSSLITE {
            get {
                return ResourceManager.GetString("TRKP_TPPSSLITE", resourceCulture);
            }
        }
        
        public static string TRKP_TPPSSLITEM {
            get {
                return ResourceManager.GetString("TRKP_TPPSSLITEM", resourceCulture);
            }
        }
        
        public static string TRKP_TPT {
            get {
                return ResourceManager.GetString("TRKP_TPT", resourceCulture);
            }
        }
        
        public static string TRKP_TRKALIAS {
            get {
                return ResourceManager.GetString("TRKP_TRKALIAS", resourceCulture);
            }
        }
        
        public static string TRKP_TRKMSGE {
            get {
                return ResourceManager.GetString("TRKP_TRKMSGE", resourceCulture);
            }
        }
        
        public static string TRKP_TRKMSGEN {
            get {
                return ResourceManager.GetString("TRKP_TRKMSGEN", resourceCulture);
            }
        }
        
        public static string TRKP_TRKPERALIAS {
            get {
                return ResourceManager.GetString("TRKP_TRKPERALIAS", resourceCulture);
            }
        }
        
        public static string TRKP_TRKSTE {
            get {
                return ResourceManager.GetString("TRKP_TRKSTE", resourceCulture);
            }
        }
        
        public static string TRKP_TRKSTEN {
            get {
                return ResourceManager.GetString("TRKP_TRKSTEN", resourceCulture);
            }
        }
        
        public static string TRKP_TSITE {
            get {
                return ResourceManager.GetString("TRKP_TSITE", resourceCulture);
            }
        }
        
        public static string TRKP_TSITEM {
            get {
                return ResourceManager.GetString("TRKP_TSITEM", resourceCulture);
            }
        }
        
        public static string TRKP_TSITEMTYPE {
            get {
                return ResourceManager.GetString("TRKP_TSITEMTYPE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_AGIDNU {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_AGIDNU", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_AGIDNUM {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_AGIDNUM", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGEN {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGEN", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGPRIRXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGPRIRXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGPRIRXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGPRIRXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGPRITXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGPRITXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGPRITXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGPRITXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGPSE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGPSE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGPSEN {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGPSEN", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGSECRXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGSECRXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGSECRXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGSECRXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGSECTXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGSECTXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSAGSECTXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSAGSECTXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERPRIRXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERPRIRXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERPRIRXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERPRIRXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERPRITXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERPRITXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERPRITXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERPRITXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERSECRXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERSECRXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERSECRXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERSECRXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERSECTXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERSECTXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERSECTXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERSECTXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERSFPE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERSFPE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSPERSFPEN {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSPERSFPEN", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FST {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FST", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELH_FSTY {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELH_FSTY", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGEN {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGEN", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGPRIRXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGPRIRXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGPRIRXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGPRIRXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGPRITXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGPRITXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGPRITXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGPRITXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGPSEN {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGPSEN", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGSECRXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGSECRXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGSECRXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGSECRXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGSECTXFRE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGSECTXFRE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGSECTXFREQ {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGSECTXFREQ", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGSFPE {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGSFPE", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_FSTGSFPEN {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_FSTGSFPEN", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_TGIDNUM {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_TGIDNUM", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_TGIDNUMDEC {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_TGIDNUMDEC", resourceCulture);
            }
        }
        
        public static string TRKPAGTGFLELL_TRKPERAGTGFSALIAS {
            get {
                return ResourceManager.GetString("TRKPAGTGFLELL_TRKPERAGTGFSALIAS", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap TRKPERSICON {
            get {
                object obj = ResourceManager.GetObject("TRKPERSICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TRKPPS_TRKPERPREFSITEALIAS {
            get {
                return ResourceManager.GetString("TRKPPS_TRKPERPREFSITEALIAS", resourceCulture);
            }
        }
        
        public static string TRKPPSATLELL_TPPSA {
            get {
                return ResourceManager.GetString("TRKPPSATLELL_TPPSA", resourceCulture);
            }
        }
        
        public static string TRKPPSATLELL_TPPSAT {
            get {
                return ResourceManager.GetString("TRKPPSATLELL_TPPSAT", resourceCulture);
            }
        }
        
        public static string TRKPPSLELL_PRES {
            get {
                return ResourceManager.GetString("TRKPPSLELL_PRES", resourceCulture);
            }
        }
        
        public static string TRKPPSLELL_PREST {
            get {
                return ResourceManager.GetString("TRKPPSLELL_PREST", resourceCulture);
            }
        }
        
        public static string TRKPPSLELL_STID {
            get {
                return ResourceManager.GetString("TRKPPSLELL_STID", resourceCulture);
            }
        }
        
        public static string TRKR_AUTODHO {
            get {
                return ResourceManager.GetString("TRKR_AUTODHO", resourceCulture);
            }
        }
        
        public static string TRKR_DT {
            get {
                return ResourceManager.GetString("TRKR_DT", resourceCulture);
            }
        }
        
        public static string TRKR_EMERBKFS {
            get {
                return ResourceManager.GetString("TRKR_EMERBKFS", resourceCulture);
            }
        }
        
        public static string TRKR_INDCMAXTGTRTM {
            get {
                return ResourceManager.GetString("TRKR_INDCMAXTGTRTM", resourceCulture);
            }
        }
        
        public static string TRKR_ISWWINADJ {
            get {
                return ResourceManager.GetString("TRKR_ISWWINADJ", resourceCulture);
            }
        }
        
        public static string TRKR_MINFRONTPORCH_CB {
            get {
                return ResourceManager.GetString("TRKR_MINFRONTPORCH_CB", resourceCulture);
            }
        }
        
        public static string TRKR_PCMAXINITRTM {
            get {
                return ResourceManager.GetString("TRKR_PCMAXINITRTM", resourceCulture);
            }
        }
        
        public static string TRKS_AFFTYPE {
            get {
                return ResourceManager.GetString("TRKS_AFFTYPE", resourceCulture);
            }
        }
        
        public static string TRKS_ATGTGPER {
            get {
                return ResourceManager.GetString("TRKS_ATGTGPER", resourceCulture);
            }
        }
        
        public static string TRKS_CHANASSTY {
            get {
                return ResourceManager.GetString("TRKS_CHANASSTY", resourceCulture);
            }
        }
        
        public static string TRKS_CTC {
            get {
                return ResourceManager.GetString("TRKS_CTC", resourceCulture);
            }
        }
        
        public static string TRKS_CVRGTY {
            get {
                return ResourceManager.GetString("TRKS_CVRGTY", resourceCulture);
            }
        }
        
        public static string TRKS_DEFRCMADDR {
            get {
                return ResourceManager.GetString("TRKS_DEFRCMADDR", resourceCulture);
            }
        }
        
        public static string TRKS_DYNRG {
            get {
                return ResourceManager.GetString("TRKS_DYNRG", resourceCulture);
            }
        }
    }
}
