using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Reply to a version request on a repeater/RP interface.
    /// </summary>
    [Serializable]
    public class RPVersionInfo
    {
        public CommRC OperationResult { get; set; }

        /// <summary>Firmware version of the mobile's transceiver.</summary>
        public string MobileTransFwVersion { get; set; }
    }
}
