using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Reply of the AT battery status command: charge state (BCS) and level (BCL).
    /// </summary>
    [Serializable]
    public class BatteryStatus
    {
        public CommRC OperationResult { get; set; }

        public int BCS { get; set; }

        public int BCL { get; set; }
    }
}
