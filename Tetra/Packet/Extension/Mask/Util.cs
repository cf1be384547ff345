/*
 * Static helpers for mask validation: a codepage round-trip test for strings and single
 * characters, and uppercasing of the basic Cyrillic lowercase letters.
 */
using System.Text;
using System;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Packet.Extension.Mask
{
    class Util
    {
        public const string COMM_REFUSED_CHARS = "~^\\[]{}|";	// 将被检验的字符

        public static bool IsValidString(String str,int codepage)
        {
            if (string.IsNullOrEmpty(str))
            {
                return true;
            }
            // A string is valid when encoding it to the codepage and decoding it back gives
            // exactly the original. Null or empty input has already been accepted above.
            byte[] arry_byte = CodepageUtil.GetEncoding(codepage).GetBytes(str);
            string str_ansi = CodepageUtil.GetEncoding(codepage).GetString(arry_byte);
            return str == str_ansi;
        }
        public static bool IsValidChar(char c, int codepage)
        {
            return IsValidString(new string(c, 1),codepage);
        }
        public static string UppercaseRussian(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            StringBuilder strbu = new StringBuilder();
            foreach (char c1 in s.ToCharArray())
            {
                // Code points 1072–1103 are the Cyrillic lowercase letters а–я, and subtracting 32
                // gives their uppercase forms, so 1072 becomes 1040. Every other character is
                // copied unchanged.
                if (Convert.ToInt32(c1) >= 1072 && Convert.ToInt32(c1) <= 1103)
                {
                    strbu.Append(Convert.ToChar(Convert.ToInt32(c1) - 32));
                }
                else
                {
                    strbu.Append(c1);
                }
            }
            return strbu.ToString();
        }
    }
}
