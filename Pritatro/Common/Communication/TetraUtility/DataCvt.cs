using System;
using System.Globalization;
using System.Text;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// Conversions between bytes and their hexadecimal text.
    /// </summary>
    public static class DataCvt
    {
        /// <summary>"0A1B…" for the bytes (empty for null).</summary>
        public static string ConvertByteArrayToHexString(byte[] bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }
            StringBuilder builder = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                builder.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Bytes of the hexadecimal text (spaces ignored, odd length padded with a leading zero);
        /// false, with no bytes, when the text holds other characters.
        /// </summary>
        public static bool ConvertHexStringToByteArray(string hex, out byte[] bytes)
        {
            string text = (hex ?? string.Empty).Replace(" ", string.Empty);
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(2);
            }
            if (text.Length % 2 == 1)
            {
                text = "0" + text;
            }
            bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(text.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    bytes = new byte[0];
                    return false;
                }
            }
            return true;
        }
    }
}
