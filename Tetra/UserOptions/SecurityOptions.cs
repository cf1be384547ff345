using System;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.UserOptions
{
    /// <summary>
    /// The security page of the user options.
    /// </summary>
    public static class SecurityOptions
    {
        #region Constants

        /// <summary>Options section of the security page.</summary>
        public const string SECURITY_SECTION = "OPTIONS_SECURITY_SECTION";

        /// <summary>Option holding the protection mode (name or number of ProtectionMode).</summary>
        public const string OPT_PROTECTION_MODE = "OPT_PROTECTION_MODE";

        #endregion

        /// <summary>
        /// Reads the protection mode from the options; a missing or unknown value is
        /// NonProtection.
        /// </summary>
        public static ProtectionMode RetrieveProtectionMode()
        {
            string value = OptionsDatabaseSingleton.Instance.GetValue(SECURITY_SECTION, OPT_PROTECTION_MODE, ProtectionMode.NonProtection.ToString());
            ProtectionMode mode;
            if (!string.IsNullOrEmpty(value) && Enum.TryParse(value.Trim(), true, out mode) && Enum.IsDefined(typeof(ProtectionMode), mode))
            {
                return mode;
            }

            return ProtectionMode.NonProtection;
        }
    }
}
