namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class resource {
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to rebuild log columns.
        /// </summary>
        public static string CPS_RP_LOG_COLUMN_HEADER_CLICK_FAIL {
            // Each getter looks the key up again on every read, so a language switch made by
            // changing resourceCulture or the UI culture shows on the next read without
            // restarting.
            get {
                // The key must match the entry name in the resource file character for character.
                // If no entry matches, GetString returns null rather than throwing, so a renamed
                // key shows up as a blank or null message.
                return ResourceManager.GetString("CPS_RP_LOG_COLUMN_HEADER_CLICK_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to sort log columns.
        /// </summary>
        public static string CPS_RP_LOG_COLUMN_SORT_FAIL {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_COLUMN_SORT_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get the contents of the rows in the cell.
        /// </summary>
        public static string CPS_RP_LOG_DATAGRID_CELLVALUENEEDED_FAILED {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_DATAGRID_CELLVALUENEEDED_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update the DataGridView.
        /// </summary>
        public static string CPS_RP_LOG_DATAGRIDVIEW_REFRESH_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_DATAGRIDVIEW_REFRESH_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to restore the states of the datecheckbox, report filter or date filter.
        /// </summary>
        public static string CPS_RP_LOG_DATECHECKBOX_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_DATECHECKBOX_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to send {0} email. Please verify there is a valid default email client configured.
        /// </summary>
        public static string CPS_RP_LOG_EMAIL_FAILED {
            // The text holds a {0} placeholder, so callers pass it through string.Format with one
            // argument. A translation that drops or renumbers the placeholder breaks that call.
            get {
                // With resourceCulture left null, ResourceManager falls back to the current UI
                // culture of the calling thread.
                return ResourceManager.GetString("CPS_RP_LOG_EMAIL_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get the end date from end date picker.
        /// </summary>
        public static string CPS_RP_LOG_ENDDATEPICKER_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_ENDDATEPICKER_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to export the {0} file. The file exists and is open already, please close it and try again if need to overwrite the file.
        /// </summary>
        public static string CPS_RP_LOG_EXPORT_EXCEL_FAILED {
            // The translated text must keep exactly one {0} placeholder, since callers fill it
            // with string.Format.
            get {
                return ResourceManager.GetString("CPS_RP_LOG_EXPORT_EXCEL_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to load report data.
        /// </summary>
        public static string CPS_RP_LOG_FAILED_TO_LOAD_DATA {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_FAILED_TO_LOAD_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Failed to load.
        /// </summary>
        public static string CPS_RP_LOG_FAILED_TO_LOAD_FORM {
            // The {0} comes first here, so a translation may move it but must keep it.
            get {
                return ResourceManager.GetString("CPS_RP_LOG_FAILED_TO_LOAD_FORM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to save the {0} file.
        /// </summary>
        public static string CPS_RP_LOG_FAILED_TO_SAVE {
            // The translated text must keep the {0} placeholder for the file name or type passed
            // in.
            get {
                return ResourceManager.GetString("CPS_RP_LOG_FAILED_TO_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to set report data to sqlite cache.
        /// </summary>
        public static string CPS_RP_LOG_FAILED_TO_SET_DATA_CACHE {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_FAILED_TO_SET_DATA_CACHE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The {0} file maybe being occupied. Close the file and try again if need to change the {0} file.
        /// </summary>
        public static string CPS_RP_LOG_FILE_ACCESS_FAIL {
            // {0} appears twice in this text. string.Format fills both from the same single
            // argument, so a translation may use it once or more but must not add {1}.
            get {
                return ResourceManager.GetString("CPS_RP_LOG_FILE_ACCESS_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to format email body.
        /// </summary>
        public static string CPS_RP_LOG_HTML_CONVERSION_FAILED {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_HTML_CONVERSION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to parse response of DecoderAnalysisHandler message
        /// </summary>
        public static string CPS_RP_LOG_PARSE_RESPONSE_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_PARSE_RESPONSE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to print current log.
        /// </summary>
        public static string CPS_RP_LOG_PRINT_FAILED {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_PRINT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to preview the print log.
        /// </summary>
        public static string CPS_RP_LOG_PRINT_PREVIEW_FAILED {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_PRINT_PREVIEW_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to refresh date picker.
        /// </summary>
        public static string CPS_RP_LOG_REFRESH_PICKER_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_REFRESH_PICKER_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to access {0}. File might be open or otherwise in use.
        /// </summary>
        public static string CPS_RP_LOG_RESOURCE_FILE_FAIL {
            // The translated text must keep the {0} placeholder for the resource or file being
            // reported.
            get {
                return ResourceManager.GetString("CPS_RP_LOG_RESOURCE_FILE_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to save the PDF file as {0}.
        /// </summary>
        public static string CPS_RP_LOG_SAVEAS_FAILED {
            // The translated text must keep the {0} placeholder for the target passed by the
            // caller.
            get {
                return ResourceManager.GetString("CPS_RP_LOG_SAVEAS_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get the start date from start date picker.
        /// </summary>
        public static string CPS_RP_LOG_STARTDATEPICKER_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_STARTDATEPICKER_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to obtain the radio type information.
        /// </summary>
        public static string CPS_RP_LOG_SYSTEMLISTCOMBOBO_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_SYSTEMLISTCOMBOBO_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to get the selected log rows.
        /// </summary>
        public static string CPS_RP_LOG_TABLELIBRARY_GETLOGROW_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_TABLELIBRARY_GETLOGROW_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to format the header div in histogram.
        /// </summary>
        public static string CPS_RP_LOG_TABLELIBRARY_HEADER_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_TABLELIBRARY_HEADER_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to format result log data in history.
        /// </summary>
        public static string CPS_RP_LOG_TABLELIBRARY_LOG_HTML_ERROR {
            get {
                return ResourceManager.GetString("CPS_RP_LOG_TABLELIBRARY_LOG_HTML_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to query the database by condition. Please check your condition parameter.
        /// </summary>
        public static string CPS_RP_SA_EMPTY_QUERY_RESULT {
            // The key name speaks of an empty result, but the text speaks of a failed query.
            // Callers go by the key, not the wording.
            get {
                return ResourceManager.GetString("CPS_RP_SA_EMPTY_QUERY_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to delete the data in the database. Please check your condition parameter.
        /// </summary>
        public static string CPS_RP_SA_FAIL_DELETE_DATABASE {
            get {
                return ResourceManager.GetString("CPS_RP_SA_FAIL_DELETE_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to insert data into the database. Please check your condition parameter.
        /// </summary>
        public static string CPS_RP_SA_FAIL_INSERT_DATABASE {
            get {
                return ResourceManager.GetString("CPS_RP_SA_FAIL_INSERT_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to open this database. Please check your configuration parameter.
        /// </summary>
        public static string CPS_RP_SA_FAIL_OPEN_DATABASE {
            get {
                return ResourceManager.GetString("CPS_RP_SA_FAIL_OPEN_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to operate the query data. Please check the condition parameter and the system status.
        /// </summary>
        public static string CPS_RP_SA_FAIL_OPERATE_QUERY_RESULT {
            get {
                return ResourceManager.GetString("CPS_RP_SA_FAIL_OPERATE_QUERY_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to query the database. Please check your condition parameter.
        /// </summary>
        public static string CPS_RP_SA_FAIL_QUERY_DATABASE {
            get {
                return ResourceManager.GetString("CPS_RP_SA_FAIL_QUERY_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update the data in the database. Please check your condition parameter.
        /// </summary>
        public static string CPS_RP_SA_FAIL_UPDATE_DATABASE {
            get {
                return ResourceManager.GetString("CPS_RP_SA_FAIL_UPDATE_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parameters are not correct. Please check the parameters.
        /// </summary>
        public static string CPS_RP_SA_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("CPS_RP_SA_INVALID_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose a choice.
        /// </summary>
        public static string CPSERV_RETURN_EMPTY_CHOICE {
            // This is a prompt shown when no choice was made, not an error description.
            // Translations should stay in the imperative.
            get {
                return ResourceManager.GetString("CPSERV_RETURN_EMPTY_CHOICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please input a string.
        /// </summary>
        public static string CPSERV_RETURN_EMPTY_STRING {
            get {
                return ResourceManager.GetString("CPSERV_RETURN_EMPTY_STRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor Type.
        /// </summary>
        public static string CR_MONTYPE {
            get {
                return ResourceManager.GetString("CR_MONTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transmission timeout quick keyout.
        /// </summary>
        public static string CR_TXINHOVQUKKTM {
            get {
                return ResourceManager.GetString("CR_TXINHOVQUKKTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DAC Registration in Progress. DO NOT UNPLUG the radio until registration has been completed.
        /// </summary>
        public static string CRDACRegisterInfo {
            // The text warns the user not to disconnect the radio, so it has to stay readable in
            // every culture while registration runs.
            get {
                return ResourceManager.GetString("CRDACRegisterInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create multisite package failed.
        /// </summary>
        public static string CREATE_MULTISITEARCHIVE_FAILED {
            get {
                return ResourceManager.GetString("CREATE_MULTISITEARCHIVE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create xml element node failed.
        /// </summary>
        public static string CREATE_XML_ELEMENT_FAILED {
            get {
                return ResourceManager.GetString("CREATE_XML_ELEMENT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create structure tree failed.
        /// </summary>
        public static string CREATESTRUCTURETREEFAILED {
            get {
                return ResourceManager.GetString("CREATESTRUCTURETREEFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registration is successful. The left sub-window shows the features that have been registered.
        /// </summary>
        public static string CRegisterComplete {
            // This text refers to the left sub-window, so it has to follow the registration form
            // layout if that layout changes.
            get {
                return ResourceManager.GetString("CRegisterComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the Encryption ID of the radio, and select the features in the left sub-window to register.
        /// </summary>
        public static string CRegisterEID {
            // This prompt pairs with CRegisterSerial. The two differ only in whether the radio is
            // identified by Encryption ID or by Serial Number.
            get {
                return ResourceManager.GetString("CRegisterEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Features.
        /// </summary>
        public static string CRegisterFeature {
            // This getter has the same English text as CReturnFeature, but its own key, so each
            // can be translated apart.
            get {
                return ResourceManager.GetString("CRegisterFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio Information.
        /// </summary>
        public static string CRegisterInfo {
            get {
                return ResourceManager.GetString("CRegisterInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registration in Progress. DO NOT UNPLUG the radio until registration has been completed.
        /// </summary>
        public static string CRegisterProgress {
            get {
                return ResourceManager.GetString("CRegisterProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio Management Registration in Progress. DO NOT UNPLUG the radio until registration has been completed.
        /// </summary>
        public static string CRegisterRMInfo {
            get {
                return ResourceManager.GetString("CRegisterRMInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the Serial Number of the radio, and select the features in the left sub-window to register.
        /// </summary>
        public static string CRegisterSerial {
            get {
                return ResourceManager.GetString("CRegisterSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Features have been returned.
        /// </summary>
        public static string CReturnComplete {
            get {
                return ResourceManager.GetString("CReturnComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Features.
        /// </summary>
        public static string CReturnFeature {
            // The same English text as CRegisterFeature, kept under a separate key.
            get {
                return ResourceManager.GetString("CReturnFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio Information.
        /// </summary>
        public static string CReturnInfo {
            get {
                return ResourceManager.GetString("CReturnInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return in Progress. DO NOT UNPLUG the radio until the return process has been completed.
        /// </summary>
        public static string CReturnProgress {
            get {
                return ResourceManager.GetString("CReturnProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Archive Password:.
        /// </summary>
        public static string CS_ARCHIVEPASSWD {
            // Label texts that end in a colon are placed in front of a value field, so
            // translations should keep the trailing colon.
            get {
                return ResourceManager.GetString("CS_ARCHIVEPASSWD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available Memory when being rental .
        /// </summary>
        public static string CS_AVAIL_MEMORY {
            get {
                return ResourceManager.GetString("CS_AVAIL_MEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boot Software Version:.
        /// </summary>
        public static string CS_BLVER {
            get {
                return ResourceManager.GetString("CS_BLVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conventional System Alias:.
        /// </summary>
        public static string CS_CNVSYSALIA {
            // This getter differs from CS_CNVSYSALIAS only by the trailing colon, one form for a
            // field label and the other for a heading.
            get {
                return ResourceManager.GetString("CS_CNVSYSALIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conventional System Alias.
        /// </summary>
        public static string CS_CNVSYSALIAS {
            get {
                return ResourceManager.GetString("CS_CNVSYSALIAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control FPGA Version:.
        /// </summary>
        public static string CS_CTRLFPGAVER {
            get {
                return ResourceManager.GetString("CS_CTRLFPGAVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bin File Firmware ID:.
        /// </summary>
        public static string CS_FWID {
            get {
                return ResourceManager.GetString("CS_FWID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bin File Firmware Type:.
        /// </summary>
        public static string CS_FWTYPE {
            get {
                return ResourceManager.GetString("CS_FWTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bin File Firmware Version:.
        /// </summary>
        public static string CS_FWVER {
            get {
                return ResourceManager.GetString("CS_FWVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GoB Version:.
        /// </summary>
        public static string CS_GOBVERSION {
            get {
                return ResourceManager.GetString("CS_GOBVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language Packs.
        /// </summary>
        public static string CS_LANGPACK_CHART {
            get {
                return ResourceManager.GetString("CS_LANGPACK_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language Pack ID.
        /// </summary>
        public static string CS_LANGPACK_ID {
            get {
                return ResourceManager.GetString("CS_LANGPACK_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language Pack Name.
        /// </summary>
        public static string CS_LANGPACK_NAME {
            get {
                return ResourceManager.GetString("CS_LANGPACK_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language Pack Size.
        /// </summary>
        public static string CS_LANGPACK_SIZE {
            get {
                return ResourceManager.GetString("CS_LANGPACK_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language Pack Type.
        /// </summary>
        public static string CS_LANGPACK_TYPE {
            get {
                return ResourceManager.GetString("CS_LANGPACK_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language Pack Version.
        /// </summary>
        public static string CS_LANGPACK_VER {
            get {
                return ResourceManager.GetString("CS_LANGPACK_VER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mac Address.
        /// </summary>
        public static string CS_MACADDRESS {
            get {
                return ResourceManager.GetString("CS_MACADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory Usage.
        /// </summary>
        public static string CS_MEMORY_CHART {
            get {
                return ResourceManager.GetString("CS_MEMORY_CHART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PSDT Version:.
        /// </summary>
        public static string CS_PSDTVER {
            get {
                return ResourceManager.GetString("CS_PSDTVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireline FPGA Version:.
        /// </summary>
        public static string CS_WLFPGAVER {
            get {
                return ResourceManager.GetString("CS_WLFPGAVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSQ:.
        /// </summary>
        public static string CSQ {
            get {
                return ResourceManager.GetString("CSQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSQ Detection.
        /// </summary>
        public static string CSQDETECT {
            get {
                return ResourceManager.GetString("CSQDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan Preamble Duration.
        /// </summary>
        public static string CTMSG_SCANPREAMBLEDUR {
            get {
                return ResourceManager.GetString("CTMSG_SCANPREAMBLEDUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cumulative.
        /// </summary>
        public static string CUMULATIVE {
            get {
                return ResourceManager.GetString("CUMULATIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current.
        /// </summary>
        public static string CUR {
            get {
                return ResourceManager.GetString("CUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Language.
        /// </summary>
        public static string CURRENT_LANGUAGE {
            get {
                return ResourceManager.GetString("CURRENT_LANGUAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Make.
        /// </summary>
        public static string CURRENT_MAKE {
            get {
                return ResourceManager.GetString("CURRENT_MAKE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieve selected cell value failed.
        /// </summary>
        public static string CUSTOM_CONTEXT_ERROR {
            get {
                return ResourceManager.GetString("CUSTOM_CONTEXT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Option.
        /// </summary>
        public static string CUSTOM_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("CUSTOM_DIALOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer Configuration.
        /// </summary>
        public static string CUSTOMER_HANDOUT {
            get {
                return ResourceManager.GetString("CUSTOMER_HANDOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GemStone Radio Information.
        /// </summary>
        public static string CUSTOMVIEW_GEMSTONE_LABEL {
            get {
                return ResourceManager.GetString("CUSTOMVIEW_GEMSTONE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Malta Radio Information.
        /// </summary>
        public static string CUSTOMVIEW_MALTA_LABEL {
            get {
                return ResourceManager.GetString("CUSTOMVIEW_MALTA_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix Radio Information.
        /// </summary>
        public static string CUSTOMVIEW_MATRIX_LABEL {
            get {
                return ResourceManager.GetString("CUSTOMVIEW_MATRIX_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phoenix Radio Information.
        /// </summary>
        public static string CUSTOMVIEW_PHOENIX_LABEL {
            get {
                return ResourceManager.GetString("CUSTOMVIEW_PHOENIX_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Registered.
        /// </summary>
        public static string CViewRegisteredDevices {
            get {
                return ResourceManager.GetString("CViewRegisteredDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to convert Hex String To Byte failed.
        /// </summary>
        public static string CVTHEXSTRINGTOBYTEFAILED {
            get {
                return ResourceManager.GetString("CVTHEXSTRINGTOBYTEFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cypher dual board detected. Please refer to the 0C.40 command in Reference Manual for modifying the board configuration.
        /// </summary>
        public static string CYPHER_DUALBOARD_DETECTED {
            // The 0C.40 command reference is part of the text shown to the user and must stay
            // unchanged in every translation.
            get {
                return ResourceManager.GetString("CYPHER_DUALBOARD_DETECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cypher single board detected. Please refer to the 0C.40 command in Reference Manual for modifying the board configuration.
        /// </summary>
        public static string CYPHER_SINGLEBOARD_CONFIGURATION {
            get {
                return ResourceManager.GetString("CYPHER_SINGLEBOARD_CONFIGURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The board configuration doesn&apos;t match the radio hardware configuration.
        /// </summary>
        public static string CYPHERBOARDCONFIGURATION_NOT_MATCH {
            get {
                return ResourceManager.GetString("CYPHERBOARDCONFIGURATION_NOT_MATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Lists.
        /// </summary>
        public static string DATA_LISTS {
            get {
                return ResourceManager.GetString("DATA_LISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert.
        /// </summary>
        public static string DATA_REVERT_PER_LIST_DLH_TYPE {
            // Several revert keys share the same English text "Revert" but are kept apart, so each
            // setting can be worded differently per culture.
            get {
                return ResourceManager.GetString("DATA_REVERT_PER_LIST_DLH_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert.
        /// </summary>
        public static string DATA_REVERT_PER_LIST_DLT_TYPE {
            get {
                return ResourceManager.GetString("DATA_REVERT_PER_LIST_DLT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data and Squelch.
        /// </summary>
        public static string DATAANDSQUELCH {
            get {
                return ResourceManager.GetString("DATAANDSQUELCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data RX plugin failed to save image.
        /// </summary>
        public static string DATAIMAGEMISSING {
            get {
                return ResourceManager.GetString("DATAIMAGEMISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data or Squelch Tailoring.
        /// </summary>
        public static string DATAORSQCHORSELSQCH {
            get {
                return ResourceManager.GetString("DATAORSQCHORSELSQCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data PTT Tailoring.
        /// </summary>
        public static string DATAPTT {
            get {
                return ResourceManager.GetString("DATAPTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert.
        /// </summary>
        public static string DATAREVERT {
            get {
                return ResourceManager.GetString("DATAREVERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert.
        /// </summary>
        public static string DATAREVERT_CPCTRTEN {
            get {
                return ResourceManager.GetString("DATAREVERT_CPCTRTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert.
        /// </summary>
        public static string DATAREVERT_PERSIT {
            get {
                return ResourceManager.GetString("DATAREVERT_PERSIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert.
        /// </summary>
        public static string DATAREVERT_PERSIT_Zone {
            get {
                return ResourceManager.GetString("DATAREVERT_PERSIT_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert Password Size below .
        /// </summary>
        public static string DATAREVERT_SCHGPSWDSZ_GUI {
            get {
                return ResourceManager.GetString("DATAREVERT_SCHGPSWDSZ_GUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data ROUTIP Tailoring.
        /// </summary>
        public static string DATAROUTIP {
            get {
                return ResourceManager.GetString("DATAROUTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Routing Outbound Tailoring.
        /// </summary>
        public static string DATAROUTOB {
            get {
                return ResourceManager.GetString("DATAROUTOB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered data table name already exists, please input a different name.
        /// </summary>
        public static string DATATABLEEXISTS {
            get {
                return ResourceManager.GetString("DATATABLEEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The entered data table name doesn&apos;t exist, please input a valid name.
        /// </summary>
        public static string DATATABLENOTEXIST {
            get {
                return ResourceManager.GetString("DATATABLENOTEXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to d/m/y.
        /// </summary>
        public static string DATE_FORMAT {
            // This is display text for a date pattern, not a .NET format string. Passing it to
            // DateTime.ToString would not give day/month/year.
            get {
                return ResourceManager.GetString("DATE_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string DATE_LABEL {
            get {
                return ResourceManager.GetString("DATE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string DATE_LOG {
            get {
                return ResourceManager.GetString("DATE_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Range:.
        /// </summary>
        public static string DATE_RANGE_STRIPE_LBL {
            get {
                return ResourceManager.GetString("DATE_RANGE_STRIPE_LBL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day Mode.
        /// </summary>
        public static string DAYMODE {
            get {
                return ResourceManager.GetString("DAYMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DB Create table failed.
        /// </summary>
        public static string DBACCESS_DB_CREATE_TABLE_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_DB_CREATE_TABLE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter Error: No database file name specified.
        /// </summary>
        public static string DBACCESS_DB_CREATION_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_DB_CREATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DBAccess Init failed.
        /// </summary>
        public static string DBACCESS_DB_INIT_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_DB_INIT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to open connection with database.
        /// </summary>
        public static string DBACCESS_DB_OPEN_CONNECTION_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_DB_OPEN_CONNECTION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to query database.
        /// </summary>
        public static string DBACCESS_DB_QUERY_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_DB_QUERY_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to upgrade the database.
        /// </summary>
        public static string DBACCESS_DB_UPGRADE_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_DB_UPGRADE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid options used. Please check with application owner about valid option(s).
        /// </summary>
        public static string DBACCESS_LICENSEDB_DB_INVALID_DATA {
            get {
                return ResourceManager.GetString("DBACCESS_LICENSEDB_DB_INVALID_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database operation failed.
        /// </summary>
        public static string DBACCESS_LICENSEDB_GENERIC_ERROR {
            get {
                return ResourceManager.GetString("DBACCESS_LICENSEDB_GENERIC_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host machine already configured.
        /// </summary>
        public static string DBACCESS_LICENSEDB_HOST_ID_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("DBACCESS_LICENSEDB_HOST_ID_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header machine information missing. Silent Install Failed, SilentInstallConfig.csv file not loaded properly.
        /// </summary>
        public static string DBACCESS_LICENSEDB_INVALID_HOST_ID {
            get {
                return ResourceManager.GetString("DBACCESS_LICENSEDB_INVALID_HOST_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to query license database.
        /// </summary>
        public static string DBACCESS_LICENSEDB_QUERY_DB_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_LICENSEDB_QUERY_DB_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host machine configuration failed.
        /// </summary>
        public static string DBACCESS_LICENSEDB_SET_HOST_ID_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_LICENSEDB_SET_HOST_ID_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to update license database.
        /// </summary>
        public static string DBACCESS_LICENSEDB_UPDATE_DB_FAILED {
            get {
                return ResourceManager.GetString("DBACCESS_LICENSEDB_UPDATE_DB_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload.
        /// </summary>
        public static string DC {
            get {
                return ResourceManager.GetString("DC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to de_de.
        /// </summary>
        public static string de_de {
            // Both the key and the value are a culture-style name. Its text is data for the
            // language list, not a sentence to translate.
            get {
                return ResourceManager.GetString("de_de", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dealer.
        /// </summary>
        public static string DEALERMODE {
            get {
                return ResourceManager.GetString("DEALERMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deassert.
        /// </summary>
        public static string DEASSERT {
            get {
                return ResourceManager.GetString("DEASSERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ,.
        /// </summary>
        public static string DECIMAL_SEPARATOR {
            // The separator comes from the resource file for each culture, not from CultureInfo.
            // In this culture it is a comma, so number text built or parsed with it must use the
            // same source on both sides.
            get {
                return ResourceManager.GetString("DECIMAL_SEPARATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decoder Definition Reference.
        /// </summary>
        public static string DecoderDefinitionReference {
            get {
                return ResourceManager.GetString("DecoderDefinitionReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decoder Definition Selections.
        /// </summary>
        public static string DecoderDefinitionSelections {
            get {
                return ResourceManager.GetString("DecoderDefinitionSelections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrypt Data File failed.
        /// </summary>
        public static string DECRYPTFILEFAILED {
            get {
                return ResourceManager.GetString("DECRYPTFILEFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deemphasis.
        /// </summary>
        public static string DEEMPH {
            get {
                return ResourceManager.GetString("DEEMPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deemphasis/Preemphasis.
        /// </summary>
        public static string DEEMPHPREEMPH {
            get {
                return ResourceManager.GetString("DEEMPHPREEMPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string DEFAULT {
            get {
                return ResourceManager.GetString("DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 900.
        /// </summary>
        public static string DEFAULT_LAUNCH_HEIGHT {
            // Window sizes are stored as text, so callers have to parse them to an integer. A
            // translation that adds a unit or a thousands separator makes that parse fail.
            get {
                return ResourceManager.GetString("DEFAULT_LAUNCH_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 715.
        /// </summary>
        public static string DEFAULT_LAUNCH_HEIGHT_RDAC {
            // This is the launch height for the RDAC window. It is paired with
            // DEFAULT_LAUNCH_WIDTH_RDAC, 711 by 715.
            get {
                return ResourceManager.GetString("DEFAULT_LAUNCH_HEIGHT_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 793.
        /// </summary>
        public static string DEFAULT_LAUNCH_HEIGHT_TUNER {
            // This is the launch height for the tuner window. It is paired with
            // DEFAULT_LAUNCH_WIDTH_TUNER, 721 by 793.
            get {
                return ResourceManager.GetString("DEFAULT_LAUNCH_HEIGHT_TUNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1390.
        /// </summary>
        public static string DEFAULT_LAUNCH_WIDTH {
            // This is the main launch width. With DEFAULT_LAUNCH_HEIGHT it gives a 1390 by 900
            // window. The value is text that must parse as an integer.
            get {
                return ResourceManager.GetString("DEFAULT_LAUNCH_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 711.
        /// </summary>
        public static string DEFAULT_LAUNCH_WIDTH_RDAC {
            // This value must stay a plain integer string. It is paired with
            // DEFAULT_LAUNCH_HEIGHT_RDAC.
            get {
                return ResourceManager.GetString("DEFAULT_LAUNCH_WIDTH_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 721.
        /// </summary>
        public static string DEFAULT_LAUNCH_WIDTH_TUNER {
            // This value must stay a plain integer string. It is paired with
            // DEFAULT_LAUNCH_HEIGHT_TUNER.
            get {
                return ResourceManager.GetString("DEFAULT_LAUNCH_WIDTH_TUNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string DEFAULT_LOG {
            get {
                return ResourceManager.GetString("DEFAULT_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RDAC Log Settings.
        /// </summary>
        public static string DEFAULT_LOG_VIEW_CHOICE {
            get {
                return ResourceManager.GetString("DEFAULT_LOG_VIEW_CHOICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default value not found.
        /// </summary>
        public static string DEFAULTNOTFOUND {
            get {
                return ResourceManager.GetString("DEFAULTNOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Languages Pack from radio failed. Please check connection, power supply.
        /// </summary>
        public static string DEL_LANGPACK_FAILED {
            get {
                return ResourceManager.GetString("DEL_LANGPACK_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Language Pack from radio failed.
        /// </summary>
        public static string DEL_LANGUAGE_PACK_FROM_RADIO_FAILED {
            get {
                return ResourceManager.GetString("DEL_LANGUAGE_PACK_FROM_RADIO_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete protected item failed. Please check connection, power supply.
        /// </summary>
        public static string DEL_SYSTEM_KEY_PROTECTED_ITEM_FAILED {
            get {
                return ResourceManager.GetString("DEL_SYSTEM_KEY_PROTECTED_ITEM_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delayed Buffered.
        /// </summary>
        public static string DELAYEDBUFFERED {
            get {
                return ResourceManager.GetString("DELAYEDBUFFERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string DELETE {
            get {
                return ResourceManager.GetString("DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete inexist item failed.
        /// </summary>
        public static string DELETE_INEXIST_ITEM {
            // The key and text keep the word "inexist" as it stands, and callers look it up by
            // that key.
            get {
                return ResourceManager.GetString("DELETE_INEXIST_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete item failed.
        /// </summary>
        public static string DELETE_ITEM_FAILED {
            get {
                return ResourceManager.GetString("DELETE_ITEM_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clicked rows will be deleted.
        /// </summary>
        public static string DELETE_ITEMS_CV {
            // The CV, GRID, LP and LV variants are separate confirmations for different list
            // controls, even where their English text is the same.
            get {
                return ResourceManager.GetString("DELETE_ITEMS_CV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected rows will be deleted.
        /// </summary>
        public static string DELETE_ITEMS_GRID {
            get {
                return ResourceManager.GetString("DELETE_ITEMS_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected language pack will be deleted.
        /// </summary>
        public static string DELETE_ITEMS_LP {
            get {
                return ResourceManager.GetString("DELETE_ITEMS_LP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected rows will be deleted.
        /// </summary>
        public static string DELETE_ITEMS_LV {
            get {
                return ResourceManager.GetString("DELETE_ITEMS_LV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string DeleteBtn {
            get {
                return ResourceManager.GetString("DeleteBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete succeeded.
        /// </summary>
        public static string DELETELANGPACK_SUCCESS {
            get {
                return ResourceManager.GetString("DELETELANGPACK_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dependency Failed.
        /// </summary>
        public static string DEPENDENCYFAILED {
            get {
                return ResourceManager.GetString("DEPENDENCYFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string DESCRIPTION {
            get {
                return ResourceManager.GetString("DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roam Configuration.
        /// </summary>
        public static string DESS_ALIA {
            // This getter shares its text with DESS_ALIAS. Each key is looked up by its own name,
            // so removing one breaks the callers that use it.
            get {
                return ResourceManager.GetString("DESS_ALIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roam Configuration.
        /// </summary>
        public static string DESS_ALIAS {
            get {
                return ResourceManager.GetString("DESS_ALIAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Signalling Revert.
        /// </summary>
        public static string DESS_DIGITEMRVRTPERSI {
            // The English text is the same as DESS_DIGITEMRVRTPERSIT, but the two keys are kept
            // apart.
            get {
                return ResourceManager.GetString("DESS_DIGITEMRVRTPERSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Signalling Revert.
        /// </summary>
        public static string DESS_DIGITEMRVRTPERSIT {
            get {
                return ResourceManager.GetString("DESS_DIGITEMRVRTPERSIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Revert.
        /// </summary>
        public static string DESS_EMALRTSE {
            // The English text is the same as DESS_EMALRTSEL, but the two keys are kept apart.
            get {
                return ResourceManager.GetString("DESS_EMALRTSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Revert.
        /// </summary>
        public static string DESS_EMALRTSEL {
            get {
                return ResourceManager.GetString("DESS_EMALRTSEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Revert Interval.
        /// </summary>
        public static string DESS_EMERIN {
            get {
                return ResourceManager.GetString("DESS_EMERIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter has no doc comment, so its text is known only from the resource file. It
        /// returns null if that file lacks the key.
        /// </summary>
        public static string DESS_EMERINT {
            get {
                return ResourceManager.GetString("DESS_EMERINT", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and DESS_EMGCYALRMTYPE differ only by the final letter of the key. Each must
        /// have its own entry in the resource file.
        /// </summary>
        public static string DESS_EMGCYALRMTYP {
            get {
                return ResourceManager.GetString("DESS_EMGCYALRMTYP", resourceCulture);
            }
        }
        
        public static string DESS_EMGCYALRMTYPE {
            get {
                return ResourceManager.GetString("DESS_EMGCYALRMTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DESS_EMHOTMIC keys come in pairs, with and without a final letter or suffix. Every
        /// key read here needs its own resource entry.
        /// </summary>
        public static string DESS_EMHOTMIC {
            get {
                return ResourceManager.GetString("DESS_EMHOTMIC", resourceCulture);
            }
        }
        
        public static string DESS_EMHOTMICCLCN {
            get {
                return ResourceManager.GetString("DESS_EMHOTMICCLCN", resourceCulture);
            }
        }
        
        public static string DESS_EMHOTMICCLCNT {
            get {
                return ResourceManager.GetString("DESS_EMHOTMICCLCNT", resourceCulture);
            }
        }
        
        public static string DESS_EMHOTMICDUR {
            get {
                return ResourceManager.GetString("DESS_EMHOTMICDUR", resourceCulture);
            }
        }
        
        public static string DESS_EMHOTMICRX {
            get {
                return ResourceManager.GetString("DESS_EMHOTMICRX", resourceCulture);
            }
        }
        
        public static string DESS_EMHOTMICRXDUR {
            get {
                return ResourceManager.GetString("DESS_EMHOTMICRXDUR", resourceCulture);
            }
        }
        
        public static string DESS_EMHOTMICTX {
            get {
                return ResourceManager.GetString("DESS_EMHOTMICTX", resourceCulture);
            }
        }
        
        public static string DESS_EMHOTMICTXDUR {
            get {
                return ResourceManager.GetString("DESS_EMHOTMICTXDUR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The retry labels and their count labels are separate keys, so a label and its number
        /// field can be translated apart.
        /// </summary>
        public static string DESS_IMPOLITERETRY {
            get {
                return ResourceManager.GetString("DESS_IMPOLITERETRY", resourceCulture);
            }
        }
        
        public static string DESS_IMPOLITERETRYNUM {
            get {
                return ResourceManager.GetString("DESS_IMPOLITERETRYNUM", resourceCulture);
            }
        }
        
        public static string DESS_POLITERETRY {
            get {
                return ResourceManager.GetString("DESS_POLITERETRY", resourceCulture);
            }
        }
        
        public static string DESS_POLITERETRYNUM {
            get {
                return ResourceManager.GetString("DESS_POLITERETRYNUM", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the detailed counterpart of CUSTOMER_HANDOUT, looked up under its own key.
        /// </summary>
        public static string DETAIL_CUSTOMER_HANDOUT {
            get {
                return ResourceManager.GetString("DETAIL_CUSTOMER_HANDOUT", resourceCulture);
            }
        }
        
        public static string DETAILED_REPORT {
            get {
                return ResourceManager.GetString("DETAILED_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this returns null rather than throwing when the key is missing
        /// for both the culture and the neutral fallback.
        /// </summary>
        public static string DETECTED {
            get {
                return ResourceManager.GetString("DETECTED", resourceCulture);
            }
        }
    }
}
