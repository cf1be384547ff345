using System;
using System.Reflection;
using Pritatro.Common.Communication.SequenceManager;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// The process-wide device manager. It is created on first use from the class named by
    /// DeviceManagerClass (017's DeviceManagerHL), and device discovery is started then, so the
    /// devices present are listed before anyone subscribes to the device events.
    /// </summary>
    public static class DeviceManagerSingleton
    {
        private static readonly object _syncObj = new object();
        private static IDeviceManager _instance;

        static DeviceManagerSingleton()
        {
            DeviceManagerClass = "Tetra.Comm.Proxy.DeviceManagerHL";
        }

        /// <summary>Full name of the IDeviceManager class, in this assembly or assembly-qualified.</summary>
        public static string DeviceManagerClass { get; set; }

        public static IDeviceManager Instance
        {
            get
            {
                lock (_syncObj)
                {
                    if (_instance == null)
                    {
                        Type type = Type.GetType(DeviceManagerClass, false) ?? Assembly.GetExecutingAssembly().GetType(DeviceManagerClass, true);
                        IDeviceManager manager = (IDeviceManager)Activator.CreateInstance(type);
                        _instance = manager;
                        if (!manager.SynStartCCC())
                        {
                            CommLoggerManager.GetLogger("DeviceManager").Error("The device service is unavailable; no radio will be listed.");
                        }
                    }
                    return _instance;
                }
            }
        }
    }
}
