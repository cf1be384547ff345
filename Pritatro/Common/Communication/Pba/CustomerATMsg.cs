using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Reply of a custom AT command or a DMS read.
    /// </summary>
    [Serializable]
    public class CustomerATMsg
    {
        public CommRC OperationResult { get; set; }

        public string CustomerMsg { get; set; }
    }
}
