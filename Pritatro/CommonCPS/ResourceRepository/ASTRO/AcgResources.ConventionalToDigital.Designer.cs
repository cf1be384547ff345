namespace Pritatro.CommonCPS.ResourceRepository.ASTRO {
    public partial class AcgResources {

        public static string ID_CONVENTIONALSHEPHERDLIST {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSHEPHERDLIST", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSIDEBOTTOMBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSIDEBOTTOMBUTTON", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSIDEMIDDLEBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSIDEMIDDLEBUTTON", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSIDETOPBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSIDETOPBUTTON", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSWITCHES {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSWITCHES", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSWITCHTABLE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSWITCHTABLE", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSYSTEM {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSYSTEM", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSYSTEMNAME {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSYSTEMNAME", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSYSTEMQUIKCALLIITONELISTITEMID {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSYSTEMQUIKCALLIITONELISTITEMID", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALSYSTEMTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALSYSTEMTABLEVIEW", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALTOPBUTTON {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALTOPBUTTON", resourceCulture);
            }
        }

        public static string ID_CONVENTIONALWIDE {
            get {
                return ResourceManager.GetString("ID_CONVENTIONALWIDE", resourceCulture);
            }
        }

        public static string ID_CONVERSATIONTYPE {
            get {
                return ResourceManager.GetString("ID_CONVERSATIONTYPE", resourceCulture);
            }
        }

        public static string ID_COVERAGETYPE {
            get {
                return ResourceManager.GetString("ID_COVERAGETYPE", resourceCulture);
            }
        }

        public static string ID_CP_NULL {
            get {
                return ResourceManager.GetString("ID_CP_NULL", resourceCulture);
            }
        }

        public static string ID_CPS {
            get {
                return ResourceManager.GetString("ID_CPS", resourceCulture);
            }
        }

        public static string ID_CPSALLOWSENTRYOFMORECHARACTERSTHANCANBEDISPLAYEDINTHERADIOFORTHESELECTEDLANGUAGEREFERTOTHEHELPFORMOREINFO {
            get {
                return ResourceManager.GetString("ID_CPSALLOWSENTRYOFMORECHARACTERSTHANCANBEDISPLAYEDINTHERADIOFORTHESELECTEDL" +
                        "ANGUAGEREFERTOTHEHELPFORMOREINFO", resourceCulture);
            }
        }

        public static string ID_CPTOTALPRETIMEASTRO {
            get {
                return ResourceManager.GetString("ID_CPTOTALPRETIMEASTRO", resourceCulture);
            }
        }

        public static string ID_CPTOTALPRETIMEMDC {
            get {
                return ResourceManager.GetString("ID_CPTOTALPRETIMEMDC", resourceCulture);
            }
        }

        public static string ID_CQPSK {
            get {
                return ResourceManager.GetString("ID_CQPSK", resourceCulture);
            }
        }

        public static string ID_CRITICALEMERGENCYTONE {
            get {
                return ResourceManager.GetString("ID_CRITICALEMERGENCYTONE", resourceCulture);
            }
        }

        public static string ID_CROSSBANDMUTEOPTION {
            get {
                return ResourceManager.GetString("ID_CROSSBANDMUTEOPTION", resourceCulture);
            }
        }

        public static string ID_CSQ {
            get {
                return ResourceManager.GetString("ID_CSQ", resourceCulture);
            }
        }

        public static string ID_CURRENTSTATE {
            get {
                return ResourceManager.GetString("ID_CURRENTSTATE", resourceCulture);
            }
        }

        public static string ID_CUSTOMAUDIOEXTERNALMICNOISEREDUCTIONPROFILESELECTION {
            get {
                return ResourceManager.GetString("ID_CUSTOMAUDIOEXTERNALMICNOISEREDUCTIONPROFILESELECTION", resourceCulture);
            }
        }

        public static string ID_CUSTOMAUDIOINTERNALMICNOISEREDUCTIONPROFILESELECTION {
            get {
                return ResourceManager.GetString("ID_CUSTOMAUDIOINTERNALMICNOISEREDUCTIONPROFILESELECTION", resourceCulture);
            }
        }

        public static string ID_CUSTOMEXTERNALMICNOISEREDUCTIONENABLE {
            get {
                return ResourceManager.GetString("ID_CUSTOMEXTERNALMICNOISEREDUCTIONENABLE", resourceCulture);
            }
        }

        public static string ID_CUSTOMGLOBALNOISEREDUCTIONENABLE {
            get {
                return ResourceManager.GetString("ID_CUSTOMGLOBALNOISEREDUCTIONENABLE", resourceCulture);
            }
        }

        public static string ID_CUSTOMINTERNALMICNOISEREDUCTIONENABLE {
            get {
                return ResourceManager.GetString("ID_CUSTOMINTERNALMICNOISEREDUCTIONENABLE", resourceCulture);
            }
        }

        public static string ID_CUSTOMIZABLEEMERGENCYTONES {
            get {
                return ResourceManager.GetString("ID_CUSTOMIZABLEEMERGENCYTONES", resourceCulture);
            }
        }

        public static string ID_CUSTOMIZABLETONESPEREMERGENCYPROFILE {
            get {
                return ResourceManager.GetString("ID_CUSTOMIZABLETONESPEREMERGENCYPROFILE", resourceCulture);
            }
        }

        public static string ID_CUSTOMIZABLETONESPEREMERGENCYPROFILEMANDOWNEMERGENCYTONETRIGGER {
            get {
                return ResourceManager.GetString("ID_CUSTOMIZABLETONESPEREMERGENCYPROFILEMANDOWNEMERGENCYTONETRIGGER", resourceCulture);
            }
        }

        public static string ID_CUSTOMIZED {
            get {
                return ResourceManager.GetString("ID_CUSTOMIZED", resourceCulture);
            }
        }

        public static string ID_CUSTOMSETTINGS {
            get {
                return ResourceManager.GetString("ID_CUSTOMSETTINGS", resourceCulture);
            }
        }

        public static string ID_CYCLICKEYING {
            get {
                return ResourceManager.GetString("ID_CYCLICKEYING", resourceCulture);
            }
        }

        public static string ID_CZ {
            get {
                return ResourceManager.GetString("ID_CZ", resourceCulture);
            }
        }

        public static string ID_DA {
            get {
                return ResourceManager.GetString("ID_DA", resourceCulture);
            }
        }

        public static string ID_DACMAPPINGLISTITEMNAMEID {
            get {
                return ResourceManager.GetString("ID_DACMAPPINGLISTITEMNAMEID", resourceCulture);
            }
        }

        public static string ID_DATA {
            get {
                return ResourceManager.GetString("ID_DATA", resourceCulture);
            }
        }

        public static string ID_DATAANDSQUELCH {
            get {
                return ResourceManager.GetString("ID_DATAANDSQUELCH", resourceCulture);
            }
        }

        public static string ID_DATABUTTON {
            get {
                return ResourceManager.GetString("ID_DATABUTTON", resourceCulture);
            }
        }

        public static string ID_DATABUTTON_1 {
            get {
                return ResourceManager.GetString("ID_DATABUTTON_1", resourceCulture);
            }
        }

        public static string ID_DATABUTTON_2 {
            get {
                return ResourceManager.GetString("ID_DATABUTTON_2", resourceCulture);
            }
        }

        public static string ID_DATACONFIGURATION {
            get {
                return ResourceManager.GetString("ID_DATACONFIGURATION", resourceCulture);
            }
        }

        public static string ID_DATADELIVERYMODE {
            get {
                return ResourceManager.GetString("ID_DATADELIVERYMODE", resourceCulture);
            }
        }

        public static string ID_DATADISABLED {
            get {
                return ResourceManager.GetString("ID_DATADISABLED", resourceCulture);
            }
        }

        public static string ID_DATAGROUPIDLISTITEMNAMEID {
            get {
                return ResourceManager.GetString("ID_DATAGROUPIDLISTITEMNAMEID", resourceCulture);
            }
        }

        public static string ID_DATAOPERATEDSQUELCHDOS {
            get {
                return ResourceManager.GetString("ID_DATAOPERATEDSQUELCHDOS", resourceCulture);
            }
        }

        public static string ID_DATAOPERATEDSQUELCHENABLE {
            get {
                return ResourceManager.GetString("ID_DATAOPERATEDSQUELCHENABLE", resourceCulture);
            }
        }

        public static string ID_DATAOPERATEDSQUELCHENABLEDATAOPERATEDSQUELCHDOS {
            get {
                return ResourceManager.GetString("ID_DATAOPERATEDSQUELCHENABLEDATAOPERATEDSQUELCHDOS", resourceCulture);
            }
        }

        public static string ID_DATAOPERATEDSQUELCHENABLEDOSCOASTTIMEMS {
            get {
                return ResourceManager.GetString("ID_DATAOPERATEDSQUELCHENABLEDOSCOASTTIMEMS", resourceCulture);
            }
        }

        public static string ID_DATAOPERATEDSQUELCHENABLEDOSOPERATION {
            get {
                return ResourceManager.GetString("ID_DATAOPERATEDSQUELCHENABLEDOSOPERATION", resourceCulture);
            }
        }

        public static string ID_DATAPROFILENAME {
            get {
                return ResourceManager.GetString("ID_DATAPROFILENAME", resourceCulture);
            }
        }

        public static string ID_DATAPROFILES {
            get {
                return ResourceManager.GetString("ID_DATAPROFILES", resourceCulture);
            }
        }

        public static string ID_DATAPROFILESELECTION {
            get {
                return ResourceManager.GetString("ID_DATAPROFILESELECTION", resourceCulture);
            }
        }

        public static string ID_DATAPROFILESTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_DATAPROFILESTABLEVIEW", resourceCulture);
            }
        }

        public static string ID_DATAPROFILETRUNKINGA25EIDBYPASSLISTITEMID {
            get {
                return ResourceManager.GetString("ID_DATAPROFILETRUNKINGA25EIDBYPASSLISTITEMID", resourceCulture);
            }
        }

        public static string ID_DATAPROFILETYPE {
            get {
                return ResourceManager.GetString("ID_DATAPROFILETYPE", resourceCulture);
            }
        }

        public static string ID_DATAPROTOCOLCONFIGURATION {
            get {
                return ResourceManager.GetString("ID_DATAPROTOCOLCONFIGURATION", resourceCulture);
            }
        }

        public static string ID_DATARXTXHOLDTIMESEC {
            get {
                return ResourceManager.GetString("ID_DATARXTXHOLDTIMESEC", resourceCulture);
            }
        }

        public static string ID_DATASCANPREAMBLELENGTH {
            get {
                return ResourceManager.GetString("ID_DATASCANPREAMBLELENGTH", resourceCulture);
            }
        }

        public static string ID_DATATRANSPORT {
            get {
                return ResourceManager.GetString("ID_DATATRANSPORT", resourceCulture);
            }
        }

        public static string ID_DATATXLIMITEDPATIENCETIMERMS {
            get {
                return ResourceManager.GetString("ID_DATATXLIMITEDPATIENCETIMERMS", resourceCulture);
            }
        }

        public static string ID_DATATXLIMITEDPATIENCETIMERSEC {
            get {
                return ResourceManager.GetString("ID_DATATXLIMITEDPATIENCETIMERSEC", resourceCulture);
            }
        }

        public static string ID_DATAUSERLIST {
            get {
                return ResourceManager.GetString("ID_DATAUSERLIST", resourceCulture);
            }
        }

        public static string ID_DATAUSERNAME {
            get {
                return ResourceManager.GetString("ID_DATAUSERNAME", resourceCulture);
            }
        }

        public static string ID_DATAWIDE {
            get {
                return ResourceManager.GetString("ID_DATAWIDE", resourceCulture);
            }
        }

        public static string ID_DATEFORMAT {
            get {
                return ResourceManager.GetString("ID_DATEFORMAT", resourceCulture);
            }
        }

        public static string ID_DAYNIGHT {
            get {
                return ResourceManager.GetString("ID_DAYNIGHT", resourceCulture);
            }
        }

        public static string ID_DAYNIGHTMODE {
            get {
                return ResourceManager.GetString("ID_DAYNIGHTMODE", resourceCulture);
            }
        }

        public static string ID_DB {
            get {
                return ResourceManager.GetString("ID_DB", resourceCulture);
            }
        }

        public static string ID_DDMMYYLATINAMERICAN {
            get {
                return ResourceManager.GetString("ID_DDMMYYLATINAMERICAN", resourceCulture);
            }
        }

        public static string ID_DEACCESS {
            get {
                return ResourceManager.GetString("ID_DEACCESS", resourceCulture);
            }
        }

        public static string ID_DEBUGALPHACPS {
            get {
                return ResourceManager.GetString("ID_DEBUGALPHACPS", resourceCulture);
            }
        }

        public static string ID_DEBUGALPHADEPOT {
            get {
                return ResourceManager.GetString("ID_DEBUGALPHADEPOT", resourceCulture);
            }
        }

        public static string ID_DEBUGALPHAFACTORY {
            get {
                return ResourceManager.GetString("ID_DEBUGALPHAFACTORY", resourceCulture);
            }
        }

        public static string ID_DEBUGALPHALABTOOL {
            get {
                return ResourceManager.GetString("ID_DEBUGALPHALABTOOL", resourceCulture);
            }
        }

        public static string ID_DEBUGBETACPS {
            get {
                return ResourceManager.GetString("ID_DEBUGBETACPS", resourceCulture);
            }
        }

        public static string ID_DEBUGBETADEPOT {
            get {
                return ResourceManager.GetString("ID_DEBUGBETADEPOT", resourceCulture);
            }
        }

        public static string ID_DEBUGBETAFACTORY {
            get {
                return ResourceManager.GetString("ID_DEBUGBETAFACTORY", resourceCulture);
            }
        }

        public static string ID_DEBUGBETALABTOOL {
            get {
                return ResourceManager.GetString("ID_DEBUGBETALABTOOL", resourceCulture);
            }
        }

        public static string ID_DEBUGCPS {
            get {
                return ResourceManager.GetString("ID_DEBUGCPS", resourceCulture);
            }
        }

        public static string ID_DEBUGDEPOT {
            get {
                return ResourceManager.GetString("ID_DEBUGDEPOT", resourceCulture);
            }
        }

        public static string ID_DEBUGDEVELOPMENTCPS {
            get {
                return ResourceManager.GetString("ID_DEBUGDEVELOPMENTCPS", resourceCulture);
            }
        }

        public static string ID_DEBUGDEVELOPMENTDEPOT {
            get {
                return ResourceManager.GetString("ID_DEBUGDEVELOPMENTDEPOT", resourceCulture);
            }
        }

        public static string ID_DEBUGDEVELOPMENTFACTORY {
            get {
                return ResourceManager.GetString("ID_DEBUGDEVELOPMENTFACTORY", resourceCulture);
            }
        }

        public static string ID_DEBUGDEVELOPMENTLABTOOL {
            get {
                return ResourceManager.GetString("ID_DEBUGDEVELOPMENTLABTOOL", resourceCulture);
            }
        }

        public static string ID_DEBUGFACTORY {
            get {
                return ResourceManager.GetString("ID_DEBUGFACTORY", resourceCulture);
            }
        }

        public static string ID_DEBUGLABTOOL {
            get {
                return ResourceManager.GetString("ID_DEBUGLABTOOL", resourceCulture);
            }
        }

        public static string ID_DEBUGPROTOCPS {
            get {
                return ResourceManager.GetString("ID_DEBUGPROTOCPS", resourceCulture);
            }
        }

        public static string ID_DEBUGPROTODEPOT {
            get {
                return ResourceManager.GetString("ID_DEBUGPROTODEPOT", resourceCulture);
            }
        }

        public static string ID_DEBUGPROTOFACTORY {
            get {
                return ResourceManager.GetString("ID_DEBUGPROTOFACTORY", resourceCulture);
            }
        }

        public static string ID_DEBUGPROTOLABTOOL {
            get {
                return ResourceManager.GetString("ID_DEBUGPROTOLABTOOL", resourceCulture);
            }
        }

        public static string ID_DECODE {
            get {
                return ResourceManager.GetString("ID_DECODE", resourceCulture);
            }
        }

        public static string ID_DECODEENACODE {
            get {
                return ResourceManager.GetString("ID_DECODEENACODE", resourceCulture);
            }
        }

        public static string ID_DECODEENCODE {
            get {
                return ResourceManager.GetString("ID_DECODEENCODE", resourceCulture);
            }
        }

        public static string ID_DECODEONLY {
            get {
                return ResourceManager.GetString("ID_DECODEONLY", resourceCulture);
            }
        }

        public static string ID_DEFAULT {
            get {
                return ResourceManager.GetString("ID_DEFAULT", resourceCulture);
            }
        }

        public static string ID_DEFAULTBACKLIGHTCOLOR {
            get {
                return ResourceManager.GetString("ID_DEFAULTBACKLIGHTCOLOR", resourceCulture);
            }
        }

        public static string ID_DEFAULTCONTROLHEADHUBSTATE {
            get {
                return ResourceManager.GetString("ID_DEFAULTCONTROLHEADHUBSTATE", resourceCulture);
            }
        }

        public static string ID_DEFAULTPAVOLUMELEVEL {
            get {
                return ResourceManager.GetString("ID_DEFAULTPAVOLUMELEVEL", resourceCulture);
            }
        }

        public static string ID_DEFAULTRCMID {
            get {
                return ResourceManager.GetString("ID_DEFAULTRCMID", resourceCulture);
            }
        }

        public static string ID_DEFAULTREADYTIMERSEC {
            get {
                return ResourceManager.GetString("ID_DEFAULTREADYTIMERSEC", resourceCulture);
            }
        }

        public static string ID_DEFAULTTONECONFIGURATION {
            get {
                return ResourceManager.GetString("ID_DEFAULTTONECONFIGURATION", resourceCulture);
            }
        }

        public static string ID_DEFAULTTONESET {
            get {
                return ResourceManager.GetString("ID_DEFAULTTONESET", resourceCulture);
            }
        }

        public static string ID_DEK {
            get {
                return ResourceManager.GetString("ID_DEK", resourceCulture);
            }
        }

        public static string ID_DEKABUTTON1 {
            get {
                return ResourceManager.GetString("ID_DEKABUTTON1", resourceCulture);
            }
        }

        public static string ID_DEKABUTTON2 {
            get {
                return ResourceManager.GetString("ID_DEKABUTTON2", resourceCulture);
            }
        }

        public static string ID_DEKABUTTON3 {
            get {
                return ResourceManager.GetString("ID_DEKABUTTON3", resourceCulture);
            }
        }

        public static string ID_DEKABUTTON4 {
            get {
                return ResourceManager.GetString("ID_DEKABUTTON4", resourceCulture);
            }
        }

        public static string ID_DEKABUTTON5 {
            get {
                return ResourceManager.GetString("ID_DEKABUTTON5", resourceCulture);
            }
        }

        public static string ID_DEKABUTTON6 {
            get {
                return ResourceManager.GetString("ID_DEKABUTTON6", resourceCulture);
            }
        }

        public static string ID_DEKABUTTON7 {
            get {
                return ResourceManager.GetString("ID_DEKABUTTON7", resourceCulture);
            }
        }

        public static string ID_DEKABUTTON8 {
            get {
                return ResourceManager.GetString("ID_DEKABUTTON8", resourceCulture);
            }
        }

        public static string ID_DEKAVIP1 {
            get {
                return ResourceManager.GetString("ID_DEKAVIP1", resourceCulture);
            }
        }

        public static string ID_DEKAVIPIN1 {
            get {
                return ResourceManager.GetString("ID_DEKAVIPIN1", resourceCulture);
            }
        }

        public static string ID_DEKAVIPIN2 {
            get {
                return ResourceManager.GetString("ID_DEKAVIPIN2", resourceCulture);
            }
        }

        public static string ID_DEKAVIPIN3 {
            get {
                return ResourceManager.GetString("ID_DEKAVIPIN3", resourceCulture);
            }
        }

        public static string ID_DEKAVIPOUT1 {
            get {
                return ResourceManager.GetString("ID_DEKAVIPOUT1", resourceCulture);
            }
        }

        public static string ID_DEKAVIPOUT2 {
            get {
                return ResourceManager.GetString("ID_DEKAVIPOUT2", resourceCulture);
            }
        }

        public static string ID_DEKAVIPOUT3 {
            get {
                return ResourceManager.GetString("ID_DEKAVIPOUT3", resourceCulture);
            }
        }

        public static string ID_DEKBBUTTON1 {
            get {
                return ResourceManager.GetString("ID_DEKBBUTTON1", resourceCulture);
            }
        }

        public static string ID_DEKBBUTTON2 {
            get {
                return ResourceManager.GetString("ID_DEKBBUTTON2", resourceCulture);
            }
        }

        public static string ID_DEKBBUTTON3 {
            get {
                return ResourceManager.GetString("ID_DEKBBUTTON3", resourceCulture);
            }
        }

        public static string ID_DEKBBUTTON4 {
            get {
                return ResourceManager.GetString("ID_DEKBBUTTON4", resourceCulture);
            }
        }

        public static string ID_DEKBBUTTON5 {
            get {
                return ResourceManager.GetString("ID_DEKBBUTTON5", resourceCulture);
            }
        }

        public static string ID_DEKBBUTTON6 {
            get {
                return ResourceManager.GetString("ID_DEKBBUTTON6", resourceCulture);
            }
        }

        public static string ID_DEKBBUTTON7 {
            get {
                return ResourceManager.GetString("ID_DEKBBUTTON7", resourceCulture);
            }
        }

        public static string ID_DEKBBUTTON8 {
            get {
                return ResourceManager.GetString("ID_DEKBBUTTON8", resourceCulture);
            }
        }

        public static string ID_DEKBUTTON {
            get {
                return ResourceManager.GetString("ID_DEKBUTTON", resourceCulture);
            }
        }

        public static string ID_DEKBUTTONINBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_DEKBUTTONINBUTTONLISTTYPE", resourceCulture);
            }
        }

        public static string ID_DEKBVIPIN1 {
            get {
                return ResourceManager.GetString("ID_DEKBVIPIN1", resourceCulture);
            }
        }

        public static string ID_DEKBVIPIN2 {
            get {
                return ResourceManager.GetString("ID_DEKBVIPIN2", resourceCulture);
            }
        }

        public static string ID_DEKBVIPIN3 {
            get {
                return ResourceManager.GetString("ID_DEKBVIPIN3", resourceCulture);
            }
        }

        public static string ID_DEKBVIPOUT1 {
            get {
                return ResourceManager.GetString("ID_DEKBVIPOUT1", resourceCulture);
            }
        }

        public static string ID_DEKBVIPOUT2 {
            get {
                return ResourceManager.GetString("ID_DEKBVIPOUT2", resourceCulture);
            }
        }

        public static string ID_DEKBVIPOUT3 {
            get {
                return ResourceManager.GetString("ID_DEKBVIPOUT3", resourceCulture);
            }
        }

        public static string ID_DEKCBUTTON1 {
            get {
                return ResourceManager.GetString("ID_DEKCBUTTON1", resourceCulture);
            }
        }

        public static string ID_DEKCBUTTON2 {
            get {
                return ResourceManager.GetString("ID_DEKCBUTTON2", resourceCulture);
            }
        }

        public static string ID_DEKCBUTTON3 {
            get {
                return ResourceManager.GetString("ID_DEKCBUTTON3", resourceCulture);
            }
        }

        public static string ID_DEKCBUTTON4 {
            get {
                return ResourceManager.GetString("ID_DEKCBUTTON4", resourceCulture);
            }
        }

        public static string ID_DEKCBUTTON5 {
            get {
                return ResourceManager.GetString("ID_DEKCBUTTON5", resourceCulture);
            }
        }

        public static string ID_DEKCBUTTON6 {
            get {
                return ResourceManager.GetString("ID_DEKCBUTTON6", resourceCulture);
            }
        }

        public static string ID_DEKCBUTTON7 {
            get {
                return ResourceManager.GetString("ID_DEKCBUTTON7", resourceCulture);
            }
        }

        public static string ID_DEKCBUTTON8 {
            get {
                return ResourceManager.GetString("ID_DEKCBUTTON8", resourceCulture);
            }
        }

        public static string ID_DEKCVIPIN1 {
            get {
                return ResourceManager.GetString("ID_DEKCVIPIN1", resourceCulture);
            }
        }

        public static string ID_DEKCVIPIN2 {
            get {
                return ResourceManager.GetString("ID_DEKCVIPIN2", resourceCulture);
            }
        }

        public static string ID_DEKCVIPIN3 {
            get {
                return ResourceManager.GetString("ID_DEKCVIPIN3", resourceCulture);
            }
        }

        public static string ID_DEKCVIPOUT1 {
            get {
                return ResourceManager.GetString("ID_DEKCVIPOUT1", resourceCulture);
            }
        }

        public static string ID_DEKCVIPOUT2 {
            get {
                return ResourceManager.GetString("ID_DEKCVIPOUT2", resourceCulture);
            }
        }

        public static string ID_DEKCVIPOUT3 {
            get {
                return ResourceManager.GetString("ID_DEKCVIPOUT3", resourceCulture);
            }
        }

        public static string ID_DEKVIP {
            get {
                return ResourceManager.GetString("ID_DEKVIP", resourceCulture);
            }
        }

        public static string ID_DEKVIPINBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_DEKVIPINBUTTONLISTTYPE", resourceCulture);
            }
        }

        public static string ID_DELAYED {
            get {
                return ResourceManager.GetString("ID_DELAYED", resourceCulture);
            }
        }

        public static string ID_DELAYEDBUFFERED {
            get {
                return ResourceManager.GetString("ID_DELAYEDBUFFERED", resourceCulture);
            }
        }

        public static string ID_DELETE {
            get {
                return ResourceManager.GetString("ID_DELETE", resourceCulture);
            }
        }

        public static string ID_DELETECANCEL {
            get {
                return ResourceManager.GetString("ID_DELETECANCEL", resourceCulture);
            }
        }

        public static string ID_DELETEMESSAGESONSESSIONEND {
            get {
                return ResourceManager.GetString("ID_DELETEMESSAGESONSESSIONEND", resourceCulture);
            }
        }

        public static string ID_DEPOT {
            get {
                return ResourceManager.GetString("ID_DEPOT", resourceCulture);
            }
        }

        public static string ID_DESENSERSSITHRESHOLD {
            get {
                return ResourceManager.GetString("ID_DESENSERSSITHRESHOLD", resourceCulture);
            }
        }

        public static string ID_DESENSETIMERSEC {
            get {
                return ResourceManager.GetString("ID_DESENSETIMERSEC", resourceCulture);
            }
        }

        public static string ID_DESIGNATEDDATAMEMBER {
            get {
                return ResourceManager.GetString("ID_DESIGNATEDDATAMEMBER", resourceCulture);
            }
        }

        public static string ID_DESIGNATEDDATARXTXTYPE {
            get {
                return ResourceManager.GetString("ID_DESIGNATEDDATARXTXTYPE", resourceCulture);
            }
        }

        public static string ID_DESIGNATEDVOICETXMEMBER {
            get {
                return ResourceManager.GetString("ID_DESIGNATEDVOICETXMEMBER", resourceCulture);
            }
        }

        public static string ID_DESIGNATEDVOICETXMEMBERTYPE {
            get {
                return ResourceManager.GetString("ID_DESIGNATEDVOICETXMEMBERTYPE", resourceCulture);
            }
        }

        public static string ID_DESTINATION {
            get {
                return ResourceManager.GetString("ID_DESTINATION", resourceCulture);
            }
        }

        public static string ID_DESTINATIONADDRESS {
            get {
                return ResourceManager.GetString("ID_DESTINATIONADDRESS", resourceCulture);
            }
        }

        public static string ID_DESTINATIONPORT {
            get {
                return ResourceManager.GetString("ID_DESTINATIONPORT", resourceCulture);
            }
        }

        public static string ID_DESXLTXDEFAULT {
            get {
                return ResourceManager.GetString("ID_DESXLTXDEFAULT", resourceCulture);
            }
        }

        public static string ID_DESXLTXRXDEFAULT {
            get {
                return ResourceManager.GetString("ID_DESXLTXRXDEFAULT", resourceCulture);
            }
        }

        public static string ID_DEVELOPMENTCPS {
            get {
                return ResourceManager.GetString("ID_DEVELOPMENTCPS", resourceCulture);
            }
        }

        public static string ID_DEVELOPMENTDEPOT {
            get {
                return ResourceManager.GetString("ID_DEVELOPMENTDEPOT", resourceCulture);
            }
        }

        public static string ID_DEVELOPMENTFACTORY {
            get {
                return ResourceManager.GetString("ID_DEVELOPMENTFACTORY", resourceCulture);
            }
        }

        public static string ID_DEVELOPMENTLABTOOL {
            get {
                return ResourceManager.GetString("ID_DEVELOPMENTLABTOOL", resourceCulture);
            }
        }

        public static string ID_DIGITAL {
            get {
                return ResourceManager.GetString("ID_DIGITAL", resourceCulture);
            }
        }

        public static string ID_DIGITALBASSCONTROL {
            get {
                return ResourceManager.GetString("ID_DIGITALBASSCONTROL", resourceCulture);
            }
        }

        public static string ID_DIGITALCSQ {
            get {
                return ResourceManager.GetString("ID_DIGITALCSQ", resourceCulture);
            }
        }

        public static string ID_DIGITALINBOUNDINDICATORS {
            get {
                return ResourceManager.GetString("ID_DIGITALINBOUNDINDICATORS", resourceCulture);
            }
        }

        public static string ID_DIGITALINBOUNDINDICATORSSTRONGINTERFERENCE {
            get {
                return ResourceManager.GetString("ID_DIGITALINBOUNDINDICATORSSTRONGINTERFERENCE", resourceCulture);
            }
        }

        public static string ID_DIGITALINBOUNDINDICATORSWEAKSIGNALFRINGE {
            get {
                return ResourceManager.GetString("ID_DIGITALINBOUNDINDICATORSWEAKSIGNALFRINGE", resourceCulture);
            }
        }

        public static string ID_DIGITALMODULATORTYPE {
            get {
                return ResourceManager.GetString("ID_DIGITALMODULATORTYPE", resourceCulture);
            }
        }

        public static string ID_DIGITALOUTBOUNDINDICATORS {
            get {
                return ResourceManager.GetString("ID_DIGITALOUTBOUNDINDICATORS", resourceCulture);
            }
        }
    }
}
