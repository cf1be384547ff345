namespace Pritatro.Common.CustomException
{
    /// <summary>
    /// Error codes shared by the CPS and the native code; 003 (ErrorEnumGenerator) writes them into
    /// commonerrorcodes.h. Values start at 1, so a CommonException raised with a message only
    /// (ErrorCode 0) matches no code. Callers also raise codes that have no name here: 1263 (invalid
    /// codeplug or device ID in a request file).
    /// </summary>
    public enum CommonErrorCode
    {
        #region Licensing

        /// <summary>The licence server has no entitlement left for the feature.</summary>
        EntitlementHasBeenExhausted = 1,

        /// <summary>The licence server holds no entitlement for the feature.</summary>
        NoEntitlementFound,

        /// <summary>The licence server could not be reached.</summary>
        CanNotConnectToFlexeraServer,

        /// <summary>The licence server could not be reached and no cached entitlement exists.</summary>
        CanNotConnectToFlexeraServerAndHasNoCache,

        /// <summary>The cache holds no available entitlement.</summary>
        NoCachedAvailableEntitlements,

        /// <summary>No activated licence was found.</summary>
        NoneActivatedLicense,

        #endregion

        #region File access

        /// <summary>
        /// A file could not be read or written. 012 raises it as (CommonErrorCode)14 for the same
        /// IOException case, so the value is fixed.
        /// </summary>
        NoPermissionToWrite = 14,

        #endregion
    }
}
