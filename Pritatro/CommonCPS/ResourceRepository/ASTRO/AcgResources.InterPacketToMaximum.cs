/*
 * Exposes culture-specific string lookups as static, read-only string properties of AcgResources,
 * with keys running alphabetically from ID_INTERPACKETPREAMBLES to ID_MAXIMUMTXDEVIATION. Every
 * property works the same way: its getter passes a fixed key, spelled exactly like the property's
 * own name, together with the class's resourceCulture to ResourceManager.GetString, and returns
 * that result unchanged. None of these members holds state of its own. The only shared state is
 * ResourceManager and resourceCulture, and both are read again on every access. The properties
 * never call one another, so callers may read them in any order and as often as they like.
 */
namespace Pritatro.CommonCPS.ResourceRepository.ASTRO {
    public partial class AcgResources {

        /// <summary>
        /// Each read performs a fresh GetString call and stores nothing. If resourceCulture changes
        /// between two reads, the second read uses the new culture, so callers that want a stable
        /// value should keep the returned string themselves.
        /// </summary>
        public static string ID_INTERPACKETPREAMBLES {
            get {
                // The property name is only the compile-time handle, and this literal is the key
                // actually looked up. Renaming the property without this string leaves the lookup
                // unchanged. Editing the string without renaming the property sends the same
                // property to a different entry.
                return ResourceManager.GetString("ID_INTERPACKETPREAMBLES", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key names here and further on carry unit suffixes such as MS, SEC and MIN. The getter
        /// does no conversion or formatting, so whatever unit the name mentions, the caller
        /// receives the stored string as it is.
        /// </summary>
        public static string ID_INTERPACKETTIMEMS {
            get {
                return ResourceManager.GetString("ID_INTERPACKETTIMEMS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter in this class, this one adds no text of its own and builds no key
        /// dynamically. The single string literal is the whole of the lookup logic.
        /// </summary>
        public static string ID_INTERSYSTEMDATA {
            get {
                return ResourceManager.GetString("ID_INTERSYSTEMDATA", resourceCulture);
            }
        }
        
        public static string ID_INTERWACNROAMING {
            get {
                return ResourceManager.GetString("ID_INTERWACNROAMING", resourceCulture);
            }
        }
        
        public static string ID_INTMICNR {
            get {
                return ResourceManager.GetString("ID_INTMICNR", resourceCulture);
            }
        }
        
        public static string ID_INTRAWACNROAMING {
            get {
                return ResourceManager.GetString("ID_INTRAWACNROAMING", resourceCulture);
            }
        }
        
        public static string ID_INVERTED {
            get {
                return ResourceManager.GetString("ID_INVERTED", resourceCulture);
            }
        }
        
        public static string ID_IP {
            get {
                return ResourceManager.GetString("ID_IP", resourceCulture);
            }
        }
        
        public static string ID_IPADDRESS {
            get {
                return ResourceManager.GetString("ID_IPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_IPHEADERCOMPRESSIONENABLE {
            get {
                return ResourceManager.GetString("ID_IPHEADERCOMPRESSIONENABLE", resourceCulture);
            }
        }
        
        public static string ID_ISPSEQUENCELENGTHSEC {
            get {
                return ResourceManager.GetString("ID_ISPSEQUENCELENGTHSEC", resourceCulture);
            }
        }
        
        public static string ID_ISWWINDOWADJUSTMENT {
            get {
                return ResourceManager.GetString("ID_ISWWINDOWADJUSTMENT", resourceCulture);
            }
        }
        
        public static string ID_ITINERANTCHANNELFREQUENCY {
            get {
                return ResourceManager.GetString("ID_ITINERANTCHANNELFREQUENCY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Short two-letter keys such as this one are looked up exactly like the longer ones. The
        /// getter has nothing to say about their meaning, which lives only in the resource data.
        /// </summary>
        public static string ID_JA {
            get {
                return ResourceManager.GetString("ID_JA", resourceCulture);
            }
        }
        
        public static string ID_JB {
            get {
                return ResourceManager.GetString("ID_JB", resourceCulture);
            }
        }
        
        public static string ID_JZ {
            get {
                return ResourceManager.GetString("ID_JZ", resourceCulture);
            }
        }
        
        public static string ID_KA {
            get {
                return ResourceManager.GetString("ID_KA", resourceCulture);
            }
        }
        
        public static string ID_KEEPALIVE {
            get {
                return ResourceManager.GetString("ID_KEEPALIVE", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and ID_KEY_1 below are separate entries, and each getter returns only its own
        /// entry's text.
        /// </summary>
        public static string ID_KEY {
            get {
                return ResourceManager.GetString("ID_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _1 suffix is part of the literal key, not an index. No code here derives ID_KEY_1
        /// from ID_KEY, so the two entries can hold unrelated text, and removing either one leaves
        /// the other untouched.
        /// </summary>
        public static string ID_KEY_1 {
            get {
                return ResourceManager.GetString("ID_KEY_1", resourceCulture);
            }
        }
        
        public static string ID_KEYID {
            get {
                return ResourceManager.GetString("ID_KEYID", resourceCulture);
            }
        }
        
        public static string ID_KEYIDRXHANGTIMEMS {
            get {
                return ResourceManager.GetString("ID_KEYIDRXHANGTIMEMS", resourceCulture);
            }
        }
        
        public static string ID_KEYIDTXHANGTIMEMS {
            get {
                return ResourceManager.GetString("ID_KEYIDTXHANGTIMEMS", resourceCulture);
            }
        }
        
        public static string ID_KEYNAME {
            get {
                return ResourceManager.GetString("ID_KEYNAME", resourceCulture);
            }
        }
        
        public static string ID_KEYPAD {
            get {
                return ResourceManager.GetString("ID_KEYPAD", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_KEYPADBUTTON is a key of its own, separate from the per-button keys that follow, and
        /// it is not a prefix that gets combined with anything at runtime.
        /// </summary>
        public static string ID_KEYPADBUTTON {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each keypad button has its own property, ordered alphabetically by key, so EIGHT comes
        /// before FIVE and ZERO comes last. Nothing here maps a digit to a key. Code that needs the
        /// label for a digit must choose the property by name, for example 8 to
        /// ID_KEYPADBUTTONEIGHT.
        /// </summary>
        public static string ID_KEYPADBUTTONEIGHT {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONEIGHT", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONFIVE {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONFIVE", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONFOUR {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONFOUR", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONNINE {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONNINE", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONONE {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONONE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The pound and star buttons follow the same one-key-per-button pattern as the digits, and
        /// they sit among them only because of alphabetical order.
        /// </summary>
        public static string ID_KEYPADBUTTONPOUND {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONPOUND", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONSEVEN {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONSEVEN", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONSIX {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONSIX", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONSTAR {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONSTAR", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONTHREE {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONTHREE", resourceCulture);
            }
        }
        
        public static string ID_KEYPADBUTTONTWO {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONTWO", resourceCulture);
            }
        }
        
        /// <summary>
        /// ZERO ends the keypad-button run because of alphabetical placement, not numeric order. A
        /// new button key would take its alphabetical slot among these getters.
        /// </summary>
        public static string ID_KEYPADBUTTONZERO {
            get {
                return ResourceManager.GetString("ID_KEYPADBUTTONZERO", resourceCulture);
            }
        }
        
        public static string ID_KEYPADCONTROLSLOCK {
            get {
                return ResourceManager.GetString("ID_KEYPADCONTROLSLOCK", resourceCulture);
            }
        }
        
        public static string ID_KEYPADCONTROLSLOCKKEYPRESSTYPE {
            get {
                return ResourceManager.GetString("ID_KEYPADCONTROLSLOCKKEYPRESSTYPE", resourceCulture);
            }
        }
        
        public static string ID_KEYPADDIGIT {
            get {
                return ResourceManager.GetString("ID_KEYPADDIGIT", resourceCulture);
            }
        }
        
        public static string ID_KEYPADLOCK {
            get {
                return ResourceManager.GetString("ID_KEYPADLOCK", resourceCulture);
            }
        }
        
        public static string ID_KEYPADMICANDACCESSORIES {
            get {
                return ResourceManager.GetString("ID_KEYPADMICANDACCESSORIES", resourceCulture);
            }
        }
        
        public static string ID_KEYPADTONES {
            get {
                return ResourceManager.GetString("ID_KEYPADTONES", resourceCulture);
            }
        }
        
        public static string ID_KEYPADTYPE {
            get {
                return ResourceManager.GetString("ID_KEYPADTYPE", resourceCulture);
            }
        }
        
        public static string ID_KEYSELECT {
            get {
                return ResourceManager.GetString("ID_KEYSELECT", resourceCulture);
            }
        }
        
        public static string ID_KEYSELECTION {
            get {
                return ResourceManager.GetString("ID_KEYSELECTION", resourceCulture);
            }
        }
        
        public static string ID_KEYSET {
            get {
                return ResourceManager.GetString("ID_KEYSET", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long compound keys like this one are passed verbatim. Lookup depends on the literal
        /// matching the resource entry name exactly, so any typo here changes which entry, if any,
        /// is found.
        /// </summary>
        public static string ID_KEYSETERASEPREVIOUSONUSERCHANGE {
            get {
                return ResourceManager.GetString("ID_KEYSETERASEPREVIOUSONUSERCHANGE", resourceCulture);
            }
        }
        
        public static string ID_KEYSETNAME {
            get {
                return ResourceManager.GetString("ID_KEYSETNAME", resourceCulture);
            }
        }
        
        public static string ID_KEYSETUSERSELECTABLE {
            get {
                return ResourceManager.GetString("ID_KEYSETUSERSELECTABLE", resourceCulture);
            }
        }
        
        public static string ID_KEYSTRAPPING {
            get {
                return ResourceManager.GetString("ID_KEYSTRAPPING", resourceCulture);
            }
        }
        
        public static string ID_KILL {
            get {
                return ResourceManager.GetString("ID_KILL", resourceCulture);
            }
        }
        
        public static string ID_KILLOPERATION {
            get {
                return ResourceManager.GetString("ID_KILLOPERATION", resourceCulture);
            }
        }
        
        public static string ID_KILOMETERS {
            get {
                return ResourceManager.GetString("ID_KILOMETERS", resourceCulture);
            }
        }
        
        public static string ID_KMBUTTON {
            get {
                return ResourceManager.GetString("ID_KMBUTTON", resourceCulture);
            }
        }
        
        public static string ID_KMCID {
            get {
                return ResourceManager.GetString("ID_KMCID", resourceCulture);
            }
        }
        
        public static string ID_KMFIPADDRESS {
            get {
                return ResourceManager.GetString("ID_KMFIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_KMFPROFILEINDEX {
            get {
                return ResourceManager.GetString("ID_KMFPROFILEINDEX", resourceCulture);
            }
        }
        
        public static string ID_KMFPROFILESELECTION {
            get {
                return ResourceManager.GetString("ID_KMFPROFILESELECTION", resourceCulture);
            }
        }
        
        public static string ID_KMFUDPPORT {
            get {
                return ResourceManager.GetString("ID_KMFUDPPORT", resourceCulture);
            }
        }
        
        public static string ID_KPMDATABUTTON {
            get {
                return ResourceManager.GetString("ID_KPMDATABUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_KSET is a distinct key from ID_KEYSET above, and the two getters share nothing
        /// besides the common ResourceManager and culture.
        /// </summary>
        public static string ID_KSET {
            get {
                return ResourceManager.GetString("ID_KSET", resourceCulture);
            }
        }
        
        public static string ID_KVLFIPSLEVEL3APPROVEDMODE {
            get {
                return ResourceManager.GetString("ID_KVLFIPSLEVEL3APPROVEDMODE", resourceCulture);
            }
        }
        
        public static string ID_KZ {
            get {
                return ResourceManager.GetString("ID_KZ", resourceCulture);
            }
        }
        
        public static string ID_LA {
            get {
                return ResourceManager.GetString("ID_LA", resourceCulture);
            }
        }
        
        public static string ID_LAB {
            get {
                return ResourceManager.GetString("ID_LAB", resourceCulture);
            }
        }
        
        public static string ID_LABELLINE1 {
            get {
                return ResourceManager.GetString("ID_LABELLINE1", resourceCulture);
            }
        }
        
        public static string ID_LABELLINE2 {
            get {
                return ResourceManager.GetString("ID_LABELLINE2", resourceCulture);
            }
        }
        
        public static string ID_LABTOOL {
            get {
                return ResourceManager.GetString("ID_LABTOOL", resourceCulture);
            }
        }
        
        public static string ID_LABTOOLDATA_CFG {
            get {
                return ResourceManager.GetString("ID_LABTOOLDATA_CFG", resourceCulture);
            }
        }
        
        public static string ID_LABTOOLDATA_PROF {
            get {
                return ResourceManager.GetString("ID_LABTOOLDATA_PROF", resourceCulture);
            }
        }
        
        public static string ID_LANPORT {
            get {
                return ResourceManager.GetString("ID_LANPORT", resourceCulture);
            }
        }
        
        public static string ID_LASTCHANNEL {
            get {
                return ResourceManager.GetString("ID_LASTCHANNEL", resourceCulture);
            }
        }
        
        public static string ID_LASTFLASHEDTIMEANDDATE {
            get {
                return ResourceManager.GetString("ID_LASTFLASHEDTIMEANDDATE", resourceCulture);
            }
        }
        
        public static string ID_LASTMODE {
            get {
                return ResourceManager.GetString("ID_LASTMODE", resourceCulture);
            }
        }
        
        public static string ID_LASTPROGRAMMEDINFORMATION {
            get {
                return ResourceManager.GetString("ID_LASTPROGRAMMEDINFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and ID_LASTPROGRAMMEDTIMEANDDATE further down are different entries even though
        /// one name contains the other, and changing one has no effect on the other.
        /// </summary>
        public static string ID_LASTPROGRAMMEDINFORMATIONLASTPROGRAMMEDTIMEANDDATE {
            get {
                return ResourceManager.GetString("ID_LASTPROGRAMMEDINFORMATIONLASTPROGRAMMEDTIMEANDDATE", resourceCulture);
            }
        }
        
        public static string ID_LASTPROGRAMMEDINFORMATIONSOURCE {
            get {
                return ResourceManager.GetString("ID_LASTPROGRAMMEDINFORMATIONSOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the shorter sibling of the combined key above. Both are read independently.
        /// </summary>
        public static string ID_LASTPROGRAMMEDTIMEANDDATE {
            get {
                return ResourceManager.GetString("ID_LASTPROGRAMMEDTIMEANDDATE", resourceCulture);
            }
        }
        
        public static string ID_LASTSELECTED {
            get {
                return ResourceManager.GetString("ID_LASTSELECTED", resourceCulture);
            }
        }
        
        public static string ID_LASTSELECTEDCHANNEL {
            get {
                return ResourceManager.GetString("ID_LASTSELECTEDCHANNEL", resourceCulture);
            }
        }
        
        public static string ID_LASTSELECTEDCHANNELPERZONEENABLE {
            get {
                return ResourceManager.GetString("ID_LASTSELECTEDCHANNELPERZONEENABLE", resourceCulture);
            }
        }
        
        public static string ID_LASTSTATE {
            get {
                return ResourceManager.GetString("ID_LASTSTATE", resourceCulture);
            }
        }
        
        public static string ID_LASTUPGRADESOURCE {
            get {
                return ResourceManager.GetString("ID_LASTUPGRADESOURCE", resourceCulture);
            }
        }
        
        public static string ID_LASTUSERSELECTEDPROFILEKEY {
            get {
                return ResourceManager.GetString("ID_LASTUSERSELECTEDPROFILEKEY", resourceCulture);
            }
        }
        
        public static string ID_LASTVOTEDCHANNEL {
            get {
                return ResourceManager.GetString("ID_LASTVOTEDCHANNEL", resourceCulture);
            }
        }
        
        public static string ID_LASTVOTEDZONE {
            get {
                return ResourceManager.GetString("ID_LASTVOTEDZONE", resourceCulture);
            }
        }
        
        public static string ID_LASTZONE {
            get {
                return ResourceManager.GetString("ID_LASTZONE", resourceCulture);
            }
        }
        
        public static string ID_LATCHENABLETIMESEC {
            get {
                return ResourceManager.GetString("ID_LATCHENABLETIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LATCHENABLETONE {
            get {
                return ResourceManager.GetString("ID_LATCHENABLETONE", resourceCulture);
            }
        }
        
        public static string ID_LATEENTRYFASTUNMUTE {
            get {
                return ResourceManager.GetString("ID_LATEENTRYFASTUNMUTE", resourceCulture);
            }
        }
        
        public static string ID_LATITUDELONGITUDE {
            get {
                return ResourceManager.GetString("ID_LATITUDELONGITUDE", resourceCulture);
            }
        }
        
        public static string ID_LB {
            get {
                return ResourceManager.GetString("ID_LB", resourceCulture);
            }
        }
        
        public static string ID_LEADINGEDGE {
            get {
                return ResourceManager.GetString("ID_LEADINGEDGE", resourceCulture);
            }
        }
        
        public static string ID_LEAST {
            get {
                return ResourceManager.GetString("ID_LEAST", resourceCulture);
            }
        }
        
        public static string ID_LED {
            get {
                return ResourceManager.GetString("ID_LED", resourceCulture);
            }
        }
        
        public static string ID_LEFT {
            get {
                return ResourceManager.GetString("ID_LEFT", resourceCulture);
            }
        }
        
        public static string ID_LEFTARROW {
            get {
                return ResourceManager.GetString("ID_LEFTARROW", resourceCulture);
            }
        }
        
        public static string ID_LEFTLIGHT {
            get {
                return ResourceManager.GetString("ID_LEFTLIGHT", resourceCulture);
            }
        }
        
        public static string ID_LEFTLIGHTBUTTON {
            get {
                return ResourceManager.GetString("ID_LEFTLIGHTBUTTON", resourceCulture);
            }
        }
        
        public static string ID_LEGACY {
            get {
                return ResourceManager.GetString("ID_LEGACY", resourceCulture);
            }
        }
        
        public static string ID_LEGACYEMERGENCYTONE {
            get {
                return ResourceManager.GetString("ID_LEGACYEMERGENCYTONE", resourceCulture);
            }
        }
        
        public static string ID_LEGACYTRANSITSYSTEM {
            get {
                return ResourceManager.GetString("ID_LEGACYTRANSITSYSTEM", resourceCulture);
            }
        }
        
        public static string ID_LESSSENSITIVE {
            get {
                return ResourceManager.GetString("ID_LESSSENSITIVE", resourceCulture);
            }
        }
        
        public static string ID_LFMPP {
            get {
                return ResourceManager.GetString("ID_LFMPP", resourceCulture);
            }
        }
        
        public static string ID_LFMPPSTANDARD {
            get {
                return ResourceManager.GetString("ID_LFMPPSTANDARD", resourceCulture);
            }
        }
        
        public static string ID_LIGHT {
            get {
                return ResourceManager.GetString("ID_LIGHT", resourceCulture);
            }
        }
        
        public static string ID_LIGHTBAR {
            get {
                return ResourceManager.GetString("ID_LIGHTBAR", resourceCulture);
            }
        }
        
        public static string ID_LIGHTDURATIONSEC {
            get {
                return ResourceManager.GetString("ID_LIGHTDURATIONSEC", resourceCulture);
            }
        }
        
        public static string ID_LIGHTFLIP {
            get {
                return ResourceManager.GetString("ID_LIGHTFLIP", resourceCulture);
            }
        }
        
        public static string ID_LIGHTS {
            get {
                return ResourceManager.GetString("ID_LIGHTS", resourceCulture);
            }
        }
        
        public static string ID_LIMITEDBROADCAST {
            get {
                return ResourceManager.GetString("ID_LIMITEDBROADCAST", resourceCulture);
            }
        }
        
        public static string ID_LIMITEDKEYPAD {
            get {
                return ResourceManager.GetString("ID_LIMITEDKEYPAD", resourceCulture);
            }
        }
        
        public static string ID_LIMITEDPATIENCESEC {
            get {
                return ResourceManager.GetString("ID_LIMITEDPATIENCESEC", resourceCulture);
            }
        }
        
        public static string ID_LIST {
            get {
                return ResourceManager.GetString("ID_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with ID_KEY_1, the _1 suffix makes this an entry separate from ID_LIST, not a
        /// computed variant of it.
        /// </summary>
        public static string ID_LIST_1 {
            get {
                return ResourceManager.GetString("ID_LIST_1", resourceCulture);
            }
        }
        
        public static string ID_LISTONLY {
            get {
                return ResourceManager.GetString("ID_LISTONLY", resourceCulture);
            }
        }
        
        public static string ID_LIVE {
            get {
                return ResourceManager.GetString("ID_LIVE", resourceCulture);
            }
        }
        
        public static string ID_LOC {
            get {
                return ResourceManager.GetString("ID_LOC", resourceCulture);
            }
        }
        
        public static string ID_LOCALMODE {
            get {
                return ResourceManager.GetString("ID_LOCALMODE", resourceCulture);
            }
        }
        
        public static string ID_LOCALMODEMSUSYSTEMPTTINLOCALMODE {
            get {
                return ResourceManager.GetString("ID_LOCALMODEMSUSYSTEMPTTINLOCALMODE", resourceCulture);
            }
        }
        
        public static string ID_LOCALMODEOUTBOUNDSYSTEMREPEATINLOCALMODE {
            get {
                return ResourceManager.GetString("ID_LOCALMODEOUTBOUNDSYSTEMREPEATINLOCALMODE", resourceCulture);
            }
        }
        
        public static string ID_LOCALTXFALLBACK {
            get {
                return ResourceManager.GetString("ID_LOCALTXFALLBACK", resourceCulture);
            }
        }
        
        public static string ID_LOCATION {
            get {
                return ResourceManager.GetString("ID_LOCATION", resourceCulture);
            }
        }
        
        public static string ID_LOCATIONDISPLAYFORMAT {
            get {
                return ResourceManager.GetString("ID_LOCATIONDISPLAYFORMAT", resourceCulture);
            }
        }
        
        public static string ID_LOCATIONENABLE {
            get {
                return ResourceManager.GetString("ID_LOCATIONENABLE", resourceCulture);
            }
        }
        
        public static string ID_LOCATIONSERVERIPADDRESS {
            get {
                return ResourceManager.GetString("ID_LOCATIONSERVERIPADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Underscores inside a key, as in LOCK_DOWN here and LOCK_UP below, are part of the
        /// literal and must appear exactly the same way in the resource entry name.
        /// </summary>
        public static string ID_LOCK_DOWN {
            get {
                return ResourceManager.GetString("ID_LOCK_DOWN", resourceCulture);
            }
        }
        
        public static string ID_LOCK_UP {
            get {
                return ResourceManager.GetString("ID_LOCK_UP", resourceCulture);
            }
        }
        
        public static string ID_LOCKACCONLY {
            get {
                return ResourceManager.GetString("ID_LOCKACCONLY", resourceCulture);
            }
        }
        
        public static string ID_LOCKRADIOONLY {
            get {
                return ResourceManager.GetString("ID_LOCKRADIOONLY", resourceCulture);
            }
        }
        
        public static string ID_LOCKSMARTKEYFOB {
            get {
                return ResourceManager.GetString("ID_LOCKSMARTKEYFOB", resourceCulture);
            }
        }
        
        public static string ID_LOGDISPATCHCALLSENABLE {
            get {
                return ResourceManager.GetString("ID_LOGDISPATCHCALLSENABLE", resourceCulture);
            }
        }
        
        public static string ID_LOGF {
            get {
                return ResourceManager.GetString("ID_LOGF", resourceCulture);
            }
        }
        
        public static string ID_LOGICALSWITCH2 {
            get {
                return ResourceManager.GetString("ID_LOGICALSWITCH2", resourceCulture);
            }
        }
        
        public static string ID_LONGKEYPRESS {
            get {
                return ResourceManager.GetString("ID_LONGKEYPRESS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several keys share the LONGKEYPRESSDURATION prefix and differ only at the end. Each
        /// getter names its full key, so no prefix matching happens.
        /// </summary>
        public static string ID_LONGKEYPRESSDURATIONFOREMERGENCYMS {
            get {
                return ResourceManager.GetString("ID_LONGKEYPRESSDURATIONFOREMERGENCYMS", resourceCulture);
            }
        }
        
        public static string ID_LONGKEYPRESSDURATIONFORMFKMS {
            get {
                return ResourceManager.GetString("ID_LONGKEYPRESSDURATIONFORMFKMS", resourceCulture);
            }
        }
        
        public static string ID_LONGKEYPRESSDURATIONMS {
            get {
                return ResourceManager.GetString("ID_LONGKEYPRESSDURATIONMS", resourceCulture);
            }
        }
        
        public static string ID_LONGTIMERMIN {
            get {
                return ResourceManager.GetString("ID_LONGTIMERMIN", resourceCulture);
            }
        }
        
        public static string ID_LOOKBACKTIMEMS {
            get {
                return ResourceManager.GetString("ID_LOOKBACKTIMEMS", resourceCulture);
            }
        }
        
        public static string ID_LOW {
            get {
                return ResourceManager.GetString("ID_LOW", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERY {
            get {
                return ResourceManager.GetString("ID_LOWBATTERY", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERYALERT {
            get {
                return ResourceManager.GetString("ID_LOWBATTERYALERT", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERYLED {
            get {
                return ResourceManager.GetString("ID_LOWBATTERYLED", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERYSTANDBYCHIRPSEC {
            get {
                return ResourceManager.GetString("ID_LOWBATTERYSTANDBYCHIRPSEC", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERYTXCHIRP {
            get {
                return ResourceManager.GetString("ID_LOWBATTERYTXCHIRP", resourceCulture);
            }
        }
        
        public static string ID_LOWPOWERCLOSED {
            get {
                return ResourceManager.GetString("ID_LOWPOWERCLOSED", resourceCulture);
            }
        }
        
        public static string ID_LOWPOWEROPEN {
            get {
                return ResourceManager.GetString("ID_LOWPOWEROPEN", resourceCulture);
            }
        }
        
        public static string ID_LTE {
            get {
                return ResourceManager.GetString("ID_LTE", resourceCulture);
            }
        }
        
        public static string ID_LTECHECKBACKTIMESEC {
            get {
                return ResourceManager.GetString("ID_LTECHECKBACKTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LTEENABLE {
            get {
                return ResourceManager.GetString("ID_LTEENABLE", resourceCulture);
            }
        }
        
        public static string ID_LTEINTERFERENCEFREQPRESENT {
            get {
                return ResourceManager.GetString("ID_LTEINTERFERENCEFREQPRESENT", resourceCulture);
            }
        }
        
        public static string ID_LTEINTERFERINGFREQPRESENT {
            get {
                return ResourceManager.GetString("ID_LTEINTERFERINGFREQPRESENT", resourceCulture);
            }
        }
        
        public static string ID_LTEINTERFERINGFREQPRESENTINMEMBERLIST {
            get {
                return ResourceManager.GetString("ID_LTEINTERFERINGFREQPRESENTINMEMBERLIST", resourceCulture);
            }
        }
        
        public static string ID_LTEMODECHANGEMAXDETACHTIMESEC {
            get {
                return ResourceManager.GetString("ID_LTEMODECHANGEMAXDETACHTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LTEOFFMAXDETACHTIMESEC {
            get {
                return ResourceManager.GetString("ID_LTEOFFMAXDETACHTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LTEOPENMAXGUARDTIME {
            get {
                return ResourceManager.GetString("ID_LTEOPENMAXGUARDTIME", resourceCulture);
            }
        }
        
        public static string ID_LTEOUTOFRANGETHRESHOLDTIMESEC {
            get {
                return ResourceManager.GetString("ID_LTEOUTOFRANGETHRESHOLDTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LTEUSED {
            get {
                return ResourceManager.GetString("ID_LTEUSED", resourceCulture);
            }
        }
        
        public static string ID_LZ {
            get {
                return ResourceManager.GetString("ID_LZ", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys ID_M1 through ID_M7 are seven separate literals with no loop or index behind them,
        /// so adding an eighth means adding another property of the same form.
        /// </summary>
        public static string ID_M1 {
            get {
                return ResourceManager.GetString("ID_M1", resourceCulture);
            }
        }
        
        public static string ID_M2 {
            get {
                return ResourceManager.GetString("ID_M2", resourceCulture);
            }
        }
        
        public static string ID_M3 {
            get {
                return ResourceManager.GetString("ID_M3", resourceCulture);
            }
        }
        
        public static string ID_M4 {
            get {
                return ResourceManager.GetString("ID_M4", resourceCulture);
            }
        }
        
        public static string ID_M5 {
            get {
                return ResourceManager.GetString("ID_M5", resourceCulture);
            }
        }
        
        public static string ID_M6 {
            get {
                return ResourceManager.GetString("ID_M6", resourceCulture);
            }
        }
        
        public static string ID_M7 {
            get {
                return ResourceManager.GetString("ID_M7", resourceCulture);
            }
        }
        
        public static string ID_MA {
            get {
                return ResourceManager.GetString("ID_MA", resourceCulture);
            }
        }
        
        public static string ID_MACADDRESS {
            get {
                return ResourceManager.GetString("ID_MACADDRESS", resourceCulture);
            }
        }
        
        public static string ID_MANDATORYPASSWORD {
            get {
                return ResourceManager.GetString("ID_MANDATORYPASSWORD", resourceCulture);
            }
        }
        
        public static string ID_MANDOWN {
            get {
                return ResourceManager.GetString("ID_MANDOWN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other _1 keys, ID_MANDOWN_1 is its own entry beside ID_MANDOWN, and the getters
        /// do not fall back from one to the other.
        /// </summary>
        public static string ID_MANDOWN_1 {
            get {
                return ResourceManager.GetString("ID_MANDOWN_1", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNCLEAR {
            get {
                return ResourceManager.GetString("ID_MANDOWNCLEAR", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNCONFIGURABILITYLEVEL {
            get {
                return ResourceManager.GetString("ID_MANDOWNCONFIGURABILITYLEVEL", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNEMERGENCYPROFILECONFIGURABILITY {
            get {
                return ResourceManager.GetString("ID_MANDOWNEMERGENCYPROFILECONFIGURABILITY", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNEMERGENCYTONETRIGGER {
            get {
                return ResourceManager.GetString("ID_MANDOWNEMERGENCYTONETRIGGER", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNENABLE {
            get {
                return ResourceManager.GetString("ID_MANDOWNENABLE", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNTRIGGER {
            get {
                return ResourceManager.GetString("ID_MANDOWNTRIGGER", resourceCulture);
            }
        }
        
        public static string ID_MANTARAY {
            get {
                return ResourceManager.GetString("ID_MANTARAY", resourceCulture);
            }
        }
        
        public static string ID_MANUAL {
            get {
                return ResourceManager.GetString("ID_MANUAL", resourceCulture);
            }
        }
        
        public static string ID_MANUALACCESSLIVEDIALING {
            get {
                return ResourceManager.GetString("ID_MANUALACCESSLIVEDIALING", resourceCulture);
            }
        }
        
        public static string ID_MANUALTONE {
            get {
                return ResourceManager.GetString("ID_MANUALTONE", resourceCulture);
            }
        }
        
        public static string ID_MANUFACTURERID {
            get {
                return ResourceManager.GetString("ID_MANUFACTURERID", resourceCulture);
            }
        }
        
        public static string ID_MARITIMERADIOSOFTWARE {
            get {
                return ResourceManager.GetString("ID_MARITIMERADIOSOFTWARE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The longest key in the class is still a single literal looked up as a whole. The getter
        /// does not split or interpret the words inside it.
        /// </summary>
        public static string ID_MAXCHANNELSEXCEEDEDDYNAMICZONEREQUIRES16FREECHANNELSINTHECODEPLUG {
            get {
                return ResourceManager.GetString("ID_MAXCHANNELSEXCEEDEDDYNAMICZONEREQUIRES16FREECHANNELSINTHECODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_MAXHEADERSIZEALLOWEDFORCOMPRESSIONBYTES {
            get {
                return ResourceManager.GetString("ID_MAXHEADERSIZEALLOWEDFORCOMPRESSIONBYTES", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMALERTTONEVOLUME {
            get {
                return ResourceManager.GetString("ID_MAXIMUMALERTTONEVOLUME", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMAUDIOVOLUME {
            get {
                return ResourceManager.GetString("ID_MAXIMUMAUDIOVOLUME", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMBUFFERTHRESHOLD {
            get {
                return ResourceManager.GetString("ID_MAXIMUMBUFFERTHRESHOLD", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMCHANNELS {
            get {
                return ResourceManager.GetString("ID_MAXIMUMCHANNELS", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMPASSWORDLENGTH {
            get {
                return ResourceManager.GetString("ID_MAXIMUMPASSWORDLENGTH", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMSLOTSIZEMS {
            get {
                return ResourceManager.GetString("ID_MAXIMUMSLOTSIZEMS", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last getter in alphabetical order. Any new key that sorts after
        /// ID_MAXIMUMTXDEVIATION would follow it and use the same single GetString call with
        /// resourceCulture.
        /// </summary>
        public static string ID_MAXIMUMTXDEVIATION {
            get {
                return ResourceManager.GetString("ID_MAXIMUMTXDEVIATION", resourceCulture);
            }
        }
    }
}
