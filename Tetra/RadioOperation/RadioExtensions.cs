using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Shorthands on IRadio used by the radio tasks.
    /// </summary>
    public static class RadioExtensions
    {
        /// <summary>True when the radio's model is of a gemstone platform.</summary>
        public static bool IsGemstonePlatform(this IRadio radio)
        {
            return CommUtil.IsGemstonePlatform(radio);
        }

        /// <summary>Clears the radio's reboot request and releases its meet points (NewUtil.CleanUpTaskSyn).</summary>
        public static void CleanUpTaskSyn(this IRadio radio)
        {
            NewUtil.CleanUpTaskSyn(radio);
        }
    }
}
