/*
 * Restricts a masked edit to hexadecimal text: a keystroke passes only if it is a control
 * character or a hex digit, and a whole string passes only if the base mask accepts it and its
 * stored value, with any 0x prefix removed, is all hex digits; stored values are shown in upper
 * case.
 */
using System;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// Mask of a hexadecimal value: hex digits only, shown in upper case; a typed "0x" prefix is
    /// dropped from the stored value.
    /// </summary>
    public class PureHexMaskEdit : MaskEdit
    {
        public override bool ValidChar(char inputChar, int txbSelectionStart, int txbSelectionLength, string strBefore)
        {
            return char.IsControl(inputChar) || Uri.IsHexDigit(inputChar);
        }

        public override bool ValidString(string newString)
        {
            if (!base.ValidString(newString))
            {
                return false;
            }
            // An empty or null value counts as valid; e.g. "0x1f" becomes "1F", which passes.
            foreach (char c in TransDisStr2StrValue(newString) ?? string.Empty)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        public override string TransStrValue2DisStr(string strValue)
        {
            return strValue == null ? null : strValue.ToUpperInvariant();
        }

        public override string TransDisStr2StrValue(string disStr)
        {
            if (disStr != null && disStr.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                disStr = disStr.Substring(2);
            }
            return disStr == null ? null : disStr.ToUpperInvariant();
        }
    }
}
