using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace BELVEVEX
{
    /// <summary>
    /// Rules that come from the software metadata.
    /// </summary>
    public static class MetadataFactory
    {
        /// <summary>
        /// Whether the software targetSw may be written to the radio. Only the units of an MRC
        /// suite are restricted: they must stay on their hardware platform, and outside recovery
        /// they may not go back to an older version. A name that is not a software name is
        /// refused for MRC units.
        /// </summary>
        public static bool MRCSuiteCanMigrate(IRadio radio, string radioVersion, string targetSw, bool isRecovery)
        {
            if (radio == null || radio.Profile == null || radio.Profile.RadioType != TetraRadioType.MRC)
            {
                return true;
            }
            SoftWareName target = SoftWareName.ValidateSoftWareName(targetSw);
            SoftWareName current = SoftWareName.ValidateSoftWareName(radioVersion);
            if (target == null)
            {
                return false;
            }
            if (current == null)
            {
                return isRecovery;
            }
            if (target.PlatformID != current.PlatformID)
            {
                return false;
            }
            return isRecovery || target.PureVersion >= current.PureVersion;
        }
    }
}
