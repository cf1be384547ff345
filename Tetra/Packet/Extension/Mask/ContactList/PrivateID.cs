/*
 * Edit mask for a private ID that shows stored IDs in a shortened form based on the dialling
 * scheme table, reached through the first bound field. Each enabled record with a non-zero base_id
 * stands for a prefix: base_id without its last RecNum+1 zeros. A stored value is shortened for
 * display by dropping that prefix; BeginEdit expands the typed text back to the full number, and
 * EndEdit shortens it again. Records are scanned in table order, and the first match wins.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension.Mask.ContactList
{
    class PrivateID : DecMaskEdit
    {
        /// <summary>
        /// Besides the base checks, this allows empty text or text made only of digits, since the
        /// first \d+ match must span the whole string. \d also matches non-ASCII Unicode digits.
        /// </summary>
        public override bool ValidString(string newString)
        {
            if (!base.ValidString(newString))
            {
                return false;
            }

            if (string.IsNullOrEmpty(newString))
            {
                return true;
            }
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(newString, @"\d+");
            if (!m.Success || m.Value != newString)
            {
                return false;
            }

            return true;
        }

        public override string TransStrValue2DisStr(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }

            string displayStr = strValue;

            // Example: a record with RecNum 2 and base_id "1234000", with stored value "1234567"
            // of the same length. The three trailing zeros are removed, "1234" matches the start,
            // and "567" is shown. When no record matches, the value is shown unchanged.
            IRecSet rsDialling = BindFieldList[0].GetSet("/cp_all_t/cp_ergo_block/ergo_data/ro/dialling_scheme_table") as IRecSet;
            foreach (var r in rsDialling.Children)
            {
                IRecord record = (IRecord)r;
                IListField fldEnableAbbreviatedNumbers = ((INoneRecSet)record)["enabled"] as IListField;
                IRangeField fldBaseId = ((INoneRecSet)record)["base_id"] as IRangeField;
                string strbaseId = fldBaseId.StrValue;

                // The Value test skips records whose base_id is zero.
                if (fldEnableAbbreviatedNumbers.AbsIndex != 0 && !(fldBaseId.Value - 0.0 < 1e-07) && strbaseId.Length == strValue.Length)
                {
                    strbaseId = System.Text.RegularExpressions.Regex.Replace(strbaseId, string.Format(@"0{{{0}}}$", record.RecNum + 1), string.Empty);
                    bool same = true;
                    for (int i = 0; i < strbaseId.Length; ++i)
                    {
                        if (strbaseId[i] != strValue[i])
                        {
                            same = false;
                            break;
                        }
                    }
                    if (same)
                    {
                        displayStr = System.Text.RegularExpressions.Regex.Replace(strValue, string.Format(@"^{0}", strbaseId), string.Empty);
                        break;
                    }
                }
            }

            return displayStr;
        }

        public override string TransDisStr2StrValue(string disStr)
        {
            if (string.IsNullOrEmpty(disStr))
            {
                return disStr;
            }
            
            string strValue = disStr;

            IRecSet rsDialling = BindFieldList[0].GetSet("/cp_all_t/cp_ergo_block/ergo_data/ro/dialling_scheme_table") as IRecSet;
            foreach (var r in rsDialling.Children)
            {
                IRecord record = (IRecord)r;
                IListField fldEnableAbbreviatedNumbers = ((INoneRecSet)record)["enabled"] as IListField;
                IRangeField fldBaseId = ((INoneRecSet)record)["base_id"] as IRangeField;
                string strbaseId = fldBaseId.StrValue;

                if (fldEnableAbbreviatedNumbers.AbsIndex != 0 && !(fldBaseId.Value - 0.0 < 1e-07))
                {
                    System.Text.RegularExpressions.Match m;
                    // The matched zero run is exactly RecNum+1 characters long, so the display
                    // text must have that many digits. For example RecNum 2, base_id "1234000" and
                    // "567" give "1234" + "567" = "1234567".
                    m = System.Text.RegularExpressions.Regex.Match(strbaseId, string.Format(@"0{{{0}}}$", record.RecNum + 1));
                    if (m.Success && m.Value.Length == disStr.Length)
                    {
                        // The lookahead returns the digits before the final zeros, "1234" in the
                        // example.
                        m = System.Text.RegularExpressions.Regex.Match(strbaseId, string.Format(@"\d*(?=0{{{0}}}$)", record.RecNum + 1));
                        if (m.Success)
                        {
                            strValue = m.Value + disStr;
                            break;
                        }
                    }
                }
            }
            
            return strValue;
        }

        public override void BeginEdit(TextBox txtBox)
        {
            if (BindFieldList.Count == 0)
            {
                return;
            }
            // Text equal to the stored value is already in full form and is left alone.
            if (BindFieldList[0].StrValue == txtBox.Text)
            {
                return;
            }

            // AbsIndex == 0表示abd_prefixed不可用，这种情况不进行前缀替换操作
            txtBox.Text = TransDisStr2StrValue(txtBox.Text);            
        }

        public override void EndEdit(TextBox txtBox)
        {
            txtBox.Text = TransStrValue2DisStr(txtBox.Text);
        }
    }
}
