using System;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// The codeplug record of a write: the identity the written codeplug gives the radio.
    /// </summary>
    [Serializable]
    public class TetraMemoryImage : RadioImage
    {
        public string TargetCPVersion { get; set; }

        public string TargetModelNumber { get; set; }

        public string TargetSerialNumber { get; set; }

        /// <summary>Write even when the codeplug does not match the radio.</summary>
        public bool ForceWrite { get; set; }
    }
}
