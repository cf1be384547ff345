/*
 * Hex entry mask with a configurable empty sentinel: the stored EmptyValue is shown as
 * EmptyString, and several typed forms of nothing or zero are folded back to EmptyValue before the
 * ordinary hex conversion runs. Every comparison ignores case.
 */
using System;
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension
{
    internal class Common_Hex_Empty_Mask : PureHexMaskEdit
    {
        public string EmptyValue { get; set; }
        public string EmptyString { get; set; }

        public override string TransStrValue2DisStr(string strValue)
        {
            if (string.Equals(strValue, EmptyValue, System.StringComparison.OrdinalIgnoreCase))
                return EmptyString;
            return base.TransStrValue2DisStr(strValue);
        }

        /// <summary>
        /// With EmptyValue "0", the inputs "0x", "0x0", "0X00" and "000" all return "0", while "1A"
        /// goes on to the base conversion.
        /// </summary>
        public override string TransDisStr2StrValue(string disStr)
        {
            if (string.Equals(disStr, EmptyString, System.StringComparison.OrdinalIgnoreCase))
                return EmptyValue;
            if (string.Equals(disStr, "0x", System.StringComparison.OrdinalIgnoreCase))
                return EmptyValue;
            if (string.Equals(disStr, "0x"+EmptyValue, System.StringComparison.OrdinalIgnoreCase))
                return EmptyValue;
            else if (IsHexZero(disStr))
                return EmptyValue;
            return base.TransDisStr2StrValue(disStr);
        }

        /// <summary>
        /// Convert.ToInt32 with base 16 accepts an optional 0x prefix; text that is not hex, or
        /// that needs more than 32 bits, counts as non-zero.
        /// </summary>
        private static bool IsHexZero(string disStr)
        {
            try { return System.Convert.ToInt32(disStr, 16) == 0; }
            catch (FormatException) { return false; }
            catch (ArgumentException) { return false; }
            catch (OverflowException) { return false; }
        }
    }
}
