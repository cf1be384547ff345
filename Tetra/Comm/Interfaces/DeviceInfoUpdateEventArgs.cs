using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// The information of a device changed.
    /// </summary>
    public class DeviceInfoUpdateEventArgs : EventArgs
    {
        public DeviceInfoUpdateEventArgs(CpsDeviceInfoEventArgs info, InfoUpdateSource updateSource)
        {
            cpsDeviceInfo = info;
            UpdateSource = updateSource;
        }

        /// <summary>The new information (a copy).</summary>
        public CpsDeviceInfoEventArgs cpsDeviceInfo { get; private set; }

        public InfoUpdateSource UpdateSource { get; private set; }
    }
}
