using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// A device event of the discovery service.
    /// </summary>
    [Serializable]
    public class DeviceEventArgs : EventArgs
    {
        public DeviceEventArgs(DeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }

        public DeviceInfo DeviceInfo { get; private set; }
    }
}
