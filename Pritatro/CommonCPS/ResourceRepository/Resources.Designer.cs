namespace Pritatro.CommonCPS.ResourceRepository {
    /// <summary>
    ///   Provides access to the message resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pritatro.CommonCPS.ResourceRepository.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string A_Job_Must_Selected_Perform_Restore {
            get {
                return ResourceManager.GetString("A_Job_Must_Selected_Perform_Restore", resourceCulture);
            }
        }
        
        public static string A_Template_Must_Selected_To_Apply_Template {
            get {
                return ResourceManager.GetString("A_Template_Must_Selected_To_Apply_Template", resourceCulture);
            }
        }
        
        public static string ActionBar_Classical_Search {
            get {
                return ResourceManager.GetString("ActionBar_Classical_Search", resourceCulture);
            }
        }
        
        public static string ActionBar_Classical_Tooltip_Add {
            get {
                return ResourceManager.GetString("ActionBar_Classical_Tooltip_Add", resourceCulture);
            }
        }
        
        public static string ActionBar_Classical_Tooltip_Delete {
            get {
                return ResourceManager.GetString("ActionBar_Classical_Tooltip_Delete", resourceCulture);
            }
        }
        
        public static string ActionBar_Classical_Tooltip_Export {
            get {
                return ResourceManager.GetString("ActionBar_Classical_Tooltip_Export", resourceCulture);
            }
        }
        
        public static string ActionBar_Classical_Tooltip_Upgrade {
            get {
                return ResourceManager.GetString("ActionBar_Classical_Tooltip_Upgrade", resourceCulture);
            }
        }
        
        public static string Add_key {
            get {
                return ResourceManager.GetString("Add_key", resourceCulture);
            }
        }
        
        public static string Add_OTAP_Key {
            get {
                return ResourceManager.GetString("Add_OTAP_Key", resourceCulture);
            }
        }
        
        public static string Add_Privacy_Key {
            get {
                return ResourceManager.GetString("Add_Privacy_Key", resourceCulture);
            }
        }
        
        public static string Add_RAS_Key {
            get {
                return ResourceManager.GetString("Add_RAS_Key", resourceCulture);
            }
        }
        
        public static string Add_Symmetric_Key {
            get {
                return ResourceManager.GetString("Add_Symmetric_Key", resourceCulture);
            }
        }
        
        public static string AddJobImpl_AddJobFailed_2 {
            get {
                return ResourceManager.GetString("AddJobImpl_AddJobFailed_2", resourceCulture);
            }
        }
        
        public static string AddKey_KeyAlias {
            get {
                return ResourceManager.GetString("AddKey_KeyAlias", resourceCulture);
            }
        }
        
        public static string AddKey_KeyID {
            get {
                return ResourceManager.GetString("AddKey_KeyID", resourceCulture);
            }
        }
        
        public static string AddKey_KeyValue {
            get {
                return ResourceManager.GetString("AddKey_KeyValue", resourceCulture);
            }
        }
        
        public static string AddLanguagePackFailure {
            get {
                return ResourceManager.GetString("AddLanguagePackFailure", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_addAgency_1 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_addAgency_1", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_addAgency_2 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_addAgency_2", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_addAgency_3 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_addAgency_3", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_addAgency_4 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_addAgency_4", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_modifyAgency_1 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_modifyAgency_1", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_modifyAgency_2 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_modifyAgency_2", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_modifyAgency_3 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_modifyAgency_3", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_removeAgency_1 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_removeAgency_1", resourceCulture);
            }
        }
        
        public static string AgencyManagerImpl_removeAgency_2 {
            get {
                return ResourceManager.GetString("AgencyManagerImpl_removeAgency_2", resourceCulture);
            }
        }
        
        public static string AgencyServiceImpl_getAgencyByPath_1 {
            get {
                return ResourceManager.GetString("AgencyServiceImpl_getAgencyByPath_1", resourceCulture);
            }
        }
        
        public static string AgencyServiceImpl_getAgencyByPath_2 {
            get {
                return ResourceManager.GetString("AgencyServiceImpl_getAgencyByPath_2", resourceCulture);
            }
        }
        
        public static string AmbiguousMatch {
            get {
                return ResourceManager.GetString("AmbiguousMatch", resourceCulture);
            }
        }
        
        public static string ANALYZE_PACKAGE_ERROR {
            get {
                return ResourceManager.GetString("ANALYZE_PACKAGE_ERROR", resourceCulture);
            }
        }
        
        public static string AnaysisPackageFailed {
            get {
                return ResourceManager.GetString("AnaysisPackageFailed", resourceCulture);
            }
        }
        
        public static string APP_UTILITIESMISSING {
            get {
                return ResourceManager.GetString("APP_UTILITIESMISSING", resourceCulture);
            }
        }
        
        public static string Apply_Template {
            get {
                return ResourceManager.GetString("Apply_Template", resourceCulture);
            }
        }
        
        public static string ApplyConfigurationJobName {
            get {
                return ResourceManager.GetString("ApplyConfigurationJobName", resourceCulture);
            }
        }
        
        public static string ApplyMVO {
            get {
                return ResourceManager.GetString("ApplyMVO", resourceCulture);
            }
        }
        
        public static string ApplyTemplate_Applicable_Some_Devices {
            get {
                return ResourceManager.GetString("ApplyTemplate_Applicable_Some_Devices", resourceCulture);
            }
        }
        
        public static string ApplyTemplate_Change_Confirmation {
            get {
                return ResourceManager.GetString("ApplyTemplate_Change_Confirmation", resourceCulture);
            }
        }
        
        public static string ApplyTemplate_CPVerison_Mismatch {
            get {
                return ResourceManager.GetString("ApplyTemplate_CPVerison_Mismatch", resourceCulture);
            }
        }
        
        public static string ApplyTemplate_DeviceTemplate_Changes {
            get {
                return ResourceManager.GetString("ApplyTemplate_DeviceTemplate_Changes", resourceCulture);
            }
        }
        
        public static string ApplyTemplate_Discard_Changes {
            get {
                return ResourceManager.GetString("ApplyTemplate_Discard_Changes", resourceCulture);
            }
        }
        
        public static string ApplyTemplate_ModelNumber_Mismatch {
            get {
                return ResourceManager.GetString("ApplyTemplate_ModelNumber_Mismatch", resourceCulture);
            }
        }
        
        public static string ApplyTemplate_SW_Mismatch {
            get {
                return ResourceManager.GetString("ApplyTemplate_SW_Mismatch", resourceCulture);
            }
        }
        
        public static string ApplyTemplateJobName {
            get {
                return ResourceManager.GetString("ApplyTemplateJobName", resourceCulture);
            }
        }
        
        public static string ApplyToDevicesFailed {
            get {
                return ResourceManager.GetString("ApplyToDevicesFailed", resourceCulture);
            }
        }
        
        public static string ApplyToOneDeviceFailed {
            get {
                return ResourceManager.GetString("ApplyToOneDeviceFailed", resourceCulture);
            }
        }
        
        public static string APX {
            get {
                return ResourceManager.GetString("APX", resourceCulture);
            }
        }
        
        public static string Are_You_Want_Delete_These_Keys {
            get {
                return ResourceManager.GetString("Are_You_Want_Delete_These_Keys", resourceCulture);
            }
        }
        
        public static string Argument0IsNull {
            get {
                return ResourceManager.GetString("Argument0IsNull", resourceCulture);
            }
        }
        
        public static string ArgumentNull {
            get {
                return ResourceManager.GetString("ArgumentNull", resourceCulture);
            }
        }
        
        public static string ArgumentOutOfRange {
            get {
                return ResourceManager.GetString("ArgumentOutOfRange", resourceCulture);
            }
        }
        
        public static string ASTRO_ASKAccess_LIMITED_ACC {
            get {
                return ResourceManager.GetString("ASTRO_ASKAccess_LIMITED_ACC", resourceCulture);
            }
        }
        
        public static string ASTRO_ASKAccess_UNLM_ACC {
            get {
                return ResourceManager.GetString("ASTRO_ASKAccess_UNLM_ACC", resourceCulture);
            }
        }
        
        public static string ASTRO_ASKAccess_UNLM_ACC_WITHOUT_WP {
            get {
                return ResourceManager.GetString("ASTRO_ASKAccess_UNLM_ACC_WITHOUT_WP", resourceCulture);
            }
        }
        
        public static string ASTRO_ASKType_ADVANCED_CONV_SYSTEM_KEY {
            get {
                return ResourceManager.GetString("ASTRO_ASKType_ADVANCED_CONV_SYSTEM_KEY", resourceCulture);
            }
        }
        
        public static string ASTRO_ASKType_ADVANCED_SYSTEM_KEY {
            get {
                return ResourceManager.GetString("ASTRO_ASKType_ADVANCED_SYSTEM_KEY", resourceCulture);
            }
        }
        
        public static string ASTRO_ASKType_ADVANCED_WACN_KEY {
            get {
                return ResourceManager.GetString("ASTRO_ASKType_ADVANCED_WACN_KEY", resourceCulture);
            }
        }
        
        public static string ASTRO_ASKType_None {
            get {
                return ResourceManager.GetString("ASTRO_ASKType_None", resourceCulture);
            }
        }
        
        public static string ASTRO_ASKType_UNDEFINED_KEY {
            get {
                return ResourceManager.GetString("ASTRO_ASKType_UNDEFINED_KEY", resourceCulture);
            }
        }
        
        public static string Astro_CPS_LP_NotFound {
            get {
                return ResourceManager.GetString("Astro_CPS_LP_NotFound", resourceCulture);
            }
        }
        
        public static string Astro_Restore_FirmWareVersion_invalid {
            get {
                return ResourceManager.GetString("Astro_Restore_FirmWareVersion_invalid", resourceCulture);
            }
        }
        
        public static string Astro_Restore_FlashCode_invalid {
            get {
                return ResourceManager.GetString("Astro_Restore_FlashCode_invalid", resourceCulture);
            }
        }
        
        public static string ASTRO_WriteJobName {
            get {
                return ResourceManager.GetString("ASTRO_WriteJobName", resourceCulture);
            }
        }
        
        public static string ASTROCPS_RMSERVER_RM {
            get {
                return ResourceManager.GetString("ASTROCPS_RMSERVER_RM", resourceCulture);
            }
        }
        
        public static string AstroCruncherGenericError {
            get {
                return ResourceManager.GetString("AstroCruncherGenericError", resourceCulture);
            }
        }
        
        public static string AstroCruncherIncorrectArgument {
            get {
                return ResourceManager.GetString("AstroCruncherIncorrectArgument", resourceCulture);
            }
        }
        
        public static string AstroCruncherInputfileError {
            get {
                return ResourceManager.GetString("AstroCruncherInputfileError", resourceCulture);
            }
        }
        
        public static string AstroCruncherInputfileNotExisted {
            get {
                return ResourceManager.GetString("AstroCruncherInputfileNotExisted", resourceCulture);
            }
        }
        
        public static string AstroCruncherJobParseFails {
            get {
                return ResourceManager.GetString("AstroCruncherJobParseFails", resourceCulture);
            }
        }
        
        public static string AstroCruncherOpenTemplateFails {
            get {
                return ResourceManager.GetString("AstroCruncherOpenTemplateFails", resourceCulture);
            }
        }
        
        public static string AstroCruncherPasswordValidationFails {
            get {
                return ResourceManager.GetString("AstroCruncherPasswordValidationFails", resourceCulture);
            }
        }
        
        public static string AstroCruncherPasswordValidationFailsRadioLocked {
            get {
                return ResourceManager.GetString("AstroCruncherPasswordValidationFailsRadioLocked", resourceCulture);
            }
        }
        
        public static string AstroCruncherPasswordValidationFailsRemainingAttempt {
            get {
                return ResourceManager.GetString("AstroCruncherPasswordValidationFailsRemainingAttempt", resourceCulture);
            }
        }
        
        public static string AstroCruncherReadFail {
            get {
                return ResourceManager.GetString("AstroCruncherReadFail", resourceCulture);
            }
        }
        
        public static string AstroCruncherReadPbaFileFail {
            get {
                return ResourceManager.GetString("AstroCruncherReadPbaFileFail", resourceCulture);
            }
        }
        
        public static string AstroCruncherReadPopulationFails {
            get {
                return ResourceManager.GetString("AstroCruncherReadPopulationFails", resourceCulture);
            }
        }
        
        public static string AstroCruncherSuccessful {
            get {
                return ResourceManager.GetString("AstroCruncherSuccessful", resourceCulture);
            }
        }
        
        public static string AstroCruncherUpgradeFail {
            get {
                return ResourceManager.GetString("AstroCruncherUpgradeFail", resourceCulture);
            }
        }
        
        public static string AstroCruncherWriteApplyFails {
            get {
                return ResourceManager.GetString("AstroCruncherWriteApplyFails", resourceCulture);
            }
        }
        
        public static string AstroCruncherWriteFail {
            get {
                return ResourceManager.GetString("AstroCruncherWriteFail", resourceCulture);
            }
        }
        
        public static string AstroLanguageSettingResetToEnglish {
            get {
                return ResourceManager.GetString("AstroLanguageSettingResetToEnglish", resourceCulture);
            }
        }
        
        public static string AstroPost7_12Radio_Need_TemplateContainLP {
            get {
                return ResourceManager.GetString("AstroPost7_12Radio_Need_TemplateContainLP", resourceCulture);
            }
        }
        
        public static string ASTROradioNotPurchasedAndConfigurationUsed {
            get {
                return ResourceManager.GetString("ASTROradioNotPurchasedAndConfigurationUsed", resourceCulture);
            }
        }
        
        public static string AstroSubSystemType_Astro {
            get {
                return ResourceManager.GetString("AstroSubSystemType_Astro", resourceCulture);
            }
        }
        
        public static string AstroSubSystemType_Astro25 {
            get {
                return ResourceManager.GetString("AstroSubSystemType_Astro25", resourceCulture);
            }
        }
        
        public static string AstroSubSystemType_DVRS {
            get {
                return ResourceManager.GetString("AstroSubSystemType_DVRS", resourceCulture);
            }
        }
        
        public static string AstroSubSystemType_MDC {
            get {
                return ResourceManager.GetString("AstroSubSystemType_MDC", resourceCulture);
            }
        }
        
        public static string AstroSubSystemType_None {
            get {
                return ResourceManager.GetString("AstroSubSystemType_None", resourceCulture);
            }
        }
        
        public static string AstroSubSystemType_QCII {
            get {
                return ResourceManager.GetString("AstroSubSystemType_QCII", resourceCulture);
            }
        }
        
        public static string AstroSubSystemType_TypeII {
            get {
                return ResourceManager.GetString("AstroSubSystemType_TypeII", resourceCulture);
            }
        }
        
        public static string AstroSystemType_BroadbandOnly {
            get {
                return ResourceManager.GetString("AstroSystemType_BroadbandOnly", resourceCulture);
            }
        }
        
        public static string AstroSystemType_Conventional {
            get {
                return ResourceManager.GetString("AstroSystemType_Conventional", resourceCulture);
            }
        }
        
        public static string AstroSystemType_ConventionalBroadband {
            get {
                return ResourceManager.GetString("AstroSystemType_ConventionalBroadband", resourceCulture);
            }
        }
        
        public static string AstroSystemType_Trunking {
            get {
                return ResourceManager.GetString("AstroSystemType_Trunking", resourceCulture);
            }
        }
        
        public static string AstroSystemType_TrunkingBroadband {
            get {
                return ResourceManager.GetString("AstroSystemType_TrunkingBroadband", resourceCulture);
            }
        }
        
        public static string AstroUpgradeKVLWarning {
            get {
                return ResourceManager.GetString("AstroUpgradeKVLWarning", resourceCulture);
            }
        }
        
        public static string Attention_ID {
            get {
                return ResourceManager.GetString("Attention_ID", resourceCulture);
            }
        }
        
        public static string AuthenticationKey_Cannot_Empty {
            get {
                return ResourceManager.GetString("AuthenticationKey_Cannot_Empty", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Access_denied {
            get {
                return ResourceManager.GetString("AutoUpdate_Access_denied", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Access_FileShare_Error {
            get {
                return ResourceManager.GetString("AutoUpdate_Access_FileShare_Error", resourceCulture);
            }
        }
        
        public static string Autoupdate_BW_DoWork_Generic_Error {
            get {
                return ResourceManager.GetString("Autoupdate_BW_DoWork_Generic_Error", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Close_CPS_Instances {
            get {
                return ResourceManager.GetString("AutoUpdate_Close_CPS_Instances", resourceCulture);
            }
        }
        
        public static string AutoUpdate_DisplayExitCode {
            get {
                return ResourceManager.GetString("AutoUpdate_DisplayExitCode", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Download_Failed {
            get {
                return ResourceManager.GetString("AutoUpdate_Download_Failed", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Error {
            get {
                return ResourceManager.GetString("AutoUpdate_Error", resourceCulture);
            }
        }
        
        public static string AutoUpdate_FileLocation {
            get {
                return ResourceManager.GetString("AutoUpdate_FileLocation", resourceCulture);
            }
        }
        
        public static string AutoUpdate_GeneralError {
            get {
                return ResourceManager.GetString("AutoUpdate_GeneralError", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Install_Not_Complete {
            get {
                return ResourceManager.GetString("AutoUpdate_Install_Not_Complete", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Invalid_OS {
            get {
                return ResourceManager.GetString("AutoUpdate_Invalid_OS", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Invalid_UAC_Level {
            get {
                return ResourceManager.GetString("AutoUpdate_Invalid_UAC_Level", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Invalid_UNC {
            get {
                return ResourceManager.GetString("AutoUpdate_Invalid_UNC", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Pelravel_Package_Not_Found {
            get {
                return ResourceManager.GetString("AutoUpdate_Pelravel_Package_Not_Found", resourceCulture);
            }
        }
        
        public static string AutoUpdate_NamedPipe_Unable_Connect_Server {
            get {
                return ResourceManager.GetString("AutoUpdate_NamedPipe_Unable_Connect_Server", resourceCulture);
            }
        }
        
        public static string AutoUpdate_NetworkError {
            get {
                return ResourceManager.GetString("AutoUpdate_NetworkError", resourceCulture);
            }
        }
        
        public static string AutoUpdate_PlatformNotSupported {
            get {
                return ResourceManager.GetString("AutoUpdate_PlatformNotSupported", resourceCulture);
            }
        }
        
        public static string AutoUpdate_Success {
            get {
                return ResourceManager.GetString("AutoUpdate_Success", resourceCulture);
            }
        }
        
        public static string AutoupdateDownloadProgressDesc {
            get {
                return ResourceManager.GetString("AutoupdateDownloadProgressDesc", resourceCulture);
            }
        }
        
        public static string AutoUpdateException {
            get {
                return ResourceManager.GetString("AutoUpdateException", resourceCulture);
            }
        }
        
        public static string AzMan_ApplicationNameCannotBeNullOrEmpty {
            get {
                return ResourceManager.GetString("AzMan_ApplicationNameCannotBeNullOrEmpty", resourceCulture);
            }
        }
        
        public static string AzMan_ApplicationNameDoesNotExist {
            get {
                return ResourceManager.GetString("AzMan_ApplicationNameDoesNotExist", resourceCulture);
            }
        }
        
        public static string AzMan_currentRidAttributeNotFound {
            get {
                return ResourceManager.GetString("AzMan_currentRidAttributeNotFound", resourceCulture);
            }
        }
        
        public static string AzMan_currentRidAttributeSidInvalid {
            get {
                return ResourceManager.GetString("AzMan_currentRidAttributeSidInvalid", resourceCulture);
            }
        }
        
        public static string AzMan_DefaultAuthorizationStoreProviderDescription {
            get {
                return ResourceManager.GetString("AzMan_DefaultAuthorizationStoreProviderDescription", resourceCulture);
            }
        }
        
        public static string AzMan_DefaultAuthorizationStoreProviderName {
            get {
                return ResourceManager.GetString("AzMan_DefaultAuthorizationStoreProviderName", resourceCulture);
            }
        }
        
        public static string AzMan_DefaultXmlSidStoreProviderDescription {
            get {
                return ResourceManager.GetString("AzMan_DefaultXmlSidStoreProviderDescription", resourceCulture);
            }
        }
        
        public static string AzMan_DefaultXmlSidStoreProviderName {
            get {
                return ResourceManager.GetString("AzMan_DefaultXmlSidStoreProviderName", resourceCulture);
            }
        }
        
        public static string AzMan_ErrorAddingSid {
            get {
                return ResourceManager.GetString("AzMan_ErrorAddingSid", resourceCulture);
            }
        }
        
        public static string AzMan_ErrorCreatingSid {
            get {
                return ResourceManager.GetString("AzMan_ErrorCreatingSid", resourceCulture);
            }
        }
        
        public static string AzMan_ErrorRemovingComputer {
            get {
                return ResourceManager.GetString("AzMan_ErrorRemovingComputer", resourceCulture);
            }
        }
        
        public static string AzMan_ErrorRemovingSid {
            get {
                return ResourceManager.GetString("AzMan_ErrorRemovingSid", resourceCulture);
            }
        }
        
        public static string AzMan_MemberAlreadyAdded {
            get {
                return ResourceManager.GetString("AzMan_MemberAlreadyAdded", resourceCulture);
            }
        }
        
        public static string AzMan_NameAlreadyExists {
            get {
                return ResourceManager.GetString("AzMan_NameAlreadyExists", resourceCulture);
            }
        }
        
        public static string AzMan_ObjectAlreadyDisposed {
            get {
                return ResourceManager.GetString("AzMan_ObjectAlreadyDisposed", resourceCulture);
            }
        }
        
        public static string AzMan_RoleMemberNameCannotBeNullOrBlank {
            get {
                return ResourceManager.GetString("AzMan_RoleMemberNameCannotBeNullOrBlank", resourceCulture);
            }
        }
        
        public static string AzMan_RoleNameCannotBeNullOrBlank {
            get {
                return ResourceManager.GetString("AzMan_RoleNameCannotBeNullOrBlank", resourceCulture);
            }
        }
        
        public static string AzMan_RoleNameNotFound {
            get {
                return ResourceManager.GetString("AzMan_RoleNameNotFound", resourceCulture);
            }
        }
        
        public static string AzMan_SidAlreadyExists {
            get {
                return ResourceManager.GetString("AzMan_SidAlreadyExists", resourceCulture);
            }
        }
        
        public static string AzMan_SidNameNotFound {
            get {
                return ResourceManager.GetString("AzMan_SidNameNotFound", resourceCulture);
            }
        }
        
        public static string AzMan_SidNotFound {
            get {
                return ResourceManager.GetString("AzMan_SidNotFound", resourceCulture);
            }
        }
        
        public static string AzMan_SidTypeNotFound {
            get {
                return ResourceManager.GetString("AzMan_SidTypeNotFound", resourceCulture);
            }
        }
        
        public static string AzMan_SidTypeNotRecognized {
            get {
                return ResourceManager.GetString("AzMan_SidTypeNotRecognized", resourceCulture);
            }
        }
        
        public static string AzMan_UnableToClearStore {
            get {
                return ResourceManager.GetString("AzMan_UnableToClearStore", resourceCulture);
            }
        }
        
        public static string AzMan_UnableToCreateApplication {
            get {
                return ResourceManager.GetString("AzMan_UnableToCreateApplication", resourceCulture);
            }
        }
        
        public static string AzMan_UnableToDeleteApplication {
            get {
                return ResourceManager.GetString("AzMan_UnableToDeleteApplication", resourceCulture);
            }
        }
        
        public static string AzMan_UnableToLoadApplicationsFromAuthorizationStore {
            get {
                return ResourceManager.GetString("AzMan_UnableToLoadApplicationsFromAuthorizationStore", resourceCulture);
            }
        }
        
        public static string AzMan_UnableToOpenAuthorizationStore {
            get {
                return ResourceManager.GetString("AzMan_UnableToOpenAuthorizationStore", resourceCulture);
            }
        }
        
        public static string AzMan_UnableToOpenStore {
            get {
                return ResourceManager.GetString("AzMan_UnableToOpenStore", resourceCulture);
            }
        }
        
        public static string AzMan_UserAlreadyInRole {
            get {
                return ResourceManager.GetString("AzMan_UserAlreadyInRole", resourceCulture);
            }
        }
        
        public static string AzMan_UserNameCannotBeNullOrBlank {
            get {
                return ResourceManager.GetString("AzMan_UserNameCannotBeNullOrBlank", resourceCulture);
            }
        }
        
        public static string AzMan_UserNamesCannotContainCommas {
            get {
                return ResourceManager.GetString("AzMan_UserNamesCannotContainCommas", resourceCulture);
            }
        }
        
        public static string BLCompile_Converter_GeneralError {
            get {
                return ResourceManager.GetString("BLCompile_Converter_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCompile_GeneralError {
            get {
                return ResourceManager.GetString("BLCompile_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCompile_Metadata_GeneralError {
            get {
                return ResourceManager.GetString("BLCompile_Metadata_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCompile_Metadata_InitializeError {
            get {
                return ResourceManager.GetString("BLCompile_Metadata_InitializeError", resourceCulture);
            }
        }
        
        public static string BLCompile_Packing_Converter_GeneralError {
            get {
                return ResourceManager.GetString("BLCompile_Packing_Converter_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCompile_Packing_Fix_GeneralError {
            get {
                return ResourceManager.GetString("BLCompile_Packing_Fix_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCompile_UnPacking_Converter_GeneralError {
            get {
                return ResourceManager.GetString("BLCompile_UnPacking_Converter_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCompile_UnPacking_Fix_GeneralError {
            get {
                return ResourceManager.GetString("BLCompile_UnPacking_Fix_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCore_Document_DiposedBefore {
            get {
                return ResourceManager.GetString("BLCore_Document_DiposedBefore", resourceCulture);
            }
        }
        
        public static string BLCore_Document_NodeChange_InternalStructureError {
            get {
                return ResourceManager.GetString("BLCore_Document_NodeChange_InternalStructureError", resourceCulture);
            }
        }
        
        public static string BLCore_Element_GetProperty_GeneralError {
            get {
                return ResourceManager.GetString("BLCore_Element_GetProperty_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCore_Element_SetChange_OutOfRange {
            get {
                return ResourceManager.GetString("BLCore_Element_SetChange_OutOfRange", resourceCulture);
            }
        }
        
        public static string BLCore_Element_SetProperty_GeneralError {
            get {
                return ResourceManager.GetString("BLCore_Element_SetProperty_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCore_GeneralError {
            get {
                return ResourceManager.GetString("BLCore_GeneralError", resourceCulture);
            }
        }
        
        public static string BLCore_Operation_Copy_ElementMismatch {
            get {
                return ResourceManager.GetString("BLCore_Operation_Copy_ElementMismatch", resourceCulture);
            }
        }
        
        public static string BLCore_Operation_LockError {
            get {
                return ResourceManager.GetString("BLCore_Operation_LockError", resourceCulture);
            }
        }
        
        public static string BLCore_Operation_ModeError_Access {
            get {
                return ResourceManager.GetString("BLCore_Operation_ModeError_Access", resourceCulture);
            }
        }
        
        public static string BLCore_Operation_ModeError_NodeChange {
            get {
                return ResourceManager.GetString("BLCore_Operation_ModeError_NodeChange", resourceCulture);
            }
        }
        
        public static string BLCore_Operation_RestrictedEditError {
            get {
                return ResourceManager.GetString("BLCore_Operation_RestrictedEditError", resourceCulture);
            }
        }
        
        public static string BLCore_Operation_Utility_ArgumementError {
            get {
                return ResourceManager.GetString("BLCore_Operation_Utility_ArgumementError", resourceCulture);
            }
        }
        
        public static string BLCore_RecSet_Operation_GeneralError {
            get {
                return ResourceManager.GetString("BLCore_RecSet_Operation_GeneralError", resourceCulture);
            }
        }
        
        public static string BluetoothDUNPeerIP_IP_NotProperFormat {
            get {
                return ResourceManager.GetString("BluetoothDUNPeerIP_IP_NotProperFormat", resourceCulture);
            }
        }
        
        public static string BluetoothDUNPeerIP_Missing {
            get {
                return ResourceManager.GetString("BluetoothDUNPeerIP_Missing", resourceCulture);
            }
        }
        
        public static string BluetoothDUNPeerIP_NoSame_PeerIP {
            get {
                return ResourceManager.GetString("BluetoothDUNPeerIP_NoSame_PeerIP", resourceCulture);
            }
        }
        
        public static string BluetoothDUNPeerIP_NoSame_SubIP {
            get {
                return ResourceManager.GetString("BluetoothDUNPeerIP_NoSame_SubIP", resourceCulture);
            }
        }
        
        public static string BluetoothDUNPeerIP_NotProperFormat {
            get {
                return ResourceManager.GetString("BluetoothDUNPeerIP_NotProperFormat", resourceCulture);
            }
        }
        
        public static string BluetoothDUNSubIP_Missing {
            get {
                return ResourceManager.GetString("BluetoothDUNSubIP_Missing", resourceCulture);
            }
        }
        
        public static string BluetoothDUNSubIP_NoSame_BDUNPeerIP {
            get {
                return ResourceManager.GetString("BluetoothDUNSubIP_NoSame_BDUNPeerIP", resourceCulture);
            }
        }
        
        public static string BluetoothDUNSubIP_NoSame_PeerIP {
            get {
                return ResourceManager.GetString("BluetoothDUNSubIP_NoSame_PeerIP", resourceCulture);
            }
        }
        
        public static string BluetoothDUNSubIP_NoSame_SubIP {
            get {
                return ResourceManager.GetString("BluetoothDUNSubIP_NoSame_SubIP", resourceCulture);
            }
        }
    }
}
