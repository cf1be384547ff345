/*
 * Shows a digit-only ITSI value as hyphen-separated parts, and turns displayed text back into
 * digits by removing every hyphen. Common_Util.GetITSIAddressParts decides where the value splits,
 * and empty parts are left out of the display.
 */
using System;
using System.Linq;
using Tetra.Packet.Constants;
using Pritatro.Common.Communication.TetraUtility;
using System.Windows.Forms;
using BELVEVEX.Gui;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
    internal class ITSIFormatMask:DisplayRealValueConvertMask
    {

        public override bool ValidChar(char inputChar, int txbSelectionStart, int txbSelectionLength, string strBefore)
        {
            // Hyphens cannot be typed; they come only from TransStrValue2DisStr.
            if ('-' == inputChar)
                return false;
            return base.ValidChar(inputChar, txbSelectionStart, txbSelectionLength, strBefore);
        }

        public override bool ValidString(string newString)
        {
            if (string.IsNullOrEmpty(newString)) return true;
            // Hyphens are removed before the base check, so display text such as "1-2-300" is
            // validated as "12300".
            newString = TransDisStr2StrValue(newString);
            return base.ValidString(newString);
        }

        public override string TransStrValue2DisStr(string txtValue)
        {
            if (string.IsNullOrEmpty(txtValue))
                return txtValue;
            string mcc, mnc, ssi;
            Common_Util.GetITSIAddressParts(txtValue, out mcc, out mnc, out ssi);
            string display = ssi;
            // Parts are joined in the order MCC, MNC, SSI; a missing MNC or MCC drops its hyphen
            // as well.
            if (!string.IsNullOrEmpty(mnc))
                display = mnc+"-"+display;
            if (!string.IsNullOrEmpty(mcc))
                display = mcc+"-"+display;
            return display;
        }


        public override string TransDisStr2StrValue(string disStr)
        {
            if (string.IsNullOrEmpty(disStr))
                return disStr;
            if (disStr.Contains("-"))
                disStr=disStr.Replace("-", string.Empty);
            return disStr;
        }

    }
}
