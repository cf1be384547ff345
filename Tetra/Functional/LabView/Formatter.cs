/*
 * Converts a codeplug field's raw bytes to display text and back, by FormatterType. FromCpValue
 * first turns the bytes into hex digits. For Hex it prefixes "0x". For Decimal, LabUtility parses
 * those digits as hex and the number is printed. Any other type gives a zero-padded bit string
 * prefixed with "0%". Ascii bypasses the digits and decodes the bytes as 8-bit or big-endian
 * 16-bit characters. ToCpValue removes the prefixes. It then either encodes text the same way or
 * lets LabUtility parse the string in the given format and write it into a byte array sized from
 * the field type's bit length.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BELVEVEX.Tetra.CP;
using System.Net;
using BELVEVEX.Tetra.CP.Utility;

namespace Tetra.Functional.LabView
{
    class Formatter
    {
        static string HexPrefix = "0x";
        static string BinPrefix = "0%";

        public string FromCpValue(byte[] cpValue, TetraCpField cpField, FormatterType type)
        {
            // Bit length of one element of the field's type; more than 8 bits means 16-bit
            // characters in Ascii mode.
            int bitLen = TetraCpUtility.BitLenOfCpFieldType(cpField.CodeplugFieldType);
            string value = string.Empty;
            if (type == FormatterType.Ascii)
            {
                bool isUnicode = bitLen > 8;
                return Bytes2String(cpValue, isUnicode);
            }
            // Each byte becomes two hex digits for types of 8 bits or more, e.g. bytes {0x0A,
            // 0x3F} give "0A3F".
            foreach (byte data in cpValue)
            {
                if (bitLen >= 8)
                {
                    value += string.Format("{0:X2}", data);
                }
                else
                {
                    value += string.Format("{0:X1}", data);
                }
            }
            if (type == FormatterType.Hex)
            {
                value = HexPrefix + value;
                return value;
            }
            if (type == FormatterType.Decimal)
            {
                // The unprefixed hex digits are parsed back as Hex, then printed in base 10.
                long valueInt = LabUtility.GetValueFromString(cpField.CodeplugFieldType, value, FormatterType.Hex);
                return valueInt.ToString();
            }

            int realbitLen = TetraCpUtility.BitLenOfCpFieldType(cpField.CodeplugFieldType);
            // Left-pads with zeros to the type's bit length: for an 8-bit type and value 5,
            // Convert gives "101", five zeros are added, and the result is "0%00000101".
            string temp = Convert.ToString(LabUtility.GetValueFromString(cpField.CodeplugFieldType, value, FormatterType.Hex), 2);
            int leftBit = realbitLen - temp.Length;
            for (int i = 0; i < leftBit; i++)
            {
                temp = "0" + temp;
            }
            value = BinPrefix + temp;
            return value;
        }

        public byte[] ToCpValue(object value, TetraCpField cpField, FormatterType type)
        {
            // A null value is handled as an empty string.
            string valueStr = value == null ? string.Empty : value.ToString();
            // Prefixes are removed so text in either display form, with or without its prefix, can
            // be parsed.
            valueStr = HandleSpecialChar(valueStr);
            int bitLen = TetraCpUtility.BitLenOfCpFieldType(cpField.CodeplugFieldType);
            if (type == FormatterType.Ascii)
            {
                bool isUnicode = bitLen > 8;
                //simple type.
                int byteCount = (cpField.BitLength + 7) / 8;
                //an array
                if (!string.IsNullOrEmpty(cpField.Dim_Higher))
                {
                    // For an array field, BitLength covers all Dim_Higher elements, so this is the
                    // byte count of one element, e.g. 256 bits over 4 elements gives 8 bytes.
                    byteCount = cpField.BitLength / (8 * Convert.ToInt32(cpField.Dim_Higher));
                }
                return String2Bytes(valueStr, isUnicode, byteCount);
            }
            byte[] rawValue = null;
            // Bits round up to whole bytes: a 12-bit type takes 2 bytes.
            int cpFieldBytes = (bitLen + 7) / 8;
            rawValue = new byte[cpFieldBytes];
            try
            {
                // The string is parsed in the caller's format and its value written into rawValue;
                // any exception is rethrown unchanged.
                LabUtility.GetRawBytesFromValue(cpFieldBytes, ref rawValue, LabUtility.GetValueFromString(cpField.CodeplugFieldType, valueStr, type));
            }
            catch (Exception)
            {
                throw;
            }
            return rawValue;
        }

        string HandleSpecialChar(string srcStr)
        {
            // Only the first occurrence of each prefix is removed, "0x" before "0%".
            int start = srcStr.IndexOf(HexPrefix, StringComparison.Ordinal);
            if (start >= 0)
            {
                srcStr = srcStr.Remove(start, HexPrefix.Length);
            }
            start = srcStr.IndexOf(BinPrefix, StringComparison.Ordinal);
            if (start >= 0)
            {
                srcStr = srcStr.Remove(start, BinPrefix.Length);
            }
            return srcStr;
        }

        byte[] String2Bytes(string str, bool isUnicode, int byteCount)
        {
            if (string.IsNullOrEmpty(str))
            {
                // Empty text gives byteCount zero bytes.
                return new byte[byteCount];
            }
            List<byte> strBytes = new List<byte>();
            foreach (char ch in str)
            {
                if (isUnicode)
                {
                    ushort ush = Convert.ToUInt16(ch);
                    // Swaps each 16-bit code unit to big-endian on a little-endian host, so 'A' is
                    // stored as bytes 00 41.
                    ush = (ushort)IPAddress.HostToNetworkOrder((short)ush);
                    strBytes.AddRange(BitConverter.GetBytes(ush));
                }
                else
                {
                    // Convert.ToByte throws OverflowException for a character above 255.
                    strBytes.Add(Convert.ToByte(ch));
                }
            }
            // Zero bytes pad the result up to byteCount; a longer string is not cut, so the array
            // can be longer than byteCount.
            int loadCount = byteCount - strBytes.Count;
            for (int i = 0; i < loadCount; i++)
            {
                strBytes.Add(0);
            }
            return strBytes.ToArray();
        }

        string Bytes2String(byte[] bytes, bool isUnicode)
        {
            StringBuilder sb = new StringBuilder();
            if (isUnicode)
            {
                // Reads byte pairs with the same swap as String2Bytes; an odd trailing byte is
                // ignored.
                for (int i = 0; i < bytes.Length / 2; i++)
                {
                    ushort ush = BitConverter.ToUInt16(bytes, i * 2);
                    ush = (ushort)IPAddress.HostToNetworkOrder((short)ush);
                    sb.Append(Convert.ToChar(ush));
                }
            }
            else
            {
                foreach (byte b in bytes)
                {
                    // Each byte becomes the character with that code, zero bytes included.
                    sb.Append(Convert.ToChar(b));
                }
            }
            return sb.ToString();
        }
    }
}
