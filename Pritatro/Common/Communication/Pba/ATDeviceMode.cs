using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Reply of the AT get-device-mode command.
    /// </summary>
    [Serializable]
    public class ATDeviceMode
    {
        public CommRC OperationResult { get; set; }

        public DeviceMode DevMode { get; set; }
    }
}
