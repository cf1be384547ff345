using System.Globalization;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// Mask of a decimal number: digits (and a leading minus when the bound range field allows
    /// negative values) within the range of the bound field. Empty text is accepted.
    /// </summary>
    public class DecMaskEdit : MaskEdit
    {
        public override bool ValidChar(char inputChar, int txbSelectionStart, int txbSelectionLength, string strBefore)
        {
            if (char.IsControl(inputChar))
            {
                return true;
            }
            if (inputChar == '-')
            {
                IRangeField range = RangeField;
                return txbSelectionStart == 0 && range != null && range.Min < 0;
            }
            return char.IsDigit(inputChar) && base.ValidChar(inputChar, txbSelectionStart, txbSelectionLength, strBefore);
        }

        public override bool ValidString(string newString)
        {
            if (!base.ValidString(newString))
            {
                return false;
            }
            if (string.IsNullOrEmpty(newString) || newString == "-")
            {
                return true;
            }
            long value;
            if (!long.TryParse(newString, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            IRangeField range = RangeField;
            return range == null || value >= range.Min && value <= range.Max;
        }

        private IRangeField RangeField
        {
            get { return BindFieldList != null && BindFieldList.Count > 0 ? BindFieldList[0] as IRangeField : null; }
        }
    }
}
