using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Reply of the AT read-emergency-status command.
    /// </summary>
    [Serializable]
    public class ATEmergencyStatus
    {
        public CommRC OperationResult { get; set; }

        public bool InEmergency { get; set; }
    }
}
