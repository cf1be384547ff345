using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// One address range of a memory map section.
    /// </summary>
    [Serializable]
    public class MemMapUnit
    {
        /// <summary>Start address.</summary>
        public uint Address { get; set; }

        /// <summary>Length in bytes.</summary>
        public uint Size { get; set; }
    }
}
