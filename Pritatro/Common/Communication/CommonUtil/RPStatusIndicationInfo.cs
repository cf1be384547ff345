using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Status indication sent by a terminal on a repeater/RP interface.
    /// </summary>
    [Serializable]
    public class RPStatusIndicationInfo
    {
        public CommRC OperationResult { get; set; }

        public DeviceMode DevMode { get; set; }

        public string TerminalId { get; set; }

        public RPTerminalStatus Status { get; set; }

        public bool IsMRC { get; set; }
    }
}
