using System;
using System.Collections.Generic;
using System.Linq;

namespace BELVEVEX.DL
{
    /// <summary>Helpers on data-layer paths and ranges.</summary>
    public static class DLUtil
    {
        #region Paths
        /// <summary>
        /// True when <paramref name="path"/> is <paramref name="parentPath"/> or lies below it, record
        /// indexes ignored ("/a/b[2]/c" belongs to "/a/b/c" and to "/a/b").
        /// </summary>
        public static bool IsPathBelongTo(string path, string parentPath)
        {
            return IsPathBelongToExact(StripIndexes(path), StripIndexes(parentPath));
        }

        /// <summary>True when <paramref name="path"/> is <paramref name="parentPath"/> or lies below it, indexes compared too.</summary>
        public static bool IsPathBelongToExact(string path, string parentPath)
        {
            if (path == null || parentPath == null)
            {
                return false;
            }
            string parent = parentPath.TrimEnd('/');
            return path == parent || path.StartsWith(parent + "/", StringComparison.Ordinal);
        }

        /// <summary>The last name of a path without its record index ("/a/b[3]/c" gives "c").</summary>
        public static string GetFieldName(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            string last = path.TrimEnd('/');
            last = last.Substring(last.LastIndexOf('/') + 1);
            int bracket = last.IndexOf('[');
            return bracket >= 0 ? last.Substring(0, bracket) : last;
        }

        /// <summary>Drops every "[n]" of a path.</summary>
        public static string StripIndexes(string path)
        {
            if (path == null)
            {
                return null;
            }
            var sb = new System.Text.StringBuilder(path.Length);
            int depth = 0;
            foreach (char c in path)
            {
                if (c == '[') depth++;
                else if (c == ']') depth--;
                else if (depth == 0) sb.Append(c);
            }
            return sb.ToString();
        }
        #endregion

        #region Ranges
        /// <summary>
        /// Turns allowed [low, high] ranges into the intervals to exclude between them: the ranges are
        /// sorted and merged, <paramref name="min"/> and <paramref name="max"/> get the outer limits, and
        /// <paramref name="result"/> gets the gaps between consecutive ranges (unused slots stay null).
        /// </summary>
        public static void ConvertRange(double[][] ranges, out double min, out double max, ref double[][] result)
        {
            min = 0;
            max = 0;
            List<double[]> sorted = (ranges ?? new double[0][]).Where(r => r != null && r.Length >= 2)
                .Select(r => new[] { Math.Min(r[0], r[1]), Math.Max(r[0], r[1]) })
                .OrderBy(r => r[0]).ToList();
            var merged = new List<double[]>();
            foreach (double[] r in sorted)
            {
                if (merged.Count > 0 && r[0] <= merged[merged.Count - 1][1])
                {
                    merged[merged.Count - 1][1] = Math.Max(merged[merged.Count - 1][1], r[1]);
                }
                else
                {
                    merged.Add(r);
                }
            }
            if (merged.Count == 0)
            {
                return;
            }
            min = merged[0][0];
            max = merged[merged.Count - 1][1];
            int gaps = merged.Count - 1;
            if (result == null || result.Length < gaps)
            {
                result = new double[gaps][];
            }
            for (int i = 0; i < gaps; i++)
            {
                result[i] = new[] { merged[i][1], merged[i + 1][0] };
            }
        }
        #endregion
    }
}
