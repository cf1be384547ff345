using System;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra
{
    /// <summary>A CPU family with the byte order of its memory and the start address of its flash.</summary>
    [Serializable]
    public class CPUTypeRecord
    {
        public CPUType CPUType { get; set; }
        public ByteOrder ByteOrder { get; set; }
        public uint StartAddress { get; set; }

        /// <summary>Platform numbers of the firmware built for the CPU, separated by ",".</summary>
        public string PlatformList { get; set; }
    }
}
