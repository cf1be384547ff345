using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Terminal identification read over a repeater/RP interface.
    /// </summary>
    [Serializable]
    public class RPTerminalIDInfo
    {
        public CommRC OperationResult { get; set; }

        public string CpuID { get; set; }

        public string PairedCpuID { get; set; }

        /// <summary>Serial number of the control head.</summary>
        public string ChSN { get; set; }

        /// <summary>Die id of the control head.</summary>
        public string ChDieID { get; set; }

        public RPTerminalType TermianlType { get; set; }
    }
}
