/*
 * Parses one comma-separated line into a key grouping type, a key subset and an ordered GTSI
 * range. Each number may be decimal or hex with a 0x prefix.
 */
using System;
using System.Linq;
using BELVEVEX.DL.Interface;
using Tetra.Functional.Util;
using System.Windows.Forms;


namespace Tetra.Functional.Basic
{
    class KagField
    {
        public int KeyGroupingType { get; private set; }
        public int KeySubSet { get; private set; }
        public long GTSI1 { get; private set; }
        public long GTSI2 { get; private set; }
        private const int ColKeyGroupingType = 0;
        private const int ColKeySubSet = 1;
        private const int ColGTSI1 = 2;
        private const int ColGTSI2 = 3;

        /// <summary>
        /// Trailing semicolons are trimmed, and fields after the fourth are ignored. With fewer
        /// than four fields, the indexing throws IndexOutOfRangeException. Example: "1,2,0x10,5;"
        /// gives type 1, subset 2, and the range 5 to 16, because the bounds are swapped into
        /// order.
        /// </summary>
        public static KagField Make(string line)
        {
            line = line.TrimEnd(new char[] {';'});
            string[] fields = line.Split(new char[] {','});
            long gtsi1 = ConvertStr2Int64(fields[2]);
            long gtsi2 = ConvertStr2Int64(fields[3]);
            return new KagField
            {
                KeyGroupingType = ConvertStr2Int32(fields[0]),
                KeySubSet = ConvertStr2Int32(fields[1]),
                GTSI1 = Math.Min(gtsi1, gtsi2),
                GTSI2 = Math.Max(gtsi1, gtsi2),
            };
        }

        /// <summary>
        /// Lower-casing first lets a "0X" prefix match too. Bad text throws FormatException;
        /// out-of-range values throw OverflowException.
        /// </summary>
        public static int ConvertStr2Int32(string str)
        {
            str = str.ToLowerInvariant().Trim();
            if (str.StartsWith("0x", StringComparison.Ordinal))
                return Convert.ToInt32(str, 16);
            else
                return Convert.ToInt32(str);
        }

        public static long ConvertStr2Int64(string str)
        {
            str = str.ToLowerInvariant().Trim();
            if (str.StartsWith("0x", StringComparison.Ordinal))
                return Convert.ToInt64(str, 16);
            else
                return Convert.ToInt64(str);
        }
    }
}
