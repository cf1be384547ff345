using Pritatro.Common.Communication.SequenceManager;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// The one-argument ConnectRadio that radio operations call (better: an overload on
    /// IDeviceManager).
    /// </summary>
    public static class DeviceManagerExtensions
    {
        /// <summary>Milliseconds ConnectRadio(cpuID) waits for the radio.</summary>
        public const int DefaultConnectTimeout = 30000;

        /// <summary>Connects the radio, waiting up to DefaultConnectTimeout.</summary>
        public static IRadio ConnectRadio(this IDeviceManager manager, string cpuID)
        {
            return manager.ConnectRadio(cpuID, DefaultConnectTimeout);
        }

        /// <summary>Reads the radio's device information again, as a manual (user-requested) update.</summary>
        public static void ResetDeviceInfo(this IDeviceManager manager, IRadio radio, bool bNotifyDevChange, bool bNotifyInfoChange)
        {
            manager.ResetDeviceInfo(radio, bNotifyDevChange, bNotifyInfoChange, Pritatro.Common.Communication.CommonUtil.InfoUpdateSource.Manual);
        }
    }
}
