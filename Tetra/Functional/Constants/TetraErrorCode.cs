namespace Tetra.Functional.Constants
{
    /// <summary>
    /// Error IDs of the functional plug-ins, used by name (ToString()) as the ErrorID of a
    /// CCustomException and as the language-resource key of its message.
    /// </summary>
    public enum TetraErrorCode
    {
        InitFileFailed,
        FailedtoOperateRegistry,
        OperateRegFailed,
        CopyFieldPathErr,
        ImportKagFailed,
        ImportKarFailed,
        RF_SECURITY_VERIFY_OLDPWD_FAIL,
        ERR_LOAD_REQUEST_FILE,
        LICENSING_INVALID_LICENSE_REQUEST_FILE,
    }
}
