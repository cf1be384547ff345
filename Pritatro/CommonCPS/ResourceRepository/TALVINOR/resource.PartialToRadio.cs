/*
 * Exposes the entries of one resource set as static read-only properties of the partial class
 * resource, each property a thin wrapper that asks the class's ResourceManager for one fixed key
 * in resourceCulture. The getters compute and cache nothing themselves: every read calls the
 * manager again, so the result follows whatever culture resourceCulture holds at that moment. If
 * the entry is absent for that culture, the manager falls back through parent cultures to the
 * neutral resources. Text entries go through GetString. Four image entries go through GetObject
 * followed by a cast to Bitmap, and three more are handed back as plain object. All properties
 * share only ResourceManager and resourceCulture, which must be ready before any getter runs; no
 * call order among the properties matters.
 */
namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        /// <summary>
        /// The property name and the key string "PARTIAL" match, but they are tied only by this
        /// literal. Renaming the property leaves the lookup intact, while changing the literal
        /// makes the lookup miss.
        /// </summary>
        public static string PARTIAL {
            get {
                // GetString throws InvalidOperationException if an entry under this key exists but
                // is not a string. Changing an entry's stored type in the resource file therefore
                // breaks this getter at run time, not at build time.
                return ResourceManager.GetString("PARTIAL", resourceCulture);
            }
        }
        public static string PARTITIONTABLEMISSING {
            get {
                // When resourceCulture is null, the manager takes the culture from the calling
                // thread's CurrentUICulture. The same getter can then return different text on
                // threads that have different UI cultures.
                return ResourceManager.GetString("PARTITIONTABLEMISSING", resourceCulture);
            }
        }
        public static string PASS_TXT {
            get {
                // A key with no entry is not an error at this layer, because GetString returns
                // null. Only the absence of a usable resource set, including the neutral one,
                // raises MissingManifestResourceException.
                return ResourceManager.GetString("PASS_TXT", resourceCulture);
            }
        }
        public static string PASSWORD_CHECK_FAILED {
            get {
                // Fallback works outward from the requested culture. For a resourceCulture of
                // pt-BR, the manager looks for this key in the pt-BR resources, then in pt, then
                // in the neutral resources, and returns the first entry it finds. Only if all
                // three lack it does the property return null.
                return ResourceManager.GetString("PASSWORD_CHECK_FAILED", resourceCulture);
            }
        }
        public static string PASSWORD_DLG_TITLE {
            get {
                return ResourceManager.GetString("PASSWORD_DLG_TITLE", resourceCulture);
            }
        }
        /// <summary>
        /// By default the manager compares keys case-sensitively, so this entry must be stored as
        /// "passwordLabel" exactly. The upper-case keys around it follow the same rule with their
        /// own casing.
        /// </summary>
        public static string passwordLabel {
            get {
                return ResourceManager.GetString("passwordLabel", resourceCulture);
            }
        }
        public static string PASTE_FAILED {
            get {
                return ResourceManager.GetString("PASTE_FAILED", resourceCulture);
            }
        }
        public static string PASTE_ITEMS_PASSED {
            get {
                return ResourceManager.GetString("PASTE_ITEMS_PASSED", resourceCulture);
            }
        }
        public static string PASTTPLDPLLOCKOUT {
            get {
                return ResourceManager.GetString("PASTTPLDPLLOCKOUT", resourceCulture);
            }
        }
        /// <summary>
        /// PAVOLTAGEALARM, PAVOLTAGEMAJORALARM and PAVOLTAGEMINORALARM are read independently, with
        /// no fallback between them. A missing major or minor entry yields null rather than the
        /// plain alarm text.
        /// </summary>
        public static string PAVOLTAGEALARM {
            get {
                return ResourceManager.GetString("PAVOLTAGEALARM", resourceCulture);
            }
        }
        /// <summary>
        /// PAVOLTAGEFAILURE1, 2 and 3 are three independent keys; nothing here treats the digit as
        /// an index. A caller choosing among them by number needs its own mapping from the number
        /// to the property.
        /// </summary>
        public static string PAVOLTAGEFAILURE1 {
            get {
                return ResourceManager.GetString("PAVOLTAGEFAILURE1", resourceCulture);
            }
        }
        public static string PAVOLTAGEFAILURE2 {
            get {
                return ResourceManager.GetString("PAVOLTAGEFAILURE2", resourceCulture);
            }
        }
        public static string PAVOLTAGEFAILURE3 {
            get {
                return ResourceManager.GetString("PAVOLTAGEFAILURE3", resourceCulture);
            }
        }
        public static string PAVOLTAGEMAJORALARM {
            get {
                return ResourceManager.GetString("PAVOLTAGEMAJORALARM", resourceCulture);
            }
        }
        public static string PAVOLTAGEMINORALARM {
            get {
                return ResourceManager.GetString("PAVOLTAGEMINORALARM", resourceCulture);
            }
        }
        /// <summary>
        /// Unlike the Bitmap getters, this one returns the stored object without a cast, so a type
        /// mismatch never throws here. The caller has to test or cast the result, and gets null
        /// when the key is absent.
        /// </summary>
        public static object PB_BACKGROUND {
            get {
                // Storing the value in obj before returning changes nothing; the object reaches
                // the caller exactly as GetObject produced it.
                object obj = ResourceManager.GetObject("PB_BACKGROUND", resourceCulture);
                return obj;
            }
        }
        public static object PB_SPLASH_AIRTRACER {
            get {
                // Same uncast pattern as PB_BACKGROUND: whatever object type the resource file
                // holds under this key reaches the caller as object.
                object obj = ResourceManager.GetObject("PB_SPLASH_AIRTRACER", resourceCulture);
                return obj;
            }
        }
        public static object PB_WELCOME_AIRTRACER {
            get {
                object obj = ResourceManager.GetObject("PB_WELCOME_AIRTRACER", resourceCulture);
                return obj;
            }
        }
        /// <summary>
        /// PC is a text entry, while PC1 below is an image read through GetObject. The trailing
        /// digit is part of a different key, not an index into PC.
        /// </summary>
        public static string PC {
            get {
                return ResourceManager.GetString("PC", resourceCulture);
            }
        }
        public static string PC_NAME {
            get {
                return ResourceManager.GetString("PC_NAME", resourceCulture);
            }
        }
        public static System.Drawing.Bitmap PC1 {
            get {
                object obj = ResourceManager.GetObject("PC1", resourceCulture);
                // The cast is a direct cast. If the stored object is any other type,
                // InvalidCastException is raised inside the getter. A null from a missing key
                // passes through the cast, and the property returns null.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static string PCBT {
            get {
                return ResourceManager.GetString("PCBT", resourceCulture);
            }
        }
        public static string PCII {
            get {
                return ResourceManager.GetString("PCII", resourceCulture);
            }
        }
        /// <summary>
        /// The stored text is returned whole. Whatever structure it has, any splitting or parsing
        /// is up to the caller, since this getter does none.
        /// </summary>
        public static string TALVINORLanguageList {
            get {
                return ResourceManager.GetString("TALVINORLanguageList", resourceCulture);
            }
        }
        public static string PCUSB {
            get {
                return ResourceManager.GetString("PCUSB", resourceCulture);
            }
        }
        public static string PCWITHCA {
            get {
                return ResourceManager.GetString("PCWITHCA", resourceCulture);
            }
        }
        public static string PDT_BANDIT {
            get {
                return ResourceManager.GetString("PDT_BANDIT", resourceCulture);
            }
        }
        /// <summary>
        /// PDT_BANDIT, PDT_REP and PDT_SUB share suffixes with PHONE_BANDIT, PHONE_REP and
        /// PHONE_SUB further down. No code links the two groups, so each of the six needs its own
        /// entry in the resource file.
        /// </summary>
        public static string PDT_REP {
            get {
                return ResourceManager.GetString("PDT_REP", resourceCulture);
            }
        }
        public static string PDT_SUB {
            get {
                return ResourceManager.GetString("PDT_SUB", resourceCulture);
            }
        }
        public static string PEER_CONNECT {
            get {
                return ResourceManager.GetString("PEER_CONNECT", resourceCulture);
            }
        }
        public static string PEER_LOST {
            get {
                return ResourceManager.GetString("PEER_LOST", resourceCulture);
            }
        }
        /// <summary>
        /// Reset failure and success are separate entries. A caller picks one property or the other
        /// by outcome, and either may be null on its own if only its entry is missing.
        /// </summary>
        public static string PEER_RESET_FAIL {
            get {
                return ResourceManager.GetString("PEER_RESET_FAIL", resourceCulture);
            }
        }
        public static string PEER_RESET_SUCCESS {
            get {
                return ResourceManager.GetString("PEER_RESET_SUCCESS", resourceCulture);
            }
        }
        public static string PEER_SERVICE {
            get {
                return ResourceManager.GetString("PEER_SERVICE", resourceCulture);
            }
        }
        public static string PEER_TYPE {
            get {
                return ResourceManager.GetString("PEER_TYPE", resourceCulture);
            }
        }
        public static string PEER_WRITE_FAIL {
            get {
                return ResourceManager.GetString("PEER_WRITE_FAIL", resourceCulture);
            }
        }
        public static string PEER_WRITE_SUCCESS {
            get {
                return ResourceManager.GetString("PEER_WRITE_SUCCESS", resourceCulture);
            }
        }
        /// <summary>
        /// PERCENT and PERCENTAGE are two distinct keys that differ only by suffix. Editing one
        /// entry in the resource file leaves the other unchanged.
        /// </summary>
        public static string PERCENT {
            get {
                return ResourceManager.GetString("PERCENT", resourceCulture);
            }
        }
        public static string PERCENTAGE {
            get {
                return ResourceManager.GetString("PERCENTAGE", resourceCulture);
            }
        }
        public static string PERIODIC {
            get {
                return ResourceManager.GetString("PERIODIC", resourceCulture);
            }
        }
        public static string PERMANENT {
            get {
                return ResourceManager.GetString("PERMANENT", resourceCulture);
            }
        }
        public static string PERMEXTALRM {
            get {
                return ResourceManager.GetString("PERMEXTALRM", resourceCulture);
            }
        }
        public static string PERMMNTR {
            get {
                return ResourceManager.GetString("PERMMNTR", resourceCulture);
            }
        }
        public static string PERPERSONALITY {
            get {
                return ResourceManager.GetString("PERPERSONALITY", resourceCulture);
            }
        }
        public static string PERSONALITIES_SUMMARY {
            get {
                return ResourceManager.GetString("PERSONALITIES_SUMMARY", resourceCulture);
            }
        }
        public static string PERTALKGROUP {
            get {
                return ResourceManager.GetString("PERTALKGROUP", resourceCulture);
            }
        }
        public static string PGK_HEADER {
            get {
                return ResourceManager.GetString("PGK_HEADER", resourceCulture);
            }
        }
        public static string PGK_KYMDTY {
            get {
                return ResourceManager.GetString("PGK_KYMDTY", resourceCulture);
            }
        }
        public static string PGK_UCLITEM {
            get {
                return ResourceManager.GetString("PGK_UCLITEM", resourceCulture);
            }
        }
        public static string PHNPATCH {
            get {
                return ResourceManager.GetString("PHNPATCH", resourceCulture);
            }
        }
        /// <summary>
        /// A shorter key and a longer key, as with PHNUCLELL_CALLALIA and PHNUCLELL_CALLALIAS here,
        /// are looked up independently. No getter derives one from the other, so both entries must
        /// exist for both properties to return text.
        /// </summary>
        public static string PHNUCLELL_CALLALIA {
            get {
                return ResourceManager.GetString("PHNUCLELL_CALLALIA", resourceCulture);
            }
        }
        public static string PHNUCLELL_CALLALIAS {
            get {
                return ResourceManager.GetString("PHNUCLELL_CALLALIAS", resourceCulture);
            }
        }
        public static string PHNUCLELL_CALLI {
            get {
                return ResourceManager.GetString("PHNUCLELL_CALLI", resourceCulture);
            }
        }
        public static string PHNUCLELL_CALLID {
            get {
                return ResourceManager.GetString("PHNUCLELL_CALLID", resourceCulture);
            }
        }
        public static string PHOENIX_PRODUCT_DEVICE {
            get {
                return ResourceManager.GetString("PHOENIX_PRODUCT_DEVICE", resourceCulture);
            }
        }
        public static string PHONE {
            get {
                return ResourceManager.GetString("PHONE", resourceCulture);
            }
        }
        public static string PHONE_BANDIT {
            get {
                return ResourceManager.GetString("PHONE_BANDIT", resourceCulture);
            }
        }
        /// <summary>
        /// PHONE_CALL, PHONECALL and PhoneCalls each name their own key. Under default matching,
        /// underscores and casing are significant, so these three never read each other's entries.
        /// </summary>
        public static string PHONE_CALL {
            get {
                return ResourceManager.GetString("PHONE_CALL", resourceCulture);
            }
        }
        public static string PHONE_REP {
            get {
                return ResourceManager.GetString("PHONE_REP", resourceCulture);
            }
        }
        public static string PHONE_SUB {
            get {
                return ResourceManager.GetString("PHONE_SUB", resourceCulture);
            }
        }
        public static string PHONE_SYSTEM {
            get {
                return ResourceManager.GetString("PHONE_SYSTEM", resourceCulture);
            }
        }
        public static string PHONE_SYSTEMS {
            get {
                return ResourceManager.GetString("PHONE_SYSTEMS", resourceCulture);
            }
        }
        public static string PHONECALL {
            get {
                return ResourceManager.GetString("PHONECALL", resourceCulture);
            }
        }
        public static string PHONECALLMODE {
            get {
                return ResourceManager.GetString("PHONECALLMODE", resourceCulture);
            }
        }
        public static string PhoneCalls {
            get {
                return ResourceManager.GetString("PhoneCalls", resourceCulture);
            }
        }
        public static string PHONEEXIT {
            get {
                return ResourceManager.GetString("PHONEEXIT", resourceCulture);
            }
        }
        public static string PHONEMANUALDIAL {
            get {
                return ResourceManager.GetString("PHONEMANUALDIAL", resourceCulture);
            }
        }
        public static string PHONERESPONSEBTN {
            get {
                return ResourceManager.GetString("PHONERESPONSEBTN", resourceCulture);
            }
        }
        /// <summary>
        /// This is the only property whose name differs from its key. The key "pictureBox1.Image"
        /// contains a dot, which a C# identifier cannot hold, so the property name uses an
        /// underscore. Searching the resource file for the property name will not find this entry.
        /// </summary>
        public static System.Drawing.Bitmap pictureBox1_Image {
            get {
                // Read through GetObject and cast to Bitmap, with the same behaviour as PC1: null
                // for a missing key, InvalidCastException for a stored object of another type.
                object obj = ResourceManager.GetObject("pictureBox1.Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Sizes such as this height and the width below come back as text, not numbers. A caller
        /// that draws with them must parse the string and handle null. Because the lookup uses
        /// resourceCulture, a localized resource file can supply a different value, which must
        /// still be in a form the caller's parser accepts.
        /// </summary>
        public static string PIE_CHART_HEIGHT {
            get {
                return ResourceManager.GetString("PIE_CHART_HEIGHT", resourceCulture);
            }
        }
        public static string PIE_CHART_WIDTH {
            get {
                return ResourceManager.GetString("PIE_CHART_WIDTH", resourceCulture);
            }
        }
        /// <summary>
        /// The four margins and PIESLICEHEIGHT are separate string entries, each read on every
        /// access with resourceCulture. A localized resource file may override one margin while the
        /// others fall back to their neutral values.
        /// </summary>
        public static string PIEBOTTOMMARGIN {
            get {
                return ResourceManager.GetString("PIEBOTTOMMARGIN", resourceCulture);
            }
        }
        public static string PIELEFTMARGIN {
            get {
                return ResourceManager.GetString("PIELEFTMARGIN", resourceCulture);
            }
        }
        public static string PIERIGHTMARGIN {
            get {
                return ResourceManager.GetString("PIERIGHTMARGIN", resourceCulture);
            }
        }
        public static string PIESLICEHEIGHT {
            get {
                return ResourceManager.GetString("PIESLICEHEIGHT", resourceCulture);
            }
        }
        public static string PIETOPMARGIN {
            get {
                return ResourceManager.GetString("PIETOPMARGIN", resourceCulture);
            }
        }
        public static string PINVOLTHIGH {
            get {
                return ResourceManager.GetString("PINVOLTHIGH", resourceCulture);
            }
        }
        public static string PINVOLTLOW {
            get {
                return ResourceManager.GetString("PINVOLTLOW", resourceCulture);
            }
        }
        public static string PL {
            get {
                return ResourceManager.GetString("PL", resourceCulture);
            }
        }
        /// <summary>
        /// pl_pl is an ordinary key here, not a culture name the manager interprets. It is looked
        /// up in whatever culture resourceCulture selects, and under default case-sensitive
        /// matching it never collides with PL.
        /// </summary>
        public static string pl_pl {
            get {
                return ResourceManager.GetString("pl_pl", resourceCulture);
            }
        }
        public static string PLTLKGRPDETECT {
            get {
                return ResourceManager.GetString("PLTLKGRPDETECT", resourceCulture);
            }
        }
        public static string PLTONE {
            get {
                return ResourceManager.GetString("PLTONE", resourceCulture);
            }
        }
        public static string PORTABLE {
            get {
                return ResourceManager.GetString("PORTABLE", resourceCulture);
            }
        }
        /// <summary>
        /// Each of the PORTABLE event texts is fetched on demand. A lookup that misses in every
        /// culture along the fallback chain yields null, so code that joins or formats these
        /// strings should expect null.
        /// </summary>
        public static string PORTABLE_FLASHING_RED_EVENT {
            get {
                return ResourceManager.GetString("PORTABLE_FLASHING_RED_EVENT", resourceCulture);
            }
        }
        public static string PORTABLE_SOLID_GREEN_EVENT {
            get {
                return ResourceManager.GetString("PORTABLE_SOLID_GREEN_EVENT", resourceCulture);
            }
        }
        public static string PORTABLE_SOLID_YELLOW_EVENT {
            get {
                return ResourceManager.GetString("PORTABLE_SOLID_YELLOW_EVENT", resourceCulture);
            }
        }
        public static string PORTINUSE {
            get {
                return ResourceManager.GetString("PORTINUSE", resourceCulture);
            }
        }
        public static string POSITION {
            get {
                return ResourceManager.GetString("POSITION", resourceCulture);
            }
        }
        /// <summary>
        /// PRE, PREONLY, POSTONLY and PREANDPOST are four unrelated lookups. None is built from
        /// another, so the PREANDPOST text does not follow changes made to PRE or POSTONLY.
        /// </summary>
        public static string POSTONLY {
            get {
                return ResourceManager.GetString("POSTONLY", resourceCulture);
            }
        }
        public static string POUT_ALARM_EMAIL {
            get {
                return ResourceManager.GetString("POUT_ALARM_EMAIL", resourceCulture);
            }
        }
        /// <summary>
        /// As with the PAVOLTAGE alarm group, POUTALARM, POUTMAJORALARM and POUTMINORALARM are
        /// separate keys. Nothing here falls back from the major or minor entry to the plain one.
        /// </summary>
        public static string POUTALARM {
            get {
                return ResourceManager.GetString("POUTALARM", resourceCulture);
            }
        }
        public static string POUTMAJORALARM {
            get {
                return ResourceManager.GetString("POUTMAJORALARM", resourceCulture);
            }
        }
        public static string POUTMINORALARM {
            get {
                return ResourceManager.GetString("POUTMINORALARM", resourceCulture);
            }
        }
        public static string POWER_ALARM_EMAIL {
            get {
                return ResourceManager.GetString("POWER_ALARM_EMAIL", resourceCulture);
            }
        }
        public static string POWER_ALARM_ENABLE {
            get {
                return ResourceManager.GetString("POWER_ALARM_ENABLE", resourceCulture);
            }
        }
        /// <summary>
        /// The POWER colour event getters differ only in their key literal. Nothing enumerates
        /// these keys, so another event text needs both a new resource entry and a new property
        /// naming it.
        /// </summary>
        public static string POWER_AMBER_EVENT {
            get {
                return ResourceManager.GetString("POWER_AMBER_EVENT", resourceCulture);
            }
        }
        public static string POWER_BRED_EVENT {
            get {
                return ResourceManager.GetString("POWER_BRED_EVENT", resourceCulture);
            }
        }
        public static string POWER_BUTTON {
            get {
                return ResourceManager.GetString("POWER_BUTTON", resourceCulture);
            }
        }
        public static string POWER_FAMBER_EVENT {
            get {
                return ResourceManager.GetString("POWER_FAMBER_EVENT", resourceCulture);
            }
        }
        public static string POWER_FGREEN_EVENT {
            get {
                return ResourceManager.GetString("POWER_FGREEN_EVENT", resourceCulture);
            }
        }
        public static string POWER_FRED_EVENT {
            get {
                return ResourceManager.GetString("POWER_FRED_EVENT", resourceCulture);
            }
        }
        public static string POWER_GREEN_EVENT {
            get {
                return ResourceManager.GetString("POWER_GREEN_EVENT", resourceCulture);
            }
        }
        public static string POWER_OFF_EVENT {
            get {
                return ResourceManager.GetString("POWER_OFF_EVENT", resourceCulture);
            }
        }
        public static string POWER_RED_EVENT {
            get {
                return ResourceManager.GetString("POWER_RED_EVENT", resourceCulture);
            }
        }
        public static string POWER_VOLUME_BUTTON {
            get {
                return ResourceManager.GetString("POWER_VOLUME_BUTTON", resourceCulture);
            }
        }
        public static string PRDCWDWRSVP_HDR {
            get {
                return ResourceManager.GetString("PRDCWDWRSVP_HDR", resourceCulture);
            }
        }
        public static string PRE {
            get {
                return ResourceManager.GetString("PRE", resourceCulture);
            }
        }
        public static string PREANDPOST {
            get {
                return ResourceManager.GetString("PREANDPOST", resourceCulture);
            }
        }
        public static string PREEMPH {
            get {
                return ResourceManager.GetString("PREEMPH", resourceCulture);
            }
        }
        public static string PREFERRED {
            get {
                return ResourceManager.GetString("PREFERRED", resourceCulture);
            }
        }
        public static string PREFERRED_SITE {
            get {
                return ResourceManager.GetString("PREFERRED_SITE", resourceCulture);
            }
        }
        public static string PREONLY {
            get {
                return ResourceManager.GetString("PREONLY", resourceCulture);
            }
        }
        public static string PRESERVECODEPLUGFAILED {
            get {
                return ResourceManager.GetString("PRESERVECODEPLUGFAILED", resourceCulture);
            }
        }
        public static string PRESERVEPARTITIONFAILED {
            get {
                return ResourceManager.GetString("PRESERVEPARTITIONFAILED", resourceCulture);
            }
        }
        public static string PRICALL {
            get {
                return ResourceManager.GetString("PRICALL", resourceCulture);
            }
        }
        public static string PRIMARYONLY {
            get {
                return ResourceManager.GetString("PRIMARYONLY", resourceCulture);
            }
        }
        public static string PRIMARYSECONDARY {
            get {
                return ResourceManager.GetString("PRIMARYSECONDARY", resourceCulture);
            }
        }
        public static string PRIORCHAN {
            get {
                return ResourceManager.GetString("PRIORCHAN", resourceCulture);
            }
        }
        public static string PRIORITY {
            get {
                return ResourceManager.GetString("PRIORITY", resourceCulture);
            }
        }
        public static string PRIORITYSCAN {
            get {
                return ResourceManager.GetString("PRIORITYSCAN", resourceCulture);
            }
        }
        public static string PRIORNONPRIORCHAN {
            get {
                return ResourceManager.GetString("PRIORNONPRIORCHAN", resourceCulture);
            }
        }
        public static string PRISVC_PKEYIND {
            get {
                return ResourceManager.GetString("PRISVC_PKEYIND", resourceCulture);
            }
        }
        public static string PRIVACY {
            get {
                return ResourceManager.GetString("PRIVACY", resourceCulture);
            }
        }
        public static string PRIVACY_KEY {
            get {
                return ResourceManager.GetString("PRIVACY_KEY", resourceCulture);
            }
        }
        public static string PRIVCALL {
            get {
                return ResourceManager.GetString("PRIVCALL", resourceCulture);
            }
        }
        /// <summary>
        /// This is a Bitmap entry next to the text entry PRIVCALL. The two share a prefix only:
        /// this one goes through GetObject and a cast, while PRIVCALL goes through GetString.
        /// </summary>
        public static System.Drawing.Bitmap PRIVCALL1 {
            get {
                object obj = ResourceManager.GetObject("PRIVCALL1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static string PROCESSPARTITIONFAILED {
            get {
                return ResourceManager.GetString("PROCESSPARTITIONFAILED", resourceCulture);
            }
        }
        public static string PROCESSPSDTSECTIONFAILED {
            get {
                return ResourceManager.GetString("PROCESSPSDTSECTIONFAILED", resourceCulture);
            }
        }
        public static string PRODUCTNAMENOTFOUND {
            get {
                return ResourceManager.GetString("PRODUCTNAMENOTFOUND", resourceCulture);
            }
        }
        public static string PROGRAMMABLE_MENU {
            get {
                return ResourceManager.GetString("PROGRAMMABLE_MENU", resourceCulture);
            }
        }
        public static string PROTOCOLNOTPRESENT {
            get {
                return ResourceManager.GetString("PROTOCOLNOTPRESENT", resourceCulture);
            }
        }
        public static string PRW_EMERALRXINDEN {
            get {
                return ResourceManager.GetString("PRW_EMERALRXINDEN", resourceCulture);
            }
        }
        public static string PRW_TPTEN {
            get {
                return ResourceManager.GetString("PRW_TPTEN", resourceCulture);
            }
        }
        /// <summary>
        /// The version text is returned exactly as stored. Nothing here converts it to a version
        /// type or compares it with anything.
        /// </summary>
        public static string PSDT_VERSION {
            get {
                return ResourceManager.GetString("PSDT_VERSION", resourceCulture);
            }
        }
        public static string PSDTMISSING {
            get {
                return ResourceManager.GetString("PSDTMISSING", resourceCulture);
            }
        }
        public static string PSWD_PSWDDATA {
            get {
                return ResourceManager.GetString("PSWD_PSWDDATA", resourceCulture);
            }
        }
        public static string PSWD_RADIOLCEN {
            get {
                return ResourceManager.GetString("PSWD_RADIOLCEN", resourceCulture);
            }
        }
        /// <summary>
        /// The culture that selects the returned text is resourceCulture, not this key. The entry
        /// named pt_br is read from whichever culture's resources resourceCulture leads to, falling
        /// back like any other key.
        /// </summary>
        public static string pt_br {
            get {
                return ResourceManager.GetString("pt_br", resourceCulture);
            }
        }
        public static string PTT {
            get {
                return ResourceManager.GetString("PTT", resourceCulture);
            }
        }
        public static string PTT_BUTTON {
            get {
                return ResourceManager.GetString("PTT_BUTTON", resourceCulture);
            }
        }
        public static string PTTAUTH {
            get {
                return ResourceManager.GetString("PTTAUTH", resourceCulture);
            }
        }
        public static string PTTDISABLED {
            get {
                return ResourceManager.GetString("PTTDISABLED", resourceCulture);
            }
        }
        public static string PTTID {
            get {
                return ResourceManager.GetString("PTTID", resourceCulture);
            }
        }
        public static string PUBLCADDRRAD {
            get {
                return ResourceManager.GetString("PUBLCADDRRAD", resourceCulture);
            }
        }
        public static string PUBLCADDRSWBOX {
            get {
                return ResourceManager.GetString("PUBLCADDRSWBOX", resourceCulture);
            }
        }
        public static string PULSE {
            get {
                return ResourceManager.GetString("PULSE", resourceCulture);
            }
        }
        public static string PUTFILEINTOISHFAILED {
            get {
                return ResourceManager.GetString("PUTFILEINTOISHFAILED", resourceCulture);
            }
        }
        public static string PWR_LVL_HIGH {
            get {
                return ResourceManager.GetString("PWR_LVL_HIGH", resourceCulture);
            }
        }
        public static string PWR_LVL_LOW {
            get {
                return ResourceManager.GetString("PWR_LVL_LOW", resourceCulture);
            }
        }
        public static string PWRFAILURE {
            get {
                return ResourceManager.GetString("PWRFAILURE", resourceCulture);
            }
        }
        public static string QCII_CALL {
            get {
                return ResourceManager.GetString("QCII_CALL", resourceCulture);
            }
        }
        public static string QCII_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("QCII_SYS_CMP_TYPE", resourceCulture);
            }
        }
        public static string QCII_SYS_CMP_TYPE_PARENT {
            get {
                return ResourceManager.GetString("QCII_SYS_CMP_TYPE_PARENT", resourceCulture);
            }
        }
        public static string QCII_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("QCII_UCL_DLL_TYPE", resourceCulture);
            }
        }
        public static string QCII_UCL_DLT_TYPE {
            get {
                return ResourceManager.GetString("QCII_UCL_DLT_TYPE", resourceCulture);
            }
        }
        /// <summary>
        /// This is the last image getter and follows the Bitmap pattern: GetObject, then a direct
        /// cast that yields null for a missing key and throws for a stored object that is not a
        /// Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap QCIICALLICON {
            get {
                object obj = ResourceManager.GetObject("QCIICALLICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The QCIISYS keys come in shorter and longer pairs, such as ARTIMERTYP and ARTIMERTYPE.
        /// Each property reads only its own literal, so the two members of a pair can hold
        /// different text or be missing independently.
        /// </summary>
        public static string QCIISYS_ARTIMERTYP {
            get {
                return ResourceManager.GetString("QCIISYS_ARTIMERTYP", resourceCulture);
            }
        }
        public static string QCIISYS_ARTIMERTYPE {
            get {
                return ResourceManager.GetString("QCIISYS_ARTIMERTYPE", resourceCulture);
            }
        }
        public static string QCIISYS_CALLTYP {
            get {
                return ResourceManager.GetString("QCIISYS_CALLTYP", resourceCulture);
            }
        }
        public static string QCIISYS_CALLTYPE {
            get {
                return ResourceManager.GetString("QCIISYS_CALLTYPE", resourceCulture);
            }
        }
        /// <summary>
        /// QCIISYS_CODA through QCIISYS_CODD and QCIISYS_CODEA through QCIISYS_CODED are eight
        /// separate keys. The letter is part of each literal, so a caller choosing one by letter
        /// needs its own mapping to these properties.
        /// </summary>
        public static string QCIISYS_CODA {
            get {
                return ResourceManager.GetString("QCIISYS_CODA", resourceCulture);
            }
        }
        public static string QCIISYS_CODB {
            get {
                return ResourceManager.GetString("QCIISYS_CODB", resourceCulture);
            }
        }
        public static string QCIISYS_CODC {
            get {
                return ResourceManager.GetString("QCIISYS_CODC", resourceCulture);
            }
        }
        public static string QCIISYS_CODD {
            get {
                return ResourceManager.GetString("QCIISYS_CODD", resourceCulture);
            }
        }
        public static string QCIISYS_CODEA {
            get {
                return ResourceManager.GetString("QCIISYS_CODEA", resourceCulture);
            }
        }
        public static string QCIISYS_CODEB {
            get {
                return ResourceManager.GetString("QCIISYS_CODEB", resourceCulture);
            }
        }
        public static string QCIISYS_CODEC {
            get {
                return ResourceManager.GetString("QCIISYS_CODEC", resourceCulture);
            }
        }
        public static string QCIISYS_CODED {
            get {
                return ResourceManager.GetString("QCIISYS_CODED", resourceCulture);
            }
        }
        public static string QCIISYS_FORMATTYP {
            get {
                return ResourceManager.GetString("QCIISYS_FORMATTYP", resourceCulture);
            }
        }
        public static string QCIISYS_FORMATTYPE {
            get {
                return ResourceManager.GetString("QCIISYS_FORMATTYPE", resourceCulture);
            }
        }
        public static string QCIISYS_LTDPTCTIM {
            get {
                return ResourceManager.GetString("QCIISYS_LTDPTCTIM", resourceCulture);
            }
        }
        public static string QCIISYS_LTDPTCTIME {
            get {
                return ResourceManager.GetString("QCIISYS_LTDPTCTIME", resourceCulture);
            }
        }
        public static string QCIISYS_LTONEDURA {
            get {
                return ResourceManager.GetString("QCIISYS_LTONEDURA", resourceCulture);
            }
        }
        public static string QCIISYS_LTONEDURAT {
            get {
                return ResourceManager.GetString("QCIISYS_LTONEDURAT", resourceCulture);
            }
        }
        public static string QCIISYS_PTTSTTYP {
            get {
                return ResourceManager.GetString("QCIISYS_PTTSTTYP", resourceCulture);
            }
        }
        public static string QCIISYS_PTTSTTYPE {
            get {
                return ResourceManager.GetString("QCIISYS_PTTSTTYPE", resourceCulture);
            }
        }
        public static string QCIISYS_QCIISYSALIA {
            get {
                return ResourceManager.GetString("QCIISYS_QCIISYSALIA", resourceCulture);
            }
        }
        public static string QCIISYS_QCIISYSALIAS {
            get {
                return ResourceManager.GetString("QCIISYS_QCIISYSALIAS", resourceCulture);
            }
        }
        public static string QCIISYS_SYSPRETIM {
            get {
                return ResourceManager.GetString("QCIISYS_SYSPRETIM", resourceCulture);
            }
        }
        public static string QCIISYS_SYSPRETIME {
            get {
                return ResourceManager.GetString("QCIISYS_SYSPRETIME", resourceCulture);
            }
        }
        /// <summary>
        /// Each tone key, such as TONEAR, has a companion with a trailing F, such as TONEARF. These
        /// are distinct entries; the getter for one never reads the other.
        /// </summary>
        public static string QCIISYS_TONEAR {
            get {
                return ResourceManager.GetString("QCIISYS_TONEAR", resourceCulture);
            }
        }
        public static string QCIISYS_TONEARF {
            get {
                return ResourceManager.GetString("QCIISYS_TONEARF", resourceCulture);
            }
        }
        public static string QCIISYS_TONEBR {
            get {
                return ResourceManager.GetString("QCIISYS_TONEBR", resourceCulture);
            }
        }
        public static string QCIISYS_TONEBRF {
            get {
                return ResourceManager.GetString("QCIISYS_TONEBRF", resourceCulture);
            }
        }
        public static string QCIISYS_TONECR {
            get {
                return ResourceManager.GetString("QCIISYS_TONECR", resourceCulture);
            }
        }
        public static string QCIISYS_TONECRF {
            get {
                return ResourceManager.GetString("QCIISYS_TONECRF", resourceCulture);
            }
        }
        public static string QCIISYS_TONEDR {
            get {
                return ResourceManager.GetString("QCIISYS_TONEDR", resourceCulture);
            }
        }
        public static string QCIISYS_TONEDRF {
            get {
                return ResourceManager.GetString("QCIISYS_TONEDRF", resourceCulture);
            }
        }
        public static string QCK_TXT_MSG_DLL_TYPE {
            get {
                return ResourceManager.GetString("QCK_TXT_MSG_DLL_TYPE", resourceCulture);
            }
        }
        public static string QTMSG_QCKTXTMSG {
            get {
                return ResourceManager.GetString("QTMSG_QCKTXTMSG", resourceCulture);
            }
        }
        public static string QU_CALLENTRYALIA {
            get {
                return ResourceManager.GetString("QU_CALLENTRYALIA", resourceCulture);
            }
        }
        public static string QU_CALLENTRYALIAS {
            get {
                return ResourceManager.GetString("QU_CALLENTRYALIAS", resourceCulture);
            }
        }
        public static string QU_CALLFORMA {
            get {
                return ResourceManager.GetString("QU_CALLFORMA", resourceCulture);
            }
        }
        public static string QU_CALLFORMAT {
            get {
                return ResourceManager.GetString("QU_CALLFORMAT", resourceCulture);
            }
        }
        public static string QU_CODA {
            get {
                return ResourceManager.GetString("QU_CODA", resourceCulture);
            }
        }
        public static string QU_CODB {
            get {
                return ResourceManager.GetString("QU_CODB", resourceCulture);
            }
        }
        public static string QU_CODEA {
            get {
                return ResourceManager.GetString("QU_CODEA", resourceCulture);
            }
        }
        public static string QU_CODEB {
            get {
                return ResourceManager.GetString("QU_CODEB", resourceCulture);
            }
        }
        public static string QU_QCIISY {
            get {
                return ResourceManager.GetString("QU_QCIISY", resourceCulture);
            }
        }
        public static string QU_QCIISYS {
            get {
                return ResourceManager.GetString("QU_QCIISYS", resourceCulture);
            }
        }
        public static string QU_RVRTPER {
            get {
                return ResourceManager.GetString("QU_RVRTPER", resourceCulture);
            }
        }
        public static string QU_RVRTPERS {
            get {
                return ResourceManager.GetString("QU_RVRTPERS", resourceCulture);
            }
        }
        /// <summary>
        /// This key mixes an upper-case prefix with a "_Zone" suffix, and under default matching
        /// that exact casing must appear in the resource file. It is also independent of QU_RVRTPER
        /// and QU_RVRTPERS above.
        /// </summary>
        public static string QU_RVRTPERS_Zone {
            get {
                return ResourceManager.GetString("QU_RVRTPERS_Zone", resourceCulture);
            }
        }
        public static string QU_STRIPPLDP {
            get {
                return ResourceManager.GetString("QU_STRIPPLDP", resourceCulture);
            }
        }
        public static string QU_STRIPPLDPL {
            get {
                return ResourceManager.GetString("QU_STRIPPLDPL", resourceCulture);
            }
        }
        public static string QU_TONEATXFR {
            get {
                return ResourceManager.GetString("QU_TONEATXFR", resourceCulture);
            }
        }
        public static string QU_TONEATXFRE {
            get {
                return ResourceManager.GetString("QU_TONEATXFRE", resourceCulture);
            }
        }
        public static string QU_TONEBTXFR {
            get {
                return ResourceManager.GetString("QU_TONEBTXFR", resourceCulture);
            }
        }
        public static string QU_TONEBTXFRE {
            get {
                return ResourceManager.GetString("QU_TONEBTXFRE", resourceCulture);
            }
        }
        /// <summary>
        /// QUCKTEXT and QUICKTXT, like QTMSG_QCKTXTMSG above, are separate keys with separate
        /// entries. Each property reads only its own literal.
        /// </summary>
        public static string QUCKTEXT {
            get {
                return ResourceManager.GetString("QUCKTEXT", resourceCulture);
            }
        }
        public static string QUERYSTATUS {
            get {
                return ResourceManager.GetString("QUERYSTATUS", resourceCulture);
            }
        }
        public static string QUICKTXT {
            get {
                return ResourceManager.GetString("QUICKTXT", resourceCulture);
            }
        }
        public static string QuikCallIICalls {
            get {
                return ResourceManager.GetString("QuikCallIICalls", resourceCulture);
            }
        }
        public static string RADIO_BUTTONS {
            get {
                return ResourceManager.GetString("RADIO_BUTTONS", resourceCulture);
            }
        }
        public static string RADIO_CNV_BTN_CMP_TYPE {
            get {
                return ResourceManager.GetString("RADIO_CNV_BTN_CMP_TYPE", resourceCulture);
            }
        }
        public static string RADIO_ID {
            get {
                return ResourceManager.GetString("RADIO_ID", resourceCulture);
            }
        }
        /// <summary>
        /// Like every getter here, this one reads through the shared ResourceManager with
        /// resourceCulture as it stands at the moment of the call. Changing resourceCulture between
        /// two reads can make neighbouring properties return text in different languages.
        /// </summary>
        public static string RADIO_INHIBIT_SUB {
            get {
                return ResourceManager.GetString("RADIO_INHIBIT_SUB", resourceCulture);
            }
        }
    }
}
