using System;
using System.Globalization;
using System.Text;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// The alphabetical order the radio uses for its sort chains (TMO/DMO talkgroups, contacts,
    /// phone, PABX and private call lists), compared on <see cref="CompareData.Alias"/>.
    /// Characters are ranked by group (controls and spaces, symbols, digits, Latin, Greek,
    /// Cyrillic, Hebrew, Arabic, Japanese kana, CJK, others), then by base letter; accents break
    /// ties after that and case last (upper case first). Equal aliases keep entry order.
    /// </summary>
    public partial class ListCompareUnicode
    {
        #region Groups
        private const int GROUP_SPACE = 0;
        private const int GROUP_SYMBOL = 1;
        private const int GROUP_DIGIT = 2;
        private const int GROUP_LATIN = 3;
        private const int GROUP_GREEK = 4;
        private const int GROUP_CYRILLIC = 5;
        private const int GROUP_HEBREW = 6;
        private const int GROUP_ARABIC = 7;
        private const int GROUP_KANA = 8;
        private const int GROUP_CJK = 9;
        private const int GROUP_OTHER = 10;
        #endregion

        /// <summary>CHINESESORTING_PINYIN_SIMPLIFIED or CHINESESORTING_BOPOMOFO_TRADITIONAL.</summary>
        private readonly int cjkSortingMethod;

        /// <param name="languageId">The radio's language_choice.</param>
        /// <param name="cjkSortingMethod">The radio's chinese_sorting_method / cjk_sorting_method.</param>
        public ListCompareUnicode(int languageId, int cjkSortingMethod)
        {
            this.languageId = languageId;
            this.cjkSortingMethod = cjkSortingMethod;
        }

        /// <summary>
        /// Compares two <see cref="CompareData"/> (or two strings): base letters first, then
        /// accents, then case, then the entry number.
        /// </summary>
        public int Compare(object x, object y)
        {
            string a = x is CompareData ? ((CompareData)x).Alias : x as string;
            string b = y is CompareData ? ((CompareData)y).Alias : y as string;
            a = a ?? string.Empty;
            b = b ?? string.Empty;
            for (int level = 0; level < 3; level++)
            {
                int n = Math.Min(a.Length, b.Length);
                for (int i = 0; i < n; i++)
                {
                    int result = Weight(a[i], level).CompareTo(Weight(b[i], level));
                    if (result != 0)
                    {
                        return result;
                    }
                }
                if (a.Length != b.Length)
                {
                    return a.Length.CompareTo(b.Length);
                }
            }
            if (x is CompareData && y is CompareData)
            {
                return ((CompareData)x).EntryNum.CompareTo(((CompareData)y).EntryNum);
            }
            return string.CompareOrdinal(a, b);
        }

        /// <summary>
        /// Weight of <paramref name="c"/> at a level: 0 = group and base letter, 1 = accent,
        /// 2 = case (0 for upper case).
        /// </summary>
        private long Weight(char c, int level)
        {
            string decomposed = c.ToString().Normalize(NormalizationForm.FormD);
            char baseChar = decomposed[0];
            if (level == 1)
            {
                return decomposed.Length > 1 ? decomposed[1] : (c == UNICODE_LATIN_SMALL_LETTER_SHARP_S ? 1 : 0);
            }
            if (level == 2)
            {
                return char.IsLower(c) ? 1 : 0;
            }
            char lower = char.ToLowerInvariant(baseChar);
            int group = GroupOf(lower);
            int value = lower;
            switch (group)
            {
                case GROUP_DIGIT:
                    value = (int)char.GetNumericValue(lower);
                    break;
                case GROUP_LATIN:
                    value = lower == UNICODE_LATIN_SMALL_LETTER_SHARP_S ? 's' : (lower == UNICODE_LATIN_SMALL_LETTER_O_WITH_SLASH ? 'o' : lower);
                    break;
                case GROUP_GREEK:
                    // Final sigma sorts with sigma.
                    value = lower == 0x03c2 ? UNICODE_GREEK_SMALL_LETTER_SIGMA : lower;
                    break;
                case GROUP_KANA:
                    value = KanaValue(lower);
                    break;
                case GROUP_CJK:
                    // Pinyin and bopomofo orders both follow the character codes here, the
                    // traditional order after the simplified one.
                    value = lower + (cjkSortingMethod == CHINESESORTING_BOPOMOFO_TRADITIONAL ? 1 : 0);
                    break;
            }
            return ((long)group << 32) | (uint)value;
        }

        private static int GroupOf(char c)
        {
            if (c == UNICODE_SPACE || c == UNICODE_HALF_SPACE || c <= UNICODE_CARRIAGE_RETURN || c == UNICODE_DELETE)
            {
                return GROUP_SPACE;
            }
            if (char.IsDigit(c))
            {
                return GROUP_DIGIT;
            }
            if (c >= UNICODE_CYRILLIC_CAPITAL_LETTER_IO && c <= 0x04ff)
            {
                return GROUP_CYRILLIC;
            }
            if (c >= UNICODE_GREEK_SMALL_LETTER_IOTA_WITH_TONOS_AND_DIALYTIKA && c <= 0x03ff)
            {
                return GROUP_GREEK;
            }
            if (c >= 0x05d0 && c <= HEBREW_PUNCTUATION_GERSHAYIM)
            {
                return GROUP_HEBREW;
            }
            if (c >= UNICODE_ARABIC_LETTER_HAMZA && c <= UNICODE_ARABIC_LETTER_YEH)
            {
                return GROUP_ARABIC;
            }
            if (c >= JAPANESESORTING_UNICODE_HIRAGANA_MIN && c <= JAPANESESORTING_UNICODE_KATAKANA_MAX_2
                || c >= JAPANESESORTING_UNICODE_KATAKANA_HALFWIDTH_MIN && c <= JAPANESESORTING_UNICODE_KATAKANA_HALFWIDTH_MAX)
            {
                return GROUP_KANA;
            }
            if (c >= CHINESESORTING_MIN_UNICODE_BLOCK2 && c <= CHINESESORTING_MAX_UNICODE_BLOCK2
                || c >= CHINESESORTING_MIN_UNICODE_BLOCK1 && c <= CHINESESORTING_MAX_UNICODE_BLOCK1)
            {
                return GROUP_CJK;
            }
            if (char.IsLetter(c))
            {
                return c < 0x0370 ? GROUP_LATIN : GROUP_OTHER;
            }
            return GROUP_SYMBOL;
        }

        /// <summary>
        /// Hiragana, katakana and half-width katakana of the same sound sort together.
        /// </summary>
        private static int KanaValue(char c)
        {
            if (c >= JAPANESESORTING_UNICODE_KATAKANA_HALFWIDTH_MIN)
            {
                c = c.ToString().Normalize(NormalizationForm.FormKC)[0];
            }
            if (c >= JAPANESESORTING_UNICODE_KATAKANA_MIN_1 && c <= JAPANESESORTING_UNICODE_KATAKANA_MAX_1)
            {
                return c - (JAPANESESORTING_UNICODE_KATAKANA_MIN_1 - JAPANESESORTING_UNICODE_HIRAGANA_MIN);
            }
            return c;
        }
    }
}
