using System;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// An entry of the flash descriptor table as read from the radio.
    /// </summary>
    [Serializable]
    public class FDTInfo
    {
        public bool HealthState { get; set; }

        public string Version { get; set; }

        public ushort ModelType { get; set; }

        public string Info { get; set; }
    }
}
