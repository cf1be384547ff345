/*
 * Dialling-scheme mask for ITSI values that layers the hyphenated ITSIFormatMask over the
 * short-code conversion. Typed text is first stripped of hyphens by the formatter, then expanded
 * through the dialling scheme. Stored values are first shortened, then split with hyphens for
 * display. Each record's base number is its MCC, MNC and base_id digits joined into one
 * zero-padded string.
 */
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Packet.Constraints;
using System.Windows.Forms;
using Tetra.Packet.Extension.Mask;

namespace Tetra.Packet.Extension
{
    internal class ITSIDailingSchemeMask : DailingSchemeMask
    {
        public override void BeginEdit(TextBox txtBox)
        {
            if (BindFieldList.Count == 0) return;
            // If the field already holds the typed text without hyphens, the editor shows those
            // plain digits; otherwise the text is treated as a short code and expanded to its full
            // value for editing.
            if (BindFieldList[0].StrValue==formatter.TransDisStr2StrValue(txtBox.Text))
                txtBox.Text=formatter.TransDisStr2StrValue(txtBox.Text);
            else
                txtBox.Text=TransDisStr2StrValue(txtBox.Text);
        }

        public override bool ValidChar(char inputChar, int txbSelectionStart, int txbSelectionLength, string strBefore)
        {
            // The formatter refuses '-', so hyphens only ever appear in displayed text and cannot
            // be typed.
            if (!formatter.ValidChar(inputChar, txbSelectionStart, txbSelectionLength, strBefore))
                return false;
            return base.ValidChar(inputChar, txbSelectionStart, txbSelectionLength, strBefore);
        }

        public override bool ValidString(string newString)
        {
            if (string.IsNullOrEmpty(newString)) return true;
            newString = formatter.TransDisStr2StrValue(newString);
            return base.ValidString(newString);
        }

        public override string TransDisStr2StrValue(string disStr)
        {
            disStr = formatter.TransDisStr2StrValue(disStr);
            return base.TransDisStr2StrValue(disStr);
        }

        public override string TransStrValue2DisStr(string txtValue)
        {
            txtValue= base.TransStrValue2DisStr(txtValue);
            return formatter.TransStrValue2DisStr(txtValue);
        }

        /// <summary>
        /// Field initializers run before any constructor, so formatter exists for every override
        /// above.
        /// </summary>
        ITSIFormatMask formatter = new ITSIFormatMask();
        protected override string GetBaseScheme(IRecord record)
        {
            string result = string.Empty;
            IRangeField baseIdField = record["base_id"] as IRangeField;
            IRangeField mncField = record["mnc"] as IRangeField;
            IRangeField mccField = record["mcc"] as IRangeField;

            string mcc = GetBaseFieldString(mccField, 3);
            string mnc = GetBaseFieldString(mncField, 4);
            string ssi = GetBaseFieldString(baseIdField, 8);
            // MCC is padded to 3 digits, MNC to 4 and base_id to 8: MCC 1, MNC 2 and base_id 300
            // give "001000200000300".
            result = mcc + mnc + ssi;

            var match = System.Text.RegularExpressions.Regex.Match(result,@"^[0]+");
            if (match.Success && match.Value.Length>0)
            {
                // Leading zeros are dropped, so the example becomes "1000200000300"; an all-zero
                // result becomes empty, and that record is skipped on expansion.
                result = result.Substring(match.Value.Length);
            }


            return result;
        }

        private string GetBaseFieldString(IRangeField field, int nFieldLen)
        {
            // The value is truncated to an int before it is zero-padded to nFieldLen digits.
            return string.Format("{0:D" + nFieldLen + "}", (int)field.Value);
        }
    }
}
