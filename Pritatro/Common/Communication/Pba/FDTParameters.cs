/*
 * Serializable input of the begin and end FDT-update commands, naming the table type and the
 * version, model type and info to record.
 */
using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Input of the begin/end FDT-update commands.
    /// </summary>
    [Serializable]
    public class FDTParameters
    {
        public FDTType Type { get; set; }

        public string Version { get; set; }

        public ushort ModelType { get; set; }

        public string Info { get; set; }

        public bool FixFDTError { get; set; }
    }
}
