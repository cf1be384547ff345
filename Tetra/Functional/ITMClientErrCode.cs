namespace Tetra.Functional
{
    /// <summary>
    /// Result of an "-itm" command. The numeric value is written into the result XML and used as
    /// the process exit code, so OK is 0 and NONE (nothing run yet) is negative.
    /// </summary>
    public enum ITMClientErrCode
    {
        NONE = -1,
        OK = 0,
        Cancel,
        FILE_NOT_FOUND,
        FILE_OPEN_FAILED,
        FILE_WRITE_FAILED,
        FILE_IS_PROTECTED,
        INVALID_CP_VERSION,
        INVALID_INPUT_PARAM,
        INVALID_PASSWORD,
        INVALID_RELEASE_PACKAGE,
        OUTPUT_PARAM_MISSED,
        PACKAGE_IS_HIGHER_THAN_CPS,
        RESTR_EDITOR_OPEN_FAILED,
        TEMPORARY_STRYKER_CUSTOM_PROFILE_ERROR,
        UNKNOWN_CPS_ERROR,
    }
}
