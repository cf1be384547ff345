using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Reply of the AT log retrieval commands (mobility log, SDS, call-out).
    /// </summary>
    [Serializable]
    public class ATRetriveLogData
    {
        public CommRC OperationResult { get; set; }

        public byte[] LogData { get; set; }
    }
}
