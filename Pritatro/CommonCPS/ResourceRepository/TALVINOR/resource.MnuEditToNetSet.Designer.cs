namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    public partial class resource {
        
        public static string mnuEditAddSystem {
            get {
                return ResourceManager.GetString("mnuEditAddSystem", resourceCulture);
            }
        }
        
        public static string mnuEditAddTalkgroup {
            get {
                return ResourceManager.GetString("mnuEditAddTalkgroup", resourceCulture);
            }
        }
        
        public static string mnuEditAddTalkgroupList {
            get {
                return ResourceManager.GetString("mnuEditAddTalkgroupList", resourceCulture);
            }
        }
        
        public static string mnuEditAddTalkGroupScanList {
            get {
                return ResourceManager.GetString("mnuEditAddTalkGroupScanList", resourceCulture);
            }
        }
        
        public static string mnuEditAddTelegram {
            get {
                return ResourceManager.GetString("mnuEditAddTelegram", resourceCulture);
            }
        }
        
        public static string mnuEditAddToneCall {
            get {
                return ResourceManager.GetString("mnuEditAddToneCall", resourceCulture);
            }
        }
        
        public static string mnuEditAddTrunkingChannel {
            get {
                return ResourceManager.GetString("mnuEditAddTrunkingChannel", resourceCulture);
            }
        }
        
        public static string mnuEditAddVoteScanList {
            get {
                return ResourceManager.GetString("mnuEditAddVoteScanList", resourceCulture);
            }
        }
        
        public static string mnuEditCopy {
            get {
                return ResourceManager.GetString("mnuEditCopy", resourceCulture);
            }
        }
        
        public static string mnuEditCustomView {
            get {
                return ResourceManager.GetString("mnuEditCustomView", resourceCulture);
            }
        }
        
        public static string mnuEditCut {
            get {
                return ResourceManager.GetString("mnuEditCut", resourceCulture);
            }
        }
        
        public static string mnuEditDealerInfo {
            get {
                return ResourceManager.GetString("mnuEditDealerInfo", resourceCulture);
            }
        }
        
        public static string mnuEditDelete {
            get {
                return ResourceManager.GetString("mnuEditDelete", resourceCulture);
            }
        }
        
        public static string mnuEditFindDlg {
            get {
                return ResourceManager.GetString("mnuEditFindDlg", resourceCulture);
            }
        }
        
        public static string mnuEditPaste {
            get {
                return ResourceManager.GetString("mnuEditPaste", resourceCulture);
            }
        }
        
        public static string mnuEditPrefer {
            get {
                return ResourceManager.GetString("mnuEditPrefer", resourceCulture);
            }
        }
        
        public static string mnuEditRedo {
            get {
                return ResourceManager.GetString("mnuEditRedo", resourceCulture);
            }
        }
        
        public static string mnuEditRename {
            get {
                return ResourceManager.GetString("mnuEditRename", resourceCulture);
            }
        }
        
        public static string mnuEditSort {
            get {
                return ResourceManager.GetString("mnuEditSort", resourceCulture);
            }
        }
        
        public static string mnuEditSortByName {
            get {
                return ResourceManager.GetString("mnuEditSortByName", resourceCulture);
            }
        }
        
        public static string mnuEditSortByPosition {
            get {
                return ResourceManager.GetString("mnuEditSortByPosition", resourceCulture);
            }
        }
        
        public static string mnuEditSortByType {
            get {
                return ResourceManager.GetString("mnuEditSortByType", resourceCulture);
            }
        }
        
        public static string mnuEditSSKey {
            get {
                return ResourceManager.GetString("mnuEditSSKey", resourceCulture);
            }
        }
        
        public static string mnuEditSSKeyLoad {
            get {
                return ResourceManager.GetString("mnuEditSSKeyLoad", resourceCulture);
            }
        }
        
        public static string mnuEditSSkeyView {
            get {
                return ResourceManager.GetString("mnuEditSSkeyView", resourceCulture);
            }
        }
        
        public static string mnuEditUndo {
            get {
                return ResourceManager.GetString("mnuEditUndo", resourceCulture);
            }
        }
        
        public static string mnuFeatures {
            get {
                return ResourceManager.GetString("mnuFeatures", resourceCulture);
            }
        }
        
        public static string mnuFeaturesActivate {
            get {
                return ResourceManager.GetString("mnuFeaturesActivate", resourceCulture);
            }
        }
        
        public static string mnuFeaturesRegister {
            get {
                return ResourceManager.GetString("mnuFeaturesRegister", resourceCulture);
            }
        }
        
        public static string mnuFeaturesReturn {
            get {
                return ResourceManager.GetString("mnuFeaturesReturn", resourceCulture);
            }
        }
        
        public static string mnuFeaturesViewApplication {
            get {
                return ResourceManager.GetString("mnuFeaturesViewApplication", resourceCulture);
            }
        }
        
        public static string mnuFeaturesViewRegistered {
            get {
                return ResourceManager.GetString("mnuFeaturesViewRegistered", resourceCulture);
            }
        }
        
        public static string mnuFile {
            get {
                return ResourceManager.GetString("mnuFile", resourceCulture);
            }
        }
        
        public static string mnuFileClose {
            get {
                return ResourceManager.GetString("mnuFileClose", resourceCulture);
            }
        }
        
        public static string mnuFileExit {
            get {
                return ResourceManager.GetString("mnuFileExit", resourceCulture);
            }
        }
        
        public static string mnuFileNew {
            get {
                return ResourceManager.GetString("mnuFileNew", resourceCulture);
            }
        }
        
        public static string mnuFileOpen {
            get {
                return ResourceManager.GetString("mnuFileOpen", resourceCulture);
            }
        }
        
        public static string mnuFileReports {
            get {
                return ResourceManager.GetString("mnuFileReports", resourceCulture);
            }
        }
        
        public static string mnuFileRMC {
            get {
                return ResourceManager.GetString("mnuFileRMC", resourceCulture);
            }
        }
        
        public static string mnuFileSave {
            get {
                return ResourceManager.GetString("mnuFileSave", resourceCulture);
            }
        }
        
        public static string mnuFileSaveAs {
            get {
                return ResourceManager.GetString("mnuFileSaveAs", resourceCulture);
            }
        }
        
        public static string mnuFileStartRecording {
            get {
                return ResourceManager.GetString("mnuFileStartRecording", resourceCulture);
            }
        }
        
        public static string mnuFileStopRecording {
            get {
                return ResourceManager.GetString("mnuFileStopRecording", resourceCulture);
            }
        }
        
        public static string mnuGPSUpdate {
            get {
                return ResourceManager.GetString("mnuGPSUpdate", resourceCulture);
            }
        }
        
        public static string mnuHelp {
            get {
                return ResourceManager.GetString("mnuHelp", resourceCulture);
            }
        }
        
        public static string mnuHelpAbout {
            get {
                return ResourceManager.GetString("mnuHelpAbout", resourceCulture);
            }
        }
        
        public static string mnuHelpAbout_tuner {
            get {
                return ResourceManager.GetString("mnuHelpAbout_tuner", resourceCulture);
            }
        }
        
        public static string mnuHelpContent {
            get {
                return ResourceManager.GetString("mnuHelpContent", resourceCulture);
            }
        }
        
        public static string mnuPTTToggle {
            get {
                return ResourceManager.GetString("mnuPTTToggle", resourceCulture);
            }
        }
        
        public static string mnuRemote {
            get {
                return ResourceManager.GetString("mnuRemote", resourceCulture);
            }
        }
        
        public static string mnuRemoteLog {
            get {
                return ResourceManager.GetString("mnuRemoteLog", resourceCulture);
            }
        }
        
        public static string mnuSystemSettings {
            get {
                return ResourceManager.GetString("mnuSystemSettings", resourceCulture);
            }
        }
        
        public static string mnuView {
            get {
                return ResourceManager.GetString("mnuView", resourceCulture);
            }
        }
        
        public static string mnuViewBasic {
            get {
                return ResourceManager.GetString("mnuViewBasic", resourceCulture);
            }
        }
        
        public static string mnuViewExpert {
            get {
                return ResourceManager.GetString("mnuViewExpert", resourceCulture);
            }
        }
        
        public static string mnuViewMRU {
            get {
                return ResourceManager.GetString("mnuViewMRU", resourceCulture);
            }
        }
        
        public static string mnuViewStatusBar {
            get {
                return ResourceManager.GetString("mnuViewStatusBar", resourceCulture);
            }
        }
        
        public static string mnuViewToolbar {
            get {
                return ResourceManager.GetString("mnuViewToolbar", resourceCulture);
            }
        }
        
        public static string mnuViiewHelpPane {
            get {
                return ResourceManager.GetString("mnuViiewHelpPane", resourceCulture);
            }
        }
        
        public static string mnuWindow {
            get {
                return ResourceManager.GetString("mnuWindow", resourceCulture);
            }
        }
        
        public static string mnuWindowCascade {
            get {
                return ResourceManager.GetString("mnuWindowCascade", resourceCulture);
            }
        }
        
        public static string mnuWindowTile {
            get {
                return ResourceManager.GetString("mnuWindowTile", resourceCulture);
            }
        }
        
        public static string MOBILE {
            get {
                return ResourceManager.GetString("MOBILE", resourceCulture);
            }
        }
        
        public static string MOBILE_FLASHING_RED_EVENT {
            get {
                return ResourceManager.GetString("MOBILE_FLASHING_RED_EVENT", resourceCulture);
            }
        }
        
        public static string MOBILE_SOLID_GREEN_EVENT {
            get {
                return ResourceManager.GetString("MOBILE_SOLID_GREEN_EVENT", resourceCulture);
            }
        }
        
        public static string MOBILE_SOLID_YELLOW_EVENT {
            get {
                return ResourceManager.GetString("MOBILE_SOLID_YELLOW_EVENT", resourceCulture);
            }
        }
        
        public static string MODEL_NOTMATCH {
            get {
                return ResourceManager.GetString("MODEL_NOTMATCH", resourceCulture);
            }
        }
        
        public static string MODEL_NOTSUPPORTED_IN_FEATGRP {
            get {
                return ResourceManager.GetString("MODEL_NOTSUPPORTED_IN_FEATGRP", resourceCulture);
            }
        }
        
        public static string MODEL_NUM {
            get {
                return ResourceManager.GetString("MODEL_NUM", resourceCulture);
            }
        }
        
        public static string MODEL_NUM_NO_MATCH {
            get {
                return ResourceManager.GetString("MODEL_NUM_NO_MATCH", resourceCulture);
            }
        }
        
        public static string MODEL_SERIAL_ASSOC {
            get {
                return ResourceManager.GetString("MODEL_SERIAL_ASSOC", resourceCulture);
            }
        }
        
        public static string ModelNumberLbl {
            get {
                return ResourceManager.GetString("ModelNumberLbl", resourceCulture);
            }
        }
        
        public static string MODELTYPE_MISMATCH {
            get {
                return ResourceManager.GetString("MODELTYPE_MISMATCH", resourceCulture);
            }
        }
        
        public static string MODIFY_ITEM_FAILED {
            get {
                return ResourceManager.GetString("MODIFY_ITEM_FAILED", resourceCulture);
            }
        }
        
        public static string MOMENTARY {
            get {
                return ResourceManager.GetString("MOMENTARY", resourceCulture);
            }
        }
        
        public static string MONITOR {
            get {
                return ResourceManager.GetString("MONITOR", resourceCulture);
            }
        }
        
        public static string MORE_THAN_ONE_DEVICE_CONNECTED {
            get {
                return ResourceManager.GetString("MORE_THAN_ONE_DEVICE_CONNECTED", resourceCulture);
            }
        }
        
        public static string MOTAPPDIR_DLG_TITLE {
            get {
                return ResourceManager.GetString("MOTAPPDIR_DLG_TITLE", resourceCulture);
            }
        }
        
        public static string MOTOSTR {
            get {
                return ResourceManager.GetString("MOTOSTR", resourceCulture);
            }
        }
        
        public static string MOTOTRBO_GATEWAY {
            get {
                return ResourceManager.GetString("MOTOTRBO_GATEWAY", resourceCulture);
            }
        }
        
        public static string MOVE_FAILED {
            get {
                return ResourceManager.GetString("MOVE_FAILED", resourceCulture);
            }
        }
        
        public static string MOVEMENT {
            get {
                return ResourceManager.GetString("MOVEMENT", resourceCulture);
            }
        }
        
        public static string MSCONTROLLER {
            get {
                return ResourceManager.GetString("MSCONTROLLER", resourceCulture);
            }
        }
        
        public static string MSG_AUTO_WARP_SUCCESSFULL {
            get {
                return ResourceManager.GetString("MSG_AUTO_WARP_SUCCESSFULL", resourceCulture);
            }
        }
        
        public static string MSG_BER_SYNC_TERMINATED {
            get {
                return ResourceManager.GetString("MSG_BER_SYNC_TERMINATED", resourceCulture);
            }
        }
        
        public static string MSG_CONFIRM_TUNE_VERIFY_PABIAS {
            get {
                return ResourceManager.GetString("MSG_CONFIRM_TUNE_VERIFY_PABIAS", resourceCulture);
            }
        }
        
        public static string MSG_DEVICE_COMMUNICATION_IN_PROGRESS {
            get {
                return ResourceManager.GetString("MSG_DEVICE_COMMUNICATION_IN_PROGRESS", resourceCulture);
            }
        }
        
        public static string MSG_DEVICE_RESET_IN_PROGRESS {
            get {
                return ResourceManager.GetString("MSG_DEVICE_RESET_IN_PROGRESS", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_BLANK_DEVICE {
            get {
                return ResourceManager.GetString("MSG_QUEST_BLANK_DEVICE", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CHANGE_SCREEN_PROG_SOFTPOT {
            get {
                return ResourceManager.GetString("MSG_QUEST_CHANGE_SCREEN_PROG_SOFTPOT", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CLONE_DEVICE {
            get {
                return ResourceManager.GetString("MSG_QUEST_CLONE_DEVICE", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CLOSE_DOC {
            get {
                return ResourceManager.GetString("MSG_QUEST_CLOSE_DOC", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CLOSE_DOC_ENCRYPTION_CHANGE {
            get {
                return ResourceManager.GetString("MSG_QUEST_CLOSE_DOC_ENCRYPTION_CHANGE", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_CONTINUE_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_CONTINUE_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_COPY_OTHER_BOARD_SERIALNO {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_COPY_OTHER_BOARD_SERIALNO", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_DCA_MOBILE_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_DCA_MOBILE_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_DCA_PROTABLE_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_DCA_PROTABLE_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_DCA_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_DCA_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_FEGA_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_FEGA_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_KNM_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_KNM_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_PABIAS_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_PABIAS_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_PROG_SERIALNO {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_PROG_SERIALNO", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_PROG_TX_VCBPWRHI_FOR_LINEAR {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_PROG_TX_VCBPWRHI_FOR_LINEAR", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_CONFIRM_RDAC_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_CONFIRM_RDAC_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_INFORM_DCA_MALTA_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_INFORM_DCA_MALTA_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_INFORM_DCA_MOBILE_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_INFORM_DCA_MOBILE_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_INFORM_DCA_PROTABLE_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_INFORM_DCA_PROTABLE_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_INFORM_DCA_TUNING {
            get {
                return ResourceManager.GetString("MSG_QUEST_INFORM_DCA_TUNING", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_MODELTYPE_UNKNOWN {
            get {
                return ResourceManager.GetString("MSG_QUEST_MODELTYPE_UNKNOWN", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_SAVE_ENCRYPTION_CHANGE {
            get {
                return ResourceManager.GetString("MSG_QUEST_SAVE_ENCRYPTION_CHANGE", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_UPGRADE_FPGA {
            get {
                return ResourceManager.GetString("MSG_QUEST_UPGRADE_FPGA", resourceCulture);
            }
        }
        
        public static string MSG_QUEST_WRITE_DEVICE {
            get {
                return ResourceManager.GetString("MSG_QUEST_WRITE_DEVICE", resourceCulture);
            }
        }
        
        public static string MSGUPDATE {
            get {
                return ResourceManager.GetString("MSGUPDATE", resourceCulture);
            }
        }
        
        public static string MSPEER {
            get {
                return ResourceManager.GetString("MSPEER", resourceCulture);
            }
        }
        
        public static string MTCHCLRCD {
            get {
                return ResourceManager.GetString("MTCHCLRCD", resourceCulture);
            }
        }
        
        public static string MTST_CNTRLLERARCHIVE {
            get {
                return ResourceManager.GetString("MTST_CNTRLLERARCHIVE", resourceCulture);
            }
        }
        
        public static string MTST_MTSTDHCPEN {
            get {
                return ResourceManager.GetString("MTST_MTSTDHCPEN", resourceCulture);
            }
        }
        
        public static string MTST_MTSTETHNTIP {
            get {
                return ResourceManager.GetString("MTST_MTSTETHNTIP", resourceCulture);
            }
        }
        
        public static string MTST_MTSTGTWYIP {
            get {
                return ResourceManager.GetString("MTST_MTSTGTWYIP", resourceCulture);
            }
        }
        
        public static string MTST_MTSTHMACAUTHKY {
            get {
                return ResourceManager.GetString("MTST_MTSTHMACAUTHKY", resourceCulture);
            }
        }
        
        public static string MTST_MTSTHMACAUTHKY_LBL {
            get {
                return ResourceManager.GetString("MTST_MTSTHMACAUTHKY_LBL", resourceCulture);
            }
        }
        
        public static string MTST_MTSTHMACAUTHKY_MTB {
            get {
                return ResourceManager.GetString("MTST_MTSTHMACAUTHKY_MTB", resourceCulture);
            }
        }
        
        public static string MTST_MTSTITMDRYETHNTIP {
            get {
                return ResourceManager.GetString("MTST_MTSTITMDRYETHNTIP", resourceCulture);
            }
        }
        
        public static string MTST_MTSTITMDRYETHNTIP_LBL {
            get {
                return ResourceManager.GetString("MTST_MTSTITMDRYETHNTIP_LBL", resourceCulture);
            }
        }
        
        public static string MTST_MTSTITMDRYETHNTIP_MTB {
            get {
                return ResourceManager.GetString("MTST_MTSTITMDRYETHNTIP_MTB", resourceCulture);
            }
        }
        
        public static string MTST_MTSTITMDRYUDPPTNMBR {
            get {
                return ResourceManager.GetString("MTST_MTSTITMDRYUDPPTNMBR", resourceCulture);
            }
        }
        
        public static string MTST_MTSTITMDRYUDPPTNMBR_LBL {
            get {
                return ResourceManager.GetString("MTST_MTSTITMDRYUDPPTNMBR_LBL", resourceCulture);
            }
        }
        
        public static string MTST_MTSTITMDRYUDPPTNMBR_MTB {
            get {
                return ResourceManager.GetString("MTST_MTSTITMDRYUDPPTNMBR_MTB", resourceCulture);
            }
        }
        
        public static string MTST_MTSTPRKPALVINTVL {
            get {
                return ResourceManager.GetString("MTST_MTSTPRKPALVINTVL", resourceCulture);
            }
        }
        
        public static string MTST_MTSTPRKPALVINTVL_LBL {
            get {
                return ResourceManager.GetString("MTST_MTSTPRKPALVINTVL_LBL", resourceCulture);
            }
        }
        
        public static string MTST_MTSTPRKPALVINTVL_MTB {
            get {
                return ResourceManager.GetString("MTST_MTSTPRKPALVINTVL_MTB", resourceCulture);
            }
        }
        
        public static string MTST_MTSTSUBMASK {
            get {
                return ResourceManager.GetString("MTST_MTSTSUBMASK", resourceCulture);
            }
        }
        
        public static string MTST_MTSTUDPPT {
            get {
                return ResourceManager.GetString("MTST_MTSTUDPPT", resourceCulture);
            }
        }
        
        public static string MTST_REPEATERTYPE {
            get {
                return ResourceManager.GetString("MTST_REPEATERTYPE", resourceCulture);
            }
        }
        
        public static string MTST_SYSTYPE_LBL {
            get {
                return ResourceManager.GetString("MTST_SYSTYPE_LBL", resourceCulture);
            }
        }
        
        public static string MULTI_MODE {
            get {
                return ResourceManager.GetString("MULTI_MODE", resourceCulture);
            }
        }
        
        public static string MULTISITE_CLONESUCESS {
            get {
                return ResourceManager.GetString("MULTISITE_CLONESUCESS", resourceCulture);
            }
        }
        
        public static string MULTISITE_CNTRLLR_CMP_TYPE {
            get {
                return ResourceManager.GetString("MULTISITE_CNTRLLR_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string MULTISITE_LBL {
            get {
                return ResourceManager.GetString("MULTISITE_LBL", resourceCulture);
            }
        }
        
        public static string MULTISITE_LBL_FORMAT {
            get {
                return ResourceManager.GetString("MULTISITE_LBL_FORMAT", resourceCulture);
            }
        }
        
        public static string MULTISITE_MODE {
            get {
                return ResourceManager.GetString("MULTISITE_MODE", resourceCulture);
            }
        }
        
        public static string MULTISITE_PEER_CMP_TYPE {
            get {
                return ResourceManager.GetString("MULTISITE_PEER_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string MULTISITE_VALUECHANGED {
            get {
                return ResourceManager.GetString("MULTISITE_VALUECHANGED", resourceCulture);
            }
        }
        
        public static string MULTISITE_WRITESUCESS {
            get {
                return ResourceManager.GetString("MULTISITE_WRITESUCESS", resourceCulture);
            }
        }
        
        public static string MULTISITEARCHIVE_OPENFILEERROR {
            get {
                return ResourceManager.GetString("MULTISITEARCHIVE_OPENFILEERROR", resourceCulture);
            }
        }
        
        public static string MULTISITESLOT1 {
            get {
                return ResourceManager.GetString("MULTISITESLOT1", resourceCulture);
            }
        }
        
        public static string MULTISITESLOT2 {
            get {
                return ResourceManager.GetString("MULTISITESLOT2", resourceCulture);
            }
        }
        
        public static string MULTISITESYS_INVALIDCPVERSION {
            get {
                return ResourceManager.GetString("MULTISITESYS_INVALIDCPVERSION", resourceCulture);
            }
        }
        
        public static string MUTED {
            get {
                return ResourceManager.GetString("MUTED", resourceCulture);
            }
        }
        
        public static string NAME {
            get {
                return ResourceManager.GetString("NAME", resourceCulture);
            }
        }
        
        public static string NAME_AND_VALUE {
            get {
                return ResourceManager.GetString("NAME_AND_VALUE", resourceCulture);
            }
        }
        
        public static string NEGATIVE_FORMAT {
            get {
                return ResourceManager.GetString("NEGATIVE_FORMAT", resourceCulture);
            }
        }
        
        public static string NETSET_ACCEIPADDR {
            get {
                return ResourceManager.GetString("NETSET_ACCEIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_ARSEXTUDPPORT {
            get {
                return ResourceManager.GetString("NETSET_ARSEXTUDPPORT", resourceCulture);
            }
        }
        
        public static string NETSET_ARSRADIOID {
            get {
                return ResourceManager.GetString("NETSET_ARSRADIOID", resourceCulture);
            }
        }
        
        public static string NETSET_ARSSVRIPADDR {
            get {
                return ResourceManager.GetString("NETSET_ARSSVRIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_BTDTRTIPADDR {
            get {
                return ResourceManager.GetString("NETSET_BTDTRTIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_BTDTRTUDP {
            get {
                return ResourceManager.GetString("NETSET_BTDTRTUDP", resourceCulture);
            }
        }
        
        public static string NETSET_BTLKIPADDR {
            get {
                return ResourceManager.GetString("NETSET_BTLKIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_BTRMIPADDR {
            get {
                return ResourceManager.GetString("NETSET_BTRMIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_CAIGRPNETID {
            get {
                return ResourceManager.GetString("NETSET_CAIGRPNETID", resourceCulture);
            }
        }
        
        public static string NETSET_CAINETID {
            get {
                return ResourceManager.GetString("NETSET_CAINETID", resourceCulture);
            }
        }
        
        public static string NETSET_DTRTDEST {
            get {
                return ResourceManager.GetString("NETSET_DTRTDEST", resourceCulture);
            }
        }
        
        public static string NETSET_DTRTDESTNETTYPE {
            get {
                return ResourceManager.GetString("NETSET_DTRTDESTNETTYPE", resourceCulture);
            }
        }
        
        public static string NETSET_DTRTDESTRADIOID {
            get {
                return ResourceManager.GetString("NETSET_DTRTDESTRADIOID", resourceCulture);
            }
        }
        
        public static string NETSET_LOCATIONSERVERUDPPORTNUMBER {
            get {
                return ResourceManager.GetString("NETSET_LOCATIONSERVERUDPPORTNUMBER", resourceCulture);
            }
        }
        
        public static string NETSET_MAXTXPDUSZ {
            get {
                return ResourceManager.GetString("NETSET_MAXTXPDUSZ", resourceCulture);
            }
        }
        
        public static string NETSET_PCFWFLG {
            get {
                return ResourceManager.GetString("NETSET_PCFWFLG", resourceCulture);
            }
        }
        
        public static string NETSET_PCFWFLGPLUS {
            get {
                return ResourceManager.GetString("NETSET_PCFWFLGPLUS", resourceCulture);
            }
        }
        
        public static string NETSET_PROGUDPSRCDSTPORT1 {
            get {
                return ResourceManager.GetString("NETSET_PROGUDPSRCDSTPORT1", resourceCulture);
            }
        }
        
        public static string NETSET_PROGUDPSRCDSTPORT2 {
            get {
                return ResourceManager.GetString("NETSET_PROGUDPSRCDSTPORT2", resourceCulture);
            }
        }
        
        public static string NETSET_PROGUDPSRCDSTPORT3 {
            get {
                return ResourceManager.GetString("NETSET_PROGUDPSRCDSTPORT3", resourceCulture);
            }
        }
        
        public static string NETSET_RDIPADDR {
            get {
                return ResourceManager.GetString("NETSET_RDIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_RDSUBMASK {
            get {
                return ResourceManager.GetString("NETSET_RDSUBMASK", resourceCulture);
            }
        }
        
        public static string NETSET_RDSUBMASK_DUP {
            get {
                return ResourceManager.GetString("NETSET_RDSUBMASK_DUP", resourceCulture);
            }
        }
        
        public static string NETSET_ROUTIPADDR {
            get {
                return ResourceManager.GetString("NETSET_ROUTIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_SYSTEMTYPEFORDATAMODEM {
            get {
                return ResourceManager.GetString("NETSET_SYSTEMTYPEFORDATAMODEM", resourceCulture);
            }
        }
        
        public static string NETSET_TELEXTUDPPORT {
            get {
                return ResourceManager.GetString("NETSET_TELEXTUDPPORT", resourceCulture);
            }
        }
        
        public static string NETSET_TMEXTUDPPORT {
            get {
                return ResourceManager.GetString("NETSET_TMEXTUDPPORT", resourceCulture);
            }
        }
        
        public static string NETSET_TMSGWIPADDR {
            get {
                return ResourceManager.GetString("NETSET_TMSGWIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_TMSRADIOID {
            get {
                return ResourceManager.GetString("NETSET_TMSRADIOID", resourceCulture);
            }
        }
        
        public static string NETSET_UDPPORTOFSERVEROFXCMPDEVICEDATA {
            get {
                return ResourceManager.GetString("NETSET_UDPPORTOFSERVEROFXCMPDEVICEDATA", resourceCulture);
            }
        }
        
        public static string NETSET_USBINDTRTDEST {
            get {
                return ResourceManager.GetString("NETSET_USBINDTRTDEST", resourceCulture);
            }
        }
        
        public static string NETSET_USBINDTRTDESTNETTYPE {
            get {
                return ResourceManager.GetString("NETSET_USBINDTRTDESTNETTYPE", resourceCulture);
            }
        }
        
        public static string NETSET_USBINDTRTDESTRADIOID {
            get {
                return ResourceManager.GetString("NETSET_USBINDTRTDESTRADIOID", resourceCulture);
            }
        }
        
        public static string NETSET_USBINDTRTIPADDR {
            get {
                return ResourceManager.GetString("NETSET_USBINDTRTIPADDR", resourceCulture);
            }
        }
        
        public static string NETSET_USBINDTRTUDP {
            get {
                return ResourceManager.GetString("NETSET_USBINDTRTUDP", resourceCulture);
            }
        }
        
        public static string NETSET_WINDOWSIZEFORDATAMODEM {
            get {
                return ResourceManager.GetString("NETSET_WINDOWSIZEFORDATAMODEM", resourceCulture);
            }
        }
        
        public static string NETSET_XCMPSERVERID {
            get {
                return ResourceManager.GetString("NETSET_XCMPSERVERID", resourceCulture);
            }
        }
        
        public static string NETSET_XCMPSERVERIPADDRESS {
            get {
                return ResourceManager.GetString("NETSET_XCMPSERVERIPADDRESS", resourceCulture);
            }
        }
        
        public static string NETWORK {
            get {
                return ResourceManager.GetString("NETWORK", resourceCulture);
            }
        }
        
        public static string NEW_OPR_FAILED {
            get {
                return ResourceManager.GetString("NEW_OPR_FAILED", resourceCulture);
            }
        }
        
        public static string NEW_SYS_NAME {
            get {
                return ResourceManager.GetString("NEW_SYS_NAME", resourceCulture);
            }
        }
    }
}
