using System;

namespace Tetra
{
    /// <summary>One hardware id of the communication configuration, with its base id and product type.</summary>
    [Serializable]
    public class HwIDRecord
    {
        public uint HwID { get; set; }
        public uint BaseHwID { get; set; }
        public GemstoneRadioType ProductType { get; set; }
    }
}
