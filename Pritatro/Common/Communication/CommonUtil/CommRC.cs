namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Result and error codes of the communication layer. A name is used as the ErrorID of a
    /// CCustomException (and as its language-resource key); only SUCCESS/NO_ERROR and the
    /// time-out codes are compared as return values.
    /// </summary>
    public enum CommRC
    {
        SUCCESS = 0,
        NO_ERROR = SUCCESS,
        FAILED,
        GENERIC_FAILURE,
        CommunicationError,
        ERR_COMMUNICATION,
        CAI_ERROR_TIMEOUT,
        APP_TIMER_EXPIRED,
        APP_MMI_UNSUPPORTED,
        PWD_VERIFY_FAIL,
        RadioPasswordInvalid,
        UNSUPPORTED_PLATFORM,
        INVALID_MAP_ZONE,
        NOT_SUPPORT_ERROR,
        PROG_SEQUENCE_NULL_ERROR,
        INCONSISTENT_START_END_ADDRESS,
        DEVICE_MODE_ERROR,
        DeviceModeNotMatch,
        PARAMETER_ERROR,
        InvalidParameter,
        INVALID_SW_FILE_ERROR,
        INVALID_INPUT,
        Input_Parameter_Invalid,
        UNKNOWN_ENDIEN,
        V_VC_NOT_SUPPORT_AUDIO_FILE,
        Empty_File_Name,
        CPLUGIN_BIN_INVALID,
        CommonModelNumberNotMatch,
        OBJECT_NULL,
        RC0005_NullPointer,
        RELEASE_ID_ERROR_NUMBER,
        CommonFlashPackExceed,
        FP_PARSE_HUFF_DATA_FAIL,
        FP_PARSE_LLP_FAIL,
        FP_SAVE_HUFF_DATA_FAIL,
        FP_SAVE_LLP_FAIL,
        TOO_LARGE_FOR_FLAH,
        UNIT_NOT_SUPPORT,
        RD0002,
        RD0020,
    }
}
