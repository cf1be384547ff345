/*
 * Adapts the simulated device service to the discovery contract. StartDiscovery subscribes to the
 * service's attach and detach events at most once per instance and then starts the service's own
 * discovery, so events raised after that reach the callback. ListConnectedDevices gives the
 * current radios, converted by SimulatedDeviceOperations.ToDeviceInfo.
 */
using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.ServiceContract;
using Pritatro.Common.CustomException;
using Stubs.DeviceService;

namespace Tetra.Comm.CccProxy
{
    /// <summary>
    /// IDeviceDiscovery over the simulated device service: its attach and detach events become
    /// OnDeviceConnected/OnDeviceLost callbacks with a TetraDeviceInfo.
    /// </summary>
    internal class SimulatedDeviceDiscovery : IDeviceDiscovery
    {
        private readonly SimulatedDeviceService _service;
        private readonly IDiscoveryServiceEvent _callback;
        private bool _subscribed;

        public SimulatedDeviceDiscovery(SimulatedDeviceService service, IDiscoveryServiceEvent callback)
        {
            _service = service;
            _callback = callback;
        }

        public void StartDiscovery(ProductFamily family, WorkMode mode)
        {
            // The flag stops a repeated StartDiscovery from adding the handlers again, which would
            // report each attach or detach twice.
            if (!_subscribed)
            {
                _subscribed = true;
                _service.RadioAttached += radio => _callback.OnDeviceConnected(new DeviceEventArgs(SimulatedDeviceOperations.ToDeviceInfo(radio)));
                _service.RadioDetached += radio => _callback.OnDeviceLost(new DeviceEventArgs(SimulatedDeviceOperations.ToDeviceInfo(radio)));
            }
            _service.StartDiscovery();
        }

        /// <summary>
        /// The family argument is not read; every radio the service lists is returned.
        /// </summary>
        public List<DeviceInfo> ListConnectedDevices(int family)
        {
            List<DeviceInfo> list = new List<DeviceInfo>();
            foreach (RadioDescription radio in _service.ListRadios())
            {
                list.Add(SimulatedDeviceOperations.ToDeviceInfo(radio));
            }
            return list;
        }
    }
}
