/*
 * Turns one semicolon-terminated, comma-separated line into a GCK number and a GTSI range, using
 * KagField's decimal-or-0x parsing; Make orders the bounds so GTSI1 never exceeds GTSI2.
 */
using System;
using System.Linq;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// One key-range record: GCKN plus an ordered GTSI range; the line needs at least three fields.
    /// </summary>
    class KARField
    {
        public int GCKN { get; private set; }
        public long GTSI1 { get; set; }
        public long GTSI2 { get; set; }
        private const int ColGCKN = 0;
        private const int ColGTSI1 = 1;
        private const int ColGTSI2 = 2;

        public static KARField Make(string line)
        {
            // The trailing ';' must go first, or the last field would fail to parse.
            line = line.TrimEnd(new char[] { ';' });
            string[] fields = line.Split(new char[] { ',' });
            long gtsi1 = KagField.ConvertStr2Int64(fields[1]);
            long gtsi2 = KagField.ConvertStr2Int64(fields[2]);
            // Example: "5,0x20,0x10;" gives GCKN 5 and the range 16..32.
            return new KARField
            {
                GCKN = KagField.ConvertStr2Int32(fields[0]),
                GTSI1 = Math.Min(gtsi1, gtsi2),
                GTSI2 = Math.Max(gtsi1, gtsi2),
            };
        }
    }
}
