/*
 * Parses a dotted boot loader version into three integers and orders versions part by part, first
 * part first. The constructor fills a fixed three-slot array that CompareTo, GetHashCode and
 * ToString read. Equals and the operators all go through CompareTo, the operators via Compare so
 * null operands work.
 */
using System;
using System.Globalization;

namespace Tetra.Functional.Util.Version
{
    /// <summary>
    /// A boot loader version "major.minor.build" (missing parts count as 0), compared part by
    /// part as numbers.
    /// </summary>
    public sealed class BootLoaderVersion : IComparable<BootLoaderVersion>, IEquatable<BootLoaderVersion>
    {
        /// <summary>
        /// Parts the string leaves out stay 0, so "2.7" holds 2, 7, 0 and equals "2.7.0".
        /// </summary>
        private readonly int[] _parts = new int[3];

        /// <summary>Parses the version; throws FormatException when a part is not a number.</summary>
        public BootLoaderVersion(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            // An empty string still yields one empty part, which int.Parse rejects with
            // FormatException.
            string[] parts = version.Trim().Split('.');
            if (parts.Length > _parts.Length)
            {
                throw new FormatException("invalid boot loader version: " + version);
            }
            for (int i = 0; i < parts.Length; i++)
            {
                // NumberStyles.None accepts digits only, so signs and inner spaces fail; a part
                // above int.MaxValue throws OverflowException.
                _parts[i] = int.Parse(parts[i].Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
            }
        }

        public int CompareTo(BootLoaderVersion other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }
            for (int i = 0; i < _parts.Length; i++)
            {
                int c = _parts[i].CompareTo(other._parts[i]);
                if (c != 0)
                {
                    return c;
                }
            }
            return 0;
        }

        public bool Equals(BootLoaderVersion other)
        {
            return CompareTo(other) == 0;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as BootLoaderVersion);
        }

        public override int GetHashCode()
        {
            // Equal versions give equal codes: 1.2.3 gives (1*1000+2)*1000+3 = 1002003.
            return (_parts[0] * 1000 + _parts[1]) * 1000 + _parts[2];
        }

        public override string ToString()
        {
            // All three parts are written, so "2.7" prints as "2.7.0".
            return string.Join(".", Array.ConvertAll(_parts, p => p.ToString(CultureInfo.InvariantCulture)));
        }

        private static int Compare(BootLoaderVersion a, BootLoaderVersion b)
        {
            if (ReferenceEquals(a, null))
            {
                // Two nulls are equal; a lone null sorts first, matching CompareTo returning 1 for
                // a null argument.
                return ReferenceEquals(b, null) ? 0 : -1;
            }
            return a.CompareTo(b);
        }

        public static bool operator <(BootLoaderVersion a, BootLoaderVersion b) { return Compare(a, b) < 0; }
        public static bool operator >(BootLoaderVersion a, BootLoaderVersion b) { return Compare(a, b) > 0; }
        public static bool operator <=(BootLoaderVersion a, BootLoaderVersion b) { return Compare(a, b) <= 0; }
        public static bool operator >=(BootLoaderVersion a, BootLoaderVersion b) { return Compare(a, b) >= 0; }
        public static bool operator ==(BootLoaderVersion a, BootLoaderVersion b) { return Compare(a, b) == 0; }
        public static bool operator !=(BootLoaderVersion a, BootLoaderVersion b) { return Compare(a, b) != 0; }
    }
}
