namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string TRKS_DYNTGPER {
            get {
                return ResourceManager.GetString("TRKS_DYNTGPER", resourceCulture);
            }
        }
        
        public static string TRKS_EMERALMRXINDEN {
            get {
                return ResourceManager.GetString("TRKS_EMERALMRXINDEN", resourceCulture);
            }
        }
        
        public static string TRKS_FSCT {
            get {
                return ResourceManager.GetString("TRKS_FSCT", resourceCulture);
            }
        }
        
        public static string TRKS_HCS {
            get {
                return ResourceManager.GetString("TRKS_HCS", resourceCulture);
            }
        }
        
        public static string TRKS_HMINDID {
            get {
                return ResourceManager.GetString("TRKS_HMINDID", resourceCulture);
            }
        }
        
        public static string TRKS_HMSYSID {
            get {
                return ResourceManager.GetString("TRKS_HMSYSID", resourceCulture);
            }
        }
        
        public static string TRKS_LGTXSYSEN {
            get {
                return ResourceManager.GetString("TRKS_LGTXSYSEN", resourceCulture);
            }
        }
        
        public static string TRKS_NONADJSEN {
            get {
                return ResourceManager.GetString("TRKS_NONADJSEN", resourceCulture);
            }
        }
        
        public static string TRKS_PHONESYS {
            get {
                return ResourceManager.GetString("TRKS_PHONESYS", resourceCulture);
            }
        }
        
        public static string TRKS_PPSPT {
            get {
                return ResourceManager.GetString("TRKS_PPSPT", resourceCulture);
            }
        }
        
        public static string TRKS_RADINH {
            get {
                return ResourceManager.GetString("TRKS_RADINH", resourceCulture);
            }
        }
        
        public static string TRKS_RFSSRSPTM {
            get {
                return ResourceManager.GetString("TRKS_RFSSRSPTM", resourceCulture);
            }
        }
        
        public static string TRKS_RMBASETM {
            get {
                return ResourceManager.GetString("TRKS_RMBASETM", resourceCulture);
            }
        }
        
        public static string TRKS_RMEN {
            get {
                return ResourceManager.GetString("TRKS_RMEN", resourceCulture);
            }
        }
        
        public static string TRKS_RPTOFFSET {
            get {
                return ResourceManager.GetString("TRKS_RPTOFFSET", resourceCulture);
            }
        }
        
        public static string TRKS_SHFBPALLW {
            get {
                return ResourceManager.GetString("TRKS_SHFBPALLW", resourceCulture);
            }
        }
        
        public static string TRKS_SPLCHAN {
            get {
                return ResourceManager.GetString("TRKS_SPLCHAN", resourceCulture);
            }
        }
        
        public static string TRKS_TRKCHANBANDW {
            get {
                return ResourceManager.GetString("TRKS_TRKCHANBANDW", resourceCulture);
            }
        }
        
        public static string TRKS_TSCCLITEMID {
            get {
                return ResourceManager.GetString("TRKS_TSCCLITEMID", resourceCulture);
            }
        }
        
        public static string TRKS_TXPWRLVL {
            get {
                return ResourceManager.GetString("TRKS_TXPWRLVL", resourceCulture);
            }
        }
        
        public static string TRKSCCLELL_RXFRE {
            get {
                return ResourceManager.GetString("TRKSCCLELL_RXFRE", resourceCulture);
            }
        }
        
        public static string TRKSCCLELL_TXFRE {
            get {
                return ResourceManager.GetString("TRKSCCLELL_TXFRE", resourceCulture);
            }
        }
        
        public static string TRKSMA_TRKSYSMSGALSALIAS {
            get {
                return ResourceManager.GetString("TRKSMA_TRKSYSMSGALSALIAS", resourceCulture);
            }
        }
        
        public static string TRKSMALELL_MSGANUM {
            get {
                return ResourceManager.GetString("TRKSMALELL_MSGANUM", resourceCulture);
            }
        }
        
        public static string TRKSMATLELL_MAT {
            get {
                return ResourceManager.GetString("TRKSMATLELL_MAT", resourceCulture);
            }
        }
        
        public static string TRKSSITEA_TRKSYSSITEALSALIAS {
            get {
                return ResourceManager.GetString("TRKSSITEA_TRKSYSSITEALSALIAS", resourceCulture);
            }
        }
        
        public static string TRKSSITEALELL_SITEID {
            get {
                return ResourceManager.GetString("TRKSSITEALELL_SITEID", resourceCulture);
            }
        }
        
        public static string TRKSSITEATLELL_SA {
            get {
                return ResourceManager.GetString("TRKSSITEATLELL_SA", resourceCulture);
            }
        }
        
        public static string TRKSSTSA_TRKSYSSTSALSALIAS {
            get {
                return ResourceManager.GetString("TRKSSTSA_TRKSYSSTSALSALIAS", resourceCulture);
            }
        }
        
        public static string TRKSSTSALELL_STSANUM {
            get {
                return ResourceManager.GetString("TRKSSTSALELL_STSANUM", resourceCulture);
            }
        }
        
        public static string TRKSSTSATLELL_STSAT {
            get {
                return ResourceManager.GetString("TRKSSTSATLELL_STSAT", resourceCulture);
            }
        }

        public static string TrkSysControlChannelsRxFrequencyMHz_A9018 {
            get {
                return ResourceManager.GetString("TrkSysControlChannelsRxFrequencyMHz_A9018", resourceCulture);
            }
        }

        public static string TrkSysControlChannelsTxFrequencyMHz_A9535 {
            get {
                return ResourceManager.GetString("TrkSysControlChannelsTxFrequencyMHz_A9535", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListRxEnable_A9001 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListRxEnable_A9001", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListRxEndFrequencyMHz_A9012 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListRxEndFrequencyMHz_A9012", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListRxSpacingKHz_A9004 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListRxSpacingKHz_A9004", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListRxStartChannelNumber_A20478 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListRxStartChannelNumber_A20478", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListRxStartFrequencyMHz_A9029 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListRxStartFrequencyMHz_A9029", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListTxEnable_A9517 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListTxEnable_A9517", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListTxSpacingKHz_A9520 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListTxSpacingKHz_A9520", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListTxStartChannelNumber_A20479 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListTxStartChannelNumber_A20479", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelAssignmentListTxStartFrequencyMHz_A9568 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelAssignmentListTxStartFrequencyMHz_A9568", resourceCulture);
            }
        }

        public static string TrkSysOBTChannelRange_A24072 {
            get {
                return ResourceManager.GetString("TrkSysOBTChannelRange_A24072", resourceCulture);
            }
        }

        public static string TRKSZE_AFFHOTM {
            get {
                return ResourceManager.GetString("TRKSZE_AFFHOTM", resourceCulture);
            }
        }
        
        public static string TRKSZE_FLTCONSK1 {
            get {
                return ResourceManager.GetString("TRKSZE_FLTCONSK1", resourceCulture);
            }
        }
        
        public static string TRKSZE_FLTCONSK2 {
            get {
                return ResourceManager.GetString("TRKSZE_FLTCONSK2", resourceCulture);
            }
        }
        
        public static string TRKSZE_FLTCONSK3 {
            get {
                return ResourceManager.GetString("TRKSZE_FLTCONSK3", resourceCulture);
            }
        }
        
        public static string TRKSZE_FLTTHRCONST1 {
            get {
                return ResourceManager.GetString("TRKSZE_FLTTHRCONST1", resourceCulture);
            }
        }
        
        public static string TRKSZE_FLTTHRCONST2 {
            get {
                return ResourceManager.GetString("TRKSZE_FLTTHRCONST2", resourceCulture);
            }
        }
        
        public static string TRKSZE_FLTTHRCONST3 {
            get {
                return ResourceManager.GetString("TRKSZE_FLTTHRCONST3", resourceCulture);
            }
        }
        
        public static string TRKSZE_FSCCSTM {
            get {
                return ResourceManager.GetString("TRKSZE_FSCCSTM", resourceCulture);
            }
        }
        
        public static string TRKSZE_FSINATM {
            get {
                return ResourceManager.GetString("TRKSZE_FSINATM", resourceCulture);
            }
        }
        
        public static string TRKSZE_HODL {
            get {
                return ResourceManager.GetString("TRKSZE_HODL", resourceCulture);
            }
        }
        
        public static string TRKSZE_INTRADRDHOTM {
            get {
                return ResourceManager.GetString("TRKSZE_INTRADRDHOTM", resourceCulture);
            }
        }
        
        public static string TRKSZE_RSSIAGTHR {
            get {
                return ResourceManager.GetString("TRKSZE_RSSIAGTHR", resourceCulture);
            }
        }
        
        public static string TRKSZE_RSSIGVTHR {
            get {
                return ResourceManager.GetString("TRKSZE_RSSIGVTHR", resourceCulture);
            }
        }
        
        public static string TRKSZE_RSSIOSWCNT {
            get {
                return ResourceManager.GetString("TRKSZE_RSSIOSWCNT", resourceCulture);
            }
        }
        
        public static string TRKSZE_RSSIPATHR {
            get {
                return ResourceManager.GetString("TRKSZE_RSSIPATHR", resourceCulture);
            }
        }
        
        public static string TRKSZE_RSSIVETHR {
            get {
                return ResourceManager.GetString("TRKSZE_RSSIVETHR", resourceCulture);
            }
        }
        
        public static string TRKSZE_STRSIGRM {
            get {
                return ResourceManager.GetString("TRKSZE_STRSIGRM", resourceCulture);
            }
        }
        
        public static string TRUNK_PER_LIST_DLH_TYPE {
            get {
                return ResourceManager.GetString("TRUNK_PER_LIST_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string TRUNK_PER_LIST_DLT_TYPE {
            get {
                return ResourceManager.GetString("TRUNK_PER_LIST_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string TRUNKING_CHANNEL {
            get {
                return ResourceManager.GetString("TRUNKING_CHANNEL", resourceCulture);
            }
        }
        
        public static string TRUNKING_SYSTEMS {
            get {
                return ResourceManager.GetString("TRUNKING_SYSTEMS", resourceCulture);
            }
        }
        
        public static string TRY_TO_DEL_ALL_LANG_PKG {
            get {
                return ResourceManager.GetString("TRY_TO_DEL_ALL_LANG_PKG", resourceCulture);
            }
        }
        
        public static string TT_LANGUAGETEXT_AIRTRACER {
            get {
                return ResourceManager.GetString("TT_LANGUAGETEXT_AIRTRACER", resourceCulture);
            }
        }
        
        public static string TT_SOUNDTEXT_AIRTRACER {
            get {
                return ResourceManager.GetString("TT_SOUNDTEXT_AIRTRACER", resourceCulture);
            }
        }
        
        public static string TUNER_APP_TITLE {
            get {
                return ResourceManager.GetString("TUNER_APP_TITLE", resourceCulture);
            }
        }
        
        public static string TUNER_BLANKBOARD_SERIALNUM {
            get {
                return ResourceManager.GetString("TUNER_BLANKBOARD_SERIALNUM", resourceCulture);
            }
        }
        
        public static string TUNER_PROTOCOLNOTPRESENT {
            get {
                return ResourceManager.GetString("TUNER_PROTOCOLNOTPRESENT", resourceCulture);
            }
        }
        
        public static string TUNER_XNL_SEND_MESSAGE_FAILURE {
            get {
                return ResourceManager.GetString("TUNER_XNL_SEND_MESSAGE_FAILURE", resourceCulture);
            }
        }
        
        public static string TUNING_RX {
            get {
                return ResourceManager.GetString("TUNING_RX", resourceCulture);
            }
        }
        
        public static string TUNING_RX_BER {
            get {
                return ResourceManager.GetString("TUNING_RX_BER", resourceCulture);
            }
        }
        
        public static string TUNING_RX_DA {
            get {
                return ResourceManager.GetString("TUNING_RX_DA", resourceCulture);
            }
        }
        
        public static string TUNING_RX_DCA {
            get {
                return ResourceManager.GetString("TUNING_RX_DCA", resourceCulture);
            }
        }
        
        public static string TUNING_RX_DCA_800 {
            get {
                return ResourceManager.GetString("TUNING_RX_DCA_800", resourceCulture);
            }
        }
        
        public static string TUNING_RX_DCA_900 {
            get {
                return ResourceManager.GetString("TUNING_RX_DCA_900", resourceCulture);
            }
        }
        
        public static string TUNING_RX_FEF {
            get {
                return ResourceManager.GetString("TUNING_RX_FEF", resourceCulture);
            }
        }
        
        public static string TUNING_RX_FEG {
            get {
                return ResourceManager.GetString("TUNING_RX_FEG", resourceCulture);
            }
        }
        
        public static string TUNING_RX_FEG2 {
            get {
                return ResourceManager.GetString("TUNING_RX_FEG2", resourceCulture);
            }
        }
        
        public static string TUNING_RX_LQC {
            get {
                return ResourceManager.GetString("TUNING_RX_LQC", resourceCulture);
            }
        }
        
        public static string TUNING_RX_RATVOL {
            get {
                return ResourceManager.GetString("TUNING_RX_RATVOL", resourceCulture);
            }
        }
        
        public static string TUNING_RX_REFOSC {
            get {
                return ResourceManager.GetString("TUNING_RX_REFOSC", resourceCulture);
            }
        }
        
        public static string TUNING_RX_RFT {
            get {
                return ResourceManager.GetString("TUNING_RX_RFT", resourceCulture);
            }
        }
        
        public static string TUNING_RX_WLEQUATION2800HZ {
            get {
                return ResourceManager.GetString("TUNING_RX_WLEQUATION2800HZ", resourceCulture);
            }
        }
        
        public static string TUNING_RX_WLEQUATION400HZ {
            get {
                return ResourceManager.GetString("TUNING_RX_WLEQUATION400HZ", resourceCulture);
            }
        }
        
        public static string TUNING_RX_WLLEVEL {
            get {
                return ResourceManager.GetString("TUNING_RX_WLLEVEL", resourceCulture);
            }
        }
        
        public static string TUNING_SUMMARY {
            get {
                return ResourceManager.GetString("TUNING_SUMMARY", resourceCulture);
            }
        }
        
        public static string TUNING_TX {
            get {
                return ResourceManager.GetString("TUNING_TX", resourceCulture);
            }
        }
        
        public static string TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        
        public static string TUNING_TX_BER {
            get {
                return ResourceManager.GetString("TUNING_TX_BER", resourceCulture);
            }
        }
        
        public static string TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        public static string TUNING_TX_MODBAL {
            get {
                return ResourceManager.GetString("TUNING_TX_MODBAL", resourceCulture);
            }
        }
        
        public static string TUNING_TX_MODLIMIT {
            get {
                return ResourceManager.GetString("TUNING_TX_MODLIMIT", resourceCulture);
            }
        }
        
        public static string TUNING_TX_PABIAS1 {
            get {
                return ResourceManager.GetString("TUNING_TX_PABIAS1", resourceCulture);
            }
        }
        
        public static string TUNING_TX_PABIAS2 {
            get {
                return ResourceManager.GetString("TUNING_TX_PABIAS2", resourceCulture);
            }
        }
        
        public static string TUNING_TX_PWMSPUR {
            get {
                return ResourceManager.GetString("TUNING_TX_PWMSPUR", resourceCulture);
            }
        }
        
        public static string TUNING_TX_PWRHI {
            get {
                return ResourceManager.GetString("TUNING_TX_PWRHI", resourceCulture);
            }
        }
        
        public static string TUNING_TX_PWRLOW {
            get {
                return ResourceManager.GetString("TUNING_TX_PWRLOW", resourceCulture);
            }
        }
        
        public static string TUNING_TX_RDAC {
            get {
                return ResourceManager.GetString("TUNING_TX_RDAC", resourceCulture);
            }
        }
        
        public static string TUNING_TX_REFOSC {
            get {
                return ResourceManager.GetString("TUNING_TX_REFOSC", resourceCulture);
            }
        }
        
        public static string TUNING_TX_SINADTEST {
            get {
                return ResourceManager.GetString("TUNING_TX_SINADTEST", resourceCulture);
            }
        }
        
        public static string TUNING_TX_SPUR {
            get {
                return ResourceManager.GetString("TUNING_TX_SPUR", resourceCulture);
            }
        }
        
        public static string TUNING_TX_SQUELCHLEVEL {
            get {
                return ResourceManager.GetString("TUNING_TX_SQUELCHLEVEL", resourceCulture);
            }
        }
        
        public static string TUNING_TX_VCBPWRHI {
            get {
                return ResourceManager.GetString("TUNING_TX_VCBPWRHI", resourceCulture);
            }
        }
        
        public static string TUNING_TX_WLLEVEL {
            get {
                return ResourceManager.GetString("TUNING_TX_WLLEVEL", resourceCulture);
            }
        }
        
        public static string TWO_TONE {
            get {
                return ResourceManager.GetString("TWO_TONE", resourceCulture);
            }
        }
        
        public static string TX {
            get {
                return ResourceManager.GetString("TX", resourceCulture);
            }
        }
        
        public static string TX_ALARM_EMAIL {
            get {
                return ResourceManager.GetString("TX_ALARM_EMAIL", resourceCulture);
            }
        }
        
        public static string TX_ALARM_ENABLE {
            get {
                return ResourceManager.GetString("TX_ALARM_ENABLE", resourceCulture);
            }
        }
        
        public static string TX_ANALOG_CSQ {
            get {
                return ResourceManager.GetString("TX_ANALOG_CSQ", resourceCulture);
            }
        }
        
        public static string TX_DGTL_TESTPATTERN_LTDF2_0153_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DGTL_TESTPATTERN_LTDF2_0153_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DGTL_TESTPATTERN_LTDF2_1031_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DGTL_TESTPATTERN_LTDF2_1031_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DGTL_TESTPATTERN_LTDF2_MODULATIONOFF_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DGTL_TESTPATTERN_LTDF2_MODULATIONOFF_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DGTL_TESTPATTERN_LTDF2_SILENT_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DGTL_TESTPATTERN_LTDF2_SILENT_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DGTL_TESTPATTERN_TIA_STD_TX_SYMBOL_RATE_PATTERN {
            get {
                return ResourceManager.GetString("TX_DGTL_TESTPATTERN_TIA_STD_TX_SYMBOL_RATE_PATTERN", resourceCulture);
            }
        }
        
        public static string TX_DMR_625E_SLOT1_1031HZ_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DMR_625E_SLOT1_1031HZ_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DMR_625E_SLOT1_O153_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DMR_625E_SLOT1_O153_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DMR_625E_SLOT1_SILENT_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DMR_625E_SLOT1_SILENT_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DMR_625E_SLOT2_1031HZ_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DMR_625E_SLOT2_1031HZ_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DMR_625E_SLOT2_O153_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DMR_625E_SLOT2_O153_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_DMR_625E_SLOT2_SILENT_SUPERFRAME {
            get {
                return ResourceManager.GetString("TX_DMR_625E_SLOT2_SILENT_SUPERFRAME", resourceCulture);
            }
        }
        
        public static string TX_FGREEN_EVENT {
            get {
                return ResourceManager.GetString("TX_FGREEN_EVENT", resourceCulture);
            }
        }
        
        public static string TX_POWER {
            get {
                return ResourceManager.GetString("TX_POWER", resourceCulture);
            }
        }
        
        public static string TXB_YELLOW_EVENT {
            get {
                return ResourceManager.GetString("TXB_YELLOW_EVENT", resourceCulture);
            }
        }
        
        public static string TXFLATONLY {
            get {
                return ResourceManager.GetString("TXFLATONLY", resourceCulture);
            }
        }
        
        public static string TXGAIN_ALARM_EMAIL {
            get {
                return ResourceManager.GetString("TXGAIN_ALARM_EMAIL", resourceCulture);
            }
        }
        
        public static string TXGAINALARM {
            get {
                return ResourceManager.GetString("TXGAINALARM", resourceCulture);
            }
        }
        
        public static string TXINHIBIT {
            get {
                return ResourceManager.GetString("TXINHIBIT", resourceCulture);
            }
        }
        
        public static string TXINTERRUPT_SUB {
            get {
                return ResourceManager.GetString("TXINTERRUPT_SUB", resourceCulture);
            }
        }
        
        public static string TXNVMINCOMPATIBLE {
            get {
                return ResourceManager.GetString("TXNVMINCOMPATIBLE", resourceCulture);
            }
        }
        
        public static string TXPLINHBT {
            get {
                return ResourceManager.GetString("TXPLINHBT", resourceCulture);
            }
        }
        
        public static string TXPOWER_CONTROL {
            get {
                return ResourceManager.GetString("TXPOWER_CONTROL", resourceCulture);
            }
        }
        
        public static string TXPOWER_CONTROL_LBL {
            get {
                return ResourceManager.GetString("TXPOWER_CONTROL_LBL", resourceCulture);
            }
        }
        
        public static string TXRX {
            get {
                return ResourceManager.GetString("TXRX", resourceCulture);
            }
        }
        
        public static string TYPE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("TYPE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string TYPE1 {
            get {
                return ResourceManager.GetString("TYPE1", resourceCulture);
            }
        }
        
        public static string TYPE2 {
            get {
                return ResourceManager.GetString("TYPE2", resourceCulture);
            }
        }
        
        public static string U1 {
            get {
                return ResourceManager.GetString("U1", resourceCulture);
            }
        }
        
        public static string U2 {
            get {
                return ResourceManager.GetString("U2", resourceCulture);
            }
        }
        
        public static string U3 {
            get {
                return ResourceManager.GetString("U3", resourceCulture);
            }
        }
        
        public static string U4 {
            get {
                return ResourceManager.GetString("U4", resourceCulture);
            }
        }
        
        public static string U5 {
            get {
                return ResourceManager.GetString("U5", resourceCulture);
            }
        }
        
        public static string U6 {
            get {
                return ResourceManager.GetString("U6", resourceCulture);
            }
        }
        
        public static string U7 {
            get {
                return ResourceManager.GetString("U7", resourceCulture);
            }
        }
        
        public static string U8 {
            get {
                return ResourceManager.GetString("U8", resourceCulture);
            }
        }
        
        public static string UCL {
            get {
                return ResourceManager.GetString("UCL", resourceCulture);
            }
        }
        
        public static string UCL_DLT_TYPE {
            get {
                return ResourceManager.GetString("UCL_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string UCL_GLB_PHONE_NUMBER_DLH_TYPE {
            get {
                return ResourceManager.GetString("UCL_GLB_PHONE_NUMBER_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string UCL_GLB_PHONE_NUMBER_DLL_TYPE {
            get {
                return ResourceManager.GetString("UCL_GLB_PHONE_NUMBER_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string UCL_GLB_PHONE_NUMBER_DLT_TYPE {
            get {
                return ResourceManager.GetString("UCL_GLB_PHONE_NUMBER_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string UCL_TRK_T2_ID_DLH_TYPE {
            get {
                return ResourceManager.GetString("UCL_TRK_T2_ID_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string UCL_TRK_T2_ID_DLL_TYPE {
            get {
                return ResourceManager.GetString("UCL_TRK_T2_ID_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string UCL_TRK_T2_ID_DLT_TYPE {
            get {
                return ResourceManager.GetString("UCL_TRK_T2_ID_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string UDP_PORT_MATCHED {
            get {
                return ResourceManager.GetString("UDP_PORT_MATCHED", resourceCulture);
            }
        }
        
        public static string UNABLE_CLONE {
            get {
                return ResourceManager.GetString("UNABLE_CLONE", resourceCulture);
            }
        }
        
        public static string UNABLE_CLONE_BANDIT_FREQ {
            get {
                return ResourceManager.GetString("UNABLE_CLONE_BANDIT_FREQ", resourceCulture);
            }
        }
        
        public static string UNABLE_TO_ENABLE_LEG_CFS {
            get {
                return ResourceManager.GetString("UNABLE_TO_ENABLE_LEG_CFS", resourceCulture);
            }
        }
        
        public static string UNABLE_TO_UPDATE_DEFAULT {
            get {
                return ResourceManager.GetString("UNABLE_TO_UPDATE_DEFAULT", resourceCulture);
            }
        }
        
        public static string UNABLE_TOCLOSE_APP {
            get {
                return ResourceManager.GetString("UNABLE_TOCLOSE_APP", resourceCulture);
            }
        }
        
        public static string UNABLE_WRITE_BANDIT_FREQ {
            get {
                return ResourceManager.GetString("UNABLE_WRITE_BANDIT_FREQ", resourceCulture);
            }
        }
        
        public static string UNABLETOREADSERIALNUMBER {
            get {
                return ResourceManager.GetString("UNABLETOREADSERIALNUMBER", resourceCulture);
            }
        }
        
        public static string UNASSIGNED {
            get {
                return ResourceManager.GetString("UNASSIGNED", resourceCulture);
            }
        }
        
        public static string UNDEFINEDCOMBINETYPE {
            get {
                return ResourceManager.GetString("UNDEFINEDCOMBINETYPE", resourceCulture);
            }
        }
        
        public static string UNDEFINEDRANGETYPE {
            get {
                return ResourceManager.GetString("UNDEFINEDRANGETYPE", resourceCulture);
            }
        }
        
        public static string UNDO_FAILED {
            get {
                return ResourceManager.GetString("UNDO_FAILED", resourceCulture);
            }
        }
        
        public static string UNEXPECTED_CONV_STR {
            get {
                return ResourceManager.GetString("UNEXPECTED_CONV_STR", resourceCulture);
            }
        }
        
        public static string UNHANDLED_EXCEPTION {
            get {
                return ResourceManager.GetString("UNHANDLED_EXCEPTION", resourceCulture);
            }
        }
        
        public static string UNKNOWN {
            get {
                return ResourceManager.GetString("UNKNOWN", resourceCulture);
            }
        }
        
        public static string UNKNOWN_ERROR {
            get {
                return ResourceManager.GetString("UNKNOWN_ERROR", resourceCulture);
            }
        }
        
        public static string UNKNOWN_VALUE {
            get {
                return ResourceManager.GetString("UNKNOWN_VALUE", resourceCulture);
            }
        }
        
        public static string UNKNOWNIPHELPERERROR {
            get {
                return ResourceManager.GetString("UNKNOWNIPHELPERERROR", resourceCulture);
            }
        }
        
        public static string UNKOWN_ISH_TYPE {
            get {
                return ResourceManager.GetString("UNKOWN_ISH_TYPE", resourceCulture);
            }
        }
        
        public static string UNLIMITED {
            get {
                return ResourceManager.GetString("UNLIMITED", resourceCulture);
            }
        }
        
        public static string UNMATCH_SERIALNUM_FEATURE_ENDISABLE {
            get {
                return ResourceManager.GetString("UNMATCH_SERIALNUM_FEATURE_ENDISABLE", resourceCulture);
            }
        }
        
        public static string UNMATCHEDSERIALNUM_FORLANGUAGEPACK {
            get {
                return ResourceManager.GetString("UNMATCHEDSERIALNUM_FORLANGUAGEPACK", resourceCulture);
            }
        }
        
        public static string UNSTUN {
            get {
                return ResourceManager.GetString("UNSTUN", resourceCulture);
            }
        }
        
        public static string UPDATE_ADAPTER_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("UPDATE_ADAPTER_INVALID_PARAMETER", resourceCulture);
            }
        }
        
        public static string UPDATE_ADAPTER_LZMA_COMPRESS_ERROR {
            get {
                return ResourceManager.GetString("UPDATE_ADAPTER_LZMA_COMPRESS_ERROR", resourceCulture);
            }
        }
        
        public static string UPDATE_ADAPTER_LZMA_DECOMPRESS_ERROR {
            get {
                return ResourceManager.GetString("UPDATE_ADAPTER_LZMA_DECOMPRESS_ERROR", resourceCulture);
            }
        }
        
        public static string UPDATE_TAB_NAME {
            get {
                return ResourceManager.GetString("UPDATE_TAB_NAME", resourceCulture);
            }
        }
        
        public static string UPDATEBLOCKFAILED {
            get {
                return ResourceManager.GetString("UPDATEBLOCKFAILED", resourceCulture);
            }
        }
        
        public static string UPDATEBLOCKSTRUCTFAILED {
            get {
                return ResourceManager.GetString("UPDATEBLOCKSTRUCTFAILED", resourceCulture);
            }
        }
        
        public static string UPDATECODEPLUGFAILED {
            get {
                return ResourceManager.GetString("UPDATECODEPLUGFAILED", resourceCulture);
            }
        }
        
        public static string UPDATECPSTRUCTFAILED {
            get {
                return ResourceManager.GetString("UPDATECPSTRUCTFAILED", resourceCulture);
            }
        }
        
        public static string UPDATEDEVICEFAILED {
            get {
                return ResourceManager.GetString("UPDATEDEVICEFAILED", resourceCulture);
            }
        }
    }
}
