/*
 * Exposes localized strings as static read-only properties of the partial class resource, each
 * fetching one entry by key through ResourceManager.GetString with the shared resourceCulture
 * value. No property stores its result, so every read performs a new lookup, and the text returned
 * follows whatever resourceCulture holds at the moment of that read. The key passed in each getter
 * is a string literal that matches the property's own name character for character, including case
 * and underscores. Members run in case-insensitive key order with an underscore ranking ahead of
 * any letter, so INVALID_TAGNAME comes before INVALIDADAPTERPARAMETER. ResourceManager and
 * resourceCulture are static members of resource, and all of these getters read them.
 */
namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        /// <summary>
        /// The key that reaches GetString is the string literal in the return statement, not the
        /// property name. Renaming INVALID_TAGNAME with a refactoring tool leaves "INVALID_TAGNAME"
        /// in place, so lookups keep working but the name and the key then no longer agree.
        /// </summary>
        public static string INVALID_TAGNAME {
            get {
                // No code around this call catches exceptions, so anything GetString throws
                // surfaces directly where a caller reads INVALID_TAGNAME.
                return ResourceManager.GetString("INVALID_TAGNAME", resourceCulture);
            }
        }
        /// <summary>
        /// Only a get accessor exists, so callers cannot assign new text. Changing what
        /// INVALID_TRANSFORM_PARAM returns means editing the resource entry stored under that key,
        /// not this code.
        /// </summary>
        public static string INVALID_TRANSFORM_PARAM {
            get {
                // The returned string goes back unmodified. No trimming, formatting or null check
                // happens here, so any placeholders inside the stored text are left for the caller
                // to fill.
                return ResourceManager.GetString("INVALID_TRANSFORM_PARAM", resourceCulture);
            }
        }
        public static string INVALID_TX_POWER {
            get {
                // Each read repeats the GetString call. A caller that reads INVALID_TX_POWER many
                // times in a loop performs that lookup every time and can hold the value in a
                // local instead.
                return ResourceManager.GetString("INVALID_TX_POWER", resourceCulture);
            }
        }
        public static string INVALID_TX_REFOSC_SOFTPOT {
            get {
                // resourceCulture is read at call time rather than captured once. Two reads of
                // INVALID_TX_REFOSC_SOFTPOT made before and after a change to that value can
                // therefore return text for two different cultures.
                return ResourceManager.GetString("INVALID_TX_REFOSC_SOFTPOT", resourceCulture);
            }
        }
        /// <summary>
        /// Like every getter here, INVALID_UNDO_LVLS only reads ResourceManager and resourceCulture
        /// and writes nothing, so the property adds no shared state of its own across threads.
        /// </summary>
        public static string INVALID_UNDO_LVLS {
            get {
                return ResourceManager.GetString("INVALID_UNDO_LVLS", resourceCulture);
            }
        }
        public static string INVALID_VALUE_TOSELECT {
            get {
                return ResourceManager.GetString("INVALID_VALUE_TOSELECT", resourceCulture);
            }
        }
        public static string INVALID_VCBADC {
            get {
                return ResourceManager.GetString("INVALID_VCBADC", resourceCulture);
            }
        }
        /// <summary>
        /// INVALID_XML_CONTENT and INVALID_XML_FORMAT differ only in their final word. Both are
        /// plain string properties, so swapping one for the other in a caller compiles cleanly and
        /// simply shows the other stored message.
        /// </summary>
        public static string INVALID_XML_CONTENT {
            get {
                return ResourceManager.GetString("INVALID_XML_CONTENT", resourceCulture);
            }
        }
        public static string INVALID_XML_FORMAT {
            get {
                return ResourceManager.GetString("INVALID_XML_FORMAT", resourceCulture);
            }
        }
        /// <summary>
        /// Underscore placement is part of the key. INVALIDADAPTERPARAMETER comes after every
        /// INVALID_ key because an underscore ranks ahead of any letter in this ordering, which
        /// puts INVALID_XML_FORMAT before it.
        /// </summary>
        public static string INVALIDADAPTERPARAMETER {
            get {
                return ResourceManager.GetString("INVALIDADAPTERPARAMETER", resourceCulture);
            }
        }
        public static string INVALIDARGUMENT {
            get {
                return ResourceManager.GetString("INVALIDARGUMENT", resourceCulture);
            }
        }
        /// <summary>
        /// INVALIDATTRIBUTENAME follows INVALIDARGUMENT because, after the shared INVALIDA, R ranks
        /// before T. New keys with this prefix take their place by the same letter-by-letter
        /// comparison.
        /// </summary>
        public static string INVALIDATTRIBUTENAME {
            get {
                return ResourceManager.GetString("INVALIDATTRIBUTENAME", resourceCulture);
            }
        }
        /// <summary>
        /// INVALIDFIELDID and INVALIDFIELDVALUE are matched as whole keys. A lookup for one never
        /// yields the other, even though both begin with INVALIDFIELD.
        /// </summary>
        public static string INVALIDFIELDID {
            get {
                return ResourceManager.GetString("INVALIDFIELDID", resourceCulture);
            }
        }
        public static string INVALIDFIELDVALUE {
            get {
                return ResourceManager.GetString("INVALIDFIELDVALUE", resourceCulture);
            }
        }
        public static string INVALIDGUICHOICE {
            get {
                return ResourceManager.GetString("INVALIDGUICHOICE", resourceCulture);
            }
        }
        public static string INVALIDINPUT {
            get {
                return ResourceManager.GetString("INVALIDINPUT", resourceCulture);
            }
        }
        public static string INVALIDISHID {
            get {
                return ResourceManager.GetString("INVALIDISHID", resourceCulture);
            }
        }
        public static string INVALIDLISTID {
            get {
                return ResourceManager.GetString("INVALIDLISTID", resourceCulture);
            }
        }
        public static string INVALIDLISTLETID {
            get {
                return ResourceManager.GetString("INVALIDLISTLETID", resourceCulture);
            }
        }
        public static string INVALIDLISTLETLNK {
            get {
                return ResourceManager.GetString("INVALIDLISTLETLNK", resourceCulture);
            }
        }
        public static string INVALIDMERGEXMLFORMAT {
            get {
                return ResourceManager.GetString("INVALIDMERGEXMLFORMAT", resourceCulture);
            }
        }
        /// <summary>
        /// INVALIDPARAMETER and LAI_INVALID_PARAMETER further down are unrelated lookups despite
        /// the similar wording. Choosing between them changes only which resource entry supplies
        /// the text.
        /// </summary>
        public static string INVALIDPARAMETER {
            get {
                return ResourceManager.GetString("INVALIDPARAMETER", resourceCulture);
            }
        }
        public static string INVALIDPUBLICKEY {
            get {
                return ResourceManager.GetString("INVALIDPUBLICKEY", resourceCulture);
            }
        }
        /// <summary>
        /// INVALIDRANGE is a prefix of INVALIDRANGEFIXED, which is why it sorts first. Keys are
        /// matched whole, so reading INVALIDRANGE never returns the FIXED entry.
        /// </summary>
        public static string INVALIDRANGE {
            get {
                return ResourceManager.GetString("INVALIDRANGE", resourceCulture);
            }
        }
        public static string INVALIDRANGEFIXED {
            get {
                return ResourceManager.GetString("INVALIDRANGEFIXED", resourceCulture);
            }
        }
        public static string INVALIDTYPE {
            get {
                return ResourceManager.GetString("INVALIDTYPE", resourceCulture);
            }
        }
        /// <summary>
        /// IP is the shortest key in this file. It sorts ahead of IP_ADDRESS,
        /// IP_SITE_CONNECT_SYSTEM and IPADDRESS because a key that is a prefix of another comes
        /// first.
        /// </summary>
        public static string IP {
            get {
                return ResourceManager.GetString("IP", resourceCulture);
            }
        }
        /// <summary>
        /// IP_ADDRESS and IPADDRESS further down are two separate entries. Reading
        /// resource.IP_ADDRESS passes "IP_ADDRESS" while resource.IPADDRESS passes "IPADDRESS", and
        /// their texts can differ even though the names look alike.
        /// </summary>
        public static string IP_ADDRESS {
            get {
                return ResourceManager.GetString("IP_ADDRESS", resourceCulture);
            }
        }
        /// <summary>
        /// IP_SITE_CONNECT_SYSTEM has an underscore after IP, while the IPSITE_ keys below do not.
        /// That is why it sits before IPADDRESS and outside the IPSITE_CONNECT_ group.
        /// </summary>
        public static string IP_SITE_CONNECT_SYSTEM {
            get {
                return ResourceManager.GetString("IP_SITE_CONNECT_SYSTEM", resourceCulture);
            }
        }
        public static string IPADDRESS {
            get {
                return ResourceManager.GetString("IPADDRESS", resourceCulture);
            }
        }
        /// <summary>
        /// IPNOTFOUND sorts between IPADDRESS and the IPSITE_ keys because, after the shared IP, N
        /// falls between A and S.
        /// </summary>
        public static string IPNOTFOUND {
            get {
                return ResourceManager.GetString("IPNOTFOUND", resourceCulture);
            }
        }
        /// <summary>
        /// Four keys share the IPSITE_CONNECT_ prefix, and each has its own getter and literal. No
        /// code here chooses among them, so a caller must name the exact property it wants.
        /// </summary>
        public static string IPSITE_CONNECT_BANDIT {
            get {
                return ResourceManager.GetString("IPSITE_CONNECT_BANDIT", resourceCulture);
            }
        }
        public static string IPSITE_CONNECT_REP {
            get {
                return ResourceManager.GetString("IPSITE_CONNECT_REP", resourceCulture);
            }
        }
        public static string IPSITE_CONNECT_SUB {
            get {
                return ResourceManager.GetString("IPSITE_CONNECT_SUB", resourceCulture);
            }
        }
        /// <summary>
        /// IPSITE_CONNECT_SUB_PA extends IPSITE_CONNECT_SUB, so it follows that key directly.
        /// Reading IPSITE_CONNECT_SUB never returns the _PA text.
        /// </summary>
        public static string IPSITE_CONNECT_SUB_PA {
            get {
                return ResourceManager.GetString("IPSITE_CONNECT_SUB_PA", resourceCulture);
            }
        }
        public static string IPSITE_PREFIX {
            get {
                return ResourceManager.GetString("IPSITE_PREFIX", resourceCulture);
            }
        }
        /// <summary>
        /// The lowercase literal "it_it" is passed exactly as written. It sits between
        /// IPSITE_PREFIX and ITEMTYPE_NOTAPPLICABLE because the ordering ignores case.
        /// </summary>
        public static string it_it {
            get {
                return ResourceManager.GetString("it_it", resourceCulture);
            }
        }
        public static string ITEMTYPE_NOTAPPLICABLE {
            get {
                return ResourceManager.GetString("ITEMTYPE_NOTAPPLICABLE", resourceCulture);
            }
        }
        /// <summary>
        /// "ja_jp" and "jp_jp" are distinct keys a few members apart. The JOBTICKET and JobTickets
        /// entries fall between them because, in the second character, a ranks before o and o ranks
        /// before p.
        /// </summary>
        public static string ja_jp {
            get {
                return ResourceManager.GetString("ja_jp", resourceCulture);
            }
        }
        /// <summary>
        /// JOBTICKET_STATUS_CMP_TYPE_PARENT precedes JobTicketsListItems because, ignoring case,
        /// the two match through JOBTICKET, and then an underscore ranks ahead of S.
        /// </summary>
        public static string JOBTICKET_STATUS_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("JOBTICKET_STATUS_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        /// <summary>
        /// The mixed-case literal "JobTicketsListItems" is passed as written. Its casing follows
        /// the property name, as it does for every key in this file.
        /// </summary>
        public static string JobTicketsListItems {
            get {
                return ResourceManager.GetString("JobTicketsListItems", resourceCulture);
            }
        }
        public static string jp_jp {
            get {
                return ResourceManager.GetString("jp_jp", resourceCulture);
            }
        }
        /// <summary>
        /// The four JTSO_ keys split after the shared JTSO_ACT on R versus S for the first two.
        /// JTSO_LASTSTATE and JTSO_STSOPTFLDNAME then follow in L-before-S order.
        /// </summary>
        public static string JTSO_ACTRSPTXT {
            get {
                return ResourceManager.GetString("JTSO_ACTRSPTXT", resourceCulture);
            }
        }
        public static string JTSO_ACTSTSNUM {
            get {
                return ResourceManager.GetString("JTSO_ACTSTSNUM", resourceCulture);
            }
        }
        public static string JTSO_LASTSTATE {
            get {
                return ResourceManager.GetString("JTSO_LASTSTATE", resourceCulture);
            }
        }
        public static string JTSO_STSOPTFLDNAME {
            get {
                return ResourceManager.GetString("JTSO_STSOPTFLDNAME", resourceCulture);
            }
        }
        /// <summary>
        /// KD_KNOCKDOWN and KNOCKDOWN further down are separate entries. The two KD_ keys come
        /// ahead of KERNELMISSING and KEY_BUTTON because D ranks before E.
        /// </summary>
        public static string KD_KNOCKDOWN {
            get {
                return ResourceManager.GetString("KD_KNOCKDOWN", resourceCulture);
            }
        }
        public static string KD_REPEAT {
            get {
                return ResourceManager.GetString("KD_REPEAT", resourceCulture);
            }
        }
        public static string KERNELMISSING {
            get {
                return ResourceManager.GetString("KERNELMISSING", resourceCulture);
            }
        }
        public static string KEY_BUTTON {
            get {
                return ResourceManager.GetString("KEY_BUTTON", resourceCulture);
            }
        }
        public static string KNOCKDOWN {
            get {
                return ResourceManager.GetString("KNOCKDOWN", resourceCulture);
            }
        }
        /// <summary>
        /// KNOCKDOWN_CONTROL is a prefix of KNOCKDOWN_CONTROL_LBL and so sorts first. Reading one
        /// never returns the other's text.
        /// </summary>
        public static string KNOCKDOWN_CONTROL {
            get {
                return ResourceManager.GetString("KNOCKDOWN_CONTROL", resourceCulture);
            }
        }
        public static string KNOCKDOWN_CONTROL_LBL {
            get {
                return ResourceManager.GetString("KNOCKDOWN_CONTROL_LBL", resourceCulture);
            }
        }
        /// <summary>
        /// KNOCKDOWN_LOG precedes KNOCKDOWN_MODE_LOG because, after KNOCKDOWN_, L ranks before M.
        /// </summary>
        public static string KNOCKDOWN_LOG {
            get {
                return ResourceManager.GetString("KNOCKDOWN_LOG", resourceCulture);
            }
        }
        public static string KNOCKDOWN_MODE_LOG {
            get {
                return ResourceManager.GetString("KNOCKDOWN_MODE_LOG", resourceCulture);
            }
        }
        /// <summary>
        /// "ko_kr" lands between KNOCKDOWN_MODE_LOG and KYPDLOCK because the order ignores case and
        /// compares the second characters N, O and Y.
        /// </summary>
        public static string ko_kr {
            get {
                return ResourceManager.GetString("ko_kr", resourceCulture);
            }
        }
        public static string KYPDLOCK {
            get {
                return ResourceManager.GetString("KYPDLOCK", resourceCulture);
            }
        }
        /// <summary>
        /// L3BOOTLOADERMISSING opens the L keys because the digit 3 ranks before any letter, which
        /// places it ahead of LABEL_ENCODER_TELEGRAMS.
        /// </summary>
        public static string L3BOOTLOADERMISSING {
            get {
                return ResourceManager.GetString("L3BOOTLOADERMISSING", resourceCulture);
            }
        }
        public static string LABEL_ENCODER_TELEGRAMS {
            get {
                return ResourceManager.GetString("LABEL_ENCODER_TELEGRAMS", resourceCulture);
            }
        }
        /// <summary>
        /// labelViewAppLicense follows LABEL_ENCODER_TELEGRAMS because, ignoring case, both start
        /// with LABEL, and an underscore ranks before V.
        /// </summary>
        public static string labelViewAppLicense {
            get {
                return ResourceManager.GetString("labelViewAppLicense", resourceCulture);
            }
        }
        public static string LACKLISTLETID {
            get {
                return ResourceManager.GetString("LACKLISTLETID", resourceCulture);
            }
        }
        /// <summary>
        /// Eight keys start with LAI_: two INVALID_ keys, then six UNABLE_TO_ keys.
        /// UNABLE_TO_CLOSE_LDAP comes before the five UNABLE_TO_LDAP_ keys because C ranks before
        /// L.
        /// </summary>
        public static string LAI_INVALID_LOGIN {
            get {
                return ResourceManager.GetString("LAI_INVALID_LOGIN", resourceCulture);
            }
        }
        public static string LAI_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("LAI_INVALID_PARAMETER", resourceCulture);
            }
        }
        public static string LAI_UNABLE_TO_CLOSE_LDAP {
            get {
                return ResourceManager.GetString("LAI_UNABLE_TO_CLOSE_LDAP", resourceCulture);
            }
        }
        /// <summary>
        /// The _S ending is part of the literal "LAI_UNABLE_TO_LDAP_BIND_S". A lookup without it
        /// would name a different key.
        /// </summary>
        public static string LAI_UNABLE_TO_LDAP_BIND_S {
            get {
                return ResourceManager.GetString("LAI_UNABLE_TO_LDAP_BIND_S", resourceCulture);
            }
        }
        public static string LAI_UNABLE_TO_LDAP_CONNECT {
            get {
                return ResourceManager.GetString("LAI_UNABLE_TO_LDAP_CONNECT", resourceCulture);
            }
        }
        public static string LAI_UNABLE_TO_LDAP_GET_OPTION {
            get {
                return ResourceManager.GetString("LAI_UNABLE_TO_LDAP_GET_OPTION", resourceCulture);
            }
        }
        public static string LAI_UNABLE_TO_LDAP_SET_OPTION {
            get {
                return ResourceManager.GetString("LAI_UNABLE_TO_LDAP_SET_OPTION", resourceCulture);
            }
        }
        /// <summary>
        /// LAI_UNABLE_TO_LDAP_SSLINIT follows LAI_UNABLE_TO_LDAP_SET_OPTION because, after the
        /// shared S, E ranks before S.
        /// </summary>
        public static string LAI_UNABLE_TO_LDAP_SSLINIT {
            get {
                return ResourceManager.GetString("LAI_UNABLE_TO_LDAP_SSLINIT", resourceCulture);
            }
        }
        /// <summary>
        /// LANG_TXT sorts before LANGPACK_NOT_SUPPORTED and Language because an underscore after
        /// LANG ranks ahead of the letters P and U.
        /// </summary>
        public static string LANG_TXT {
            get {
                return ResourceManager.GetString("LANG_TXT", resourceCulture);
            }
        }
        public static string LANGPACK_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("LANGPACK_NOT_SUPPORTED", resourceCulture);
            }
        }
        /// <summary>
        /// "Language" is a mixed-case key that, with case ignored, is a prefix of LANGUAGE_CHANGED,
        /// which is why it appears just before it. Each key is passed with its own casing.
        /// </summary>
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        public static string LANGUAGE_CHANGED {
            get {
                return ResourceManager.GetString("LANGUAGE_CHANGED", resourceCulture);
            }
        }
        /// <summary>
        /// LANGUAGE_PACK_FAILED and LANGUAGE_PACK_TO_RADIO_FAILED are separate entries, ordered so
        /// because F ranks before T after LANGUAGE_PACK_.
        /// </summary>
        public static string LANGUAGE_PACK_FAILED {
            get {
                return ResourceManager.GetString("LANGUAGE_PACK_FAILED", resourceCulture);
            }
        }
        public static string LANGUAGE_PACK_TO_RADIO_FAILED {
            get {
                return ResourceManager.GetString("LANGUAGE_PACK_TO_RADIO_FAILED", resourceCulture);
            }
        }
        /// <summary>
        /// The five LAST keys split after LAST on A, F, L, S and V, in that order. Each is read
        /// through its own getter.
        /// </summary>
        public static string LASTACTIVECH {
            get {
                return ResourceManager.GetString("LASTACTIVECH", resourceCulture);
            }
        }
        public static string LASTFREECH {
            get {
                return ResourceManager.GetString("LASTFREECH", resourceCulture);
            }
        }
        public static string LASTLISTLETNOTFOUND {
            get {
                return ResourceManager.GetString("LASTLISTLETNOTFOUND", resourceCulture);
            }
        }
        public static string LASTSELECTEDCHANNEL {
            get {
                return ResourceManager.GetString("LASTSELECTEDCHANNEL", resourceCulture);
            }
        }
        public static string LASTVOTEDCHANNEL {
            get {
                return ResourceManager.GetString("LASTVOTEDCHANNEL", resourceCulture);
            }
        }
        /// <summary>
        /// LATCHING closes the unprefixed L keys. From the next member to the end of the file,
        /// every key begins with LBL_ in one casing or another.
        /// </summary>
        public static string LATCHING {
            get {
                return ResourceManager.GetString("LATCHING", resourceCulture);
            }
        }
        public static string LBL_ACCBTNTOPIC {
            get {
                return ResourceManager.GetString("LBL_ACCBTNTOPIC", resourceCulture);
            }
        }
        public static string LBL_ACCGPIOFUNCTOPIC {
            get {
                return ResourceManager.GetString("LBL_ACCGPIOFUNCTOPIC", resourceCulture);
            }
        }
        public static string LBL_ACTIVATE_INFO {
            get {
                return ResourceManager.GetString("LBL_ACTIVATE_INFO", resourceCulture);
            }
        }
        public static string LBL_ACTIVATION_COMPLETE {
            get {
                return ResourceManager.GetString("LBL_ACTIVATION_COMPLETE", resourceCulture);
            }
        }
        public static string LBL_ACTIVATION_STATUS {
            get {
                return ResourceManager.GetString("LBL_ACTIVATION_STATUS", resourceCulture);
            }
        }
        /// <summary>
        /// Lbl_ActiveBegin and Lbl_ActiveFinish keep their mixed casing in the literal. Ignoring
        /// case, ACTIVA ranks before ACTIVE, so they follow LBL_ACTIVATION_STATUS.
        /// </summary>
        public static string Lbl_ActiveBegin {
            get {
                return ResourceManager.GetString("Lbl_ActiveBegin", resourceCulture);
            }
        }
        public static string Lbl_ActiveFinish {
            get {
                return ResourceManager.GetString("Lbl_ActiveFinish", resourceCulture);
            }
        }
        public static string LBL_ACTLSTTOPIC {
            get {
                return ResourceManager.GetString("LBL_ACTLSTTOPIC", resourceCulture);
            }
        }
        public static string LBL_AES_TOPIC {
            get {
                return ResourceManager.GetString("LBL_AES_TOPIC", resourceCulture);
            }
        }
        public static string LBL_ANALOG_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("LBL_ANALOG_UCL_DLL_TYPE", resourceCulture);
            }
        }
        public static string LBL_ANGLETOPIC {
            get {
                return ResourceManager.GetString("LBL_ANGLETOPIC", resourceCulture);
            }
        }
        public static string LBL_ANLGCONV {
            get {
                return ResourceManager.GetString("LBL_ANLGCONV", resourceCulture);
            }
        }
        public static string LBL_ANLGSSTOPIC {
            get {
                return ResourceManager.GetString("LBL_ANLGSSTOPIC", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_APPNAME_VERSION is a prefix of its _RDAC and _TUNER variants. No getter here falls
        /// back from one key to another, so a suffixed entry that is absent is not filled from the
        /// plain key by this code.
        /// </summary>
        public static string LBL_APPNAME_VERSION {
            get {
                return ResourceManager.GetString("LBL_APPNAME_VERSION", resourceCulture);
            }
        }
        public static string LBL_APPNAME_VERSION_RDAC {
            get {
                return ResourceManager.GetString("LBL_APPNAME_VERSION_RDAC", resourceCulture);
            }
        }
        public static string LBL_APPNAME_VERSION_TUNER {
            get {
                return ResourceManager.GetString("LBL_APPNAME_VERSION_TUNER", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_AppRegisteringBegin follows the APPNAME keys because, ignoring case, N ranks before
        /// R after LBL_APP. Its Begin and Finish entries are looked up independently.
        /// </summary>
        public static string LBL_AppRegisteringBegin {
            get {
                return ResourceManager.GetString("LBL_AppRegisteringBegin", resourceCulture);
            }
        }
        public static string LBL_AppRegisteringFinish {
            get {
                return ResourceManager.GetString("LBL_AppRegisteringFinish", resourceCulture);
            }
        }
        public static string LBL_AUTHCODE {
            get {
                return ResourceManager.GetString("LBL_AUTHCODE", resourceCulture);
            }
        }
        public static string LBL_AVAILABLE_VIEWS_ITEMS {
            get {
                return ResourceManager.GetString("LBL_AVAILABLE_VIEWS_ITEMS", resourceCulture);
            }
        }
        public static string LBL_BDT_SNO_MSG {
            get {
                return ResourceManager.GetString("LBL_BDT_SNO_MSG", resourceCulture);
            }
        }
        public static string LBL_BLUETOOTHTOPIC {
            get {
                return ResourceManager.GetString("LBL_BLUETOOTHTOPIC", resourceCulture);
            }
        }
        public static string LBL_BSTOPIC {
            get {
                return ResourceManager.GetString("LBL_BSTOPIC", resourceCulture);
            }
        }
        public static string LBL_BTDTROUTETOPIC {
            get {
                return ResourceManager.GetString("LBL_BTDTROUTETOPIC", resourceCulture);
            }
        }
        /// <summary>
        /// Eight keys start with LBL_BUILD: the plain one, LBL_BUILD_NUM with its four suffixed
        /// forms, then LBL_BUILD_RDAC and LBL_BUILD_TUNER. Picking a variant is the caller's choice
        /// and is not made here.
        /// </summary>
        public static string LBL_BUILD {
            get {
                return ResourceManager.GetString("LBL_BUILD", resourceCulture);
            }
        }
        public static string LBL_BUILD_NUM {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM", resourceCulture);
            }
        }
        public static string LBL_BUILD_NUM_AIRTRACER {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM_AIRTRACER", resourceCulture);
            }
        }
        public static string LBL_BUILD_NUM_DEPOTTOOL {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM_DEPOTTOOL", resourceCulture);
            }
        }
        public static string LBL_BUILD_NUM_RDAC {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM_RDAC", resourceCulture);
            }
        }
        public static string LBL_BUILD_NUM_TUNER {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM_TUNER", resourceCulture);
            }
        }
        public static string LBL_BUILD_RDAC {
            get {
                return ResourceManager.GetString("LBL_BUILD_RDAC", resourceCulture);
            }
        }
        public static string LBL_BUILD_TUNER {
            get {
                return ResourceManager.GetString("LBL_BUILD_TUNER", resourceCulture);
            }
        }
        public static string LBL_BUTTONSTOPIC {
            get {
                return ResourceManager.GetString("LBL_BUTTONSTOPIC", resourceCulture);
            }
        }
        public static string LBL_CALLLOGTOPIC {
            get {
                return ResourceManager.GetString("LBL_CALLLOGTOPIC", resourceCulture);
            }
        }
        /// <summary>
        /// The two LBL_CAPACITY_PLUS_ keys use a longer spelling than the CAPPLUS keys after them.
        /// The spellings are separate keys and sort apart, because CAPA ranks before CAPP.
        /// </summary>
        public static string LBL_CAPACITY_PLUS_ESS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_CAPACITY_PLUS_ESS_CMP_TYPE", resourceCulture);
            }
        }
        public static string LBL_CAPACITY_PLUS_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("LBL_CAPACITY_PLUS_UCL_DLL_TYPE", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_CAPPLUS_RX_TG_LIST_DLH_TYPE comes first among the CAPPLUS keys because an underscore
        /// after CAPPLUS ranks ahead of D, S, T and V.
        /// </summary>
        public static string LBL_CAPPLUS_RX_TG_LIST_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_CAPPLUS_RX_TG_LIST_DLH_TYPE", resourceCulture);
            }
        }
        public static string LBL_CAPPLUSDATACONV {
            get {
                return ResourceManager.GetString("LBL_CAPPLUSDATACONV", resourceCulture);
            }
        }
        public static string LBL_CAPPLUSSYSCONV {
            get {
                return ResourceManager.GetString("LBL_CAPPLUSSYSCONV", resourceCulture);
            }
        }
        public static string LBL_CAPPLUSTOPIC {
            get {
                return ResourceManager.GetString("LBL_CAPPLUSTOPIC", resourceCulture);
            }
        }
        public static string LBL_CAPPLUSVOICECONV {
            get {
                return ResourceManager.GetString("LBL_CAPPLUSVOICECONV", resourceCulture);
            }
        }
        public static string LBL_CBO_LANGSEL {
            get {
                return ResourceManager.GetString("LBL_CBO_LANGSEL", resourceCulture);
            }
        }
        public static string LBL_CFSFEATURESTOPIC {
            get {
                return ResourceManager.GetString("LBL_CFSFEATURESTOPIC", resourceCulture);
            }
        }
        public static string LBL_CHK_RADIO_IDENTITY {
            get {
                return ResourceManager.GetString("LBL_CHK_RADIO_IDENTITY", resourceCulture);
            }
        }
        public static string LBL_CHK_SOUND {
            get {
                return ResourceManager.GetString("LBL_CHK_SOUND", resourceCulture);
            }
        }
        public static string LBL_CNV_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_CNV_SYS_CMP_TYPE", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_CNVACCBTNTOPIC has _M and _P variants, and each suffix is part of its literal. The
        /// three are therefore separate entries, appearing in the order plain, _M, _P.
        /// </summary>
        public static string LBL_CNVACCBTNTOPIC {
            get {
                return ResourceManager.GetString("LBL_CNVACCBTNTOPIC", resourceCulture);
            }
        }
        public static string LBL_CNVACCBTNTOPIC_M {
            get {
                return ResourceManager.GetString("LBL_CNVACCBTNTOPIC_M", resourceCulture);
            }
        }
        public static string LBL_CNVACCBTNTOPIC_P {
            get {
                return ResourceManager.GetString("LBL_CNVACCBTNTOPIC_P", resourceCulture);
            }
        }
        /// <summary>
        /// The same plain, _M, _P pattern repeats for LBL_CNVBUTTONSTOPIC. No code here maps one
        /// suffix onto another.
        /// </summary>
        public static string LBL_CNVBUTTONSTOPIC {
            get {
                return ResourceManager.GetString("LBL_CNVBUTTONSTOPIC", resourceCulture);
            }
        }
        public static string LBL_CNVBUTTONSTOPIC_M {
            get {
                return ResourceManager.GetString("LBL_CNVBUTTONSTOPIC_M", resourceCulture);
            }
        }
        public static string LBL_CNVBUTTONSTOPIC_P {
            get {
                return ResourceManager.GetString("LBL_CNVBUTTONSTOPIC_P", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_CODE1 through LBL_CODE4 are four fixed properties with the digit built into each
        /// literal. There is no indexed access, so code needing entry N must name the matching
        /// property, and a fifth would need a new getter and a new resource entry.
        /// </summary>
        public static string LBL_CODE1_TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("LBL_CODE1_TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        public static string LBL_CODE2_TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("LBL_CODE2_TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        public static string LBL_CODE3_TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("LBL_CODE3_TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        public static string LBL_CODE4_TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("LBL_CODE4_TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        public static string LBL_CONNDEVICE {
            get {
                return ResourceManager.GetString("LBL_CONNDEVICE", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_CONTACTTOPIC, LBL_CONTROL_TITLE and LBL_CONTROLSTATIONTOPIC split after LBL_CONT on
        /// A versus R. The CONTROL pair then splits on underscore versus S.
        /// </summary>
        public static string LBL_CONTACTTOPIC {
            get {
                return ResourceManager.GetString("LBL_CONTACTTOPIC", resourceCulture);
            }
        }
        public static string LBL_CONTROL_TITLE {
            get {
                return ResourceManager.GetString("LBL_CONTROL_TITLE", resourceCulture);
            }
        }
        public static string LBL_CONTROLSTATIONTOPIC {
            get {
                return ResourceManager.GetString("LBL_CONTROLSTATIONTOPIC", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_CONVENTIONALSCAN and LBL_CONVSCAN are separate keys despite the similar wording.
        /// After LBL_CONV, E ranks before S, and S ranks before the V of LBL_CONVVOTESCAN.
        /// </summary>
        public static string LBL_CONVENTIONALSCAN {
            get {
                return ResourceManager.GetString("LBL_CONVENTIONALSCAN", resourceCulture);
            }
        }
        public static string LBL_CONVSCAN {
            get {
                return ResourceManager.GetString("LBL_CONVSCAN", resourceCulture);
            }
        }
        public static string LBL_CONVVOTESCAN {
            get {
                return ResourceManager.GetString("LBL_CONVVOTESCAN", resourceCulture);
            }
        }
        /// <summary>
        /// There are seven COPYRITE keys: LBL_COPYRITE1 with _RDAC, _SPLASH and _TUNER forms, then
        /// LBL_COPYRITE2 with _RDAC and _TUNER forms. Each getter passes only its own literal.
        /// </summary>
        public static string LBL_COPYRITE1 {
            get {
                return ResourceManager.GetString("LBL_COPYRITE1", resourceCulture);
            }
        }
        public static string LBL_COPYRITE1_RDAC {
            get {
                return ResourceManager.GetString("LBL_COPYRITE1_RDAC", resourceCulture);
            }
        }
        public static string LBL_COPYRITE1_SPLASH {
            get {
                return ResourceManager.GetString("LBL_COPYRITE1_SPLASH", resourceCulture);
            }
        }
        public static string LBL_COPYRITE1_TUNER {
            get {
                return ResourceManager.GetString("LBL_COPYRITE1_TUNER", resourceCulture);
            }
        }
        public static string LBL_COPYRITE2 {
            get {
                return ResourceManager.GetString("LBL_COPYRITE2", resourceCulture);
            }
        }
        public static string LBL_COPYRITE2_RDAC {
            get {
                return ResourceManager.GetString("LBL_COPYRITE2_RDAC", resourceCulture);
            }
        }
        public static string LBL_COPYRITE2_TUNER {
            get {
                return ResourceManager.GetString("LBL_COPYRITE2_TUNER", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_CP_FREQOFFSET and LBL_CP_STUBBYANTENNA come before LBL_CPRXTOPIC because an
        /// underscore after LBL_CP ranks ahead of R and T.
        /// </summary>
        public static string LBL_CP_FREQOFFSET {
            get {
                return ResourceManager.GetString("LBL_CP_FREQOFFSET", resourceCulture);
            }
        }
        public static string LBL_CP_STUBBYANTENNA {
            get {
                return ResourceManager.GetString("LBL_CP_STUBBYANTENNA", resourceCulture);
            }
        }
        public static string LBL_CPRXTOPIC {
            get {
                return ResourceManager.GetString("LBL_CPRXTOPIC", resourceCulture);
            }
        }
        public static string LBL_CPTTXTOPIC {
            get {
                return ResourceManager.GetString("LBL_CPTTXTOPIC", resourceCulture);
            }
        }
        public static string LBL_CS_AVAIL_MEMORY {
            get {
                return ResourceManager.GetString("LBL_CS_AVAIL_MEMORY", resourceCulture);
            }
        }
        public static string LBL_CTRLCHNLTOPIC {
            get {
                return ResourceManager.GetString("LBL_CTRLCHNLTOPIC", resourceCulture);
            }
        }
        public static string LBL_CWIDTOPIC {
            get {
                return ResourceManager.GetString("LBL_CWIDTOPIC", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_DATA_REVERT_PER_LIST_DLH_TYPE and LBL_DATA_REVERT_PER_LIST_DLT_TYPE differ in one
        /// letter, H versus T. A one-character slip in a caller selects the other entry without any
        /// error.
        /// </summary>
        public static string LBL_DATA_REVERT_PER_LIST_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_DATA_REVERT_PER_LIST_DLH_TYPE", resourceCulture);
            }
        }
        public static string LBL_DATA_REVERT_PER_LIST_DLT_TYPE {
            get {
                return ResourceManager.GetString("LBL_DATA_REVERT_PER_LIST_DLT_TYPE", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_DATAPTTTOPIC follows the two DATA_REVERT keys because an underscore after LBL_DATA
        /// ranks ahead of P.
        /// </summary>
        public static string LBL_DATAPTTTOPIC {
            get {
                return ResourceManager.GetString("LBL_DATAPTTTOPIC", resourceCulture);
            }
        }
        public static string LBL_DELFILE {
            get {
                return ResourceManager.GetString("LBL_DELFILE", resourceCulture);
            }
        }
        public static string LBL_DELLANPACK {
            get {
                return ResourceManager.GetString("LBL_DELLANPACK", resourceCulture);
            }
        }
        public static string LBL_DEVICECONVERT {
            get {
                return ResourceManager.GetString("LBL_DEVICECONVERT", resourceCulture);
            }
        }
        public static string LBL_DEVICEINFOCONFIG_WARNING_MSG {
            get {
                return ResourceManager.GetString("LBL_DEVICEINFOCONFIG_WARNING_MSG", resourceCulture);
            }
        }
        public static string LBL_DEVICERECOVER {
            get {
                return ResourceManager.GetString("LBL_DEVICERECOVER", resourceCulture);
            }
        }
        public static string LBL_DEVICEUPDATE {
            get {
                return ResourceManager.GetString("LBL_DEVICEUPDATE", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_DG_SEL5DECDAVAIL and LBL_DG_SEL5DECDMEM differ only in their final part. The digit
        /// inside is a literal character and plays no numeric role here.
        /// </summary>
        public static string LBL_DG_SEL5DECDAVAIL {
            get {
                return ResourceManager.GetString("LBL_DG_SEL5DECDAVAIL", resourceCulture);
            }
        }
        public static string LBL_DG_SEL5DECDMEM {
            get {
                return ResourceManager.GetString("LBL_DG_SEL5DECDMEM", resourceCulture);
            }
        }
        /// <summary>
        /// The digits in LBL_DGTLCONV6PT25 are key text only, and nothing converts them to a
        /// number. The key sorts after the DG_ pair because an underscore ranks before T.
        /// </summary>
        public static string LBL_DGTLCONV6PT25 {
            get {
                return ResourceManager.GetString("LBL_DGTLCONV6PT25", resourceCulture);
            }
        }
        public static string LBL_DIGEMRINDSYSTITLE {
            get {
                return ResourceManager.GetString("LBL_DIGEMRINDSYSTITLE", resourceCulture);
            }
        }
        public static string LBL_DIGEMRSYSTILE {
            get {
                return ResourceManager.GetString("LBL_DIGEMRSYSTILE", resourceCulture);
            }
        }
        public static string LBL_DIGITAL_ESS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_DIGITAL_ESS_CMP_TYPE", resourceCulture);
            }
        }
        public static string LBL_DIGITAL_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("LBL_DIGITAL_UCL_DLL_TYPE", resourceCulture);
            }
        }
        public static string LBL_DIGSIGTOPIC {
            get {
                return ResourceManager.GetString("LBL_DIGSIGTOPIC", resourceCulture);
            }
        }
        public static string LBL_DIINSTRUCTION {
            get {
                return ResourceManager.GetString("LBL_DIINSTRUCTION", resourceCulture);
            }
        }
        public static string LBL_DMM {
            get {
                return ResourceManager.GetString("LBL_DMM", resourceCulture);
            }
        }
        public static string LBL_DOSTOPIC {
            get {
                return ResourceManager.GetString("LBL_DOSTOPIC", resourceCulture);
            }
        }
        public static string LBL_DOWNLOADFILE {
            get {
                return ResourceManager.GetString("LBL_DOWNLOADFILE", resourceCulture);
            }
        }
        public static string LBL_DSSTOPIC {
            get {
                return ResourceManager.GetString("LBL_DSSTOPIC", resourceCulture);
            }
        }
        public static string LBL_DTMFTOPIC {
            get {
                return ResourceManager.GetString("LBL_DTMFTOPIC", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_EID_ENTER precedes the EMERGENCY keys. LBL_EMERGENCY is a prefix of
        /// LBL_EMERGENCYTOPIC and so precedes it, and each is looked up separately.
        /// </summary>
        public static string LBL_EID_ENTER {
            get {
                return ResourceManager.GetString("LBL_EID_ENTER", resourceCulture);
            }
        }
        public static string LBL_EMERGENCY {
            get {
                return ResourceManager.GetString("LBL_EMERGENCY", resourceCulture);
            }
        }
        public static string LBL_EMERGENCYTOPIC {
            get {
                return ResourceManager.GetString("LBL_EMERGENCYTOPIC", resourceCulture);
            }
        }
        public static string LBL_FEATURE_RETURN_INFO {
            get {
                return ResourceManager.GetString("LBL_FEATURE_RETURN_INFO", resourceCulture);
            }
        }
        public static string LBL_FILE_NAME {
            get {
                return ResourceManager.GetString("LBL_FILE_NAME", resourceCulture);
            }
        }
        public static string LBL_FINALIZE {
            get {
                return ResourceManager.GetString("LBL_FINALIZE", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_FIND_WHAT sorts before LBL_FINDBY because an underscore after LBL_FIND ranks ahead
        /// of B.
        /// </summary>
        public static string LBL_FIND_WHAT {
            get {
                return ResourceManager.GetString("LBL_FIND_WHAT", resourceCulture);
            }
        }
        public static string LBL_FINDBY {
            get {
                return ResourceManager.GetString("LBL_FINDBY", resourceCulture);
            }
        }
        public static string LBL_FLEXIBLERXLISTTOPIC {
            get {
                return ResourceManager.GetString("LBL_FLEXIBLERXLISTTOPIC", resourceCulture);
            }
        }
        public static string LBL_FPGAREVERT {
            get {
                return ResourceManager.GetString("LBL_FPGAREVERT", resourceCulture);
            }
        }
        public static string LBL_FRNTPROGRAMTOPIC {
            get {
                return ResourceManager.GetString("LBL_FRNTPROGRAMTOPIC", resourceCulture);
            }
        }
        /// <summary>
        /// LBL_HIPWR_TUNING_TX_MOBILEPWR follows LBL_FRNTPROGRAMTOPIC because H ranks after F. It
        /// works like every other getter here, with one GetString call per read using the current
        /// resourceCulture.
        /// </summary>
        public static string LBL_HIPWR_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_HIPWR_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
    }
}
