using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// A line of the migration rules (MigrationRules.xml): the migration action named
    /// <see cref="ActionName"/> runs on the node at <see cref="Path"/> (record indexes left out:
    /// the rule covers every record) when the source and target versions fall in its ranges.
    /// </summary>
    public class MigrationRule
    {
        private static readonly Regex IndexPattern = new Regex(@"\[\d*\]", RegexOptions.Compiled);

        /// <summary>Node of the target document, e.g. "/cp_all_t/cp_ergo_block/ergo_data/rw/lls"; empty for the root.</summary>
        public string Path { get; set; }

        /// <summary>Node of the source document where it differs from <see cref="Path"/>; else null.</summary>
        public string SourcePath { get; set; }

        /// <summary>Name of the action (its MigrationName, or its class name).</summary>
        public string ActionName { get; set; }

        /// <summary>Source versions the rule applies to ("7000-7499"); empty for all.</summary>
        public string SourceVersions { get; set; }

        /// <summary>Target versions the rule applies to; empty for all.</summary>
        public string TargetVersions { get; set; }

        /// <summary>True when the rule applies to a migration from <paramref name="sourceVersion"/> to <paramref name="targetVersion"/>.</summary>
        public bool Applies(string sourceVersion, string targetVersion)
        {
            return InRange(sourceVersion, SourceVersions) && InRange(targetVersion, TargetVersions);
        }

        /// <summary>The path without record indexes ("a/b[3]/c" gives "a/b/c"), the key rules are matched by.</summary>
        public static string NormalizePath(string path)
        {
            return string.IsNullOrEmpty(path) ? string.Empty : IndexPattern.Replace(path, string.Empty);
        }

        /// <summary>Reads the rules of <paramref name="file"/>: &lt;Rule path source action from to/&gt; elements below the root.</summary>
        public static List<MigrationRule> Load(string file)
        {
            List<MigrationRule> rules = new List<MigrationRule>();
            if (!File.Exists(file))
            {
                return rules;
            }
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            foreach (XmlElement element in xml.DocumentElement.GetElementsByTagName("Rule"))
            {
                rules.Add(new MigrationRule
                {
                    Path = NormalizePath(element.GetAttribute("path")),
                    SourcePath = element.HasAttribute("source") ? element.GetAttribute("source") : null,
                    ActionName = element.GetAttribute("action"),
                    SourceVersions = element.GetAttribute("from"),
                    TargetVersions = element.GetAttribute("to")
                });
            }
            return rules;
        }

        /// <summary>Ranges are "a-b", "a-" or a single version, several joined by ','; versions compare as numbers.</summary>
        private static bool InRange(string version, string ranges)
        {
            if (string.IsNullOrEmpty(ranges))
            {
                return true;
            }
            int value;
            if (!int.TryParse(version, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            foreach (string range in ranges.Split(','))
            {
                string[] ends = range.Split('-');
                int low = ends[0].Trim().Length == 0 ? int.MinValue : int.Parse(ends[0], CultureInfo.InvariantCulture);
                int high = ends.Length == 1 ? low : ends[1].Trim().Length == 0 ? int.MaxValue : int.Parse(ends[1], CultureInfo.InvariantCulture);
                if (value >= low && value <= high)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
