using System;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Input of the change-DMS-access-code command.
    /// </summary>
    [Serializable]
    public class ATChangeDMSCodeInfo
    {
        public string AccessCode { get; set; }

        public string DefaultAccessCode { get; set; }
    }
}
