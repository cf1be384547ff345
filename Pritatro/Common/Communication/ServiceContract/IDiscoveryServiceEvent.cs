using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.ServiceContract
{
    /// <summary>
    /// Callbacks of the discovery service to its client.
    /// </summary>
    public interface IDiscoveryServiceEvent
    {
        /// <summary>A device was attached, or is announced again after a mode change.</summary>
        void OnDeviceConnected(DeviceEventArgs args);

        /// <summary>A device was detached (unplugged, powered off, rebooting).</summary>
        void OnDeviceLost(DeviceEventArgs args);
    }
}
