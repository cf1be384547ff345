/*
 * Holds a codeplug version string with its numeric parts, so versions written in different styles
 * compare by number rather than by text. The constructor parses once, and CompareTo, the
 * operators, Equals and GetHashCode all work on those parts, treating missing parts as zeros.
 */
using System;

namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>A codeplug version ("7031", "R07.03.01" or "7.3.1"), compared part by part as numbers.</summary>
    public sealed class CPVersion : IComparable<CPVersion>
    {
        /// <summary>
        /// The numbers from Parse: "R07.03.01" and "7.3.1" both give [7, 3, 1].
        /// </summary>
        private readonly int[] parts;

        public CPVersion(string version)
        {
            // Null is kept as empty text, which parses to no parts and so equals "0" or "0.0".
            Text = version ?? string.Empty;
            parts = Parse(Text);
        }

        public string Text { get; private set; }

        /// <summary>Compares two version strings: negative, 0 or positive.</summary>
        public static int Compare(string x, string y)
        {
            return new CPVersion(x).CompareTo(new CPVersion(y));
        }

        public int CompareTo(CPVersion other)
        {
            if (other == null)
            {
                return 1;
            }
            int n = Math.Max(parts.Length, other.parts.Length);
            for (int i = 0; i < n; i++)
            {
                // A missing part counts as 0, so "7.3" equals "7.3.0". "7031" against "7.3.1"
                // compares 7031 with 7, so it is greater.
                int a = i < parts.Length ? parts[i] : 0;
                int b = i < other.parts.Length ? other.parts[i] : 0;
                if (a != b)
                {
                    return a.CompareTo(b);
                }
            }
            return 0;
        }

        public static bool operator <(CPVersion a, CPVersion b) { return Cmp(a, b) < 0; }
        public static bool operator <=(CPVersion a, CPVersion b) { return Cmp(a, b) <= 0; }
        public static bool operator >(CPVersion a, CPVersion b) { return Cmp(a, b) > 0; }
        public static bool operator >=(CPVersion a, CPVersion b) { return Cmp(a, b) >= 0; }

        public override bool Equals(object obj)
        {
            return obj is CPVersion && CompareTo((CPVersion)obj) == 0;
        }

        public override int GetHashCode()
        {
            int h = 17;
            // Trailing zero parts are skipped so that versions Equals treats as the same, like
            // "7.3" and "7.3.0", hash alike.
            int last = parts.Length;
            while (last > 0 && parts[last - 1] == 0) last--;
            for (int i = 0; i < last; i++) h = h * 31 + parts[i];
            return h;
        }

        public override string ToString()
        {
            return Text;
        }

        private static int Cmp(CPVersion a, CPVersion b)
        {
            if (ReferenceEquals(a, null))
            {
                // A null left side sorts below any version, and two nulls are equal. A null right
                // side reaches CompareTo, which returns 1.
                return ReferenceEquals(b, null) ? 0 : -1;
            }
            return a.CompareTo(b);
        }

        /// <summary>Numbers of the version; a version with no separator is one number ("7031").</summary>
        private static int[] Parse(string text)
        {
            string[] tokens = text.Split(new[] { '.', '_', '-' }, StringSplitOptions.RemoveEmptyEntries);
            int[] result = new int[tokens.Length];
            for (int i = 0; i < tokens.Length; i++)
            {
                // Only the digits of a token count, so "R07" gives 7. A token with no digits, or
                // with too many for an int, gives 0.
                string digits = new string(Array.FindAll(tokens[i].ToCharArray(), char.IsDigit));
                int v;
                result[i] = int.TryParse(digits, out v) ? v : 0;
            }
            return result;
        }
    }
}
