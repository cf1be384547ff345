/*
 * Turns the value part of a descriptor line into a device value of the same kind as the field's
 * default value. The text is cut at the first ';' and trimmed; a braced list becomes bytes,
 * anything else a single number. ParseNumber reads hex after "0x" and signed decimal otherwise.
 * Unparsable or out-of-range text falls back to the default value.
 */
using System;
using System.Globalization;
using System.Text;
using BELVEVEX.Tetra.CP;

namespace Tetra.Packet.Extension
{
    public partial class AccessoryDeviceDescriptor
    {
        /// <summary>
        /// The device value of a descriptor line's value text, in the kind of the field's default
        /// value: "{65 66 0 0};" gives the bytes 65 66 0 0 (as text up to the first 0 for a text
        /// field), "0x0064;" and "3;" give numbers. Text that does not parse gives
        /// <paramref name="defaultValue"/>.
        /// </summary>
        internal static object GetUnknowmnValue(TetraCodeplug tetraCodeplug, string fieldPath, string fieldValue, object defaultValue)
        {
            string text = fieldValue ?? string.Empty;
            int end = text.IndexOf(';');
            text = (end >= 0 ? text.Substring(0, end) : text).Trim();
            try
            {
                if (text.StartsWith("{", StringComparison.Ordinal) && text.EndsWith("}", StringComparison.Ordinal))
                {
                    // Items are space separated and repeated spaces are skipped; "{}" gives an
                    // empty array.
                    string[] items = text.Substring(1, text.Length - 2).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    byte[] bytes = new byte[items.Length];
                    for (int i = 0; i < items.Length; i++)
                    {
                        // Each item is parsed as a long and then cast to a byte.
                        bytes[i] = (byte)ParseNumber(items[i]);
                    }
                    if (defaultValue is string)
                    {
                        int zero = Array.IndexOf(bytes, (byte)0);
                        // Code page 28591 (ISO-8859-1) maps each byte to one character; "{65 66 0
                        // 67}" gives "AB".
                        return Encoding.GetEncoding(28591).GetString(bytes, 0, zero < 0 ? bytes.Length : zero);
                    }
                    return bytes;
                }
                long number = ParseNumber(text);
                // For a missing, text or byte array default, the long itself is returned.
                if (defaultValue == null || defaultValue is string || defaultValue is byte[])
                {
                    return number;
                }
                if (defaultValue is bool)
                {
                    return number != 0;
                }
                // An int default with "0x0064" gives 100; "300" for a byte default throws
                // OverflowException and yields the default.
                return Convert.ChangeType(number, defaultValue.GetType(), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // Thrown for text such as "abc" or "{1 x}".
                return defaultValue;
            }
            catch (OverflowException)
            {
                return defaultValue;
            }
        }

        private static long ParseNumber(string text)
        {
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                // The hex style accepts no sign, so "0x-1" fails to parse.
                return long.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            // Only a leading sign is accepted: "1,000" throws FormatException.
            return long.Parse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }
    }
}
