namespace Pritatro.CommonCPS.ResourceRepository.ASTRO {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class AcgResources {

        /// <summary>
        ///   Looks up a localized string similar to Max # Of Compressed Headers Between Full Headers.
        /// </summary>
        public static string ID_MAXOFCOMPRESSEDHEADERSBETWEENFULLHEADERS {
            get {
                return ResourceManager.GetString("ID_MAXOFCOMPRESSEDHEADERSBETWEENFULLHEADERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Compression Context For Non-TCP Data.
        /// </summary>
        public static string ID_MAXOFNONTCPIPHEADERCOMPRESSIONCONTEXTS {
            get {
                return ResourceManager.GetString("ID_MAXOFNONTCPIPHEADERCOMPRESSIONCONTEXTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Compression Context For TCP Data.
        /// </summary>
        public static string ID_MAXOFTCPIPHEADERCOMPRESSIONCONTEXTS {
            get {
                return ResourceManager.GetString("ID_MAXOFTCPIPHEADERCOMPRESSIONCONTEXTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Packet Size (Bytes).
        /// </summary>
        public static string ID_MAXPACKETSIZEBYTES {
            get {
                return ResourceManager.GetString("ID_MAXPACKETSIZEBYTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Setup Time For Controlled Channel Access(msec).
        /// </summary>
        public static string ID_MAXSETUPTIMEFORCONTROLLEDCHANNELACCESSMSEC {
            get {
                return ResourceManager.GetString("ID_MAXSETUPTIMEFORCONTROLLEDCHANNELACCESSMSEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max # Of Stored Location Requests.
        /// </summary>
        public static string ID_MAXSTOREDLOCATIONREQUESTS {
            get {
                return ResourceManager.GetString("ID_MAXSTOREDLOCATIONREQUESTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max SVector.
        /// </summary>
        public static string ID_MAXSVECTOR {
            get {
                return ResourceManager.GetString("ID_MAXSVECTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Time Between Full Headers(sec).
        /// </summary>
        public static string ID_MAXTIMEBETWEENFULLHEADERSSEC {
            get {
                return ResourceManager.GetString("ID_MAXTIMEBETWEENFULLHEADERSSEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Attempts.
        /// </summary>
        public static string ID_MAXTXATTEMPTS {
            get {
                return ResourceManager.GetString("ID_MAXTXATTEMPTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MB.
        /// </summary>
        public static string ID_MB {
            get {
                return ResourceManager.GetString("ID_MB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MCH Family Differentiator.
        /// </summary>
        public static string ID_MCHFAMILYDIFFERENTIATOR {
            get {
                return ResourceManager.GetString("ID_MCHFAMILYDIFFERENTIATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC.
        /// </summary>
        public static string ID_MDC {
            get {
                return ResourceManager.GetString("ID_MDC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Ackpre Time(ms).
        /// </summary>
        public static string ID_MDCACKPRETIMEMS {
            get {
                return ResourceManager.GetString("ID_MDCACKPRETIMEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Autoselect Call Transmit.
        /// </summary>
        public static string ID_MDCAUTOSELECTCALLTRANSMIT {
            get {
                return ResourceManager.GetString("ID_MDCAUTOSELECTCALLTRANSMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Conventional Hotlist.
        /// </summary>
        public static string ID_MDCCONVENTIONALHOTLIST {
            get {
                return ResourceManager.GetString("ID_MDCCONVENTIONALHOTLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC OTAR.
        /// </summary>
        public static string ID_MDCOTAR {
            get {
                return ResourceManager.GetString("ID_MDCOTAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC OTAR Enable.
        /// </summary>
        public static string ID_MDCOTARENABLE {
            get {
                return ResourceManager.GetString("ID_MDCOTARENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC OTAR System.
        /// </summary>
        public static string ID_MDCOTARSYSTEM {
            get {
                return ResourceManager.GetString("ID_MDCOTARSYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC PrimaryID(Hex).
        /// </summary>
        public static string ID_MDCPRIMARYIDHEX {
            get {
                return ResourceManager.GetString("ID_MDCPRIMARYIDHEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Repeater ID.
        /// </summary>
        public static string ID_MDCREPEATERID {
            get {
                return ResourceManager.GetString("ID_MDCREPEATERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Repeater ID.
        /// </summary>
        public static string ID_MDCREPEATERIDITEM {
            get {
                return ResourceManager.GetString("ID_MDCREPEATERIDITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Repeater ID.
        /// </summary>
        public static string ID_MDCREPEATERIDLIST {
            get {
                return ResourceManager.GetString("ID_MDCREPEATERIDLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Repeater ID.
        /// </summary>
        public static string ID_MDCREPEATERIDTABLE {
            get {
                return ResourceManager.GetString("ID_MDCREPEATERIDTABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC RTT Button Access.
        /// </summary>
        public static string ID_MDCRTTBUTTONACCESS {
            get {
                return ResourceManager.GetString("ID_MDCRTTBUTTONACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Run MDC Demodulator.
        /// </summary>
        public static string ID_MDCRUNMDCDEMODULATOR {
            get {
                return ResourceManager.GetString("ID_MDCRUNMDCDEMODULATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC System Pretime(ms).
        /// </summary>
        public static string ID_MDCSYSTEMPRETIMEMS {
            get {
                return ResourceManager.GetString("ID_MDCSYSTEMPRETIMEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Unlimited Calling.
        /// </summary>
        public static string ID_MDCUNLIMITEDCALLING {
            get {
                return ResourceManager.GetString("ID_MDCUNLIMITEDCALLING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medium/On.
        /// </summary>
        public static string ID_MEDIUMSENSITIVITY {
            get {
                return ResourceManager.GetString("ID_MEDIUMSENSITIVITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member.
        /// </summary>
        public static string ID_MEMBER {
            get {
                return ResourceManager.GetString("ID_MEMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu All Keys.
        /// </summary>
        public static string ID_MENUALLKEYS {
            get {
                return ResourceManager.GetString("ID_MENUALLKEYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu Items.
        /// </summary>
        public static string ID_MENUITEMS {
            get {
                return ResourceManager.GetString("ID_MENUITEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu Keys.
        /// </summary>
        public static string ID_MENUKEYS {
            get {
                return ResourceManager.GetString("ID_MENUKEYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu Num Keys.
        /// </summary>
        public static string ID_MENUNUMKEYS {
            get {
                return ResourceManager.GetString("ID_MENUNUMKEYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string ID_MESSAGE {
            get {
                return ResourceManager.GetString("ID_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string ID_MESSAGE_1 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #Message.
        /// </summary>
        public static string ID_MESSAGE1 {
            get {
                return ResourceManager.GetString("ID_MESSAGE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Alias.
        /// </summary>
        public static string ID_MESSAGEALIAS {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Alias Enable.
        /// </summary>
        public static string ID_MESSAGEALIASENABLE {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Alias.
        /// </summary>
        public static string ID_MESSAGEALIASITEM {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Alias.
        /// </summary>
        public static string ID_MESSAGEALIASLIST {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alias No.
        /// </summary>
        public static string ID_MESSAGEALIASNUMBER {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Alias.
        /// </summary>
        public static string ID_MESSAGEALIASTABLE {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASTABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Alias Text.
        /// </summary>
        public static string ID_MESSAGEALIASTEXT {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Enable.
        /// </summary>
        public static string ID_MESSAGEENABLE {
            get {
                return ResourceManager.GetString("ID_MESSAGEENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MFB BCO.
        /// </summary>
        public static string ID_MFBBCO {
            get {
                return ResourceManager.GetString("ID_MFBBCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MFK Control.
        /// </summary>
        public static string ID_MFKCONTROL {
            get {
                return ResourceManager.GetString("ID_MFKCONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MFK Emergency Access.
        /// </summary>
        public static string ID_MFKEMERGENCYACCESS {
            get {
                return ResourceManager.GetString("ID_MFKEMERGENCYACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MFK Inactivity Timeout.
        /// </summary>
        public static string ID_MFKINACTIVITYTIMEOUTSEC {
            get {
                return ResourceManager.GetString("ID_MFKINACTIVITYTIMEOUTSEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MFK Press Behavior.
        /// </summary>
        public static string ID_MFKPRESSBEHAVIOR {
            get {
                return ResourceManager.GetString("ID_MFKPRESSBEHAVIOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MFK Rotary Control.
        /// </summary>
        public static string ID_MFKROTARYCONTROL {
            get {
                return ResourceManager.GetString("ID_MFKROTARYCONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MGRS.
        /// </summary>
        public static string ID_MGRS {
            get {
                return ResourceManager.GetString("ID_MGRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mic 1.
        /// </summary>
        public static string ID_MIC1 {
            get {
                return ResourceManager.GetString("ID_MIC1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mic 1 And Mic 2.
        /// </summary>
        public static string ID_MIC1ANDMIC2 {
            get {
                return ResourceManager.GetString("ID_MIC1ANDMIC2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mic 2.
        /// </summary>
        public static string ID_MIC2 {
            get {
                return ResourceManager.GetString("ID_MIC2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mic HWAGC.
        /// </summary>
        public static string ID_MICHWAGC {
            get {
                return ResourceManager.GetString("ID_MICHWAGC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miles.
        /// </summary>
        public static string ID_MILES {
            get {
                return ResourceManager.GetString("ID_MILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Gain.
        /// </summary>
        public static string ID_MINGAIN {
            get {
                return ResourceManager.GetString("ID_MINGAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Alert Tone Volume.
        /// </summary>
        public static string ID_MINIMUMALERTTONEVOLUME {
            get {
                return ResourceManager.GetString("ID_MINIMUMALERTTONEVOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Audio Volume.
        /// </summary>
        public static string ID_MINIMUMAUDIOVOLUME {
            get {
                return ResourceManager.GetString("ID_MINIMUMAUDIOVOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Response Time(ms).
        /// </summary>
        public static string ID_MINRESPONSETIMERMS {
            get {
                return ResourceManager.GetString("ID_MINRESPONSETIMERMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed Conventional Votescan Inactivity Timer(min).
        /// </summary>
        public static string ID_MIXEDCONVENTIONALVOTESCANINACTIVITYTIMERMIN {
            get {
                return ResourceManager.GetString("ID_MIXEDCONVENTIONALVOTESCANINACTIVITYTIMERMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed Mode.
        /// </summary>
        public static string ID_MIXEDMODE {
            get {
                return ResourceManager.GetString("ID_MIXEDMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed Votescan Enable.
        /// </summary>
        public static string ID_MIXEDVOTESCANENABLE {
            get {
                return ResourceManager.GetString("ID_MIXEDVOTESCANENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed Votescan Persistent Member.
        /// </summary>
        public static string ID_MIXEDVOTESCANPERSISTENTMEMBER {
            get {
                return ResourceManager.GetString("ID_MIXEDVOTESCANPERSISTENTMEMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed Votescan Tx Steering.
        /// </summary>
        public static string ID_MIXEDVOTESCANTXSTEERING {
            get {
                return ResourceManager.GetString("ID_MIXEDVOTESCANTXSTEERING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MM/DD/YY Domestic.
        /// </summary>
        public static string ID_MMDDYYDOMESTIC {
            get {
                return ResourceManager.GetString("ID_MMDDYYDOMESTIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile.
        /// </summary>
        public static string ID_MOBILE {
            get {
                return ResourceManager.GetString("ID_MOBILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Phone.
        /// </summary>
        public static string ID_Mobile_Phone
        {
            get
            {
                return ResourceManager.GetString("ID_Mobile_Phone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Keys Only.
        /// </summary>
        public static string ID_MOBILEKEYSONLY {
            get {
                return ResourceManager.GetString("ID_MOBILEKEYSONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Rotary Channel.
        /// </summary>
        public static string ID_MOBILEROTARYCHANNEL {
            get {
                return ResourceManager.GetString("ID_MOBILEROTARYCHANNEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode.
        /// </summary>
        public static string ID_MODE {
            get {
                return ResourceManager.GetString("ID_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode 0.
        /// </summary>
        public static string ID_MODE0 {
            get {
                return ResourceManager.GetString("ID_MODE0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode Down.
        /// </summary>
        public static string ID_MODEDOWN {
            get {
                return ResourceManager.GetString("ID_MODEDOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Number.
        /// </summary>
        public static string ID_MODELNUMBER {
            get {
                return ResourceManager.GetString("ID_MODELNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode Up.
        /// </summary>
        public static string ID_MODEUP {
            get {
                return ResourceManager.GetString("ID_MODEUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Momentary.
        /// </summary>
        public static string ID_MOMENTARY {
            get {
                return ResourceManager.GetString("ID_MOMENTARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        public static string ID_MON {
            get {
                return ResourceManager.GetString("ID_MON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor.
        /// </summary>
        public static string ID_MONITOR {
            get {
                return ResourceManager.GetString("ID_MONITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor Hold Time(sec).
        /// </summary>
        public static string ID_MONITORHOLDTIMESEC {
            get {
                return ResourceManager.GetString("ID_MONITORHOLDTIMESEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor Type.
        /// </summary>
        public static string ID_MONITORTYPE {
            get {
                return ResourceManager.GetString("ID_MONITORTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MOSCAD CG.
        /// </summary>
        public static string ID_MOSCADCG {
            get {
                return ResourceManager.GetString("ID_MOSCADCG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MOSCAD TxECM.
        /// </summary>
        public static string ID_MOSCADTXECM {
            get {
                return ResourceManager.GetString("ID_MOSCADTXECM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motion Sensitivity.
        /// </summary>
        public static string ID_MOTIONSENSITIVITY {
            get {
                return ResourceManager.GetString("ID_MOTIONSENSITIVITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motorcycle Radio.
        /// </summary>
        public static string ID_MOTORCYCLERADIO {
            get {
                return ResourceManager.GetString("ID_MOTORCYCLERADIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pritatro Proprietary Features.
        /// </summary>
        public static string ID_PRITATROPROPRIETARYFEATURES {
            get {
                return ResourceManager.GetString("ID_PRITATROPROPRIETARYFEATURES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL.
        /// </summary>
        public static string ID_MPL {
            get {
                return ResourceManager.GetString("ID_MPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL Alias.
        /// </summary>
        public static string ID_MPLALIAS {
            get {
                return ResourceManager.GetString("ID_MPLALIAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL Conf.
        /// </summary>
        public static string ID_MPLCONF {
            get {
                return ResourceManager.GetString("ID_MPLCONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL Configuration.
        /// </summary>
        public static string ID_MPLCONFIGURATION {
            get {
                return ResourceManager.GetString("ID_MPLCONFIGURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL Configuration Table View.
        /// </summary>
        public static string ID_MPLCONFIGURATIONTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_MPLCONFIGURATIONTABLEVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL Entry.
        /// </summary>
        public static string ID_MPLENTRY {
            get {
                return ResourceManager.GetString("ID_MPLENTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL List.
        /// </summary>
        public static string ID_MPLLIST {
            get {
                return ResourceManager.GetString("ID_MPLLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL Recall Mode.
        /// </summary>
        public static string ID_MPLRECALLMODE {
            get {
                return ResourceManager.GetString("ID_MPLRECALLMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPL Select Mode.
        /// </summary>
        public static string ID_MPLSELECTMODE {
            get {
                return ResourceManager.GetString("ID_MPLSELECTMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPP Pairing Only With LTE.
        /// </summary>
        public static string ID_MPPPAIRINGONLYWITHLTE {
            get {
                return ResourceManager.GetString("ID_MPPPAIRINGONLYWITHLTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS01.
        /// </summary>
        public static string ID_MS01 {
            get {
                return ResourceManager.GetString("ID_MS01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS02.
        /// </summary>
        public static string ID_MS02 {
            get {
                return ResourceManager.GetString("ID_MS02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS03.
        /// </summary>
        public static string ID_MS03 {
            get {
                return ResourceManager.GetString("ID_MS03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS04.
        /// </summary>
        public static string ID_MS04 {
            get {
                return ResourceManager.GetString("ID_MS04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS05.
        /// </summary>
        public static string ID_MS05 {
            get {
                return ResourceManager.GetString("ID_MS05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS06.
        /// </summary>
        public static string ID_MS06 {
            get {
                return ResourceManager.GetString("ID_MS06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS07.
        /// </summary>
        public static string ID_MS07 {
            get {
                return ResourceManager.GetString("ID_MS07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS08.
        /// </summary>
        public static string ID_MS08 {
            get {
                return ResourceManager.GetString("ID_MS08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS09.
        /// </summary>
        public static string ID_MS09 {
            get {
                return ResourceManager.GetString("ID_MS09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS10.
        /// </summary>
        public static string ID_MS10 {
            get {
                return ResourceManager.GetString("ID_MS10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS11.
        /// </summary>
        public static string ID_MS11 {
            get {
                return ResourceManager.GetString("ID_MS11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS12.
        /// </summary>
        public static string ID_MS12 {
            get {
                return ResourceManager.GetString("ID_MS12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS13.
        /// </summary>
        public static string ID_MS13 {
            get {
                return ResourceManager.GetString("ID_MS13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg.
        /// </summary>
        public static string ID_MSG {
            get {
                return ResourceManager.GetString("ID_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MSU System PTT In Local Mode.
        /// </summary>
        public static string ID_MSUSYSTEMPTTINLOCALMODE {
            get {
                return ResourceManager.GetString("ID_MSUSYSTEMPTTINLOCALMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MultiChannel Tx Audio Routing.
        /// </summary>
        public static string ID_MULTICHTXAUDIOROUTING {
            get {
                return ResourceManager.GetString("ID_MULTICHTXAUDIOROUTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Control Head.
        /// </summary>
        public static string ID_MULTICONTROLHEAD {
            get {
                return ResourceManager.GetString("ID_MULTICONTROLHEAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multifunction Button Assignment Indicator.
        /// </summary>
        public static string ID_MULTIFUNCTIONBUTTONASSIGNMENTINDICATOR {
            get {
                return ResourceManager.GetString("ID_MULTIFUNCTIONBUTTONASSIGNMENTINDICATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multifunction Button Inactivity Timeout(second).
        /// </summary>
        public static string ID_MULTIFUNCTIONBUTTONINACTIVITYTIMEOUTSEC {
            get {
                return ResourceManager.GetString("ID_MULTIFUNCTIONBUTTONINACTIVITYTIMEOUTSEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multifunction Button Toggle.
        /// </summary>
        public static string ID_MULTIFUNCTIONBUTTONTOGGLE {
            get {
                return ResourceManager.GetString("ID_MULTIFUNCTIONBUTTONTOGGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multifunction Knob.
        /// </summary>
        public static string ID_MULTIFUNCTIONKNOB {
            get {
                return ResourceManager.GetString("ID_MULTIFUNCTIONKNOB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multikey.
        /// </summary>
        public static string ID_MULTIKEY {
            get {
                return ResourceManager.GetString("ID_MULTIKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Control Head Style.
        /// </summary>
        public static string ID_MULTIPLECONTROLHEADSTYLE {
            get {
                return ResourceManager.GetString("ID_MULTIPLECONTROLHEADSTYLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Emergency Revert Capable.
        /// </summary>
        public static string ID_MULTIPLEEMERGENCYREVERTCAPABLE {
            get {
                return ResourceManager.GetString("ID_MULTIPLEEMERGENCYREVERTCAPABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Multiple System Enable.
        /// </summary>
        public static string ID_MULTIRADIOSYSTEMENABLE {
            get {
                return ResourceManager.GetString("ID_MULTIRADIOSYSTEMENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-System Talkgroup.
        /// </summary>
        public static string ID_MULTISYSTEMTALKGROUP {
            get {
                return ResourceManager.GetString("ID_MULTISYSTEMTALKGROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mute.
        /// </summary>
        public static string ID_MUTE {
            get {
                return ResourceManager.GetString("ID_MUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mute.
        /// </summary>
        public static string ID_MUTE_1 {
            get {
                return ResourceManager.GetString("ID_MUTE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mute Tones Operation.
        /// </summary>
        public static string ID_MUTETONESOPERATION {
            get {
                return ResourceManager.GetString("ID_MUTETONESOPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MX.
        /// </summary>
        public static string ID_MX {
            get {
                return ResourceManager.GetString("ID_MX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MyID.
        /// </summary>
        public static string ID_MYID {
            get {
                return ResourceManager.GetString("ID_MYID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MZ.
        /// </summary>
        public static string ID_MZ {
            get {
                return ResourceManager.GetString("ID_MZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NA.
        /// </summary>
        public static string ID_NA {
            get {
                return ResourceManager.GetString("ID_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string ID_NAME {
            get {
                return ResourceManager.GetString("ID_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAT Enable.
        /// </summary>
        public static string ID_NATENABLE {
            get {
                return ResourceManager.GetString("ID_NATENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAT.
        /// </summary>
        public static string ID_NATLIST {
            get {
                return ResourceManager.GetString("ID_NATLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nautilus Version.
        /// </summary>
        public static string ID_NAUTILUSVERSION {
            get {
                return ResourceManager.GetString("ID_NAUTILUSVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigation Controls.
        /// </summary>
        public static string ID_NAVIGATIONCONTROLS {
            get {
                return ResourceManager.GetString("ID_NAVIGATIONCONTROLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N Bands.
        /// </summary>
        public static string ID_NBANDS {
            get {
                return ResourceManager.GetString("ID_NBANDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to nDiffThreshDBQ8.
        /// </summary>
        public static string ID_NDIFFTHRESHDBQ8 {
            get {
                return ResourceManager.GetString("ID_NDIFFTHRESHDBQ8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network ID.
        /// </summary>
        public static string ID_NETWORKID {
            get {
                return ResourceManager.GetString("ID_NETWORKID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Layer Security.
        /// </summary>
        public static string ID_NETWORKLAYERSECURITY {
            get {
                return ResourceManager.GetString("ID_NETWORKLAYERSECURITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string ID_NEW {
            get {
                return ResourceManager.GetString("ID_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Mute Tones Operation.
        /// </summary>
        public static string ID_NEWMUTETONESOPERATION {
            get {
                return ResourceManager.GetString("ID_NEWMUTETONESOPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night Operation High(dB SPL).
        /// </summary>
        public static string ID_NIGHTOPERATIONHIGH {
            get {
                return ResourceManager.GetString("ID_NIGHTOPERATIONHIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night Operation Low(dB SPL).
        /// </summary>
        public static string ID_NIGHTOPERATIONLOW {
            get {
                return ResourceManager.GetString("ID_NIGHTOPERATIONLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night Vision(NV) Goggles Backlight Brightness Level.
        /// </summary>
        public static string ID_NIGHTVISIONGOGGLESBACKLIGHTBRIGHTNESSLEVEL {
            get {
                return ResourceManager.GetString("ID_NIGHTVISIONGOGGLESBACKLIGHTBRIGHTNESSLEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NV Goggles Enable.
        /// </summary>
        public static string ID_NIGHTVISIONGOGGLESENABLE {
            get {
                return ResourceManager.GetString("ID_NIGHTVISIONGOGGLESENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night Vision High.
        /// </summary>
        public static string ID_NIGHTVISIONHIGH {
            get {
                return ResourceManager.GetString("ID_NIGHTVISIONHIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night Vision Low.
        /// </summary>
        public static string ID_NIGHTVISIONLOW {
            get {
                return ResourceManager.GetString("ID_NIGHTVISIONLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Night Vision Medium.
        /// </summary>
        public static string ID_NIGHTVISIONMEDIUM {
            get {
                return ResourceManager.GetString("ID_NIGHTVISIONMEDIUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 999.
        /// </summary>
        public static string ID_NINE9 {
            get {
                return ResourceManager.GetString("ID_NINE9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string ID_NO {
            get {
                return ResourceManager.GetString("ID_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Audio.
        /// </summary>
        public static string ID_NOAUDIO {
            get {
                return ResourceManager.GetString("ID_NOAUDIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Change.
        /// </summary>
        public static string ID_NOCHANGE {
            get {
                return ResourceManager.GetString("ID_NOCHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Display.
        /// </summary>
        public static string ID_NODISPLAY {
            get {
                return ResourceManager.GetString("ID_NODISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Indication.
        /// </summary>
        public static string ID_NOINDICATION {
            get {
                return ResourceManager.GetString("ID_NOINDICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Cancellation Only.
        /// </summary>
        public static string ID_NOISECANCELLATIONONLY {
            get {
                return ResourceManager.GetString("ID_NOISECANCELLATIONONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction.
        /// </summary>
        public static string ID_NOISEREDUCTION {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction Configuration.
        /// </summary>
        public static string ID_NOISEREDUCTIONCONFIGURATION {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTIONCONFIGURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction Custom External Mic Noise Reduction Enable.
        /// </summary>
        public static string ID_NOISEREDUCTIONCUSTOMEXTERNALMICNOISEREDUCTIONENABLE {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTIONCUSTOMEXTERNALMICNOISEREDUCTIONENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction Custom Global Noise Reduction Enable.
        /// </summary>
        public static string ID_NOISEREDUCTIONCUSTOMGLOBALNOISEREDUCTIONENABLE {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTIONCUSTOMGLOBALNOISEREDUCTIONENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction Custom Internal Mic Noise Reduction Enable.
        /// </summary>
        public static string ID_NOISEREDUCTIONCUSTOMINTERNALMICNOISEREDUCTIONENABLE {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTIONCUSTOMINTERNALMICNOISEREDUCTIONENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction External Mic Background Noise Reduction Level.
        /// </summary>
        public static string ID_NOISEREDUCTIONEXTERNALMICBACKGROUNDNOISEREDUCTIONLEVEL {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTIONEXTERNALMICBACKGROUNDNOISEREDUCTIONLEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction External Mic Wind Noise Reduction Level.
        /// </summary>
        public static string ID_NOISEREDUCTIONEXTERNALMICWINDNOISEREDUCTIONLEVEL {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTIONEXTERNALMICWINDNOISEREDUCTIONLEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction Internal Mic Background Noise Reduction Level.
        /// </summary>
        public static string ID_NOISEREDUCTIONINTERNALMICBACKGROUNDNOISEREDUCTIONLEVEL {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTIONINTERNALMICBACKGROUNDNOISEREDUCTIONLEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Reduction Internal Mic Wind Noise Reduction Level.
        /// </summary>
        public static string ID_NOISEREDUCTIONINTERNALMICWINDNOISEREDUCTIONLEVEL {
            get {
                return ResourceManager.GetString("ID_NOISEREDUCTIONINTERNALMICWINDNOISEREDUCTIONLEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Keypad.
        /// </summary>
        public static string ID_NOKEYPAD {
            get {
                return ResourceManager.GetString("ID_NOKEYPAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nonadjacent Site Search.
        /// </summary>
        public static string ID_NONADJACENTSITESEARCH {
            get {
                return ResourceManager.GetString("ID_NONADJACENTSITESEARCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-ASTRO.
        /// </summary>
        public static string ID_NONASTRO {
            get {
                return ResourceManager.GetString("ID_NONASTRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-ASTRO Call.
        /// </summary>
        public static string ID_NONASTROCALL {
            get {
                return ResourceManager.GetString("ID_NONASTROCALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-ASTRO Call Hotlist.
        /// </summary>
        public static string ID_NONASTROCALLHOTLIST {
            get {
                return ResourceManager.GetString("ID_NONASTROCALLHOTLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-ASTRO Emergency PTT ID.
        /// </summary>
        public static string ID_NONASTROEMERGENCYPTTID {
            get {
                return ResourceManager.GetString("ID_NONASTROEMERGENCYPTTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-ASTRO PTT ID.
        /// </summary>
        public static string ID_NONASTROPTTID {
            get {
                return ResourceManager.GetString("ID_NONASTROPTTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-ASTRO Signaling Type.
        /// </summary>
        public static string ID_NONASTROSIGNALINGTYPE {
            get {
                return ResourceManager.GetString("ID_NONASTROSIGNALINGTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-ASTRO System Number.
        /// </summary>
        public static string ID_NONASTROSYSTEMNUMBER {
            get {
                return ResourceManager.GetString("ID_NONASTROSYSTEMNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string ID_NONE {
            get {
                return ResourceManager.GetString("ID_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string ID_NONE_1 {
            get {
                return ResourceManager.GetString("ID_NONE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-GUI Section.
        /// </summary>
        public static string ID_NONGUISECTION {
            get {
                return ResourceManager.GetString("ID_NONGUISECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-Priority Members.
        /// </summary>
        public static string ID_NONPRIORITYMEMBERS {
            get {
                return ResourceManager.GetString("ID_NONPRIORITYMEMBERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-Server.
        /// </summary>
        public static string ID_NONSERVER {
            get {
                return ResourceManager.GetString("ID_NONSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-XL.
        /// </summary>
        public static string ID_NONXL {
            get {
                return ResourceManager.GetString("ID_NONXL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-XLScanUnsquelchDurationms.
        /// </summary>
        public static string ID_NONXLSCANUNSQUELCHDURATIONMS {
            get {
                return ResourceManager.GetString("ID_NONXLSCANUNSQUELCHDURATIONMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-XLXL.
        /// </summary>
        public static string ID_NONXLXL {
            get {
                return ResourceManager.GetString("ID_NONXLXL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No-OP Select.
        /// </summary>
        public static string ID_NOOPSEL {
            get {
                return ResourceManager.GetString("ID_NOOPSEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string ID_NORMAL {
            get {
                return ResourceManager.GetString("ID_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal Audio Routing.
        /// </summary>
        public static string ID_NORMALAUDIOROUTING {
            get {
                return ResourceManager.GetString("ID_NORMALAUDIOROUTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal Squelch.
        /// </summary>
        public static string ID_NORMALSQUELCH {
            get {
                return ResourceManager.GetString("ID_NORMALSQUELCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to nPSPACChannelBandwidthKHz.
        /// </summary>
        public static string ID_NPSPACCHANNELBANDWIDTHKHZ {
            get {
                return ResourceManager.GetString("ID_NPSPACCHANNELBANDWIDTHKHZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NUIS.
        /// </summary>
        public static string ID_NUIS {
            get {
                return ResourceManager.GetString("ID_NUIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuisance Delete.
        /// </summary>
        public static string ID_NUISANCEDELETE {
            get {
                return ResourceManager.GetString("ID_NUISANCEDELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Null.
        /// </summary>
        public static string ID_NULL {
            get {
                return ResourceManager.GetString("ID_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Attempts.
        /// </summary>
        public static string ID_NUMBEROFATTEMPTS {
            get {
                return ResourceManager.GetString("ID_NUMBEROFATTEMPTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of DEK Boxes.
        /// </summary>
        public static string ID_NUMBEROFDEKBOXES {
            get {
                return ResourceManager.GetString("ID_NUMBEROFDEKBOXES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of System Enhancement Bytes.
        /// </summary>
        public static string ID_NUMBEROFSYSTEMENHANCEMENTBYTES {
            get {
                return ResourceManager.GetString("ID_NUMBEROFSYSTEMENHANCEMENTBYTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Times Flashed.
        /// </summary>
        public static string ID_NUMBEROFTIMESFLASHED {
            get {
                return ResourceManager.GetString("ID_NUMBEROFTIMESFLASHED", resourceCulture);
            }
        }
    }
}
