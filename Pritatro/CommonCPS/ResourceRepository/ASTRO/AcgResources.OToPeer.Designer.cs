namespace Pritatro.CommonCPS.ResourceRepository.ASTRO {
    public partial class AcgResources {
        
        public static string ID_NUMBEROFZONEBANKS {
            get {
                return ResourceManager.GetString("ID_NUMBEROFZONEBANKS", resourceCulture);
            }
        }
        
        public static string ID_O2 {
            get {
                return ResourceManager.GetString("ID_O2", resourceCulture);
            }
        }
        
        public static string ID_O3 {
            get {
                return ResourceManager.GetString("ID_O3", resourceCulture);
            }
        }
        
        public static string ID_O3DATABUTTON {
            get {
                return ResourceManager.GetString("ID_O3DATABUTTON", resourceCulture);
            }
        }
        
        public static string ID_O3HHCHBUTTON {
            get {
                return ResourceManager.GetString("ID_O3HHCHBUTTON", resourceCulture);
            }
        }
        
        public static string ID_O5 {
            get {
                return ResourceManager.GetString("ID_O5", resourceCulture);
            }
        }
        
        public static string ID_O7 {
            get {
                return ResourceManager.GetString("ID_O7", resourceCulture);
            }
        }
        
        public static string ID_O9 {
            get {
                return ResourceManager.GetString("ID_O9", resourceCulture);
            }
        }
        
        public static string ID_OBTCHANNELASSIGNMENT {
            get {
                return ResourceManager.GetString("ID_OBTCHANNELASSIGNMENT", resourceCulture);
            }
        }
        
        public static string ID_ODYSSEY {
            get {
                return ResourceManager.GetString("ID_ODYSSEY", resourceCulture);
            }
        }
        
        public static string ID_OFF {
            get {
                return ResourceManager.GetString("ID_OFF", resourceCulture);
            }
        }
        
        public static string ID_OFFHOOK {
            get {
                return ResourceManager.GetString("ID_OFFHOOK", resourceCulture);
            }
        }
        
        public static string ID_OLD {
            get {
                return ResourceManager.GetString("ID_OLD", resourceCulture);
            }
        }
        
        public static string ID_ON {
            get {
                return ResourceManager.GetString("ID_ON", resourceCulture);
            }
        }
        
        public static string ID_ONACTIVE {
            get {
                return ResourceManager.GetString("ID_ONACTIVE", resourceCulture);
            }
        }
        
        public static string ID_ONADAPTING {
            get {
                return ResourceManager.GetString("ID_ONADAPTING", resourceCulture);
            }
        }
        
        public static string ID_ONAPPLIED {
            get {
                return ResourceManager.GetString("ID_ONAPPLIED", resourceCulture);
            }
        }
        
        public static string ID_ONCE {
            get {
                return ResourceManager.GetString("ID_ONCE", resourceCulture);
            }
        }
        
        public static string ID_ONE1 {
            get {
                return ResourceManager.GetString("ID_ONE1", resourceCulture);
            }
        }
        
        public static string ID_ONEACTIVE {
            get {
                return ResourceManager.GetString("ID_ONEACTIVE", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH {
            get {
                return ResourceManager.GetString("ID_ONETOUCH", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH1 {
            get {
                return ResourceManager.GetString("ID_ONETOUCH1", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH2 {
            get {
                return ResourceManager.GetString("ID_ONETOUCH2", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH3 {
            get {
                return ResourceManager.GetString("ID_ONETOUCH3", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH4 {
            get {
                return ResourceManager.GetString("ID_ONETOUCH4", resourceCulture);
            }
        }
        
        public static string ID_ONFROZEN {
            get {
                return ResourceManager.GetString("ID_ONFROZEN", resourceCulture);
            }
        }
        
        public static string ID_ONHOOK {
            get {
                return ResourceManager.GetString("ID_ONHOOK", resourceCulture);
            }
        }
        
        public static string ID_ONINACTIVE {
            get {
                return ResourceManager.GetString("ID_ONINACTIVE", resourceCulture);
            }
        }
        
        public static string ID_ONNOTAPPLIED {
            get {
                return ResourceManager.GetString("ID_ONNOTAPPLIED", resourceCulture);
            }
        }
        
        public static string ID_ONOFF {
            get {
                return ResourceManager.GetString("ID_ONOFF", resourceCulture);
            }
        }
        
        public static string ID_ONSHARED {
            get {
                return ResourceManager.GetString("ID_ONSHARED", resourceCulture);
            }
        }
        
        public static string ID_ONSUCCESSFULACK {
            get {
                return ResourceManager.GetString("ID_ONSUCCESSFULACK", resourceCulture);
            }
        }
        
        public static string ID_OORTONE1 {
            get {
                return ResourceManager.GetString("ID_OORTONE1", resourceCulture);
            }
        }
        
        public static string ID_OORTONE2 {
            get {
                return ResourceManager.GetString("ID_OORTONE2", resourceCulture);
            }
        }
        
        public static string ID_OPENFREQUENCY {
            get {
                return ResourceManager.GetString("ID_OPENFREQUENCY", resourceCulture);
            }
        }
        
        public static string ID_OPENSQUELCH {
            get {
                return ResourceManager.GetString("ID_OPENSQUELCH", resourceCulture);
            }
        }
        
        public static string ID_OPERATIONALMODE {
            get {
                return ResourceManager.GetString("ID_OPERATIONALMODE", resourceCulture);
            }
        }
        
        public static string ID_OPERATORSELECT {
            get {
                return ResourceManager.GetString("ID_OPERATORSELECT", resourceCulture);
            }
        }
        
        public static string ID_OPTION {
            get {
                return ResourceManager.GetString("ID_OPTION", resourceCulture);
            }
        }
        
        public static string ID_OPTIONEXPANSIONBOARD {
            get {
                return ResourceManager.GetString("ID_OPTIONEXPANSIONBOARD", resourceCulture);
            }
        }
        
        public static string ID_OPTIONSAUDIOMUTING {
            get {
                return ResourceManager.GetString("ID_OPTIONSAUDIOMUTING", resourceCulture);
            }
        }
        
        public static string ID_OR {
            get {
                return ResourceManager.GetString("ID_OR", resourceCulture);
            }
        }
        
        public static string ID_ORANGEBUTTON {
            get {
                return ResourceManager.GetString("ID_ORANGEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALPROGRAMMEDINFORMATION {
            get {
                return ResourceManager.GetString("ID_ORIGINALPROGRAMMEDINFORMATION", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALPROGRAMMEDINFORMATIONBORNONTIMEANDDATE {
            get {
                return ResourceManager.GetString("ID_ORIGINALPROGRAMMEDINFORMATIONBORNONTIMEANDDATE", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALPROGRAMMEDINFORMATIONCODEPLUGVERSION {
            get {
                return ResourceManager.GetString("ID_ORIGINALPROGRAMMEDINFORMATIONCODEPLUGVERSION", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALPROGRAMMEDINFORMATIONSOURCE {
            get {
                return ResourceManager.GetString("ID_ORIGINALPROGRAMMEDINFORMATIONSOURCE", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALSECUREPARTITIONVERSION {
            get {
                return ResourceManager.GetString("ID_ORIGINALSECUREPARTITIONVERSION", resourceCulture);
            }
        }
        
        public static string ID_OTAC {
            get {
                return ResourceManager.GetString("ID_OTAC", resourceCulture);
            }
        }
        
        public static string ID_OTACRFEATURE {
            get {
                return ResourceManager.GetString("ID_OTACRFEATURE", resourceCulture);
            }
        }
        
        public static string ID_OTACROTACSMESSAGING {
            get {
                return ResourceManager.GetString("ID_OTACROTACSMESSAGING", resourceCulture);
            }
        }
        
        public static string ID_OTACSFEATURE {
            get {
                return ResourceManager.GetString("ID_OTACSFEATURE", resourceCulture);
            }
        }
        
        public static string ID_OTAPDEFAULTINACTIVITYTIMER {
            get {
                return ResourceManager.GetString("ID_OTAPDEFAULTINACTIVITYTIMER", resourceCulture);
            }
        }
        
        public static string ID_OTAR {
            get {
                return ResourceManager.GetString("ID_OTAR", resourceCulture);
            }
        }
        
        public static string ID_OTARACKNOWLEDGEMENTS {
            get {
                return ResourceManager.GetString("ID_OTARACKNOWLEDGEMENTS", resourceCulture);
            }
        }
        
        public static string ID_OTARACKNOWLEDGEMENTSENABLE {
            get {
                return ResourceManager.GetString("ID_OTARACKNOWLEDGEMENTSENABLE", resourceCulture);
            }
        }
        
        public static string ID_OTARACKNOWLEDGEMENTSENCRYPTEDONLY {
            get {
                return ResourceManager.GetString("ID_OTARACKNOWLEDGEMENTSENCRYPTEDONLY", resourceCulture);
            }
        }
        
        public static string ID_OTARACKNOWLEDGEMENTSPOWERUP {
            get {
                return ResourceManager.GetString("ID_OTARACKNOWLEDGEMENTSPOWERUP", resourceCulture);
            }
        }
        
        public static string ID_OTARASTROOTAR {
            get {
                return ResourceManager.GetString("ID_OTARASTROOTAR", resourceCulture);
            }
        }
        
        public static string ID_OTARENABLE {
            get {
                return ResourceManager.GetString("ID_OTARENABLE", resourceCulture);
            }
        }
        
        public static string ID_OTARGENERATEKEYLOSSKEY {
            get {
                return ResourceManager.GetString("ID_OTARGENERATEKEYLOSSKEY", resourceCulture);
            }
        }
        
        public static string ID_OTARINACTIVITYTIMERHRS {
            get {
                return ResourceManager.GetString("ID_OTARINACTIVITYTIMERHRS", resourceCulture);
            }
        }
        
        public static string ID_OTARKMFPROFILEINDEX {
            get {
                return ResourceManager.GetString("ID_OTARKMFPROFILEINDEX", resourceCulture);
            }
        }
        
        public static string ID_OTAROTARTX {
            get {
                return ResourceManager.GetString("ID_OTAROTARTX", resourceCulture);
            }
        }
        
        public static string ID_OTARRXSECURITYLEVEL {
            get {
                return ResourceManager.GetString("ID_OTARRXSECURITYLEVEL", resourceCulture);
            }
        }
        
        public static string ID_OTARTX {
            get {
                return ResourceManager.GetString("ID_OTARTX", resourceCulture);
            }
        }
        
        public static string ID_OTARTXSECURITYLEVEL {
            get {
                return ResourceManager.GetString("ID_OTARTXSECURITYLEVEL", resourceCulture);
            }
        }
        
        public static string ID_OUTBOUNDSYSTEMREPEATINLOCALMODE {
            get {
                return ResourceManager.GetString("ID_OUTBOUNDSYSTEMREPEATINLOCALMODE", resourceCulture);
            }
        }
        
        public static string ID_OUTOFDVRSRANGETIMESEC {
            get {
                return ResourceManager.GetString("ID_OUTOFDVRSRANGETIMESEC", resourceCulture);
            }
        }
        
        public static string ID_OUTOFRANGE {
            get {
                return ResourceManager.GetString("ID_OUTOFRANGE", resourceCulture);
            }
        }
        
        public static string ID_OUTOFRANGEINDICATOR {
            get {
                return ResourceManager.GetString("ID_OUTOFRANGEINDICATOR", resourceCulture);
            }
        }
        
        public static string ID_OUTOFRANGETONE {
            get {
                return ResourceManager.GetString("ID_OUTOFRANGETONE", resourceCulture);
            }
        }
        
        public static string ID_OUTPUTBCO {
            get {
                return ResourceManager.GetString("ID_OUTPUTBCO", resourceCulture);
            }
        }
        
        public static string ID_OUTPUTFEATURE {
            get {
                return ResourceManager.GetString("ID_OUTPUTFEATURE", resourceCulture);
            }
        }
        
        public static string ID_OVERLAPREGIONBANDPREFERENCE {
            get {
                return ResourceManager.GetString("ID_OVERLAPREGIONBANDPREFERENCE", resourceCulture);
            }
        }
        
        public static string ID_OWNERADVANCEDKEYTYPE {
            get {
                return ResourceManager.GetString("ID_OWNERADVANCEDKEYTYPE", resourceCulture);
            }
        }
        
        public static string ID_OWNERSYSTEMID {
            get {
                return ResourceManager.GetString("ID_OWNERSYSTEMID", resourceCulture);
            }
        }
        
        public static string ID_OWNERWACNID {
            get {
                return ResourceManager.GetString("ID_OWNERWACNID", resourceCulture);
            }
        }
        
        public static string ID_OZ {
            get {
                return ResourceManager.GetString("ID_OZ", resourceCulture);
            }
        }
        
        public static string ID_P_ {
            get {
                return ResourceManager.GetString("ID_P_", resourceCulture);
            }
        }
        
        public static string ID_P__1 {
            get {
                return ResourceManager.GetString("ID_P__1", resourceCulture);
            }
        }
        
        public static string ID_P__2 {
            get {
                return ResourceManager.GetString("ID_P__2", resourceCulture);
            }
        }
        
        public static string ID_P__3 {
            get {
                return ResourceManager.GetString("ID_P__3", resourceCulture);
            }
        }
        
        public static string ID_P_10MIN {
            get {
                return ResourceManager.GetString("ID_P_10MIN", resourceCulture);
            }
        }
        
        public static string ID_P_11MIN {
            get {
                return ResourceManager.GetString("ID_P_11MIN", resourceCulture);
            }
        }
        
        public static string ID_P_12001800HZ {
            get {
                return ResourceManager.GetString("ID_P_12001800HZ", resourceCulture);
            }
        }
        
        public static string ID_P_123ABC1234 {
            get {
                return ResourceManager.GetString("ID_P_123ABC1234", resourceCulture);
            }
        }
        
        public static string ID_P_125KHZ {
            get {
                return ResourceManager.GetString("ID_P_125KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_12HR {
            get {
                return ResourceManager.GetString("ID_P_12HR", resourceCulture);
            }
        }
        
        public static string ID_P_12MIN {
            get {
                return ResourceManager.GetString("ID_P_12MIN", resourceCulture);
            }
        }
        
        public static string ID_P_13MIN {
            get {
                return ResourceManager.GetString("ID_P_13MIN", resourceCulture);
            }
        }
        
        public static string ID_P_14MIN {
            get {
                return ResourceManager.GetString("ID_P_14MIN", resourceCulture);
            }
        }
        
        public static string ID_P_15MIN {
            get {
                return ResourceManager.GetString("ID_P_15MIN", resourceCulture);
            }
        }
        
        public static string ID_P_1800HZONLY {
            get {
                return ResourceManager.GetString("ID_P_1800HZONLY", resourceCulture);
            }
        }
        
        public static string ID_P_1A {
            get {
                return ResourceManager.GetString("ID_P_1A", resourceCulture);
            }
        }
        
        public static string ID_P_1B {
            get {
                return ResourceManager.GetString("ID_P_1B", resourceCulture);
            }
        }
        
        public static string ID_P_1LINE8CHARS {
            get {
                return ResourceManager.GetString("ID_P_1LINE8CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_1MIN {
            get {
                return ResourceManager.GetString("ID_P_1MIN", resourceCulture);
            }
        }
        
        public static string ID_P_1Z {
            get {
                return ResourceManager.GetString("ID_P_1Z", resourceCulture);
            }
        }
        
        public static string ID_P_200KHZ {
            get {
                return ResourceManager.GetString("ID_P_200KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_24HR {
            get {
                return ResourceManager.GetString("ID_P_24HR", resourceCulture);
            }
        }
        
        public static string ID_P_250KHZ {
            get {
                return ResourceManager.GetString("ID_P_250KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_25KHZ125KHZ {
            get {
                return ResourceManager.GetString("ID_P_25KHZ125KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_2A {
            get {
                return ResourceManager.GetString("ID_P_2A", resourceCulture);
            }
        }
        
        public static string ID_P_2B {
            get {
                return ResourceManager.GetString("ID_P_2B", resourceCulture);
            }
        }
        
        public static string ID_P_2HR {
            get {
                return ResourceManager.GetString("ID_P_2HR", resourceCulture);
            }
        }
        
        public static string ID_P_2LINES8CHARS {
            get {
                return ResourceManager.GetString("ID_P_2LINES8CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_2MIN {
            get {
                return ResourceManager.GetString("ID_P_2MIN", resourceCulture);
            }
        }
        
        public static string ID_P_2WIRERS232WITHPTTANDHUB {
            get {
                return ResourceManager.GetString("ID_P_2WIRERS232WITHPTTANDHUB", resourceCulture);
            }
        }
        
        public static string ID_P_2Z {
            get {
                return ResourceManager.GetString("ID_P_2Z", resourceCulture);
            }
        }
        
        public static string ID_P_300MV {
            get {
                return ResourceManager.GetString("ID_P_300MV", resourceCulture);
            }
        }
        
        public static string ID_P_3A {
            get {
                return ResourceManager.GetString("ID_P_3A", resourceCulture);
            }
        }
        
        public static string ID_P_3B {
            get {
                return ResourceManager.GetString("ID_P_3B", resourceCulture);
            }
        }
        
        public static string ID_P_3LINES14CHARS {
            get {
                return ResourceManager.GetString("ID_P_3LINES14CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_3MIN {
            get {
                return ResourceManager.GetString("ID_P_3MIN", resourceCulture);
            }
        }
        
        public static string ID_P_3Z {
            get {
                return ResourceManager.GetString("ID_P_3Z", resourceCulture);
            }
        }
        
        public static string ID_P_44KHZ {
            get {
                return ResourceManager.GetString("ID_P_44KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_45KHZ {
            get {
                return ResourceManager.GetString("ID_P_45KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_46KHZ {
            get {
                return ResourceManager.GetString("ID_P_46KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_47KHZ {
            get {
                return ResourceManager.GetString("ID_P_47KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_48KHZ {
            get {
                return ResourceManager.GetString("ID_P_48KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_49KHZ {
            get {
                return ResourceManager.GetString("ID_P_49KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_4A {
            get {
                return ResourceManager.GetString("ID_P_4A", resourceCulture);
            }
        }
        
        public static string ID_P_4B {
            get {
                return ResourceManager.GetString("ID_P_4B", resourceCulture);
            }
        }
        
        public static string ID_P_4HR {
            get {
                return ResourceManager.GetString("ID_P_4HR", resourceCulture);
            }
        }
        
        public static string ID_P_4KHZ20KHZ {
            get {
                return ResourceManager.GetString("ID_P_4KHZ20KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_4LINES14CHARS {
            get {
                return ResourceManager.GetString("ID_P_4LINES14CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_4MIN {
            get {
                return ResourceManager.GetString("ID_P_4MIN", resourceCulture);
            }
        }
        
        public static string ID_P_4WIRERS232 {
            get {
                return ResourceManager.GetString("ID_P_4WIRERS232", resourceCulture);
            }
        }
        
        public static string ID_P_4Z {
            get {
                return ResourceManager.GetString("ID_P_4Z", resourceCulture);
            }
        }
        
        public static string ID_P_50KHZ {
            get {
                return ResourceManager.GetString("ID_P_50KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_51KHZ {
            get {
                return ResourceManager.GetString("ID_P_51KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_52KHZ {
            get {
                return ResourceManager.GetString("ID_P_52KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_576KHZ {
            get {
                return ResourceManager.GetString("ID_P_576KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_5A {
            get {
                return ResourceManager.GetString("ID_P_5A", resourceCulture);
            }
        }
        
        public static string ID_P_5B {
            get {
                return ResourceManager.GetString("ID_P_5B", resourceCulture);
            }
        }
        
        public static string ID_P_5KHZ25KHZ {
            get {
                return ResourceManager.GetString("ID_P_5KHZ25KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_5LINES14CHARS {
            get {
                return ResourceManager.GetString("ID_P_5LINES14CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_5MIN {
            get {
                return ResourceManager.GetString("ID_P_5MIN", resourceCulture);
            }
        }
        
        public static string ID_P_5Z {
            get {
                return ResourceManager.GetString("ID_P_5Z", resourceCulture);
            }
        }
        
        public static string ID_P_6A {
            get {
                return ResourceManager.GetString("ID_P_6A", resourceCulture);
            }
        }
        
        public static string ID_P_6B {
            get {
                return ResourceManager.GetString("ID_P_6B", resourceCulture);
            }
        }
        
        public static string ID_P_6MIN {
            get {
                return ResourceManager.GetString("ID_P_6MIN", resourceCulture);
            }
        }
        
        public static string ID_P_6Z {
            get {
                return ResourceManager.GetString("ID_P_6Z", resourceCulture);
            }
        }
        
        public static string ID_P_700800MHZ {
            get {
                return ResourceManager.GetString("ID_P_700800MHZ", resourceCulture);
            }
        }
        
        public static string ID_P_700M {
            get {
                return ResourceManager.GetString("ID_P_700M", resourceCulture);
            }
        }
        
        public static string ID_P_700M_1 {
            get {
                return ResourceManager.GetString("ID_P_700M_1", resourceCulture);
            }
        }
        
        public static string ID_P_700M_2 {
            get {
                return ResourceManager.GetString("ID_P_700M_2", resourceCulture);
            }
        }
        
        public static string ID_P_700MHZENABLE {
            get {
                return ResourceManager.GetString("ID_P_700MHZENABLE", resourceCulture);
            }
        }
        
        public static string ID_P_7800MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_P_7800MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_P_78KHZ {
            get {
                return ResourceManager.GetString("ID_P_78KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_7A {
            get {
                return ResourceManager.GetString("ID_P_7A", resourceCulture);
            }
        }
        
        public static string ID_P_7LINES14CHARS {
            get {
                return ResourceManager.GetString("ID_P_7LINES14CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_7MIN {
            get {
                return ResourceManager.GetString("ID_P_7MIN", resourceCulture);
            }
        }
        
        public static string ID_P_7Z {
            get {
                return ResourceManager.GetString("ID_P_7Z", resourceCulture);
            }
        }
        
        public static string ID_P_800M {
            get {
                return ResourceManager.GetString("ID_P_800M", resourceCulture);
            }
        }
        
        public static string ID_P_800M_1 {
            get {
                return ResourceManager.GetString("ID_P_800M_1", resourceCulture);
            }
        }
        
        public static string ID_P_800M_2 {
            get {
                return ResourceManager.GetString("ID_P_800M_2", resourceCulture);
            }
        }
        
        public static string ID_P_800MHZENABLE {
            get {
                return ResourceManager.GetString("ID_P_800MHZENABLE", resourceCulture);
            }
        }
        
        public static string ID_P_80MV {
            get {
                return ResourceManager.GetString("ID_P_80MV", resourceCulture);
            }
        }
        
        public static string ID_P_8900MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_P_8900MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_P_8HR {
            get {
                return ResourceManager.GetString("ID_P_8HR", resourceCulture);
            }
        }
        
        public static string ID_P_8MIN {
            get {
                return ResourceManager.GetString("ID_P_8MIN", resourceCulture);
            }
        }
        
        public static string ID_P_8Z {
            get {
                return ResourceManager.GetString("ID_P_8Z", resourceCulture);
            }
        }
        
        public static string ID_P_900M {
            get {
                return ResourceManager.GetString("ID_P_900M", resourceCulture);
            }
        }
        
        public static string ID_P_900M_1 {
            get {
                return ResourceManager.GetString("ID_P_900M_1", resourceCulture);
            }
        }
        
        public static string ID_P_900M_2 {
            get {
                return ResourceManager.GetString("ID_P_900M_2", resourceCulture);
            }
        }
        
        public static string ID_P_900MHZ {
            get {
                return ResourceManager.GetString("ID_P_900MHZ", resourceCulture);
            }
        }
        
        public static string ID_P_900MHZENABLE {
            get {
                return ResourceManager.GetString("ID_P_900MHZENABLE", resourceCulture);
            }
        }
        
        public static string ID_P_900MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_P_900MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_P_9MIN {
            get {
                return ResourceManager.GetString("ID_P_9MIN", resourceCulture);
            }
        }
        
        public static string ID_P_9Z {
            get {
                return ResourceManager.GetString("ID_P_9Z", resourceCulture);
            }
        }
        
        public static string ID_P1 {
            get {
                return ResourceManager.GetString("ID_P1", resourceCulture);
            }
        }
        
        public static string ID_P25LOCATIONREPORTING {
            get {
                return ResourceManager.GetString("ID_P25LOCATIONREPORTING", resourceCulture);
            }
        }
        
        public static string ID_P25LOCATIONREPORTINGUDPPORT {
            get {
                return ResourceManager.GetString("ID_P25LOCATIONREPORTINGUDPPORT", resourceCulture);
            }
        }
        
        public static string ID_PA {
            get {
                return ResourceManager.GetString("ID_PA", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATA {
            get {
                return ResourceManager.GetString("ID_PACKETDATA", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAACTIVATEWAITTIMERSEC {
            get {
                return ResourceManager.GetString("ID_PACKETDATAACTIVATEWAITTIMERSEC", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAALLOWRXCLEARPACKETDATA {
            get {
                return ResourceManager.GetString("ID_PACKETDATAALLOWRXCLEARPACKETDATA", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAENCRYPTEDGATEWAYADDRESS {
            get {
                return ResourceManager.GetString("ID_PACKETDATAENCRYPTEDGATEWAYADDRESS", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAIGNORERXCLEARPACKETDATA {
            get {
                return ResourceManager.GetString("ID_PACKETDATAIGNORERXCLEARPACKETDATA", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAKEYSELECT {
            get {
                return ResourceManager.GetString("ID_PACKETDATAKEYSELECT", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAKEYSELECTION {
            get {
                return ResourceManager.GetString("ID_PACKETDATAKEYSELECTION", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAKMFPROFILESELECTION {
            get {
                return ResourceManager.GetString("ID_PACKETDATAKMFPROFILESELECTION", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAMODE {
            get {
                return ResourceManager.GetString("ID_PACKETDATAMODE", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATAREGISTRATIONVERSION {
            get {
                return ResourceManager.GetString("ID_PACKETDATAREGISTRATIONVERSION", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATASECURECLEARSTRAPPING {
            get {
                return ResourceManager.GetString("ID_PACKETDATASECURECLEARSTRAPPING", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATASECURECLEARSTRAPPING_1 {
            get {
                return ResourceManager.GetString("ID_PACKETDATASECURECLEARSTRAPPING_1", resourceCulture);
            }
        }
        
        public static string ID_PADMODE {
            get {
                return ResourceManager.GetString("ID_PADMODE", resourceCulture);
            }
        }
        
        public static string ID_PAGE {
            get {
                return ResourceManager.GetString("ID_PAGE", resourceCulture);
            }
        }
        
        public static string ID_PAIGNITIONSENSE {
            get {
                return ResourceManager.GetString("ID_PAIGNITIONSENSE", resourceCulture);
            }
        }
        
        public static string ID_PAONLY {
            get {
                return ResourceManager.GetString("ID_PAONLY", resourceCulture);
            }
        }
        
        public static string ID_PASIREN {
            get {
                return ResourceManager.GetString("ID_PASIREN", resourceCulture);
            }
        }
        
        public static string ID_PASIREN_1 {
            get {
                return ResourceManager.GetString("ID_PASIREN_1", resourceCulture);
            }
        }
        
        public static string ID_PASIRENBUTTONS {
            get {
                return ResourceManager.GetString("ID_PASIRENBUTTONS", resourceCulture);
            }
        }
        
        public static string ID_PASSALARMFILTERCAPABLE {
            get {
                return ResourceManager.GetString("ID_PASSALARMFILTERCAPABLE", resourceCulture);
            }
        }
        
        public static string ID_PASSWORD {
            get {
                return ResourceManager.GetString("ID_PASSWORD", resourceCulture);
            }
        }
        
        public static string ID_PASSWORDREQUIREDFOR {
            get {
                return ResourceManager.GetString("ID_PASSWORDREQUIREDFOR", resourceCulture);
            }
        }
        
        public static string ID_PASSWORDREQUIREDFORGUNLOCK {
            get {
                return ResourceManager.GetString("ID_PASSWORDREQUIREDFORGUNLOCK", resourceCulture);
            }
        }
        
        public static string ID_PASSWORDREQUIREDFORLIGHTBAR {
            get {
                return ResourceManager.GetString("ID_PASSWORDREQUIREDFORLIGHTBAR", resourceCulture);
            }
        }
        
        public static string ID_PASSWORDREQUIREDFORSIREN {
            get {
                return ResourceManager.GetString("ID_PASSWORDREQUIREDFORSIREN", resourceCulture);
            }
        }
        
        public static string ID_PATCHKEYSELECT {
            get {
                return ResourceManager.GetString("ID_PATCHKEYSELECT", resourceCulture);
            }
        }
        
        public static string ID_PATTERN {
            get {
                return ResourceManager.GetString("ID_PATTERN", resourceCulture);
            }
        }
        
        public static string ID_PCII {
            get {
                return ResourceManager.GetString("ID_PCII", resourceCulture);
            }
        }
        
        public static string ID_PCIIPRIVATECALL {
            get {
                return ResourceManager.GetString("ID_PCIIPRIVATECALL", resourceCulture);
            }
        }
        
        public static string ID_PCWITHCA {
            get {
                return ResourceManager.GetString("ID_PCWITHCA", resourceCulture);
            }
        }
        
        public static string ID_PEERIPADDRESS {
            get {
                return ResourceManager.GetString("ID_PEERIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_PEERIPADDRESSASSIGNMENTTYPE {
            get {
                return ResourceManager.GetString("ID_PEERIPADDRESSASSIGNMENTTYPE", resourceCulture);
            }
        }
    }
}
