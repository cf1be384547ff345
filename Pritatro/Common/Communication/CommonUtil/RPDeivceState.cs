using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// State to set on a repeater/RP interface by AT command.
    /// </summary>
    [Serializable]
    public class RPDeivceState
    {
        public DeviceMode Mode { get; set; }
    }
}
