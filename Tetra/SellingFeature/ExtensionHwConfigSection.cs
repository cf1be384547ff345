using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.SellingFeature
{
    /// <summary>The hardware configuration sections of a radio as raw data.</summary>
    public static class ExtensionHwConfigSection
    {
        /// <summary>
        /// Raw data by section type number: a numeric value as its 4 bytes (low byte first),
        /// any other text as its ASCII bytes. Empty when the radio reported no sections.
        /// </summary>
        public static Dictionary<int, byte[]> GetRawDataDictionary(this IEnumerable<HwConfigSection> sections)
        {
            Dictionary<int, byte[]> rawData = new Dictionary<int, byte[]>();
            foreach (HwConfigSection section in sections ?? new HwConfigSection[0])
            {
                uint number;
                string value = section.Value ?? string.Empty;
                rawData[(int)section.SectionType] = uint.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out number)
                    ? new[] { (byte)number, (byte)(number >> 8), (byte)(number >> 16), (byte)(number >> 24) }
                    : Encoding.ASCII.GetBytes(value);
            }
            return rawData;
        }
    }
}
