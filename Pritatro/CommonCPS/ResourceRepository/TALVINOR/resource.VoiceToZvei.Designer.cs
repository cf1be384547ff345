namespace Pritatro.CommonCPS.ResourceRepository.TALVINOR {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class resource {
        
        /// <summary>
        ///   Looks up a localized string similar to VERIFY THE AMPLITUDE LEVELS BY AUDIBLE CHIRPS TO EACH OF THE INDIVIDUAL SHORT TERSTONES. THE INTERMEDIATE TERSTONES SHOULD SOUND LIKE MONOTONE TERMINATIONS ALTERNATING BETWEEN THE TWO.
        /// </summary>
        public static string VoiceInDeivceGb {
            get {
                return ResourceManager.GetString("VoiceInDeivceGb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TEST WITH TERMINATIONS. THE INTERMEDIATE TERSTONES SHOULD SOUND LIKE A TWO FREQUENCY TERMINATION ALTERNATING TO A DIFFERENT TWO FREQUENCY TERMINATION.
        /// </summary>
        public static string VoiceInPCGb {
            get {
                return ResourceManager.GetString("VoiceInPCGb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voice management.
        /// </summary>
        public static string VoiceManagement {
            get {
                return ResourceManager.GetString("VoiceManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Volume Tone.
        /// </summary>
        public static string VOLSETTONE {
            get {
                return ResourceManager.GetString("VOLSETTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ten volt supply failed.
        /// </summary>
        public static string VOLT10SUPPLYALARM {
            get {
                return ResourceManager.GetString("VOLT10SUPPLYALARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 8V Supply failure.
        /// </summary>
        public static string VOLT8SUPPLYALARM {
            get {
                return ResourceManager.GetString("VOLT8SUPPLYALARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume is controlled by the radio&apos;s volume knob or Volume UpDown buttons.
        /// </summary>
        public static string VOLUME_BUTTON {
            get {
                return ResourceManager.GetString("VOLUME_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume is controlled by the Volume UpDown buttons.
        /// </summary>
        public static string VOLUME_CHANNELUPDOWN_BUTTON {
            get {
                return ResourceManager.GetString("VOLUME_CHANNELUPDOWN_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string VOTE_TYPE {
            get {
                return ResourceManager.GetString("VOTE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voted.
        /// </summary>
        public static string VOTED {
            get {
                return ResourceManager.GetString("VOTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voter.
        /// </summary>
        public static string VOTER {
            get {
                return ResourceManager.GetString("VOTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voter ID.
        /// </summary>
        public static string VOTER_ID {
            get {
                return ResourceManager.GetString("VOTER_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vote details.
        /// </summary>
        public static string VOTING_DETAILS_FORM_TITLE {
            get {
                return ResourceManager.GetString("VOTING_DETAILS_FORM_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable.
        /// </summary>
        public static string VOTING_DISABLE {
            get {
                return ResourceManager.GetString("VOTING_DISABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable.
        /// </summary>
        public static string VOTING_ENABLE {
            get {
                return ResourceManager.GetString("VOTING_ENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable/Disable Voting Choice.
        /// </summary>
        public static string VOTING_ENABLE_DISABLE_CONTROL {
            get {
                return ResourceManager.GetString("VOTING_ENABLE_DISABLE_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voting Choice.
        /// </summary>
        public static string VOTING_ENABLE_DISABLE_CONTROL_LBL {
            get {
                return ResourceManager.GetString("VOTING_ENABLE_DISABLE_CONTROL_LBL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voting control.
        /// </summary>
        public static string VOTING_ENABLE_STATUS {
            get {
                return ResourceManager.GetString("VOTING_ENABLE_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View choice.
        /// </summary>
        public static string VOTING_LOG_VIEW_CHOICE {
            get {
                return ResourceManager.GetString("VOTING_LOG_VIEW_CHOICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        public static string VOTING_RESULT_STATUS {
            get {
                return ResourceManager.GetString("VOTING_RESULT_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status update service rate(200-2000ms).
        /// </summary>
        public static string VOTING_STATUS_UPDATE_RATE {
            get {
                return ResourceManager.GetString("VOTING_STATUS_UPDATE_RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status update service rate.
        /// </summary>
        public static string VOTING_STATUS_UPDATE_RATE_CONTROL {
            get {
                return ResourceManager.GetString("VOTING_STATUS_UPDATE_RATE_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result refreshing rate(ms).
        /// </summary>
        public static string VOTING_STATUS_UPDATE_RATE_CONTROL_LBL {
            get {
                return ResourceManager.GetString("VOTING_STATUS_UPDATE_RATE_CONTROL_LBL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADJUST THE VOX SENSITIVITY FOR APX700.
        /// </summary>
        public static string VOXLEVEL1 {
            get {
                return ResourceManager.GetString("VOXLEVEL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADJUST THE MIC BIAS CURRENT FOR APX700.
        /// </summary>
        public static string VOXLEVEL2 {
            get {
                return ResourceManager.GetString("VOXLEVEL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADJUST THE OTAP MOD OUTPUT LEVEL TO 0.1 DB AFTER.
        /// </summary>
        public static string VOXLEVEL3 {
            get {
                return ResourceManager.GetString("VOXLEVEL3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WRITE CAL TABLE B.
        /// </summary>
        public static string VOXLEVEL4 {
            get {
                return ResourceManager.GetString("VOXLEVEL4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOTE - THE VEII TONES FILTER SHOULD BE AS FOLLOWS.
        /// </summary>
        public static string VOXLEVEL5 {
            get {
                return ResourceManager.GetString("VOXLEVEL5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2- POWER KEY1 SINGLETONE1 SINGLETONE2 KEY2.
        /// </summary>
        public static string VOXLEVEL6 {
            get {
                return ResourceManager.GetString("VOXLEVEL6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VSWR failed.
        /// </summary>
        public static string VSWR_ALARM_EMAIL {
            get {
                return ResourceManager.GetString("VSWR_ALARM_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VSWR failure.
        /// </summary>
        public static string VSWRALARM {
            get {
                return ResourceManager.GetString("VSWRALARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VSWR Major failed.
        /// </summary>
        public static string VSWRMAJORALARM {
            get {
                return ResourceManager.GetString("VSWRMAJORALARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VSWR Minor failed.
        /// </summary>
        public static string VSWRMINORALARM {
            get {
                return ResourceManager.GetString("VSWRMINORALARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string WARNING_MESSAGE {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string WARNING_MESSAGE_VA {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_VA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Will create a vote scan list!.
        /// </summary>
        public static string WARNING_MESSAGE_VOTESCAN {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_VOTESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some parameters are invalid. Do you want to save using those as your preference? It may fail to save to CP file if you don&apos;t update the invalid parameters correctly..
        /// </summary>
        public static string WARNING_SAVEAS_TEMPLATE_CLOSING {
            get {
                return ResourceManager.GetString("WARNING_SAVEAS_TEMPLATE_CLOSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window Size.
        /// </summary>
        public static string WDWSZ_HDR {
            get {
                return ResourceManager.GetString("WDWSZ_HDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string WELCOME_IMAGE_INVALID {
            get {
                return ResourceManager.GetString("WELCOME_IMAGE_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireline board is not available.
        /// </summary>
        public static string WIRELINE_BOARD_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("WIRELINE_BOARD_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireline Mute.
        /// </summary>
        public static string WIRELINEMUTE {
            get {
                return ResourceManager.GetString("WIRELINEMUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireline VA ND DL 1(Bandit).
        /// </summary>
        public static string WIRELINEVANDDL1_BANDIT {
            get {
                return ResourceManager.GetString("WIRELINEVANDDL1_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireline VA ND DL 1(FrontPanel).
        /// </summary>
        public static string WIRELINEVANDDL1_REP {
            get {
                return ResourceManager.GetString("WIRELINEVANDDL1_REP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireline VA ND DL 2(Bandit).
        /// </summary>
        public static string WIRELINEVANDDL2_BANDIT {
            get {
                return ResourceManager.GetString("WIRELINEVANDDL2_BANDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireline VA ND DL 2(FrontPanel).
        /// </summary>
        public static string WIRELINEVANDDL2_REP {
            get {
                return ResourceManager.GetString("WIRELINEVANDDL2_REP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WL Mode.
        /// </summary>
        public static string WL_BR_WL2W4WMODE {
            get {
                return ResourceManager.GetString("WL_BR_WL2W4WMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line Impedance.
        /// </summary>
        public static string WL_BR_WLLINEIMPE {
            get {
                return ResourceManager.GetString("WL_BR_WLLINEIMPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write failed..
        /// </summary>
        public static string WRITE_DEVICE_FAILED {
            get {
                return ResourceManager.GetString("WRITE_DEVICE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Device Information and Device Configuration data successful, but need Auto-Correct.
        /// </summary>
        public static string WRITE_DEVICE_SUCCESSFUL_NEED_AUTOCORRECT {
            get {
                return ResourceManager.GetString("WRITE_DEVICE_SUCCESSFUL_NEED_AUTOCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Device Information and Device Configuration data successful.
        /// </summary>
        public static string WRITE_DEVICE_SUCCESSFULL {
            get {
                return ResourceManager.GetString("WRITE_DEVICE_SUCCESSFULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to write Device Information and Device Configuration data to radio..
        /// </summary>
        public static string WRITE_DEVICEINFOCONFIG_FAILED {
            get {
                return ResourceManager.GetString("WRITE_DEVICEINFOCONFIG_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write failed .
        /// </summary>
        public static string WRITE_FILE_FAILED {
            get {
                return ResourceManager.GetString("WRITE_FILE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to write language package to radio..
        /// </summary>
        public static string WRITE_LANGPACK_FAILED {
            get {
                return ResourceManager.GetString("WRITE_LANGPACK_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %010SEND_WRITE.
        /// </summary>
        public static string WRITE_LOG {
            get {
                return ResourceManager.GetString("WRITE_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operation is invalid..
        /// </summary>
        public static string WRITEOPERATION_IS_INVALID {
            get {
                return ResourceManager.GetString("WRITEOPERATION_IS_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to write XML data to radio!.
        /// </summary>
        public static string WRITEXMLTOISHFAILED {
            get {
                return ResourceManager.GetString("WRITEXMLTOISHFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalide data for ISH Type set.
        /// </summary>
        public static string WRONG_ISH_TYPESET_DATA {
            get {
                return ResourceManager.GetString("WRONG_ISH_TYPESET_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong return value from FLD.
        /// </summary>
        public static string WRONG_RETURN_VALUE_FROM_FLD {
            get {
                return ResourceManager.GetString("WRONG_RETURN_VALUE_FROM_FLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong ArrayList format.
        /// </summary>
        public static string WRONGARRAYLISTFORMAT {
            get {
                return ResourceManager.GetString("WRONGARRAYLISTFORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codeplug is not matched with the type of the specific device, please load the matching codeplug.
        /// </summary>
        public static string WRONGCODEPLUG {
            get {
                return ResourceManager.GetString("WRONGCODEPLUG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong device data.
        /// </summary>
        public static string WRONGDEVICEDATA {
            get {
                return ResourceManager.GetString("WRONGDEVICEDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pack format is wrong..
        /// </summary>
        public static string WRONGINPACKXML {
            get {
                return ResourceManager.GetString("WRONGINPACKXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The item doesn&apos;t match its parn type in the file.
        /// </summary>
        public static string WRONGINTYPEXML {
            get {
                return ResourceManager.GetString("WRONGINTYPEXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Common_PartNumber[{0}] isn&apos;t a valid partnumber.
        /// </summary>
        public static string WRONGPL {
            get {
                return ResourceManager.GetString("WRONGPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The range is wrong..
        /// </summary>
        public static string WRONGRANGE {
            get {
                return ResourceManager.GetString("WRONGRANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong range type.
        /// </summary>
        public static string WRONGRANGETYPE {
            get {
                return ResourceManager.GetString("WRONGRANGETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type name in XML is wrong with the device type name.
        /// </summary>
        public static string WRONGTYPENAME {
            get {
                return ResourceManager.GetString("WRONGTYPENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap X_ICON {
            get {
                object obj = ResourceManager.GetObject("X_ICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The bundle size is wider than the bandwidth, please increase the XCMP bandwidth and try again!.
        /// </summary>
        public static string XCMP_BUNDLE_SIZE_NOT_ENOUGH {
            get {
                return ResourceManager.GetString("XCMP_BUNDLE_SIZE_NOT_ENOUGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Buffer Size Not Enough.
        /// </summary>
        public static string XCMP_ERROR_RESULT_BUFFER_SIZE_NOT_ENOUGH {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_BUFFER_SIZE_NOT_ENOUGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Failure.
        /// </summary>
        public static string XCMP_ERROR_RESULT_FAILURE {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Flash Write Failure.
        /// </summary>
        public static string XCMP_ERROR_RESULT_FLASH_WRITE_FAILURE {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_FLASH_WRITE_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Incorrect Mode.
        /// </summary>
        public static string XCMP_ERROR_RESULT_INCORRECT_MODE {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_INCORRECT_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Invalid Parameter.
        /// </summary>
        public static string XCMP_ERROR_RESULT_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_INVALID_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Insufficient Partition Space.
        /// </summary>
        public static string XCMP_ERROR_RESULT_ISH_INSUFFICIENT_PARTITION_SPACE {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_ISH_INSUFFICIENT_PARTITION_SPACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Item Not Found.
        /// </summary>
        public static string XCMP_ERROR_RESULT_ISH_ITEM_NOT_FOUND {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_ISH_ITEM_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Offset Out Of Range.
        /// </summary>
        public static string XCMP_ERROR_RESULT_ISH_OFFSET_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_ISH_OFFSET_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Partition Does Not Exist.
        /// </summary>
        public static string XCMP_ERROR_RESULT_ISH_PARTITION_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_ISH_PARTITION_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Partition Read Only.
        /// </summary>
        public static string XCMP_ERROR_RESULT_ISH_PARTITION_READ_ONLY {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_ISH_PARTITION_READ_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Reorg Needed.
        /// </summary>
        public static string XCMP_ERROR_RESULT_ISH_REORG_NEEDED {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_ISH_REORG_NEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Opcode Not Supported.
        /// </summary>
        public static string XCMP_ERROR_RESULT_OPCODE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_OPCODE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Reply Too Big.
        /// </summary>
        public static string XCMP_ERROR_RESULT_REPLY_TOO_BIG {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_REPLY_TOO_BIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Security Locked.
        /// </summary>
        public static string XCMP_ERROR_RESULT_SECURITY_LOCKED {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_SECURITY_LOCKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result SoftPot Operation Not Supported.
        /// </summary>
        public static string XCMP_ERROR_RESULT_SOFTPOT_OPERATION_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_SOFTPOT_OPERATION_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result SoftPot Type Not Supported.
        /// </summary>
        public static string XCMP_ERROR_RESULT_SOFTPOT_TYPE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_SOFTPOT_TYPE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result SoftPot Value Out Of Range.
        /// </summary>
        public static string XCMP_ERROR_RESULT_SOFTPOT_VALUE_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_SOFTPOT_VALUE_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Unpack Reply Failure.
        /// </summary>
        public static string XCMP_ERROR_RESULT_UNPACK_REPLY_FAILURE {
            get {
                return ResourceManager.GetString("XCMP_ERROR_RESULT_UNPACK_REPLY_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XCMPConnect failed..
        /// </summary>
        public static string XCMP_GENERICFAILURE {
            get {
                return ResourceManager.GetString("XCMP_GENERICFAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is recommended to read and write multiple items alone..
        /// </summary>
        public static string XCMP_MIX_BUNDLE_SINGLE {
            get {
                return ResourceManager.GetString("XCMP_MIX_BUNDLE_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data to send.
        /// </summary>
        public static string XCMP_NO_DATA_TO_SEND {
            get {
                return ResourceManager.GetString("XCMP_NO_DATA_TO_SEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XCMP_OutOfMemory.
        /// </summary>
        public static string XCMP_OUTOFMEMORY {
            get {
                return ResourceManager.GetString("XCMP_OUTOFMEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Result Unpack Reply Failure.
        /// </summary>
        public static string XCMP_UNPACK_FAILURE {
            get {
                return ResourceManager.GetString("XCMP_UNPACK_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The xml file can&apos;t be found, please be sure of the folder and the xml filename!.
        /// </summary>
        public static string XMLFILENOTFOUND {
            get {
                return ResourceManager.GetString("XMLFILENOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_ALREADY_CONNECTED.
        /// </summary>
        public static string XNL_ALREADY_CONNECTED {
            get {
                return ResourceManager.GetString("XNL_ALREADY_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  ASSIGN now allowed.
        /// </summary>
        public static string XNL_ASSINGNOTALLOWED {
            get {
                return ResourceManager.GetString("XNL_ASSINGNOTALLOWED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close not required.
        /// </summary>
        public static string XNL_CLOSE_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("XNL_CLOSE_NOT_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect Failure. .
        /// </summary>
        public static string XNL_CONNECT_FAILURE {
            get {
                return ResourceManager.GetString("XNL_CONNECT_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy now allowed.
        /// </summary>
        public static string XNL_COPYNOTALLOWED {
            get {
                return ResourceManager.GetString("XNL_COPYNOTALLOWED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_GENERIC_FAILURE.
        /// </summary>
        public static string XNL_GENERICFAILURE {
            get {
                return ResourceManager.GetString("XNL_GENERICFAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_INVALID_ARGUMENT.
        /// </summary>
        public static string XNL_INVALID_ARGUMENT {
            get {
                return ResourceManager.GetString("XNL_INVALID_ARGUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Handle/no data.
        /// </summary>
        public static string XNL_INVALID_DATA {
            get {
                return ResourceManager.GetString("XNL_INVALID_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_MUTEX_FAILURE.
        /// </summary>
        public static string XNL_MUTEX_FAILURE {
            get {
                return ResourceManager.GetString("XNL_MUTEX_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_MUTEX_FAILURE.
        /// </summary>
        public static string XNL_NOT_DUAL_BOARD {
            get {
                return ResourceManager.GetString("XNL_NOT_DUAL_BOARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_NOT_INITIALIZED.
        /// </summary>
        public static string XNL_NOT_INITIALIZED {
            get {
                return ResourceManager.GetString("XNL_NOT_INITIALIZED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_OS_FAILURE.
        /// </summary>
        public static string XNL_OS_FAILURE {
            get {
                return ResourceManager.GetString("XNL_OS_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out of memory.
        /// </summary>
        public static string XNL_OUTOFMEMORY {
            get {
                return ResourceManager.GetString("XNL_OUTOFMEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Type Mismatch.
        /// </summary>
        public static string XNL_RADIO_TYPE_MISMATCH {
            get {
                return ResourceManager.GetString("XNL_RADIO_TYPE_MISMATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_RECV_MESSAGE_FAILURE.
        /// </summary>
        public static string XNL_RECV_MESSAGE_FAILURE {
            get {
                return ResourceManager.GetString("XNL_RECV_MESSAGE_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XNL_SEND_MESSAGE_FAILURE.
        /// </summary>
        public static string XNL_SEND_MESSAGE_FAILURE {
            get {
                return ResourceManager.GetString("XNL_SEND_MESSAGE_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XTMICAudio.
        /// </summary>
        public static string XTMICAUDIO {
            get {
                return ResourceManager.GetString("XTMICAUDIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string zh_cn {
            get {
                return ResourceManager.GetString("zh_cn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string zh_zn {
            get {
                return ResourceManager.GetString("zh_zn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HEX DLH required for this station alias / station route .
        /// </summary>
        public static string ZN_PER_ASGN_DLH_TYPE {
            get {
                return ResourceManager.GetString("ZN_PER_ASGN_DLH_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HEX DLT required for this station alias / station route .
        /// </summary>
        public static string ZN_PER_ASGN_DLT_TYPE {
            get {
                return ResourceManager.GetString("ZN_PER_ASGN_DLT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone Items.
        /// </summary>
        public static string ZoneItems {
            get {
                return ResourceManager.GetString("ZoneItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows scrolling between zones.
        /// </summary>
        public static string ZONESCROLL {
            get {
                return ResourceManager.GetString("ZONESCROLL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone change option allows the user to select a specific behavior when changing zones.
        /// </summary>
        public static string ZONETOGGLE {
            get {
                return ResourceManager.GetString("ZONETOGGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone Persistence.
        /// </summary>
        public static string ZP_PERSIT {
            get {
                return ResourceManager.GetString("ZP_PERSIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone Persistence.
        /// </summary>
        public static string ZP_PERSITID {
            get {
                return ResourceManager.GetString("ZP_PERSITID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone aliases.
        /// </summary>
        public static string ZP_ZONEALIA {
            get {
                return ResourceManager.GetString("ZP_ZONEALIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone Alias.
        /// </summary>
        public static string ZP_ZONEALIAS {
            get {
                return ResourceManager.GetString("ZP_ZONEALIAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone Favorite (Lite).
        /// </summary>
        public static string ZP_ZVFNLITE {
            get {
                return ResourceManager.GetString("ZP_ZVFNLITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone Favorite (Lite).
        /// </summary>
        public static string ZP_ZVFNLITEM {
            get {
                return ResourceManager.GetString("ZP_ZVFNLITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZVEI1.
        /// </summary>
        public static string ZVEI1 {
            get {
                return ResourceManager.GetString("ZVEI1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZVEI2.
        /// </summary>
        public static string ZVEI2 {
            get {
                return ResourceManager.GetString("ZVEI2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZVEI3.
        /// </summary>
        public static string ZVEI3 {
            get {
                return ResourceManager.GetString("ZVEI3", resourceCulture);
            }
        }
    }
}
