using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.ServiceContract
{
    /// <summary>
    /// A device handed over from one service instance to another.
    /// </summary>
    [Serializable]
    public class SwitchOverEventArgs : EventArgs
    {
        public SwitchOverEventArgs(DeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }

        public DeviceInfo DeviceInfo { get; private set; }
    }
}
