using System;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.Communication.ServiceContract
{
    /// <summary>
    /// Fault detail the device service sends with a failed call.
    /// </summary>
    [Serializable]
    public class CommonExceptionData
    {
        public CommonErrorCode ErrorCode { get; set; }
    }
}
