/*
 * Converts field values between editor types and a codeplug image. ToStorage narrows any value to
 * the .NET type of the definition's storage kind, using ToLong and ToBool for numbers and flags,
 * and ToChars or ToBytes for text and byte fields. Encode passes a value through ToStorage and
 * lays it into ItemSize bytes. Decode reads those bytes and passes the result through ToStorage
 * again, so both directions agree on width and sign. Integers are written least significant byte
 * first unless bigEndian is set, and two-byte characters are always written high byte first.
 */
using System;
using System.Globalization;
using System.Text;

namespace BELVEVEX.DL
{
    /// <summary>Converts field values to their storage type and to and from the bytes of a codeplug image.</summary>
    public static class ImageCodec
    {
        #region Storage type
        /// <summary>Converts a value to the .NET type of a field's storage (numbers wrap to the storage width).</summary>
        public static object ToStorage(NodeDef def, object v)
        {
            switch (def.Storage)
            {
                case StorageType.Boolean: return ToBool(v);
                // unchecked keeps the low bits instead of throwing: 300 into U8 gives 44, and -1
                // into U16 gives 65535.
                case StorageType.U8: return unchecked((byte)ToLong(v));
                case StorageType.S8: return unchecked((sbyte)ToLong(v));
                case StorageType.U16: return unchecked((ushort)ToLong(v));
                case StorageType.S16: return unchecked((short)ToLong(v));
                case StorageType.U32: return unchecked((uint)ToLong(v));
                case StorageType.S32: return unchecked((int)ToLong(v));
                case StorageType.Chars: return ToChars(v, def.Length);
                case StorageType.Bytes: return ToBytes(v, def.Length);
                // Other storage kinds, None among them, return the value unchanged.
                default: return v;
            }
        }

        public static long ToLong(object v)
        {
            if (v == null)
            {
                return 0;
            }
            if (v is bool)
            {
                return (bool)v ? 1 : 0;
            }
            if (v is double || v is float || v is decimal)
            {
                // Halves round away from zero: 2.5 gives 3 and -2.5 gives -3.
                return (long)Math.Round(Convert.ToDouble(v, CultureInfo.InvariantCulture), MidpointRounding.AwayFromZero);
            }
            string s = v as string;
            if (s != null)
            {
                s = s.Trim();
                if (s.Length == 0)
                {
                    return 0;
                }
                if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    // "0x1F" gives 31. The digits after the prefix are parsed as hex with no sign
                    // allowed.
                    return long.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                // Other text is parsed as an invariant-culture double and rounded: "12.5" gives
                // 13. Text that does not parse throws FormatException.
                return (long)Math.Round(double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture), MidpointRounding.AwayFromZero);
            }
            if (v is ulong)
            {
                // A ulong above long.MaxValue wraps to a negative number, where Convert.ToInt64
                // would throw.
                return unchecked((long)(ulong)v);
            }
            return Convert.ToInt64(v, CultureInfo.InvariantCulture);
        }

        public static bool ToBool(object v)
        {
            if (v is bool)
            {
                return (bool)v;
            }
            string s = v as string;
            if (s != null)
            {
                bool b;
                // "true" and "false" are read by name, in any case. Other text is read as a
                // number: "0" gives false, and "2" or "0x1" give true.
                return bool.TryParse(s.Trim(), out b) ? b : ToLong(s) != 0;
            }
            return v != null && ToLong(v) != 0;
        }

        private static string ToChars(object v, int length)
        {
            string s;
            if (v is byte[])
            {
                byte[] b = (byte[])v;
                var sb = new StringBuilder(b.Length);
                foreach (byte x in b)
                {
                    // Each byte becomes the character with the same code, from 0 to 255.
                    sb.Append((char)x);
                }
                s = sb.ToString();
            }
            else if (v is char[])
            {
                s = new string((char[])v);
            }
            else
            {
                s = v == null ? string.Empty : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            // The image ends a text at its first NUL (Decode reads no further).
            int nul = s.IndexOf('\0');
            if (nul >= 0)
            {
                s = s.Substring(0, nul);
            }
            // Text longer than the definition's length is truncated. A length of 0 or less keeps
            // it whole.
            return length > 0 && s.Length > length ? s.Substring(0, length) : s;
        }

        private static byte[] ToBytes(object v, int length)
        {
            byte[] b = v as byte[];
            string s = v as string;
            if (b == null && s != null)
            {
                // Separators are dropped before pairing hex digits: "0A-1B" gives bytes 0x0A 0x1B.
                // An odd last digit is ignored, because the count is s.Length / 2.
                s = s.Replace("-", string.Empty).Replace(":", string.Empty).Trim();
                b = new byte[s.Length / 2];
                for (int i = 0; i < b.Length; i++)
                {
                    b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
                }
            }
            if (b == null && v != null && !(v is string))
            {
                // A number fills the bytes as a big-endian number (a transform may give one).
                long n = ToLong(v);
                b = new byte[Math.Max(length, 1)];
                // The lowest byte goes last: with length 2, 0x1234 gives 12 34, and any higher
                // bytes are dropped.
                for (int i = b.Length - 1; i >= 0; i--, n >>= 8)
                {
                    b[i] = (byte)n;
                }
            }
            if (b == null)
            {
                // A null value becomes length zero bytes.
                return new byte[length];
            }
            if (length <= 0 || b.Length == length)
            {
                // A copy is returned, so the result never shares the caller's array.
                return (byte[])b.Clone();
            }
            // The image holds exactly length bytes: shorter values are padded with zeros.
            var fixedLength = new byte[length];
            // A longer value is truncated to length bytes.
            Array.Copy(b, fixedLength, Math.Min(length, b.Length));
            return fixedLength;
        }
        #endregion

        #region Image bytes
        /// <summary>The bytes of a device value as the image stores them.</summary>
        public static byte[] Encode(NodeDef def, object cp, bool bigEndian)
        {
            int size = def.ItemSize;
            var bytes = new byte[size];
            switch (def.Storage)
            {
                case StorageType.Chars:
                    // ToStorage has already cut the text at its first NUL and to the definition's
                    // length. Unwritten bytes stay zero, and Decode reads a zero as the end of the
                    // text.
                    string s = (string)ToStorage(def, cp);
                    for (int i = 0; i < s.Length && i < def.Length; i++)
                    {
                        int c = s[i];
                        if (def.CharSize == 2)
                        {
                            // Two bytes per character, high byte first whatever bigEndian says:
                            // 'A' becomes 00 41.
                            bytes[2 * i] = (byte)(c >> 8);
                            bytes[2 * i + 1] = (byte)c;
                        }
                        else
                        {
                            bytes[i] = (byte)c;
                        }
                    }
                    break;
                case StorageType.Bytes:
                    byte[] b = (byte[])ToStorage(def, cp);
                    Array.Copy(b, bytes, Math.Min(b.Length, size));
                    break;
                case StorageType.None:
                    break;
                default:
                    // ToStorage first wraps the value to the storage width. With size 2, 0x1234 is
                    // written as 34 12, or as 12 34 when bigEndian is set.
                    long n = ToLong(ToStorage(def, cp));
                    for (int i = 0; i < size; i++)
                    {
                        int shift = 8 * (bigEndian ? size - 1 - i : i);
                        bytes[i] = (byte)(n >> shift);
                    }
                    break;
            }
            return bytes;
        }

        /// <summary>The device value stored in <paramref name="image"/> at <paramref name="offset"/>.</summary>
        public static object Decode(NodeDef def, byte[] image, int offset, bool bigEndian)
        {
            int size = def.ItemSize;
            switch (def.Storage)
            {
                case StorageType.Chars:
                    var sb = new StringBuilder(def.Length);
                    for (int i = 0; i < def.Length; i++)
                    {
                        // Reading stops at the first zero character, so the tail of a shorter text
                        // is not returned.
                        int c = def.CharSize == 2 ? (image[offset + 2 * i] << 8) | image[offset + 2 * i + 1] : image[offset + i];
                        if (c == 0)
                        {
                            break;
                        }
                        sb.Append((char)c);
                    }
                    return sb.ToString();
                case StorageType.Bytes:
                    var b = new byte[size];
                    Array.Copy(image, offset, b, 0, size);
                    return b;
                case StorageType.None:
                    return null;
                default:
                    // The bytes are assembled unsigned, and ToStorage then applies the sign: FF FF
                    // read as S16 gives -1, and as U16 gives 65535.
                    ulong n = 0;
                    for (int i = 0; i < size; i++)
                    {
                        int shift = 8 * (bigEndian ? size - 1 - i : i);
                        n |= (ulong)image[offset + i] << shift;
                    }
                    return ToStorage(def, unchecked((long)n));
            }
        }
        #endregion
    }
}
