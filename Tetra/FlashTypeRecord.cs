using System;

namespace Tetra
{
    /// <summary>A flash chip (vendor id and flash id, as the radio reports them) and its size in bytes.</summary>
    [Serializable]
    public class FlashTypeRecord
    {
        public uint VendorID { get; set; }
        public uint FlashID { get; set; }
        public uint Size { get; set; }
    }
}
