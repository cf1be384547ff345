using System;
using System.Collections.Generic;
using Tetra.Comm.Interfaces;

namespace Pritatro.Common.Communication.SequenceManager
{
    /// <summary>
    /// Watches the device manager for one kind of device event (attach or detach) of one radio,
    /// matched by CPU ID or by the physical location of its profile. EventOccurred turns true
    /// once such an event arrives between StartMonitor and StopMonitor.
    /// </summary>
    public class MonitorDevChange
    {
        private readonly string _cpuId;
        private readonly string _physicalLocation;
        private readonly DeviceEventType _eventType;
        private volatile bool _eventOccurred;

        public MonitorDevChange(IRadio radio, DeviceEventType eventType)
        {
            if (radio == null)
            {
                throw new ArgumentNullException("radio");
            }
            _cpuId = radio.CpuID;
            _physicalLocation = radio.Profile != null ? radio.Profile.PhysicalLocation : null;
            _eventType = eventType;
        }

        /// <summary>True once a matching event arrived.</summary>
        public bool EventOccurred
        {
            get { return _eventOccurred; }
        }

        public void StartMonitor()
        {
            _eventOccurred = false;
            DeviceManagerSingleton.Instance.DeviceChangedEvent += OnDeviceChanged;
        }

        public void StopMonitor()
        {
            DeviceManagerSingleton.Instance.DeviceChangedEvent -= OnDeviceChanged;
        }

        private void OnDeviceChanged(object sender, DeviceChangedEventArgs e)
        {
            if (e == null || e.AttachType != _eventType || e.HwInfoList == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IHwProfile> info in e.HwInfoList)
            {
                if ((!string.IsNullOrEmpty(_cpuId) && _cpuId == info.Key)
                    || (!string.IsNullOrEmpty(_physicalLocation) && info.Value != null && info.Value.PhysicalLocation == _physicalLocation))
                {
                    _eventOccurred = true;
                    return;
                }
            }
        }
    }
}
