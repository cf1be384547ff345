using global::Tetra;
using global::Tetra.Comm.Utility;

namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>Facts about radio hardware from the communication configuration (hardware id table).</summary>
    public static class TetraUtil
    {
        /// <summary>
        /// Set while a radio being flashed empty is expected to come back on USB: the device layer then
        /// waits for the radio's USB acknowledgement before it reports the radio.
        /// </summary>
        public static bool NeedCheckUSBAck { get; set; }

        /// <summary>The product type of a hardware id (None when the configuration does not know it).</summary>
        public static GemstoneRadioType GetGemstoneRadioType(uint hwID)
        {
            HwIDRecord record = CommUtil.GetHwIDConfig(hwID);
            return record == null ? GemstoneRadioType.None : record.ProductType;
        }

        /// <summary>True for the Gemstone family (Gemstone, GemstoneX, Vega): they carry a second bootloader 2 image (bootloader 2B).</summary>
        public static bool HasBootloader2BSupport(uint hwID)
        {
            GemstoneRadioType type = GetGemstoneRadioType(hwID);
            return type == GemstoneRadioType.Gemstone || type == GemstoneRadioType.GemstoneX || type == GemstoneRadioType.Vega;
        }
    }
}
