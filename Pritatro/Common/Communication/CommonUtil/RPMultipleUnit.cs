using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// One unit of a multi-unit terminal, as listed by a multiple-id request.
    /// </summary>
    [Serializable]
    public class RPMultipleUnit
    {
        public string CpuID { get; set; }

        public TetraRadioType UnitType { get; set; }
    }
}
