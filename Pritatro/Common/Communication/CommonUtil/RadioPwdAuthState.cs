/*
 * Eighteen password-protection and authentication states, each with its own value and no aliases,
 * so no two names compare equal.
 */
namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Password protection and authentication state of a radio.
    /// </summary>
    public enum RadioPwdAuthState
    {
        /// <summary>
        /// Zero, so an unset field or default value reads as Unknown.
        /// </summary>
        Unknown = 0,
        NOT_PROTECTED,
        NotNecessary,
        PlainMode,
        Required,
        Optional,
        Enabled,
        Supported,
        Shared,
        NOT_AUTH,
        AUTH_OK,
        Authorized,
        PwdAuthenticated,
        ARchecked,
        AUTH_FAILED,
        Locked,
        WaitForChange,
        ChangeSuccess,
    }
}
