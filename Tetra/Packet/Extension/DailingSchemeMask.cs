/*
 * Shortens full numbers to short dial codes, and expands short codes back, using the dialling
 * scheme table of the bound field's document. Each enabled table record supplies a base number
 * from the subclass's GetBaseScheme, and the record with RecNum N owns the last N+1 digits of that
 * base as its short-code width. Display conversion strips a matching prefix from the stored value.
 * Value conversion picks the first enabled record whose width equals the typed length and prepends
 * that record's prefix. Unmatched input passes through unchanged, and the first matching record
 * wins.
 */
using System;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Packet.Constraints;
using System.Windows.Forms;
using Tetra.Packet.Extension.Mask;
using System.Text.RegularExpressions;

namespace Tetra.Packet.Extension
{
    internal abstract class DailingSchemeMask : DisplayRealValueConvertMask
    {
        /// <summary>
        /// Returns the record's base number as a digit string; an empty result makes that record
        /// unusable for expansion.
        /// </summary>
        protected abstract string GetBaseScheme(IRecord record);
        public override bool ValidString(string newString)
        {
            if (!base.ValidString(newString))
                return false;
            if (string.IsNullOrEmpty(newString))
                return true;
            // The first run of digits must cover the whole string, so any other character rejects
            // it.
            Match match = Regex.Match(newString, @"\d+");
            if (!match.Success || match.Value!=newString)
                return false;
            return true;
        }

        //从 626521-21-3456 中到截取信息
        public override string TransStrValue2DisStr(string strValue)
        {
            if (string.IsNullOrEmpty(strValue)) return strValue;

            string disStrValue = strValue;
            foreach (IRecord record in (this.BindFieldList[0].GetSet("/cp_all_t/cp_ergo_block/ergo_data/ro/dialling_scheme_table") as IRecSet).Children)
            {
                IListField enabled = record["enabled"] as IListField;
                string baseScheme = GetBaseScheme(record);
                // Only a base that is as long as the stored value can supply its prefix.
                if (enabled.AbsIndex == 0 || baseScheme.Length != strValue.Length)
                    continue;
                // Removes the trailing RecNum+1 zeros when the base ends with that many; for
                // example RecNum 1 with base "62652100" leaves the prefix "626521".
                baseScheme = Regex.Replace(baseScheme, string.Format("0{{{0}}}$", record.RecNum+1), string.Empty);
                bool isMatch = true;
                for (int i = 0; i < baseScheme.Length; i++)
                {
                    if (baseScheme[i] != strValue[i])
                    {
                        isMatch = false; break;
                    }                                            
                }

                if (isMatch)
                {
                    // With the stored value "62652134" the prefix is removed, leaving the short
                    // code "34".
                    disStrValue = Regex.Replace(strValue, string.Format("^{0}", baseScheme), string.Empty);
                    break;
                }
            }
            return disStrValue;
        }

        //从 -3456 扩展到626521-21-3456          
        public override string TransDisStr2StrValue(string disStr)
        {
            if (string.IsNullOrEmpty(disStr)) return disStr;

            string strValue = disStr;
            foreach (IRecord record in (this.BindFieldList[0].GetSet("/cp_all_t/cp_ergo_block/ergo_data/ro/dialling_scheme_table") as IRecSet).Children)
            {
                IListField enabled = record["enabled"] as IListField;
                string baseScheme = GetBaseScheme(record);
                if (enabled.AbsIndex == 0 || baseScheme.Length==0)
                    continue;

                  //获取需要补零的长度
                 int zeroCount = record.RecNum + 1;

                // On success the zero run is exactly zeroCount long, so this selects the record
                // whose short-code width equals the typed length, e.g. the record with zeroCount 2
                // for "34".
                Match match=Regex.Match(baseScheme, string.Format("0{{{0}}}$", zeroCount));
                if(match.Success && match.Value.Length == disStr.Length)
                {
                    // The lookahead yields the digits before the trailing zeros: base "62652100"
                    // gives "626521", so "34" expands to "62652134".
                    match=Regex.Match(baseScheme, string.Format(@"\d*(?=0{{{0}}}$)", zeroCount));
                    if (match.Success)
                    {
                        strValue=match.Value + disStr;
                        break;
                    }                    
                    
                }
            }
            return strValue;
        }
    }
}
