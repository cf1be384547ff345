using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Reply of the AT read-manufacturing-info command.
    /// </summary>
    [Serializable]
    public class ATRadioManuInfo
    {
        public CommRC OperationResult { get; set; }

        public RadioManuInfo RadioATInfo { get; set; }
    }
}
