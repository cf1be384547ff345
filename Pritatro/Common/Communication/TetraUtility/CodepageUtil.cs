using System.Text;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// Code-page helpers for the text fields of a codeplug.
    /// </summary>
    public static class CodepageUtil
    {
        /// <summary>Code page number of the radio's own single-byte character set.</summary>
        public const int RadioCodepage = 9999;

        /// <summary>
        /// Returns the encoding of a code page; the radio's own single-byte set (9999) is read as
        /// Latin-1, one byte per character.
        /// </summary>
        public static Encoding GetEncoding(int codepage)
        {
            return Encoding.GetEncoding(codepage == RadioCodepage ? 28591 : codepage);
        }

        /// <summary>True when the character fits in Latin-1.</summary>
        public static bool IsLatin1Char(char c)
        {
            return c <= '\u00FF';
        }

        /// <summary>True when every character of the text fits in Latin-1.</summary>
        public static bool IsLatin1String(string text)
        {
            if (text != null)
            {
                foreach (char c in text)
                {
                    if (!IsLatin1Char(c))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
