using System;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Input of the migrate-FDT command: the model and codeplug version before and after.
    /// </summary>
    [Serializable]
    public class MigrateFDTPatrameters
    {
        public ushort SrcModelType { get; set; }

        public ushort DstModelType { get; set; }

        public string SrcCPVersion { get; set; }

        public string DstCPVersion { get; set; }
    }
}
