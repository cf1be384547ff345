using System;
using System.IO;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SecurityUtil;
using Pritatro.Common.Communication.ServiceContract;
using Stubs.DeviceService;

namespace Tetra.Comm.CccProxy
{
    /// <summary>
    /// Hands out the clients of the device service. The service is the simulated device service
    /// of stubs/DeviceService (the radios of its settings file), chosen by the setting
    /// CPS_DEVICE_SERVICE ("Simulated", the default, or "None" for no service); the settings file
    /// is CPS_DEVICE_SERVICE_SETTINGS or SimulatedRadios.xml beside the program.
    /// </summary>
    public class DeviceServiceManager
    {
        private static readonly object _syncObj = new object();
        private static DeviceServiceManager _instance;
        private SimulatedDeviceService _service;

        private DeviceServiceManager()
        {
        }

        public static DeviceServiceManager Instance()
        {
            lock (_syncObj)
            {
                if (_instance == null)
                {
                    _instance = new DeviceServiceManager();
                }
                return _instance;
            }
        }

        /// <summary>Settings file of the simulated radios (settable before the first client is made).</summary>
        public static string SettingsFile { get; set; }

        /// <summary>Raw device changes of the service (device info, attached), for PnPMsgDetector.</summary>
        public event Action<TetraDeviceInfo, bool> DeviceChanged;

        /// <summary>The operation client calling back to serviceEvent; null when there is no service.</summary>
        public IDeviceOperations GetDeviceOperationClient(IOperationServiceEvent serviceEvent)
        {
            SimulatedDeviceService service = Service;
            return service == null ? null : new SimulatedDeviceOperations(service, serviceEvent);
        }

        /// <summary>The discovery client calling back to discoveryEvent; null when there is no service.</summary>
        public IDeviceDiscovery GetDeviceDiscoveryClient(IDiscoveryServiceEvent discoveryEvent)
        {
            SimulatedDeviceService service = Service;
            return service == null ? null : new SimulatedDeviceDiscovery(service, discoveryEvent);
        }

        private SimulatedDeviceService Service
        {
            get
            {
                lock (_syncObj)
                {
                    if (_service == null)
                    {
                        string kind = Environment.GetEnvironmentVariable("CPS_DEVICE_SERVICE");
                        if (string.Equals(kind, "None", StringComparison.OrdinalIgnoreCase))
                        {
                            return null;
                        }
                        string file = SettingsFile ?? Environment.GetEnvironmentVariable("CPS_DEVICE_SERVICE_SETTINGS")
                            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulatedRadios.xml");
                        _service = SimulatedDeviceService.Load(file);
                        _service.RadioAttached += radio => OnDeviceChanged(radio, true);
                        _service.RadioDetached += radio => OnDeviceChanged(radio, false);
                    }
                    return _service;
                }
            }
        }

        private void OnDeviceChanged(RadioDescription radio, bool attached)
        {
            Action<TetraDeviceInfo, bool> handler = DeviceChanged;
            if (handler != null)
            {
                handler(SimulatedDeviceOperations.ToDeviceInfo(radio), attached);
            }
        }
    }
}
