/*
 * Exposes localized text as read-only static string properties, each fetching its value on demand
 * by passing a fixed key and the class's resourceCulture to ResourceManager.GetString. Every
 * getter shares only those two inputs, ResourceManager and resourceCulture, and keeps no state or
 * cached copy of its own. Each read therefore reflects whatever culture resourceCulture holds at
 * that moment. No getter depends on another, so the properties can be read in any order. Callers
 * reach the text by property name, while the resource store is searched by the quoted key inside
 * each getter.
 */
namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        /// <summary>
        /// Each property has only a get accessor, so text cannot be changed through the class;
        /// different text comes only from the resource data or from a different resourceCulture.
        /// The lookup runs again on every read rather than being stored in a field here.
        /// </summary>
        public static string RADIO_NAME {
            get {
                // The quoted key, not the property name, drives the lookup. Renaming the property
                // leaves lookups working, but editing the literal makes it search for a different
                // entry. When GetString is given a key that has no entry in the resources,
                // System.Resources.ResourceManager returns null rather than throwing, so a caller
                // would receive null.
                return ResourceManager.GetString("RADIO_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the same pattern: one key, one GetString call, and the result is passed back
        /// unchanged. Any placeholders or formatting inside the stored text are left for the caller
        /// to fill in.
        /// </summary>
        public static string RADIO_NEED_UPGRADE {
            get {
                return ResourceManager.GetString("RADIO_NEED_UPGRADE", resourceCulture);
            }
        }
        
        /// <summary>
        /// RADIOALIAS and RC_RADIOALIAS are two different keys, so they can resolve to different
        /// text. Changing one entry in the resources does not affect the other.
        /// </summary>
        public static string RADIOALIAS {
            get {
                return ResourceManager.GetString("RADIOALIAS", resourceCulture);
            }
        }
        
        public static string RADIOCHCK {
            get {
                return ResourceManager.GetString("RADIOCHCK", resourceCulture);
            }
        }
        
        public static string RADIODISABLED {
            get {
                return ResourceManager.GetString("RADIODISABLED", resourceCulture);
            }
        }
        
        public static string RADIOENABLE {
            get {
                return ResourceManager.GetString("RADIOENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text comes from the entry for the current resourceCulture. Reading the property
        /// again after resourceCulture changes gives text for the new culture, with no reset or
        /// reload step needed here.
        /// </summary>
        public static string RADIOID_MUSTBEUNIQUE {
            get {
                return ResourceManager.GetString("RADIOID_MUSTBEUNIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses mixed case where most neighbours are upper case. GetString matches keys
        /// case-sensitively unless the manager is told to ignore case, so the entry must carry
        /// exactly this casing.
        /// </summary>
        public static string RadioIDRangeItems {
            get {
                return ResourceManager.GetString("RadioIDRangeItems", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a run of keys sharing the RAI_ prefix. Each is still fetched on its own, so
        /// adding or removing one entry does not shift or affect the others.
        /// </summary>
        public static string RAI_ALREADY_INITIALIZED {
            get {
                return ResourceManager.GetString("RAI_ALREADY_INITIALIZED", resourceCulture);
            }
        }
        
        public static string RAI_CLOSE_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("RAI_CLOSE_NOT_REQUIRED", resourceCulture);
            }
        }
        
        public static string RAI_GENERICFAILURE {
            get {
                return ResourceManager.GetString("RAI_GENERICFAILURE", resourceCulture);
            }
        }
        
        public static string RAI_INVALID_PDU_LENGTH {
            get {
                return ResourceManager.GetString("RAI_INVALID_PDU_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one makes no check on the returned text. An empty or
        /// missing entry passes straight through to the caller as an empty string or null.
        /// </summary>
        public static string RAI_LTDATE {
            get {
                return ResourceManager.GetString("RAI_LTDATE", resourceCulture);
            }
        }
        
        public static string RAI_NOT_INITIALIZED {
            get {
                return ResourceManager.GetString("RAI_NOT_INITIALIZED", resourceCulture);
            }
        }
        
        public static string RAI_OUTOFMEMORY {
            get {
                return ResourceManager.GetString("RAI_OUTOFMEMORY", resourceCulture);
            }
        }
        
        public static string RAI_UNABLE_TO_SWITCH_MODE {
            get {
                return ResourceManager.GetString("RAI_UNABLE_TO_SWITCH_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter calls GetString directly, so a failure inside the resource manager surfaces
        /// at the point where the property is read rather than when the class loads. One example is
        /// a missing resource file for the base culture.
        /// </summary>
        public static string RAMDLOADERMISSING {
            get {
                return ResourceManager.GetString("RAMDLOADERMISSING", resourceCulture);
            }
        }
        
        public static string RANGENOTDEFINED {
            get {
                return ResourceManager.GetString("RANGENOTDEFINED", resourceCulture);
            }
        }
        
        public static string RANGETAGMISSING {
            get {
                return ResourceManager.GetString("RANGETAGMISSING", resourceCulture);
            }
        }
        
        public static string RANGEVALIDXMLFORMATERROR {
            get {
                return ResourceManager.GetString("RANGEVALIDXMLFORMATERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// RAS_BANDIT and RC_EXTANLGFX_BANDIT are separate keys. A shared suffix creates no link
        /// between their entries.
        /// </summary>
        public static string RAS_BANDIT {
            get {
                return ResourceManager.GetString("RAS_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// RAS_KEY, RASKey and RASDATA_RASKEY are three distinct keys. Under case-sensitive
        /// matching, RAS_KEY and RASKey differ both by the underscore and by case, so each needs
        /// its own entry.
        /// </summary>
        public static string RAS_KEY {
            get {
                return ResourceManager.GetString("RAS_KEY", resourceCulture);
            }
        }
        
        public static string RAS_REP {
            get {
                return ResourceManager.GetString("RAS_REP", resourceCulture);
            }
        }
        
        /// <summary>
        /// RASDATA_RASALIA and RASDATA_RASALIAS, the next property, differ by one trailing letter.
        /// Each quoted key is matched exactly, so a change to either literal has to be made with
        /// care not to point it at its neighbour.
        /// </summary>
        public static string RASDATA_RASALIA {
            get {
                return ResourceManager.GetString("RASDATA_RASALIA", resourceCulture);
            }
        }
        
        /// <summary>
        /// Kept as written and paired with the entry named just above. The lookup ignores any
        /// similarity between keys, so these two entries are maintained independently.
        /// </summary>
        public static string RASDATA_RASALIAS {
            get {
                return ResourceManager.GetString("RASDATA_RASALIAS", resourceCulture);
            }
        }
        
        public static string RASDATA_RASKEY {
            get {
                return ResourceManager.GetString("RASDATA_RASKEY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a property in this pattern requires a matching entry in the resource data with
        /// the same key string. Otherwise the new getter returns null under the default manager
        /// behaviour.
        /// </summary>
        public static string RASDATA_RASKEYNUMBER {
            get {
                return ResourceManager.GetString("RASDATA_RASKEYNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        /// Mixed-case key. Like RadioIDRangeItems, it must match the stored entry's casing exactly
        /// for the default lookup to find it.
        /// </summary>
        public static string RASKey {
            get {
                return ResourceManager.GetString("RASKey", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a group of three RASSUIDRG_ keys. Each getter is independent, so the group's
        /// entries can be translated or changed one at a time.
        /// </summary>
        public static string RASSUIDRG_RASSUACCESSALLOWED {
            get {
                return ResourceManager.GetString("RASSUIDRG_RASSUACCESSALLOWED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MAXVAL and MINVAL texts are fetched separately. Any relation between them, such as
        /// order or wording, lives only in the resource data, not in this code.
        /// </summary>
        public static string RASSUIDRG_RASSUIDMAXVAL {
            get {
                return ResourceManager.GetString("RASSUIDRG_RASSUIDMAXVAL", resourceCulture);
            }
        }
        
        public static string RASSUIDRG_RASSUIDMINVAL {
            get {
                return ResourceManager.GetString("RASSUIDRG_RASSUIDMINVAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key text is used verbatim, including its exact spelling. Searching the resources for
        /// this entry requires the literal as written, not a spelling inferred from the property's
        /// apparent meaning.
        /// </summary>
        public static string RC_5TONEEMEERGENCYALARMTYPE {
            get {
                return ResourceManager.GetString("RC_5TONEEMEERGENCYALARMTYPE", resourceCulture);
            }
        }
        
        public static string RC_5TONEEMERGENCYALLOWONSWITCH {
            get {
                return ResourceManager.GetString("RC_5TONEEMERGENCYALLOWONSWITCH", resourceCulture);
            }
        }
        
        public static string RC_5TONEEMERGENCYTONEDURATIONTX {
            get {
                return ResourceManager.GetString("RC_5TONEEMERGENCYTONEDURATIONTX", resourceCulture);
            }
        }
        
        public static string RC_5TONEKEYPADSEL {
            get {
                return ResourceManager.GetString("RC_5TONEKEYPADSEL", resourceCulture);
            }
        }
        
        public static string RC_ACKEXPECTEDDURATION {
            get {
                return ResourceManager.GetString("RC_ACKEXPECTEDDURATION", resourceCulture);
            }
        }
        
        public static string RC_ACTMICSRC {
            get {
                return ResourceManager.GetString("RC_ACTMICSRC", resourceCulture);
            }
        }
        
        public static string RC_ADDRESSMANUALDIALPOSDIGITLOCKOUT {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALPOSDIGITLOCKOUT", resourceCulture);
            }
        }
        
        public static string RC_ADDRESSMANUALDIALPOSGROUPDIGITLOCKOUT {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALPOSGROUPDIGITLOCKOUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts three numbered groups, 1 to 3, each with EN, MAX and MIN keys, nine getters in
        /// all. The numbers are part of the key strings; nothing here builds keys from an index, so
        /// each group is reached only through its own property.
        /// </summary>
        public static string RC_ADDRESSMANUALDIALRANGE1EN {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE1EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// For example, reading RC_ADDRESSMANUALDIALRANGE1MAX passes the literal key
        /// RC_ADDRESSMANUALDIALRANGE1MAX and the current culture, and returns the entry stored
        /// under that key. It reads nothing from the MIN or EN entries.
        /// </summary>
        public static string RC_ADDRESSMANUALDIALRANGE1MAX {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE1MAX", resourceCulture);
            }
        }
        
        public static string RC_ADDRESSMANUALDIALRANGE1MIN {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE1MIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second numbered group. Its lookups have the same shape as group 1 and differ only in the
        /// digit inside each key.
        /// </summary>
        public static string RC_ADDRESSMANUALDIALRANGE2EN {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE2EN", resourceCulture);
            }
        }
        
        public static string RC_ADDRESSMANUALDIALRANGE2MAX {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE2MAX", resourceCulture);
            }
        }
        
        public static string RC_ADDRESSMANUALDIALRANGE2MIN {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE2MIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third and last numbered group for this prefix. Adding a fourth group would need three
        /// new properties and three new resource entries, since no loop or index produces them.
        /// </summary>
        public static string RC_ADDRESSMANUALDIALRANGE3EN {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE3EN", resourceCulture);
            }
        }
        
        public static string RC_ADDRESSMANUALDIALRANGE3MAX {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE3MAX", resourceCulture);
            }
        }
        
        public static string RC_ADDRESSMANUALDIALRANGE3MIN {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALDIALRANGE3MIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next one differ in word order and spelling from the similar STATUS keys
        /// further down. Each literal must be kept exactly as the stored entry is named.
        /// </summary>
        public static string RC_ADDRESSMANUALPOSLOCKOUTDIGIT {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANUALPOSLOCKOUTDIGIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as is, like the others. A separate property fetches the position-based lockout
        /// text, and the two never share a result.
        /// </summary>
        public static string RC_ADDRESSMANULAGENLOCKOUTDIGIT {
            get {
                return ResourceManager.GetString("RC_ADDRESSMANULAGENLOCKOUTDIGIT", resourceCulture);
            }
        }
        
        public static string RC_ALRTONEVOLOFF {
            get {
                return ResourceManager.GetString("RC_ALRTONEVOLOFF", resourceCulture);
            }
        }
        
        public static string RC_AUTHORISATIONREQBUTTON {
            get {
                return ResourceManager.GetString("RC_AUTHORISATIONREQBUTTON", resourceCulture);
            }
        }
        
        public static string RC_AUTHORREQMONTIME {
            get {
                return ResourceManager.GetString("RC_AUTHORREQMONTIME", resourceCulture);
            }
        }
        
        public static string RC_AVCEN {
            get {
                return ResourceManager.GetString("RC_AVCEN", resourceCulture);
            }
        }
        
        public static string RC_AVCRSPCURV {
            get {
                return ResourceManager.GetString("RC_AVCRSPCURV", resourceCulture);
            }
        }
        
        public static string RC_AVCSPLCYC {
            get {
                return ResourceManager.GetString("RC_AVCSPLCYC", resourceCulture);
            }
        }
        
        public static string RC_BATTERYSAVEPREEN {
            get {
                return ResourceManager.GetString("RC_BATTERYSAVEPREEN", resourceCulture);
            }
        }
        
        public static string RC_BEACONDUR {
            get {
                return ResourceManager.GetString("RC_BEACONDUR", resourceCulture);
            }
        }
        
        public static string RC_BEACONINT {
            get {
                return ResourceManager.GetString("RC_BEACONINT", resourceCulture);
            }
        }
        
        public static string RC_BTANAMICGAIN {
            get {
                return ResourceManager.GetString("RC_BTANAMICGAIN", resourceCulture);
            }
        }
        
        public static string RC_BTCONNRSPTO {
            get {
                return ResourceManager.GetString("RC_BTCONNRSPTO", resourceCulture);
            }
        }
        
        public static string RC_BTCTRCODE {
            get {
                return ResourceManager.GetString("RC_BTCTRCODE", resourceCulture);
            }
        }
        
        public static string RC_BTDIGMICGAIN {
            get {
                return ResourceManager.GetString("RC_BTDIGMICGAIN", resourceCulture);
            }
        }
        
        public static string RC_BTDVCDBERSPO {
            get {
                return ResourceManager.GetString("RC_BTDVCDBERSPO", resourceCulture);
            }
        }
        
        public static string RC_BTFTCK {
            get {
                return ResourceManager.GetString("RC_BTFTCK", resourceCulture);
            }
        }
        
        public static string RC_BTHWADDRSPPPTT {
            get {
                return ResourceManager.GetString("RC_BTHWADDRSPPPTT", resourceCulture);
            }
        }
        
        public static string RC_BTINQDUR {
            get {
                return ResourceManager.GetString("RC_BTINQDUR", resourceCulture);
            }
        }
        
        public static string RC_BTMYNAME {
            get {
                return ResourceManager.GetString("RC_BTMYNAME", resourceCulture);
            }
        }
        
        public static string RC_BTOFFHKOPT {
            get {
                return ResourceManager.GetString("RC_BTOFFHKOPT", resourceCulture);
            }
        }
        
        public static string RC_BTPHWADDRHSP {
            get {
                return ResourceManager.GetString("RC_BTPHWADDRHSP", resourceCulture);
            }
        }
        
        public static string RC_BTPHWADDRSPP {
            get {
                return ResourceManager.GetString("RC_BTPHWADDRSPP", resourceCulture);
            }
        }
        
        public static string RC_BTPPFXPINHSP {
            get {
                return ResourceManager.GetString("RC_BTPPFXPINHSP", resourceCulture);
            }
        }
        
        public static string RC_BTPPFXPINSPP {
            get {
                return ResourceManager.GetString("RC_BTPPFXPINSPP", resourceCulture);
            }
        }
        
        public static string RC_BTRCONNTO {
            get {
                return ResourceManager.GetString("RC_BTRCONNTO", resourceCulture);
            }
        }
        
        public static string RC_BTRPTTADRT {
            get {
                return ResourceManager.GetString("RC_BTRPTTADRT", resourceCulture);
            }
        }
        
        public static string RC_BTSPKFXGAIN {
            get {
                return ResourceManager.GetString("RC_BTSPKFXGAIN", resourceCulture);
            }
        }
        
        public static string RC_BTSTS {
            get {
                return ResourceManager.GetString("RC_BTSTS", resourceCulture);
            }
        }
        
        public static string RC_CALLANSWERTIME {
            get {
                return ResourceManager.GetString("RC_CALLANSWERTIME", resourceCulture);
            }
        }
        
        public static string RC_CAPCEDCIGN {
            get {
                return ResourceManager.GetString("RC_CAPCEDCIGN", resourceCulture);
            }
        }
        
        public static string RC_CARRIERGONETIME {
            get {
                return ResourceManager.GetString("RC_CARRIERGONETIME", resourceCulture);
            }
        }
        
        public static string RC_CHBTDBCTMR {
            get {
                return ResourceManager.GetString("RC_CHBTDBCTMR", resourceCulture);
            }
        }
        
        public static string RC_CHCGCLKTNEN {
            get {
                return ResourceManager.GetString("RC_CHCGCLKTNEN", resourceCulture);
            }
        }
        
        public static string RC_CHUPDNFUNCEN {
            get {
                return ResourceManager.GetString("RC_CHUPDNFUNCEN", resourceCulture);
            }
        }
        
        /// <summary>
        /// A numeral in the key, as in RC_CONFIGURATIONBIT1, is plain key text. No other numbered
        /// key for this name appears here.
        /// </summary>
        public static string RC_CONFIGURATIONBIT1 {
            get {
                return ResourceManager.GetString("RC_CONFIGURATIONBIT1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the stored label or message for this key is returned. The getter neither reads nor
        /// validates any value entered by a user.
        /// </summary>
        public static string RC_CPPASSWORD {
            get {
                return ResourceManager.GetString("RC_CPPASSWORD", resourceCulture);
            }
        }
        
        public static string RC_DCADCRWMNTEN {
            get {
                return ResourceManager.GetString("RC_DCADCRWMNTEN", resourceCulture);
            }
        }
        
        public static string RC_DCONLYMODE {
            get {
                return ResourceManager.GetString("RC_DCONLYMODE", resourceCulture);
            }
        }
        
        public static string RC_DELPERSISLRRPREQ {
            get {
                return ResourceManager.GetString("RC_DELPERSISLRRPREQ", resourceCulture);
            }
        }
        
        public static string RC_DGTLMICAGCEN {
            get {
                return ResourceManager.GetString("RC_DGTLMICAGCEN", resourceCulture);
            }
        }
        
        public static string RC_DIGCFIENABLE {
            get {
                return ResourceManager.GetString("RC_DIGCFIENABLE", resourceCulture);
            }
        }
        
        public static string RC_DISABLEALLT {
            get {
                return ResourceManager.GetString("RC_DISABLEALLT", resourceCulture);
            }
        }
        
        public static string RC_DISENLED {
            get {
                return ResourceManager.GetString("RC_DISENLED", resourceCulture);
            }
        }
        
        public static string RC_DMBATTSVROPEN {
            get {
                return ResourceManager.GetString("RC_DMBATTSVROPEN", resourceCulture);
            }
        }
        
        public static string RC_DROPOUTDELAYTMR {
            get {
                return ResourceManager.GetString("RC_DROPOUTDELAYTMR", resourceCulture);
            }
        }
        
        public static string RC_DSGPWRUPCHANITEM {
            get {
                return ResourceManager.GetString("RC_DSGPWRUPCHANITEM", resourceCulture);
            }
        }
        
        public static string RC_DTMFHTM {
            get {
                return ResourceManager.GetString("RC_DTMFHTM", resourceCulture);
            }
        }
        
        public static string RC_DTMFPT {
            get {
                return ResourceManager.GetString("RC_DTMFPT", resourceCulture);
            }
        }
        
        public static string RC_DTMFPTM {
            get {
                return ResourceManager.GetString("RC_DTMFPTM", resourceCulture);
            }
        }
        
        public static string RC_DVSINSEN {
            get {
                return ResourceManager.GetString("RC_DVSINSEN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two emergency-alarm-type keys exist, this one and RC_5TONEEMEERGENCYALARMTYPE. They are
        /// separate entries and can hold different text.
        /// </summary>
        public static string RC_EMERALMTYPE {
            get {
                return ResourceManager.GetString("RC_EMERALMTYPE", resourceCulture);
            }
        }
        
        public static string RC_EMERCALLHT {
            get {
                return ResourceManager.GetString("RC_EMERCALLHT", resourceCulture);
            }
        }
        
        public static string RC_EMERCRXEN {
            get {
                return ResourceManager.GetString("RC_EMERCRXEN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins three RC_EMERGENCYCYCLE keys, for count, receive time and transmit time. Each is
        /// looked up independently.
        /// </summary>
        public static string RC_EMERGENCYCYCLECNT {
            get {
                return ResourceManager.GetString("RC_EMERGENCYCYCLECNT", resourceCulture);
            }
        }
        
        public static string RC_EMERGENCYCYCLERXTIME {
            get {
                return ResourceManager.GetString("RC_EMERGENCYCYCLERXTIME", resourceCulture);
            }
        }
        
        public static string RC_EMERGENCYCYCLETXTIME {
            get {
                return ResourceManager.GetString("RC_EMERGENCYCYCLETXTIME", resourceCulture);
            }
        }
        
        public static string RC_EMERGENCYENCODETEL {
            get {
                return ResourceManager.GetString("RC_EMERGENCYENCODETEL", resourceCulture);
            }
        }
        
        public static string RC_EMERGENCYREVERTCHAN {
            get {
                return ResourceManager.GetString("RC_EMERGENCYREVERTCHAN", resourceCulture);
            }
        }
        
        public static string RC_EMSHRTKEYDUR {
            get {
                return ResourceManager.GetString("RC_EMSHRTKEYDUR", resourceCulture);
            }
        }
        
        public static string RC_ESCALRTEN {
            get {
                return ResourceManager.GetString("RC_ESCALRTEN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a family of related keys: a base form plus suffixed variants such as _BANDIT, _M
        /// and _M_DUP. Each suffix produces a distinct key, so a caller picks the variant by
        /// choosing the property. Nothing here falls back from a suffixed key to the base one.
        /// </summary>
        public static string RC_EXTANLGFX {
            get {
                return ResourceManager.GetString("RC_EXTANLGFX", resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from RC_EXTANLGFX. If this entry is absent, the getter returns null instead of
        /// the base key's text, because no fallback is coded.
        /// </summary>
        public static string RC_EXTANLGFX_BANDIT {
            get {
                return ResourceManager.GetString("RC_EXTANLGFX_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _M variant of the key above. It is fetched on its own with no link to the base
        /// entry.
        /// </summary>
        public static string RC_EXTANLGFX_M {
            get {
                return ResourceManager.GetString("RC_EXTANLGFX_M", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _M_DUP key is its own entry. Although its name differs from RC_EXTANLGFX_M only by a
        /// suffix, editing one entry leaves the other unchanged.
        /// </summary>
        public static string RC_EXTANLGFX_M_DUP {
            get {
                return ResourceManager.GetString("RC_EXTANLGFX_M_DUP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same base-plus-_M pattern as RC_EXTANLGFX, here for a different base key, with the
        /// variant following at 689.
        /// </summary>
        public static string RC_EXTDIGFX {
            get {
                return ResourceManager.GetString("RC_EXTDIGFX", resourceCulture);
            }
        }
        
        public static string RC_EXTDIGFX_M {
            get {
                return ResourceManager.GetString("RC_EXTDIGFX_M", resourceCulture);
            }
        }
        
        public static string RC_FPPMDSET {
            get {
                return ResourceManager.GetString("RC_FPPMDSET", resourceCulture);
            }
        }
        
        public static string RC_FPPPWD {
            get {
                return ResourceManager.GetString("RC_FPPPWD", resourceCulture);
            }
        }
        
        public static string RC_GRPCALLHT {
            get {
                return ResourceManager.GetString("RC_GRPCALLHT", resourceCulture);
            }
        }
        
        public static string RC_GRPCALLTB {
            get {
                return ResourceManager.GetString("RC_GRPCALLTB", resourceCulture);
            }
        }
        
        public static string RC_GUITPT {
            get {
                return ResourceManager.GetString("RC_GUITPT", resourceCulture);
            }
        }
        
        public static string RC_HOOKTYPE {
            get {
                return ResourceManager.GetString("RC_HOOKTYPE", resourceCulture);
            }
        }
        
        public static string RC_IANSEN {
            get {
                return ResourceManager.GetString("RC_IANSEN", resourceCulture);
            }
        }
        
        public static string RC_IMBCVINDCT {
            get {
                return ResourceManager.GetString("RC_IMBCVINDCT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The INT keys mirror the EXT keys above with the same _M suffix convention, but they
        /// point at separate entries.
        /// </summary>
        public static string RC_INTANLGFX {
            get {
                return ResourceManager.GetString("RC_INTANLGFX", resourceCulture);
            }
        }
        
        public static string RC_INTANLGFX_M {
            get {
                return ResourceManager.GetString("RC_INTANLGFX_M", resourceCulture);
            }
        }
        
        public static string RC_INTMICAGCEN {
            get {
                return ResourceManager.GetString("RC_INTMICAGCEN", resourceCulture);
            }
        }
        
        /// <summary>
        /// A suffixed variant of RC_INTMICAGCEN. Both keys exist, and callers choose between them
        /// by property.
        /// </summary>
        public static string RC_INTMICAGCEN_MOBRPTR {
            get {
                return ResourceManager.GetString("RC_INTMICAGCEN_MOBRPTR", resourceCulture);
            }
        }
        
        /// <summary>
        /// RC_IXTDIGFX and its _M variant follow the same base-plus-suffix scheme as the entries
        /// above.
        /// </summary>
        public static string RC_IXTDIGFX {
            get {
                return ResourceManager.GetString("RC_IXTDIGFX", resourceCulture);
            }
        }
        
        public static string RC_IXTDIGFX_M {
            get {
                return ResourceManager.GetString("RC_IXTDIGFX_M", resourceCulture);
            }
        }
        
        public static string RC_LBATCHIRPINT {
            get {
                return ResourceManager.GetString("RC_LBATCHIRPINT", resourceCulture);
            }
        }
        
        public static string RC_LONEWORKREMTMR {
            get {
                return ResourceManager.GetString("RC_LONEWORKREMTMR", resourceCulture);
            }
        }
        
        public static string RC_LONEWORKRESPTMR {
            get {
                return ResourceManager.GetString("RC_LONEWORKRESPTMR", resourceCulture);
            }
        }
        
        public static string RC_LONGKEYDUR {
            get {
                return ResourceManager.GetString("RC_LONGKEYDUR", resourceCulture);
            }
        }
        
        public static string RC_MALVDL {
            get {
                return ResourceManager.GetString("RC_MALVDL", resourceCulture);
            }
        }
        
        public static string RC_MICOHDISPLEN {
            get {
                return ResourceManager.GetString("RC_MICOHDISPLEN", resourceCulture);
            }
        }
        
        public static string RC_MICSELRULE {
            get {
                return ResourceManager.GetString("RC_MICSELRULE", resourceCulture);
            }
        }
        
        public static string RC_MINIKEYUPFORTELREPEAT {
            get {
                return ResourceManager.GetString("RC_MINIKEYUPFORTELREPEAT", resourceCulture);
            }
        }
        
        public static string RC_MINVOL {
            get {
                return ResourceManager.GetString("RC_MINVOL", resourceCulture);
            }
        }
        
        public static string RC_OORIND {
            get {
                return ResourceManager.GetString("RC_OORIND", resourceCulture);
            }
        }
        
        public static string RC_PCENEN {
            get {
                return ResourceManager.GetString("RC_PCENEN", resourceCulture);
            }
        }
        
        public static string RC_PERIODICTELEGRAMREPTIME {
            get {
                return ResourceManager.GetString("RC_PERIODICTELEGRAMREPTIME", resourceCulture);
            }
        }
        
        public static string RC_PHDLOP {
            get {
                return ResourceManager.GetString("RC_PHDLOP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a set of related keys for the power-down and power-up actions. Each has a plain
        /// form, a REVERTCHAN form and a REVERTCHAN_Zone form, six getters in all.
        /// </summary>
        public static string RC_POWERDOWNAUTOTELGRAM {
            get {
                return ResourceManager.GetString("RC_POWERDOWNAUTOTELGRAM", resourceCulture);
            }
        }
        
        public static string RC_POWERDOWNAUTOTELGRAMREVERTCHAN {
            get {
                return ResourceManager.GetString("RC_POWERDOWNAUTOTELGRAMREVERTCHAN", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _Zone suffix is mixed-case. It must match the stored key exactly, like the other
        /// mixed-case keys in this class.
        /// </summary>
        public static string RC_POWERDOWNAUTOTELGRAMREVERTCHAN_Zone {
            get {
                return ResourceManager.GetString("RC_POWERDOWNAUTOTELGRAMREVERTCHAN_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        /// Power-up counterpart set. Its three keys mirror the power-down ones but resolve to their
        /// own entries.
        /// </summary>
        public static string RC_POWERUPAUTOTELGRAM {
            get {
                return ResourceManager.GetString("RC_POWERUPAUTOTELGRAM", resourceCulture);
            }
        }
        
        public static string RC_POWERUPAUTOTELGRAMREVERTCHAN {
            get {
                return ResourceManager.GetString("RC_POWERUPAUTOTELGRAMREVERTCHAN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the power-up set. It is independent of the power-down _Zone entry even though
        /// the names line up.
        /// </summary>
        public static string RC_POWERUPAUTOTELGRAMREVERTCHAN_Zone {
            get {
                return ResourceManager.GetString("RC_POWERUPAUTOTELGRAMREVERTCHAN_Zone", resourceCulture);
            }
        }
        
        public static string RC_PRIVCALLTB {
            get {
                return ResourceManager.GetString("RC_PRIVCALLTB", resourceCulture);
            }
        }
        
        public static string RC_PRVCYSVCTP {
            get {
                return ResourceManager.GetString("RC_PRVCYSVCTP", resourceCulture);
            }
        }
        
        public static string RC_PRVTCALLHT {
            get {
                return ResourceManager.GetString("RC_PRVTCALLHT", resourceCulture);
            }
        }
        
        public static string RC_PWRUPBPFLNM {
            get {
                return ResourceManager.GetString("RC_PWRUPBPFLNM", resourceCulture);
            }
        }
        
        public static string RC_QCIIAUTORESETTIMER {
            get {
                return ResourceManager.GetString("RC_QCIIAUTORESETTIMER", resourceCulture);
            }
        }
        
        public static string RC_QCIIBASICSELCALL {
            get {
                return ResourceManager.GetString("RC_QCIIBASICSELCALL", resourceCulture);
            }
        }
        
        public static string RC_QCIICALLALERTENCODE {
            get {
                return ResourceManager.GetString("RC_QCIICALLALERTENCODE", resourceCulture);
            }
        }
        
        public static string RC_QCIISELCALLENCODE {
            get {
                return ResourceManager.GetString("RC_QCIISELCALLENCODE", resourceCulture);
            }
        }
        
        /// <summary>
        /// RC_RADIOALIAS is fetched separately from RADIOALIAS near the top of the class. Nothing
        /// here ties the two texts together.
        /// </summary>
        public static string RC_RADIOALIAS {
            get {
                return ResourceManager.GetString("RC_RADIOALIAS", resourceCulture);
            }
        }
        
        public static string RC_RXAUDIOPINEN {
            get {
                return ResourceManager.GetString("RC_RXAUDIOPINEN", resourceCulture);
            }
        }
        
        public static string RC_SAVEPLRRPREQ {
            get {
                return ResourceManager.GetString("RC_SAVEPLRRPREQ", resourceCulture);
            }
        }
        
        public static string RC_SCANSWEEPTIME {
            get {
                return ResourceManager.GetString("RC_SCANSWEEPTIME", resourceCulture);
            }
        }
        
        public static string RC_SECAHTTIMER {
            get {
                return ResourceManager.GetString("RC_SECAHTTIMER", resourceCulture);
            }
        }
        
        /// <summary>
        /// An unindexed key followed by eight indexed keys, RC_SEL5RADIOID0 through
        /// RC_SEL5RADIOID7. The unindexed key is a separate entry, not an alias for index 0.
        /// </summary>
        public static string RC_SEL5RADIOID {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID", resourceCulture);
            }
        }
        
        /// <summary>
        /// The index is fixed inside each literal. Choosing an entry by number means selecting the
        /// matching property, since no method here accepts an index.
        /// </summary>
        public static string RC_SEL5RADIOID0 {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID0", resourceCulture);
            }
        }
        
        public static string RC_SEL5RADIOID1 {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID1", resourceCulture);
            }
        }
        
        public static string RC_SEL5RADIOID2 {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID2", resourceCulture);
            }
        }
        
        public static string RC_SEL5RADIOID3 {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID3", resourceCulture);
            }
        }
        
        public static string RC_SEL5RADIOID4 {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID4", resourceCulture);
            }
        }
        
        public static string RC_SEL5RADIOID5 {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID5", resourceCulture);
            }
        }
        
        public static string RC_SEL5RADIOID6 {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The highest index present is 7, so the indexed set has eight entries. Reaching a ninth
        /// would need both a new property and a new resource entry.
        /// </summary>
        public static string RC_SEL5RADIOID7 {
            get {
                return ResourceManager.GetString("RC_SEL5RADIOID7", resourceCulture);
            }
        }
        
        /// <summary>
        /// RC_SELCALLID and RC_SEL5RADIOID are different keys. Each returns only its own entry.
        /// </summary>
        public static string RC_SELCALLID {
            get {
                return ResourceManager.GetString("RC_SELCALLID", resourceCulture);
            }
        }
        
        public static string RC_SEQUENCETOT {
            get {
                return ResourceManager.GetString("RC_SEQUENCETOT", resourceCulture);
            }
        }
        
        public static string RC_SINGLESTATUSLIST {
            get {
                return ResourceManager.GetString("RC_SINGLESTATUSLIST", resourceCulture);
            }
        }
        
        public static string RC_SIT {
            get {
                return ResourceManager.GetString("RC_SIT", resourceCulture);
            }
        }
        
        public static string RC_SMARTPTTPERIODICTIME {
            get {
                return ResourceManager.GetString("RC_SMARTPTTPERIODICTIME", resourceCulture);
            }
        }
        
        public static string RC_STALRTONE {
            get {
                return ResourceManager.GetString("RC_STALRTONE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The STATUS keys mirror the ADDRESS group above, with position and group lockouts, three
        /// numbered ranges and general and position lockout digits. The spelling of each literal
        /// differs from the ADDRESS group, for example STATUSMANDIAL versus STATUSMANUALDIAL, so
        /// keys cannot be derived from one another.
        /// </summary>
        public static string RC_STATUSMANDIALPOSDIGITLOCKOUT {
            get {
                return ResourceManager.GetString("RC_STATUSMANDIALPOSDIGITLOCKOUT", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANDIALPOSGROUPDIGITLOCKOUT {
            get {
                return ResourceManager.GetString("RC_STATUSMANDIALPOSGROUPDIGITLOCKOUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the ADDRESS group, the STATUS EN keys use the STATUSMANDIAL spelling while the
        /// MAX and MIN keys use STATUSMANUALDIAL. Each getter carries the exact literal its entry
        /// needs.
        /// </summary>
        public static string RC_STATUSMANDIALRANGE1EN {
            get {
                return ResourceManager.GetString("RC_STATUSMANDIALRANGE1EN", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANDIALRANGE2EN {
            get {
                return ResourceManager.GetString("RC_STATUSMANDIALRANGE2EN", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANDIALRANGE3EN {
            get {
                return ResourceManager.GetString("RC_STATUSMANDIALRANGE3EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// For example, reading RC_STATUSMANUALDIALRANGE1MAX looks up exactly that key with the
        /// current culture. It returns only that entry, with no link to RC_STATUSMANDIALRANGE1EN.
        /// </summary>
        public static string RC_STATUSMANUALDIALRANGE1MAX {
            get {
                return ResourceManager.GetString("RC_STATUSMANUALDIALRANGE1MAX", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANUALDIALRANGE1MIN {
            get {
                return ResourceManager.GetString("RC_STATUSMANUALDIALRANGE1MIN", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANUALDIALRANGE2MAX {
            get {
                return ResourceManager.GetString("RC_STATUSMANUALDIALRANGE2MAX", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANUALDIALRANGE2MIN {
            get {
                return ResourceManager.GetString("RC_STATUSMANUALDIALRANGE2MIN", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANUALDIALRANGE3MAX {
            get {
                return ResourceManager.GetString("RC_STATUSMANUALDIALRANGE3MAX", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANUALDIALRANGE3MIN {
            get {
                return ResourceManager.GetString("RC_STATUSMANUALDIALRANGE3MIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two lockout-digit keys are spelled as shown, and lookup matches them character for
        /// character.
        /// </summary>
        public static string RC_STATUSMANUNALGENERALLOCKOUTDIGIT {
            get {
                return ResourceManager.GetString("RC_STATUSMANUNALGENERALLOCKOUTDIGIT", resourceCulture);
            }
        }
        
        public static string RC_STATUSMANUNALPOSLOCKOUTDIGIT {
            get {
                return ResourceManager.GetString("RC_STATUSMANUNALPOSLOCKOUTDIGIT", resourceCulture);
            }
        }
        
        public static string RC_STFNDWTTMR {
            get {
                return ResourceManager.GetString("RC_STFNDWTTMR", resourceCulture);
            }
        }
        
        public static string RC_STIS {
            get {
                return ResourceManager.GetString("RC_STIS", resourceCulture);
            }
        }
        
        public static string RC_STSPWRUP {
            get {
                return ResourceManager.GetString("RC_STSPWRUP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last getter in this part. Like the rest, it returns the stored text for the current
        /// resourceCulture on each read and null under the default manager behaviour if the key is
        /// absent.
        /// </summary>
        public static string RC_SUBSCRIBERID {
            get {
                return ResourceManager.GetString("RC_SUBSCRIBERID", resourceCulture);
            }
        }
    }
}
