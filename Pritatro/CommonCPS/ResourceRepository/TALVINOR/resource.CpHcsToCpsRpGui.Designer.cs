namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class resource {
        
        public static string CP_HCSEN {
            get {
                return ResourceManager.GetString("CP_HCSEN", resourceCulture);
            }
        }

        public static string CP_HOTKEYPA {
            get {
                return ResourceManager.GetString("CP_HOTKEYPA", resourceCulture);
            }
        }
        
        public static string CP_HOTKEYPAD {
            get {
                return ResourceManager.GetString("CP_HOTKEYPAD", resourceCulture);
            }
        }
        
        public static string CP_INTRPTMSGDL {
            get {
                return ResourceManager.GetString("CP_INTRPTMSGDL", resourceCulture);
            }
        }
        
        public static string CP_INTRPTMSGDLY {
            get {
                return ResourceManager.GetString("CP_INTRPTMSGDLY", resourceCulture);
            }
        }
        
        public static string CP_INTRPTMSGDLY_RPT {
            get {
                return ResourceManager.GetString("CP_INTRPTMSGDLY_RPT", resourceCulture);
            }
        }
        
        public static string CP_INTRPTMSGDLY_RPTR {
            get {
                return ResourceManager.GetString("CP_INTRPTMSGDLY_RPTR", resourceCulture);
            }
        }
        
        public static string CP_LCPALATR {
            get {
                return ResourceManager.GetString("CP_LCPALATR", resourceCulture);
            }
        }
        
        public static string CP_LCPALATRM {
            get {
                return ResourceManager.GetString("CP_LCPALATRM", resourceCulture);
            }
        }
        
        public static string CP_LCPRPTDRWACE {
            get {
                return ResourceManager.GetString("CP_LCPRPTDRWACE", resourceCulture);
            }
        }
        
        public static string CP_LCPRPTDRWACEN {
            get {
                return ResourceManager.GetString("CP_LCPRPTDRWACEN", resourceCulture);
            }
        }
        
        public static string CP_LCPSTLSTI {
            get {
                return ResourceManager.GetString("CP_LCPSTLSTI", resourceCulture);
            }
        }
        
        public static string CP_LCPSTLSTIT {
            get {
                return ResourceManager.GetString("CP_LCPSTLSTIT", resourceCulture);
            }
        }
        
        public static string CP_LONEWORKE {
            get {
                return ResourceManager.GetString("CP_LONEWORKE", resourceCulture);
            }
        }
        
        public static string CP_LONEWORKEN {
            get {
                return ResourceManager.GetString("CP_LONEWORKEN", resourceCulture);
            }
        }
        
        public static string CP_LOSTAUDTONEINTERVA {
            get {
                return ResourceManager.GetString("CP_LOSTAUDTONEINTERVA", resourceCulture);
            }
        }
        
        public static string CP_LOSTAUDTONEINTERVAL {
            get {
                return ResourceManager.GetString("CP_LOSTAUDTONEINTERVAL", resourceCulture);
            }
        }
        
        public static string CP_MANDOWNPROFILEITE {
            get {
                return ResourceManager.GetString("CP_MANDOWNPROFILEITE", resourceCulture);
            }
        }
        
        public static string CP_MANDOWNPROFILEITEM {
            get {
                return ResourceManager.GetString("CP_MANDOWNPROFILEITEM", resourceCulture);
            }
        }
        
        public static string CP_MLTSTPSNLTIN {
            get {
                return ResourceManager.GetString("CP_MLTSTPSNLTIN", resourceCulture);
            }
        }
        
        public static string CP_MLTSTPSNLTIND {
            get {
                return ResourceManager.GetString("CP_MLTSTPSNLTIND", resourceCulture);
            }
        }
        
        public static string CP_MLTSTSLTE {
            get {
                return ResourceManager.GetString("CP_MLTSTSLTE", resourceCulture);
            }
        }
        
        public static string CP_MLTSTSLTEN {
            get {
                return ResourceManager.GetString("CP_MLTSTSLTEN", resourceCulture);
            }
        }
        
        public static string CP_MTSTFCCTP1RSSITHRSH {
            get {
                return ResourceManager.GetString("CP_MTSTFCCTP1RSSITHRSH", resourceCulture);
            }
        }
        
        public static string CP_MTSTFCCTP1RSSITHRSHD {
            get {
                return ResourceManager.GetString("CP_MTSTFCCTP1RSSITHRSHD", resourceCulture);
            }
        }
        
        public static string CP_MTSTFCCTP1RSSITHRSHD_SUB {
            get {
                return ResourceManager.GetString("CP_MTSTFCCTP1RSSITHRSHD_SUB", resourceCulture);
            }
        }
        
        public static string CP_MTSTFCCTP1RSSITHRSHD_SUBS {
            get {
                return ResourceManager.GetString("CP_MTSTFCCTP1RSSITHRSHD_SUBS", resourceCulture);
            }
        }
        
        public static string CP_MYCALLADCRT {
            get {
                return ResourceManager.GetString("CP_MYCALLADCRT", resourceCulture);
            }
        }
        
        public static string CP_MYCALLADCRTR {
            get {
                return ResourceManager.GetString("CP_MYCALLADCRTR", resourceCulture);
            }
        }
        
        public static string CP_OBTRUNKMOD {
            get {
                return ResourceManager.GetString("CP_OBTRUNKMOD", resourceCulture);
            }
        }
        
        public static string CP_OBTRUNKMODE {
            get {
                return ResourceManager.GetString("CP_OBTRUNKMODE", resourceCulture);
            }
        }
        
        public static string CP_OPBE {
            get {
                return ResourceManager.GetString("CP_OPBE", resourceCulture);
            }
        }
        
        public static string CP_OPBEN {
            get {
                return ResourceManager.GetString("CP_OPBEN", resourceCulture);
            }
        }
        
        public static string CP_OPONTIC {
            get {
                return ResourceManager.GetString("CP_OPONTIC", resourceCulture);
            }
        }
        
        public static string CP_OPONTICH {
            get {
                return ResourceManager.GetString("CP_OPONTICH", resourceCulture);
            }
        }
        
        public static string CP_PERSTYPE {
            get {
                return ResourceManager.GetString("CP_PERSTYPE", resourceCulture);
            }
        }
        
        public static string CP_PERSTYPERADWIDE {
            get {
                return ResourceManager.GetString("CP_PERSTYPERADWIDE", resourceCulture);
            }
        }
        
        public static string CP_PGK_CMP_TYPE {
            get {
                return ResourceManager.GetString("CP_PGK_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string CP_PHONEGWE {
            get {
                return ResourceManager.GetString("CP_PHONEGWE", resourceCulture);
            }
        }
        
        public static string CP_PHONEGWEN {
            get {
                return ResourceManager.GetString("CP_PHONEGWEN", resourceCulture);
            }
        }
        
        public static string CP_PHONESYSI {
            get {
                return ResourceManager.GetString("CP_PHONESYSI", resourceCulture);
            }
        }
        
        public static string CP_PHONESYSIT {
            get {
                return ResourceManager.GetString("CP_PHONESYSIT", resourceCulture);
            }
        }
        
        public static string CP_PLOVERRIDE {
            get {
                return ResourceManager.GetString("CP_PLOVERRIDE", resourceCulture);
            }
        }
        
        public static string CP_PLOVERRIDET {
            get {
                return ResourceManager.GetString("CP_PLOVERRIDET", resourceCulture);
            }
        }
        
        public static string CP_PLREQDAT {
            get {
                return ResourceManager.GetString("CP_PLREQDAT", resourceCulture);
            }
        }
        
        public static string CP_PLREQDATA {
            get {
                return ResourceManager.GetString("CP_PLREQDATA", resourceCulture);
            }
        }
        
        public static string CP_PRVTCLSTPO {
            get {
                return ResourceManager.GetString("CP_PRVTCLSTPO", resourceCulture);
            }
        }
        
        public static string CP_PRVTCLSTPOP {
            get {
                return ResourceManager.GetString("CP_PRVTCLSTPOP", resourceCulture);
            }
        }
        
        public static string CP_PTTDEKEYTE {
            get {
                return ResourceManager.GetString("CP_PTTDEKEYTE", resourceCulture);
            }
        }
        
        public static string CP_PTTDEKEYTEL {
            get {
                return ResourceManager.GetString("CP_PTTDEKEYTEL", resourceCulture);
            }
        }
        
        public static string CP_PTTKEYUPMOD {
            get {
                return ResourceManager.GetString("CP_PTTKEYUPMOD", resourceCulture);
            }
        }
        
        public static string CP_PTTKEYUPMODE {
            get {
                return ResourceManager.GetString("CP_PTTKEYUPMODE", resourceCulture);
            }
        }
        
        public static string CP_PTTKEYUPTELITE {
            get {
                return ResourceManager.GetString("CP_PTTKEYUPTELITE", resourceCulture);
            }
        }
        
        public static string CP_PTTKEYUPTELITEM {
            get {
                return ResourceManager.GetString("CP_PTTKEYUPTELITEM", resourceCulture);
            }
        }
        
        public static string CP_RADIOIDTE {
            get {
                return ResourceManager.GetString("CP_RADIOIDTE", resourceCulture);
            }
        }
        
        public static string CP_RADIOIDTEL {
            get {
                return ResourceManager.GetString("CP_RADIOIDTEL", resourceCulture);
            }
        }
        
        public static string CP_RASDATAITE {
            get {
                return ResourceManager.GetString("CP_RASDATAITE", resourceCulture);
            }
        }
        
        public static string CP_RASDATAITEM {
            get {
                return ResourceManager.GetString("CP_RASDATAITEM", resourceCulture);
            }
        }
        
        public static string CP_REFFREQ {
            get {
                return ResourceManager.GetString("CP_REFFREQ", resourceCulture);
            }
        }
        
        public static string CP_REPEATERACCESSANDRADIOIDTE {
            get {
                return ResourceManager.GetString("CP_REPEATERACCESSANDRADIOIDTE", resourceCulture);
            }
        }
        
        public static string CP_REPEATERACCESSANDRADIOIDTEL {
            get {
                return ResourceManager.GetString("CP_REPEATERACCESSANDRADIOIDTEL", resourceCulture);
            }
        }
        
        public static string CP_REPEATERSQUELCHSETTIN {
            get {
                return ResourceManager.GetString("CP_REPEATERSQUELCHSETTIN", resourceCulture);
            }
        }
        
        public static string CP_REPEATERSQUELCHSETTING {
            get {
                return ResourceManager.GetString("CP_REPEATERSQUELCHSETTING", resourceCulture);
            }
        }
        
        public static string CP_REVBURS {
            get {
                return ResourceManager.GetString("CP_REVBURS", resourceCulture);
            }
        }
        
        public static string CP_REVBURST {
            get {
                return ResourceManager.GetString("CP_REVBURST", resourceCulture);
            }
        }
        
        public static string CP_RPTACI {
            get {
                return ResourceManager.GetString("CP_RPTACI", resourceCulture);
            }
        }
        
        public static string CP_RPTACID {
            get {
                return ResourceManager.GetString("CP_RPTACID", resourceCulture);
            }
        }
        
        public static string CP_RXDPL {
            get {
                return ResourceManager.GetString("CP_RXDPL", resourceCulture);
            }
        }
        
        public static string CP_RXDPLCD {
            get {
                return ResourceManager.GetString("CP_RXDPLCD", resourceCulture);
            }
        }
        
        public static string CP_RXDPLCDINDEX {
            get {
                return ResourceManager.GetString("CP_RXDPLCDINDEX", resourceCulture);
            }
        }
        
        public static string CP_RXDPLIN {
            get {
                return ResourceManager.GetString("CP_RXDPLIN", resourceCulture);
            }
        }
        
        public static string CP_RXDPLINV {
            get {
                return ResourceManager.GetString("CP_RXDPLINV", resourceCulture);
            }
        }
        
        public static string CP_RXFREQ {
            get {
                return ResourceManager.GetString("CP_RXFREQ", resourceCulture);
            }
        }
        
        public static string CP_RXONLY {
            get {
                return ResourceManager.GetString("CP_RXONLY", resourceCulture);
            }
        }
        
        public static string CP_RXONLYEN {
            get {
                return ResourceManager.GetString("CP_RXONLYEN", resourceCulture);
            }
        }
        
        public static string CP_RXREFFREQ {
            get {
                return ResourceManager.GetString("CP_RXREFFREQ", resourceCulture);
            }
        }
        
        public static string CP_RXSIGSQ {
            get {
                return ResourceManager.GetString("CP_RXSIGSQ", resourceCulture);
            }
        }
        
        public static string CP_RXSIGSQL {
            get {
                return ResourceManager.GetString("CP_RXSIGSQL", resourceCulture);
            }
        }
        
        public static string CP_RXSIGSYSIT {
            get {
                return ResourceManager.GetString("CP_RXSIGSYSIT", resourceCulture);
            }
        }
        
        public static string CP_RXTPLCODE {
            get {
                return ResourceManager.GetString("CP_RXTPLCODE", resourceCulture);
            }
        }
        
        public static string CP_RXTPLFREQ {
            get {
                return ResourceManager.GetString("CP_RXTPLFREQ", resourceCulture);
            }
        }
        
        public static string CP_RXTPLFREQINDE {
            get {
                return ResourceManager.GetString("CP_RXTPLFREQINDE", resourceCulture);
            }
        }
        
        public static string CP_RXTPLFREQINDEX {
            get {
                return ResourceManager.GetString("CP_RXTPLFREQINDEX", resourceCulture);
            }
        }
        
        public static string CP_S1SC {
            get {
                return ResourceManager.GetString("CP_S1SC", resourceCulture);
            }
        }
        
        public static string CP_S1SCF {
            get {
                return ResourceManager.GetString("CP_S1SCF", resourceCulture);
            }
        }
        
        public static string CP_S1SCHGPSPRWDRS {
            get {
                return ResourceManager.GetString("CP_S1SCHGPSPRWDRS", resourceCulture);
            }
        }
        
        public static string CP_S1SCHGPSPRWDRSV {
            get {
                return ResourceManager.GetString("CP_S1SCHGPSPRWDRSV", resourceCulture);
            }
        }
        
        public static string CP_S1SCHGPSSLTE {
            get {
                return ResourceManager.GetString("CP_S1SCHGPSSLTE", resourceCulture);
            }
        }
        
        public static string CP_S1SCHGPSSLTEN {
            get {
                return ResourceManager.GetString("CP_S1SCHGPSSLTEN", resourceCulture);
            }
        }
        
        public static string CP_S1SCHGPSWDSZ_GU {
            get {
                return ResourceManager.GetString("CP_S1SCHGPSWDSZ_GU", resourceCulture);
            }
        }
        
        public static string CP_S1SCHGPSWDSZ_GUI {
            get {
                return ResourceManager.GetString("CP_S1SCHGPSWDSZ_GUI", resourceCulture);
            }
        }
        
        public static string CP_S2SC {
            get {
                return ResourceManager.GetString("CP_S2SC", resourceCulture);
            }
        }
        
        public static string CP_S2SCF {
            get {
                return ResourceManager.GetString("CP_S2SCF", resourceCulture);
            }
        }
        
        public static string CP_S2SCHGPSPRWDRS {
            get {
                return ResourceManager.GetString("CP_S2SCHGPSPRWDRS", resourceCulture);
            }
        }
        
        public static string CP_S2SCHGPSPRWDRSV {
            get {
                return ResourceManager.GetString("CP_S2SCHGPSPRWDRSV", resourceCulture);
            }
        }
        
        public static string CP_S2SCHGPSSLTE {
            get {
                return ResourceManager.GetString("CP_S2SCHGPSSLTE", resourceCulture);
            }
        }
        
        public static string CP_S2SCHGPSSLTEN {
            get {
                return ResourceManager.GetString("CP_S2SCHGPSSLTEN", resourceCulture);
            }
        }
        
        public static string CP_S2SCHGPSWDSZ_GU {
            get {
                return ResourceManager.GetString("CP_S2SCHGPSWDSZ_GU", resourceCulture);
            }
        }
        
        public static string CP_S2SCHGPSWDSZ_GUI {
            get {
                return ResourceManager.GetString("CP_S2SCHGPSWDSZ_GUI", resourceCulture);
            }
        }
        
        public static string CP_SCANPERSLISTI {
            get {
                return ResourceManager.GetString("CP_SCANPERSLISTI", resourceCulture);
            }
        }
        
        public static string CP_SCANPERSLISTIT {
            get {
                return ResourceManager.GetString("CP_SCANPERSLISTIT", resourceCulture);
            }
        }
        
        public static string CP_SCHGPSE {
            get {
                return ResourceManager.GetString("CP_SCHGPSE", resourceCulture);
            }
        }
        
        public static string CP_SCHGPSEN {
            get {
                return ResourceManager.GetString("CP_SCHGPSEN", resourceCulture);
            }
        }
        
        public static string CP_SCHGPSWDSZ_GU {
            get {
                return ResourceManager.GetString("CP_SCHGPSWDSZ_GU", resourceCulture);
            }
        }
        
        public static string CP_SCHGPSWDSZ_GUI {
            get {
                return ResourceManager.GetString("CP_SCHGPSWDSZ_GUI", resourceCulture);
            }
        }
        
        public static string CP_SCNROAMLISTI {
            get {
                return ResourceManager.GetString("CP_SCNROAMLISTI", resourceCulture);
            }
        }
        
        public static string CP_SCNROAMLISTIT {
            get {
                return ResourceManager.GetString("CP_SCNROAMLISTIT", resourceCulture);
            }
        }
        
        public static string CP_SEL5DECODEREN {
            get {
                return ResourceManager.GetString("CP_SEL5DECODEREN", resourceCulture);
            }
        }
        
        public static string CP_SIDETONE {
            get {
                return ResourceManager.GetString("CP_SIDETONE", resourceCulture);
            }
        }
        
        public static string CP_SIDETONET {
            get {
                return ResourceManager.GetString("CP_SIDETONET", resourceCulture);
            }
        }
        
        public static string CP_SIGNALINGEMPHASIS {
            get {
                return ResourceManager.GetString("CP_SIGNALINGEMPHASIS", resourceCulture);
            }
        }
        
        public static string CP_SIGNALINGEMPHASIST {
            get {
                return ResourceManager.GetString("CP_SIGNALINGEMPHASIST", resourceCulture);
            }
        }
        
        public static string CP_SIGSYSIT {
            get {
                return ResourceManager.GetString("CP_SIGSYSIT", resourceCulture);
            }
        }
        
        public static string CP_SLTASSGMN {
            get {
                return ResourceManager.GetString("CP_SLTASSGMN", resourceCulture);
            }
        }
        
        public static string CP_SLTASSGMNT {
            get {
                return ResourceManager.GetString("CP_SLTASSGMNT", resourceCulture);
            }
        }
        
        public static string CP_SQUELCHLEVELSETTIN {
            get {
                return ResourceManager.GetString("CP_SQUELCHLEVELSETTIN", resourceCulture);
            }
        }
        
        public static string CP_SQUELCHLEVELSETTING {
            get {
                return ResourceManager.GetString("CP_SQUELCHLEVELSETTING", resourceCulture);
            }
        }
        
        public static string CP_SQUELCHMOD {
            get {
                return ResourceManager.GetString("CP_SQUELCHMOD", resourceCulture);
            }
        }
        
        public static string CP_SQUELCHMODE {
            get {
                return ResourceManager.GetString("CP_SQUELCHMODE", resourceCulture);
            }
        }
        
        public static string CP_SQUELCHPLU {
            get {
                return ResourceManager.GetString("CP_SQUELCHPLU", resourceCulture);
            }
        }
        
        public static string CP_SQUELCHPLUS {
            get {
                return ResourceManager.GetString("CP_SQUELCHPLUS", resourceCulture);
            }
        }
        
        public static string CP_SYSTEMCONTROLLERMOD {
            get {
                return ResourceManager.GetString("CP_SYSTEMCONTROLLERMOD", resourceCulture);
            }
        }
        
        public static string CP_SYSTEMCONTROLLERMODE {
            get {
                return ResourceManager.GetString("CP_SYSTEMCONTROLLERMODE", resourceCulture);
            }
        }
        
        public static string CP_TALKAROUND {
            get {
                return ResourceManager.GetString("CP_TALKAROUND", resourceCulture);
            }
        }
        
        public static string CP_TALKAROUNDE {
            get {
                return ResourceManager.GetString("CP_TALKAROUNDE", resourceCulture);
            }
        }
        
        public static string CP_TALKAROUNDEN {
            get {
                return ResourceManager.GetString("CP_TALKAROUNDEN", resourceCulture);
            }
        }
        
        public static string CP_TELEINTERSE {
            get {
                return ResourceManager.GetString("CP_TELEINTERSE", resourceCulture);
            }
        }
        
        public static string CP_TELEINTERSEL {
            get {
                return ResourceManager.GetString("CP_TELEINTERSEL", resourceCulture);
            }
        }
        
        public static string CP_TFREQ {
            get {
                return ResourceManager.GetString("CP_TFREQ", resourceCulture);
            }
        }
        
        public static string CP_TGLISTI {
            get {
                return ResourceManager.GetString("CP_TGLISTI", resourceCulture);
            }
        }
        
        public static string CP_TGLISTIT {
            get {
                return ResourceManager.GetString("CP_TGLISTIT", resourceCulture);
            }
        }
        
        public static string CP_TO {
            get {
                return ResourceManager.GetString("CP_TO", resourceCulture);
            }
        }
        
        public static string CP_TOCE {
            get {
                return ResourceManager.GetString("CP_TOCE", resourceCulture);
            }
        }
        
        public static string CP_TOCEN {
            get {
                return ResourceManager.GetString("CP_TOCEN", resourceCulture);
            }
        }
        
        public static string CP_TOREKEYDELAY {
            get {
                return ResourceManager.GetString("CP_TOREKEYDELAY", resourceCulture);
            }
        }
        
        public static string CP_TOT {
            get {
                return ResourceManager.GetString("CP_TOT", resourceCulture);
            }
        }
        
        public static string CP_TOTREKEYDELA {
            get {
                return ResourceManager.GetString("CP_TOTREKEYDELA", resourceCulture);
            }
        }
        
        public static string CP_TOTREKEYDELAY {
            get {
                return ResourceManager.GetString("CP_TOTREKEYDELAY", resourceCulture);
            }
        }
        
        public static string CP_TPLCODE {
            get {
                return ResourceManager.GetString("CP_TPLCODE", resourceCulture);
            }
        }
        
        public static string CP_TPLFREQ {
            get {
                return ResourceManager.GetString("CP_TPLFREQ", resourceCulture);
            }
        }
        
        public static string CP_TREFFREQ {
            get {
                return ResourceManager.GetString("CP_TREFFREQ", resourceCulture);
            }
        }
        
        public static string CP_TRTE {
            get {
                return ResourceManager.GetString("CP_TRTE", resourceCulture);
            }
        }
        
        public static string CP_TRTEN {
            get {
                return ResourceManager.GetString("CP_TRTEN", resourceCulture);
            }
        }
        
        public static string CP_TRUNKCHANLISTI {
            get {
                return ResourceManager.GetString("CP_TRUNKCHANLISTI", resourceCulture);
            }
        }
        
        public static string CP_TRUNKCHANLISTIT {
            get {
                return ResourceManager.GetString("CP_TRUNKCHANLISTIT", resourceCulture);
            }
        }
        
        public static string CP_TSQCHTY {
            get {
                return ResourceManager.GetString("CP_TSQCHTY", resourceCulture);
            }
        }
        
        public static string CP_TTPLCODE {
            get {
                return ResourceManager.GetString("CP_TTPLCODE", resourceCulture);
            }
        }
        
        public static string CP_TXADMITCRIANOTAPPLYINAUTORESE {
            get {
                return ResourceManager.GetString("CP_TXADMITCRIANOTAPPLYINAUTORESE", resourceCulture);
            }
        }
        
        public static string CP_TXADMITCRIANOTAPPLYINAUTORESET {
            get {
                return ResourceManager.GetString("CP_TXADMITCRIANOTAPPLYINAUTORESET", resourceCulture);
            }
        }
        
        public static string CP_TXCOMPUDPIPHEADE {
            get {
                return ResourceManager.GetString("CP_TXCOMPUDPIPHEADE", resourceCulture);
            }
        }
        
        public static string CP_TXCOMPUDPIPHEADEN {
            get {
                return ResourceManager.GetString("CP_TXCOMPUDPIPHEADEN", resourceCulture);
            }
        }
        
        public static string CP_TXDPLCDINDEX {
            get {
                return ResourceManager.GetString("CP_TXDPLCDINDEX", resourceCulture);
            }
        }
        
        public static string CP_TXDPLIN {
            get {
                return ResourceManager.GetString("CP_TXDPLIN", resourceCulture);
            }
        }
        
        public static string CP_TXDPLINV {
            get {
                return ResourceManager.GetString("CP_TXDPLINV", resourceCulture);
            }
        }
        
        public static string CP_TXFREQ {
            get {
                return ResourceManager.GetString("CP_TXFREQ", resourceCulture);
            }
        }
        
        public static string CP_TXINHQUKKOVRDE {
            get {
                return ResourceManager.GetString("CP_TXINHQUKKOVRDE", resourceCulture);
            }
        }
        
        public static string CP_TXINHQUKKOVRDEN {
            get {
                return ResourceManager.GetString("CP_TXINHQUKKOVRDEN", resourceCulture);
            }
        }
        
        public static string CP_TXINHXPL {
            get {
                return ResourceManager.GetString("CP_TXINHXPL", resourceCulture);
            }
        }
        
        public static string CP_TXINHXPLE {
            get {
                return ResourceManager.GetString("CP_TXINHXPLE", resourceCulture);
            }
        }
        
        public static string CP_TXINHXPLEN {
            get {
                return ResourceManager.GetString("CP_TXINHXPLEN", resourceCulture);
            }
        }
        
        public static string CP_TXPW {
            get {
                return ResourceManager.GetString("CP_TXPW", resourceCulture);
            }
        }
        
        public static string CP_TXPWR {
            get {
                return ResourceManager.GetString("CP_TXPWR", resourceCulture);
            }
        }
        
        public static string CP_TXREFFREQ {
            get {
                return ResourceManager.GetString("CP_TXREFFREQ", resourceCulture);
            }
        }
        
        public static string CP_TXSIGSYSI {
            get {
                return ResourceManager.GetString("CP_TXSIGSYSI", resourceCulture);
            }
        }
        
        public static string CP_TXSIGSYSIT {
            get {
                return ResourceManager.GetString("CP_TXSIGSYSIT", resourceCulture);
            }
        }
        
        public static string CP_TXSQCHTY {
            get {
                return ResourceManager.GetString("CP_TXSQCHTY", resourceCulture);
            }
        }
        
        public static string CP_TXTDPL {
            get {
                return ResourceManager.GetString("CP_TXTDPL", resourceCulture);
            }
        }
        
        public static string CP_TXTDPLCD {
            get {
                return ResourceManager.GetString("CP_TXTDPLCD", resourceCulture);
            }
        }
        
        public static string CP_TXTPLCODE {
            get {
                return ResourceManager.GetString("CP_TXTPLCODE", resourceCulture);
            }
        }
        
        public static string CP_TXTPLFREQ {
            get {
                return ResourceManager.GetString("CP_TXTPLFREQ", resourceCulture);
            }
        }
        
        public static string CP_TXTPLFREQINDE {
            get {
                return ResourceManager.GetString("CP_TXTPLFREQINDE", resourceCulture);
            }
        }
        
        public static string CP_TXTPLFREQINDEX {
            get {
                return ResourceManager.GetString("CP_TXTPLFREQINDEX", resourceCulture);
            }
        }
        
        public static string CP_TXTTPLFREQ {
            get {
                return ResourceManager.GetString("CP_TXTTPLFREQ", resourceCulture);
            }
        }
        
        public static string CP_UKPPER {
            get {
                return ResourceManager.GetString("CP_UKPPER", resourceCulture);
            }
        }
        
        public static string CP_UKPPERS {
            get {
                return ResourceManager.GetString("CP_UKPPERS", resourceCulture);
            }
        }
        
        public static string CP_UNMUTETYP {
            get {
                return ResourceManager.GetString("CP_UNMUTETYP", resourceCulture);
            }
        }
        
        public static string CP_UNMUTETYPE {
            get {
                return ResourceManager.GetString("CP_UNMUTETYPE", resourceCulture);
            }
        }
        
        public static string CP_UTOSCAN {
            get {
                return ResourceManager.GetString("CP_UTOSCAN", resourceCulture);
            }
        }
        
        public static string CP_UTOSCANEN {
            get {
                return ResourceManager.GetString("CP_UTOSCANEN", resourceCulture);
            }
        }
        
        public static string CP_VERSION {
            get {
                return ResourceManager.GetString("CP_VERSION", resourceCulture);
            }
        }
        
        public static string CP_VOICECALLIN {
            get {
                return ResourceManager.GetString("CP_VOICECALLIN", resourceCulture);
            }
        }
        
        public static string CP_VOICECALLINT {
            get {
                return ResourceManager.GetString("CP_VOICECALLINT", resourceCulture);
            }
        }
        
        public static string CP_VOICEPRIVACY {
            get {
                return ResourceManager.GetString("CP_VOICEPRIVACY", resourceCulture);
            }
        }
        
        public static string CP_VOICEPRIVACYEN {
            get {
                return ResourceManager.GetString("CP_VOICEPRIVACYEN", resourceCulture);
            }
        }
        
        public static string CP_VOXSTAT {
            get {
                return ResourceManager.GetString("CP_VOXSTAT", resourceCulture);
            }
        }
        
        public static string CP_VOXSTATE {
            get {
                return ResourceManager.GetString("CP_VOXSTATE", resourceCulture);
            }
        }
        
        public static string CP_WIRELINEMUTEGPIOINDE {
            get {
                return ResourceManager.GetString("CP_WIRELINEMUTEGPIOINDE", resourceCulture);
            }
        }
        
        public static string CP_WIRELINEMUTEGPIOINDEX {
            get {
                return ResourceManager.GetString("CP_WIRELINEMUTEGPIOINDEX", resourceCulture);
            }
        }
        
        public static string CP_XSQCHTY {
            get {
                return ResourceManager.GetString("CP_XSQCHTY", resourceCulture);
            }
        }
        
        public static string CPBLEMAKEPULSE {
            get {
                return ResourceManager.GetString("CPBLEMAKEPULSE", resourceCulture);
            }
        }
        
        public static string CPBLESETPINVLT {
            get {
                return ResourceManager.GetString("CPBLESETPINVLT", resourceCulture);
            }
        }
        
        public static string CPBLETGLPINVLT {
            get {
                return ResourceManager.GetString("CPBLETGLPINVLT", resourceCulture);
            }
        }
        
        public static string CPCTYPLUS_DATARVRT {
            get {
                return ResourceManager.GetString("CPCTYPLUS_DATARVRT", resourceCulture);
            }
        }
        
        public static string CPCTYPLUS_TRUNKED {
            get {
                return ResourceManager.GetString("CPCTYPLUS_TRUNKED", resourceCulture);
            }
        }
        
        public static string CPFILEMISSING {
            get {
                return ResourceManager.GetString("CPFILEMISSING", resourceCulture);
            }
        }
        
        public static string CPS_APP_TITLE {
            get {
                return ResourceManager.GetString("CPS_APP_TITLE", resourceCulture);
            }
        }
        
        public static string CPS_LBL_REGISTER_INFO {
            get {
                return ResourceManager.GetString("CPS_LBL_REGISTER_INFO", resourceCulture);
            }
        }
        
        public static string CPS_LBL_REGISTER_RM_INFO {
            get {
                return ResourceManager.GetString("CPS_LBL_REGISTER_RM_INFO", resourceCulture);
            }
        }
        
        public static string CPS_NOT_INSTALLED {
            get {
                return ResourceManager.GetString("CPS_NOT_INSTALLED", resourceCulture);
            }
        }
        
        public static string CPS_RP_CP_NEW_OPR_FAILED {
            get {
                return ResourceManager.GetString("CPS_RP_CP_NEW_OPR_FAILED", resourceCulture);
            }
        }
        
        public static string CPS_RP_GUI_CONFIRM_DEL_LOG {
            get {
                return ResourceManager.GetString("CPS_RP_GUI_CONFIRM_DEL_LOG", resourceCulture);
            }
        }
        
        public static string CPS_RP_GUI_MAX_LOG_REACHED {
            get {
                return ResourceManager.GetString("CPS_RP_GUI_MAX_LOG_REACHED", resourceCulture);
            }
        }
        
        public static string CPS_RP_GUI_PARSE_XML_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_GUI_PARSE_XML_ERROR", resourceCulture);
            }
        }
        
        public static string CPS_RP_GUI_TOO_MANY_LOG {
            get {
                return ResourceManager.GetString("CPS_RP_GUI_TOO_MANY_LOG", resourceCulture);
            }
        }
    }
}
