namespace Pritatro.CommonCPS.ResourceRepository {

    public partial class Resources {

        public static string RMC_RegisterApplicationLicenseView_EID {
            get {
                return ResourceManager.GetString("RMC_RegisterApplicationLicenseView_EID", resourceCulture);
            }
        }

        public static string RMC_RegisterApplicationLicenseView_File {
            get {
                return ResourceManager.GetString("RMC_RegisterApplicationLicenseView_File", resourceCulture);
            }
        }

        public static string RMC_RemoveSet_Error {
            get {
                return ResourceManager.GetString("RMC_RemoveSet_Error", resourceCulture);
            }
        }

        public static string RMC_RenameAgency_Error {
            get {
                return ResourceManager.GetString("RMC_RenameAgency_Error", resourceCulture);
            }
        }

        public static string RMC_RenameTemplate_Error {
            get {
                return ResourceManager.GetString("RMC_RenameTemplate_Error", resourceCulture);
            }
        }

        public static string RMC_ResourceView_Title {
            get {
                return ResourceManager.GetString("RMC_ResourceView_Title", resourceCulture);
            }
        }

        public static string RMC_Restore_TemplateDeleted_Error {
            get {
                return ResourceManager.GetString("RMC_Restore_TemplateDeleted_Error", resourceCulture);
            }
        }

        public static string RMC_Restore_Warning {
            get {
                return ResourceManager.GetString("RMC_Restore_Warning", resourceCulture);
            }
        }

        public static string RMC_RestoreDevice_Error {
            get {
                return ResourceManager.GetString("RMC_RestoreDevice_Error", resourceCulture);
            }
        }

        public static string RMC_RestoreDevices_Error {
            get {
                return ResourceManager.GetString("RMC_RestoreDevices_Error", resourceCulture);
            }
        }

        public static string RMC_RestoreFailOnFlashCodeChange {
            get {
                return ResourceManager.GetString("RMC_RestoreFailOnFlashCodeChange", resourceCulture);
            }
        }

        public static string RMC_RestoreJob_Error {
            get {
                return ResourceManager.GetString("RMC_RestoreJob_Error", resourceCulture);
            }
        }

        public static string RMC_RFSearch_KeywordIsEmpty {
            get {
                return ResourceManager.GetString("RMC_RFSearch_KeywordIsEmpty", resourceCulture);
            }
        }

        public static string RMC_RFValueShouldNotBeNull {
            get {
                return ResourceManager.GetString("RMC_RFValueShouldNotBeNull", resourceCulture);
            }
        }

        public static string RMC_RMDatagrid_ProgressBarText {
            get {
                return ResourceManager.GetString("RMC_RMDatagrid_ProgressBarText", resourceCulture);
            }
        }

        public static string RMC_RMDatagrid_StatusBarText {
            get {
                return ResourceManager.GetString("RMC_RMDatagrid_StatusBarText", resourceCulture);
            }
        }

        public static string RMC_SameSeriesNumberExist {
            get {
                return ResourceManager.GetString("RMC_SameSeriesNumberExist", resourceCulture);
            }
        }

        public static string RMC_SaveAsSet_Error {
            get {
                return ResourceManager.GetString("RMC_SaveAsSet_Error", resourceCulture);
            }
        }

        public static string RMC_SaveDevice_Error {
            get {
                return ResourceManager.GetString("RMC_SaveDevice_Error", resourceCulture);
            }
        }

        public static string RMC_SaveDeviceSystem_Error {
            get {
                return ResourceManager.GetString("RMC_SaveDeviceSystem_Error", resourceCulture);
            }
        }

        public static string RMC_SaveFailForEditTemplate {
            get {
                return ResourceManager.GetString("RMC_SaveFailForEditTemplate", resourceCulture);
            }
        }

        public static string RMC_ScheduleIntervalRule {
            get {
                return ResourceManager.GetString("RMC_ScheduleIntervalRule", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_AppOptionMismatch_25KHZ {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_AppOptionMismatch_25KHZ", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_AppOptionMismatch_NPSPAC {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_AppOptionMismatch_NPSPAC", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_DeviceLinkedFwFileNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedFwFileNotExsitOnServer", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_DeviceLinkedFwPackNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedFwPackNotExsitOnServer", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_DeviceLinkedLpFileNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedLpFileNotExsitOnServer", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_DeviceLinkedLpPackNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedLpPackNotExsitOnServer", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_DeviceLinkedVaFileNotExsitOnServer {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceLinkedVaFileNotExsitOnServer", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_DeviceNotExist {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_DeviceNotExist", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_Error {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_Error", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_LimitOTAPforAstroFwLp {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_LimitOTAPforAstroFwLp", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_LimitOTAPforAstroLicense {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_LimitOTAPforAstroLicense", resourceCulture);
            }
        }

        public static string RMC_ScheduleJob_LimitOTAPforTALVINORLicense {
            get {
                return ResourceManager.GetString("RMC_ScheduleJob_LimitOTAPforTALVINORLicense", resourceCulture);
            }
        }

        public static string RMC_SelectASKView_ASKKey {
            get {
                return ResourceManager.GetString("RMC_SelectASKView_ASKKey", resourceCulture);
            }
        }

        public static string RMC_SelectFirmwareView_CodeplugVersion {
            get {
                return ResourceManager.GetString("RMC_SelectFirmwareView_CodeplugVersion", resourceCulture);
            }
        }

        public static string RMC_SelectFirmwareView_FirmwareVersion {
            get {
                return ResourceManager.GetString("RMC_SelectFirmwareView_FirmwareVersion", resourceCulture);
            }
        }

        public static string RMC_SelectFirmwareView_OwnerSystemID {
            get {
                return ResourceManager.GetString("RMC_SelectFirmwareView_OwnerSystemID", resourceCulture);
            }
        }

        public static string RMC_SelectMVOView_MVO {
            get {
                return ResourceManager.GetString("RMC_SelectMVOView_MVO", resourceCulture);
            }
        }

        public static string RMC_SelectMVOView_Options {
            get {
                return ResourceManager.GetString("RMC_SelectMVOView_Options", resourceCulture);
            }
        }

        public static string RMC_SelectMVOView_Radio {
            get {
                return ResourceManager.GetString("RMC_SelectMVOView_Radio", resourceCulture);
            }
        }

        public static string RMC_SelectPBBProvisioningPackageView_Package {
            get {
                return ResourceManager.GetString("RMC_SelectPBBProvisioningPackageView_Package", resourceCulture);
            }
        }

        public static string RMC_SelectRunningRadios_Radios {
            get {
                return ResourceManager.GetString("RMC_SelectRunningRadios_Radios", resourceCulture);
            }
        }

        public static string RMC_SerialNumber_Length_Error {
            get {
                return ResourceManager.GetString("RMC_SerialNumber_Length_Error", resourceCulture);
            }
        }

        public static string RMC_ServerCertificateNotFound {
            get {
                return ResourceManager.GetString("RMC_ServerCertificateNotFound", resourceCulture);
            }
        }

        public static string RMC_ServerFirmwarePackageNotFound_Error {
            get {
                return ResourceManager.GetString("RMC_ServerFirmwarePackageNotFound_Error", resourceCulture);
            }
        }

        public static string RMC_ServerModeChangedNeedRestart {
            get {
                return ResourceManager.GetString("RMC_ServerModeChangedNeedRestart", resourceCulture);
            }
        }

        public static string RMC_ServerPackageNotFound_Error {
            get {
                return ResourceManager.GetString("RMC_ServerPackageNotFound_Error", resourceCulture);
            }
        }

        public static string RMC_SetDelayTimer {
            get {
                return ResourceManager.GetString("RMC_SetDelayTimer", resourceCulture);
            }
        }

        public static string RMC_SetEditor_Key_Miss {
            get {
                return ResourceManager.GetString("RMC_SetEditor_Key_Miss", resourceCulture);
            }
        }

        public static string RMC_SetEditor_Welcome_Image_Inalid {
            get {
                return ResourceManager.GetString("RMC_SetEditor_Welcome_Image_Inalid", resourceCulture);
            }
        }

        public static string RMC_SetSave_Error {
            get {
                return ResourceManager.GetString("RMC_SetSave_Error", resourceCulture);
            }
        }

        public static string RMC_SetSaveAs_Error {
            get {
                return ResourceManager.GetString("RMC_SetSaveAs_Error", resourceCulture);
            }
        }

        public static string RMC_SetSaveAs_MaxSetCountReached {
            get {
                return ResourceManager.GetString("RMC_SetSaveAs_MaxSetCountReached", resourceCulture);
            }
        }

        public static string RMC_SetSaveAs_NotOnlyCurrentSetChanged {
            get {
                return ResourceManager.GetString("RMC_SetSaveAs_NotOnlyCurrentSetChanged", resourceCulture);
            }
        }

        public static string RMC_SetServer_Error {
            get {
                return ResourceManager.GetString("RMC_SetServer_Error", resourceCulture);
            }
        }

        public static string RMC_SetTimesBothOrNot {
            get {
                return ResourceManager.GetString("RMC_SetTimesBothOrNot", resourceCulture);
            }
        }

        public static string RMC_Settings_Licenses_RecoverApplicationLicenses {
            get {
                return ResourceManager.GetString("RMC_Settings_Licenses_RecoverApplicationLicenses", resourceCulture);
            }
        }

        public static string RMC_Settings_Licenses_RecoverLicenses {
            get {
                return ResourceManager.GetString("RMC_Settings_Licenses_RecoverLicenses", resourceCulture);
            }
        }

        public static string RMC_Settings_Licenses_RecoverRadioLicenses {
            get {
                return ResourceManager.GetString("RMC_Settings_Licenses_RecoverRadioLicenses", resourceCulture);
            }
        }

        public static string RMC_Sfc_No_Features_On_Server {
            get {
                return ResourceManager.GetString("RMC_Sfc_No_Features_On_Server", resourceCulture);
            }
        }

        public static string RMC_ShowRelatedRadiosView_Configuration {
            get {
                return ResourceManager.GetString("RMC_ShowRelatedRadiosView_Configuration", resourceCulture);
            }
        }

        public static string RMC_ShowRelatedSetsView_Set {
            get {
                return ResourceManager.GetString("RMC_ShowRelatedSetsView_Set", resourceCulture);
            }
        }

        public static string RMC_SkipCopiedRadio_Warning_For_ImportCSV {
            get {
                return ResourceManager.GetString("RMC_SkipCopiedRadio_Warning_For_ImportCSV", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_AnotherTaskIsRunning {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_AnotherTaskIsRunning", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_Error {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_Error", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_Error_FailedToGetCodeplug {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_Error_FailedToGetCodeplug", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_Error_FailedToGetConfiguration {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_Error_FailedToGetConfiguration", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_Error_FailedToGetRadio {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_Error_FailedToGetRadio", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_Error_OutOfDate {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_Error_OutOfDate", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_Error_SaveSetBeforeRunning {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_Error_SaveSetBeforeRunning", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_IsRunning {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_IsRunning", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_NavigateToFieldConfirmation {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_NavigateToFieldConfirmation", resourceCulture);
            }
        }

        public static string RMC_SpellCheck_NavigateToSetEditorConfirmation {
            get {
                return ResourceManager.GetString("RMC_SpellCheck_NavigateToSetEditorConfirmation", resourceCulture);
            }
        }

        public static string RMC_StartDateTimePassed {
            get {
                return ResourceManager.GetString("RMC_StartDateTimePassed", resourceCulture);
            }
        }

        public static string RMC_StartTimePassed {
            get {
                return ResourceManager.GetString("RMC_StartTimePassed", resourceCulture);
            }
        }

        public static string RMC_Status_Connection {
            get {
                return ResourceManager.GetString("RMC_Status_Connection", resourceCulture);
            }
        }

        public static string RMC_Status_Disconnection {
            get {
                return ResourceManager.GetString("RMC_Status_Disconnection", resourceCulture);
            }
        }

        public static string RMC_SubscriberIP {
            get {
                return ResourceManager.GetString("RMC_SubscriberIP", resourceCulture);
            }
        }

        public static string RMC_System_Columns {
            get {
                return ResourceManager.GetString("RMC_System_Columns", resourceCulture);
            }
        }

        public static string RMC_Template_Deleted_Error {
            get {
                return ResourceManager.GetString("RMC_Template_Deleted_Error", resourceCulture);
            }
        }

        public static string RMC_Template_FWVersion {
            get {
                return ResourceManager.GetString("RMC_Template_FWVersion", resourceCulture);
            }
        }

        public static string RMC_TemplateHasChangedFromWhenEditing {
            get {
                return ResourceManager.GetString("RMC_TemplateHasChangedFromWhenEditing", resourceCulture);
            }
        }

        public static string RMC_TemplateNameNoExist {
            get {
                return ResourceManager.GetString("RMC_TemplateNameNoExist", resourceCulture);
            }
        }

        public static string RMC_TemplateNotExist {
            get {
                return ResourceManager.GetString("RMC_TemplateNotExist", resourceCulture);
            }
        }

        public static string RMC_TemplateNotExist_Warning_For_ImportCSV {
            get {
                return ResourceManager.GetString("RMC_TemplateNotExist_Warning_For_ImportCSV", resourceCulture);
            }
        }

        public static string RMC_The_codeplug_cont {
            get {
                return ResourceManager.GetString("RMC_The_codeplug_cont", resourceCulture);
            }
        }

        public static string RMC_The_codeplug_contains_invalid_fields {
            get {
                return ResourceManager.GetString("RMC_The_codeplug_contains_invalid_fields", resourceCulture);
            }
        }

        public static string RMC_Tip_Ranges {
            get {
                return ResourceManager.GetString("RMC_Tip_Ranges", resourceCulture);
            }
        }

        public static string RMC_Tip_Step {
            get {
                return ResourceManager.GetString("RMC_Tip_Step", resourceCulture);
            }
        }

        public static string RMC_Title_Add {
            get {
                return ResourceManager.GetString("RMC_Title_Add", resourceCulture);
            }
        }

        public static string RMC_Title_AddConfiguration {
            get {
                return ResourceManager.GetString("RMC_Title_AddConfiguration", resourceCulture);
            }
        }

        public static string RMC_Title_AddKeys {
            get {
                return ResourceManager.GetString("RMC_Title_AddKeys", resourceCulture);
            }
        }

        public static string RMC_Title_AddLPs {
            get {
                return ResourceManager.GetString("RMC_Title_AddLPs", resourceCulture);
            }
        }

        public static string RMC_Title_AddPassword {
            get {
                return ResourceManager.GetString("RMC_Title_AddPassword", resourceCulture);
            }
        }

        public static string RMC_Title_AddSets {
            get {
                return ResourceManager.GetString("RMC_Title_AddSets", resourceCulture);
            }
        }

        public static string RMC_Title_AddSetWithRef {
            get {
                return ResourceManager.GetString("RMC_Title_AddSetWithRef", resourceCulture);
            }
        }

        public static string RMC_Title_AddVAs {
            get {
                return ResourceManager.GetString("RMC_Title_AddVAs", resourceCulture);
            }
        }

        public static string RMC_Title_AssignSets {
            get {
                return ResourceManager.GetString("RMC_Title_AssignSets", resourceCulture);
            }
        }

        public static string RMC_Title_ChangePBBPasswordID {
            get {
                return ResourceManager.GetString("RMC_Title_ChangePBBPasswordID", resourceCulture);
            }
        }

        public static string RMC_Title_ChangePBBPasswordValue {
            get {
                return ResourceManager.GetString("RMC_Title_ChangePBBPasswordValue", resourceCulture);
            }
        }

        public static string RMC_Title_ChooseSetType {
            get {
                return ResourceManager.GetString("RMC_Title_ChooseSetType", resourceCulture);
            }
        }

        public static string RMC_Title_Configuration {
            get {
                return ResourceManager.GetString("RMC_Title_Configuration", resourceCulture);
            }
        }

        public static string RMC_Title_Configuration_Locked {
            get {
                return ResourceManager.GetString("RMC_Title_Configuration_Locked", resourceCulture);
            }
        }

        public static string RMC_Title_Copy {
            get {
                return ResourceManager.GetString("RMC_Title_Copy", resourceCulture);
            }
        }

        public static string RMC_Title_CopyConfiguration {
            get {
                return ResourceManager.GetString("RMC_Title_CopyConfiguration", resourceCulture);
            }
        }

        public static string RMC_Title_CopyQuery {
            get {
                return ResourceManager.GetString("RMC_Title_CopyQuery", resourceCulture);
            }
        }

        public static string RMC_Title_CopySet {
            get {
                return ResourceManager.GetString("RMC_Title_CopySet", resourceCulture);
            }
        }

        public static string RMC_Title_DeleteConfigurations {
            get {
                return ResourceManager.GetString("RMC_Title_DeleteConfigurations", resourceCulture);
            }
        }

        public static string RMC_Title_DeleteKeys {
            get {
                return ResourceManager.GetString("RMC_Title_DeleteKeys", resourceCulture);
            }
        }

        public static string RMC_Title_DeletePackages {
            get {
                return ResourceManager.GetString("RMC_Title_DeletePackages", resourceCulture);
            }
        }

        public static string RMC_Title_DeletePBBPassword {
            get {
                return ResourceManager.GetString("RMC_Title_DeletePBBPassword", resourceCulture);
            }
        }

        public static string RMC_Title_DeleteQueries {
            get {
                return ResourceManager.GetString("RMC_Title_DeleteQueries", resourceCulture);
            }
        }

        public static string RMC_Title_DeleteRadios {
            get {
                return ResourceManager.GetString("RMC_Title_DeleteRadios", resourceCulture);
            }
        }

        public static string RMC_Title_DeleteSets {
            get {
                return ResourceManager.GetString("RMC_Title_DeleteSets", resourceCulture);
            }
        }

        public static string RMC_Title_DeleteTemplates {
            get {
                return ResourceManager.GetString("RMC_Title_DeleteTemplates", resourceCulture);
            }
        }

        public static string RMC_Title_DiscardSetChangeds {
            get {
                return ResourceManager.GetString("RMC_Title_DiscardSetChangeds", resourceCulture);
            }
        }

        public static string RMC_Title_Error {
            get {
                return ResourceManager.GetString("RMC_Title_Error", resourceCulture);
            }
        }

        public static string RMC_Title_ExportConfiguration {
            get {
                return ResourceManager.GetString("RMC_Title_ExportConfiguration", resourceCulture);
            }
        }

        public static string RMC_Title_ExportDVRS {
            get {
                return ResourceManager.GetString("RMC_Title_ExportDVRS", resourceCulture);
            }
        }

        public static string RMC_Title_ExportRadio {
            get {
                return ResourceManager.GetString("RMC_Title_ExportRadio", resourceCulture);
            }
        }

        public static string RMC_Title_ExportToCSV {
            get {
                return ResourceManager.GetString("RMC_Title_ExportToCSV", resourceCulture);
            }
        }

        public static string RMC_Title_ImportConfiguration {
            get {
                return ResourceManager.GetString("RMC_Title_ImportConfiguration", resourceCulture);
            }
        }

        public static string RMC_Title_ImportCSV {
            get {
                return ResourceManager.GetString("RMC_Title_ImportCSV", resourceCulture);
            }
        }

        public static string RMC_Title_ImportingRadios {
            get {
                return ResourceManager.GetString("RMC_Title_ImportingRadios", resourceCulture);
            }
        }

        public static string RMC_Title_ImportRadios {
            get {
                return ResourceManager.GetString("RMC_Title_ImportRadios", resourceCulture);
            }
        }

        public static string RMC_Title_ImportTemplates {
            get {
                return ResourceManager.GetString("RMC_Title_ImportTemplates", resourceCulture);
            }
        }

        public static string RMC_Title_LeaveQuery {
            get {
                return ResourceManager.GetString("RMC_Title_LeaveQuery", resourceCulture);
            }
        }

        public static string RMC_Title_LeaveSet {
            get {
                return ResourceManager.GetString("RMC_Title_LeaveSet", resourceCulture);
            }
        }

        public static string RMC_Title_LeaveSet_Root {
            get {
                return ResourceManager.GetString("RMC_Title_LeaveSet_Root", resourceCulture);
            }
        }

        public static string RMC_Title_MoveGroup {
            get {
                return ResourceManager.GetString("RMC_Title_MoveGroup", resourceCulture);
            }
        }

        public static string RMC_Title_NewQuery {
            get {
                return ResourceManager.GetString("RMC_Title_NewQuery", resourceCulture);
            }
        }

        public static string RMC_Title_NewRadio {
            get {
                return ResourceManager.GetString("RMC_Title_NewRadio", resourceCulture);
            }
        }

        public static string RMC_Title_Query {
            get {
                return ResourceManager.GetString("RMC_Title_Query", resourceCulture);
            }
        }

        public static string RMC_Title_RadioInfo {
            get {
                return ResourceManager.GetString("RMC_Title_RadioInfo", resourceCulture);
            }
        }

        public static string RMC_Title_RadioJobHistory {
            get {
                return ResourceManager.GetString("RMC_Title_RadioJobHistory", resourceCulture);
            }
        }

        public static string RMC_Title_RegisterApplicationLicense {
            get {
                return ResourceManager.GetString("RMC_Title_RegisterApplicationLicense", resourceCulture);
            }
        }

        public static string RMC_Title_RegisterRadioLicense {
            get {
                return ResourceManager.GetString("RMC_Title_RegisterRadioLicense", resourceCulture);
            }
        }

        public static string RMC_Title_RelatedConfigurations {
            get {
                return ResourceManager.GetString("RMC_Title_RelatedConfigurations", resourceCulture);
            }
        }

        public static string RMC_Title_RelatedRadios {
            get {
                return ResourceManager.GetString("RMC_Title_RelatedRadios", resourceCulture);
            }
        }

        public static string RMC_Title_RelatedSets {
            get {
                return ResourceManager.GetString("RMC_Title_RelatedSets", resourceCulture);
            }
        }

        public static string RMC_Title_ResetIdentifiers {
            get {
                return ResourceManager.GetString("RMC_Title_ResetIdentifiers", resourceCulture);
            }
        }

        public static string RMC_Title_SaveAsQuery {
            get {
                return ResourceManager.GetString("RMC_Title_SaveAsQuery", resourceCulture);
            }
        }

        public static string RMC_Title_SaveAsSet {
            get {
                return ResourceManager.GetString("RMC_Title_SaveAsSet", resourceCulture);
            }
        }

        public static string RMC_Title_SaveQuery {
            get {
                return ResourceManager.GetString("RMC_Title_SaveQuery", resourceCulture);
            }
        }

        public static string RMC_Title_SaveSet {
            get {
                return ResourceManager.GetString("RMC_Title_SaveSet", resourceCulture);
            }
        }

        public static string RMC_Title_ScheduleJob {
            get {
                return ResourceManager.GetString("RMC_Title_ScheduleJob", resourceCulture);
            }
        }

        public static string RMC_Title_SelectASK {
            get {
                return ResourceManager.GetString("RMC_Title_SelectASK", resourceCulture);
            }
        }

        public static string RMC_Title_SelectConfiguration {
            get {
                return ResourceManager.GetString("RMC_Title_SelectConfiguration", resourceCulture);
            }
        }

        public static string RMC_Title_SelectFirmware {
            get {
                return ResourceManager.GetString("RMC_Title_SelectFirmware", resourceCulture);
            }
        }

        public static string RMC_Title_SelectLanguagePacks {
            get {
                return ResourceManager.GetString("RMC_Title_SelectLanguagePacks", resourceCulture);
            }
        }

        public static string RMC_Title_SelectPackage {
            get {
                return ResourceManager.GetString("RMC_Title_SelectPackage", resourceCulture);
            }
        }

        public static string RMC_Title_SelectRadios {
            get {
                return ResourceManager.GetString("RMC_Title_SelectRadios", resourceCulture);
            }
        }

        public static string RMC_Title_SelectSet {
            get {
                return ResourceManager.GetString("RMC_Title_SelectSet", resourceCulture);
            }
        }

        public static string RMC_Title_SelectTemplate {
            get {
                return ResourceManager.GetString("RMC_Title_SelectTemplate", resourceCulture);
            }
        }

        public static string RMC_Title_SelectWarningRadios {
            get {
                return ResourceManager.GetString("RMC_Title_SelectWarningRadios", resourceCulture);
            }
        }

        public static string RMC_Title_SelectWarningRadiosWithRequired {
            get {
                return ResourceManager.GetString("RMC_Title_SelectWarningRadiosWithRequired", resourceCulture);
            }
        }

        public static string RMC_Title_Set_Name {
            get {
                return ResourceManager.GetString("RMC_Title_Set_Name", resourceCulture);
            }
        }

        public static string RMC_Title_ShowFeatureSets {
            get {
                return ResourceManager.GetString("RMC_Title_ShowFeatureSets", resourceCulture);
            }
        }

        public static string RMC_Title_ShowLPDetails {
            get {
                return ResourceManager.GetString("RMC_Title_ShowLPDetails", resourceCulture);
            }
        }

        public static string RMC_Title_ShowVADetails {
            get {
                return ResourceManager.GetString("RMC_Title_ShowVADetails", resourceCulture);
            }
        }

        public static string RMC_Title_SpellCheck {
            get {
                return ResourceManager.GetString("RMC_Title_SpellCheck", resourceCulture);
            }
        }

        public static string RMC_Title_UpdateRadio {
            get {
                return ResourceManager.GetString("RMC_Title_UpdateRadio", resourceCulture);
            }
        }

        public static string RMC_Title_ViewFlexibleChannelPlan {
            get {
                return ResourceManager.GetString("RMC_Title_ViewFlexibleChannelPlan", resourceCulture);
            }
        }

        public static string RMC_Title_ViewRadioDetails {
            get {
                return ResourceManager.GetString("RMC_Title_ViewRadioDetails", resourceCulture);
            }
        }

        public static string RMC_Title_ViewTasks {
            get {
                return ResourceManager.GetString("RMC_Title_ViewTasks", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Actions {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Actions", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Data_Profiles {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Data_Profiles", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Grid_Add {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Grid_Add", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Grid_Delete {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Grid_Delete", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Grid_Edit {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Grid_Edit", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Grid_Export {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Grid_Export", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Groups {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Groups", resourceCulture);
            }
        }

        public static string RMC_ToolTip_HideDetails {
            get {
                return ResourceManager.GetString("RMC_ToolTip_HideDetails", resourceCulture);
            }
        }

        public static string RMC_ToolTip_HideFields {
            get {
                return ResourceManager.GetString("RMC_ToolTip_HideFields", resourceCulture);
            }
        }

        public static string RMC_Tooltip_InvalidSet {
            get {
                return ResourceManager.GetString("RMC_Tooltip_InvalidSet", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Jobs {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Jobs", resourceCulture);
            }
        }

        public static string RMC_Tooltip_MVOdefaultvalueAssigned {
            get {
                return ResourceManager.GetString("RMC_Tooltip_MVOdefaultvalueAssigned", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Radios {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Radios", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Scheduler {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Scheduler", resourceCulture);
            }
        }

        public static string RMC_ToolTip_SetTypes {
            get {
                return ResourceManager.GetString("RMC_ToolTip_SetTypes", resourceCulture);
            }
        }

        public static string RMC_ToolTip_ShowDetails {
            get {
                return ResourceManager.GetString("RMC_ToolTip_ShowDetails", resourceCulture);
            }
        }

        public static string RMC_ToolTip_SpellcheckResults {
            get {
                return ResourceManager.GetString("RMC_ToolTip_SpellcheckResults", resourceCulture);
            }
        }

        public static string RMC_ToolTip_Systems {
            get {
                return ResourceManager.GetString("RMC_ToolTip_Systems", resourceCulture);
            }
        }

        public static string RMC_Tooltips_AddMultipleSets {
            get {
                return ResourceManager.GetString("RMC_Tooltips_AddMultipleSets", resourceCulture);
            }
        }

        public static string RMC_True {
            get {
                return ResourceManager.GetString("RMC_True", resourceCulture);
            }
        }
    }
}
