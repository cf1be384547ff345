using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// A test command for a radio's flash descriptor table (Lab FDT test).
    /// </summary>
    [Serializable]
    public class TestFDTCmdInfo
    {
        /// <summary>Command: read, write updated, write ready or initialise.</summary>
        public string _fdtCmd;

        /// <summary>FDT unit the command applies to.</summary>
        public string _fdtType;

        public ushort _modelType;

        /// <summary>Unit version as four hex digits.</summary>
        public string _unitVersion;

        public string _forceCpVer;
    }
}
