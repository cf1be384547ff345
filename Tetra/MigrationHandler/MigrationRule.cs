using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.MigrationHandler
{
    /// <summary>
    /// A line of the migration rules (MigrationRules.xml): the migration action named
    /// <see cref="ActionName"/> runs on the node at <see cref="Path"/> (record indexes left out:
    /// the rule covers every record) when the versions and model groups of the source and target
    /// fall in its lists, and, with <see cref="SourceLacks"/>, only when the source has the old layout.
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

        /// <summary>A node the source document must not hold (the rule converts from the layout without it); else null.</summary>
        public string SourceLacks { get; set; }

        /// <summary>How the action is applied when the rule says so; else null (the action's own type).</summary>
        public MigrationType? Type { get; set; }

        /// <summary>Model groups of the target, joined by ','; empty for all.</summary>
        public string Models { get; set; }

        /// <summary>Model groups of the source, joined by ','; empty for all.</summary>
        public string SourceModels { get; set; }

        /// <summary>True when the rule applies to migrating <paramref name="srcDoc"/> to <paramref name="targetVersion"/> of <paramref name="targetModel"/>.</summary>
        public bool Applies(IDLDocument srcDoc, string targetVersion, string targetModel)
        {
            return InRange(srcDoc.RadioInfor.Version, SourceVersions) && InRange(targetVersion, TargetVersions)
                && InGroups(srcDoc.RadioInfor.Model, SourceModels) && InGroups(targetModel, Models)
                && (string.IsNullOrEmpty(SourceLacks) || srcDoc.Root.GetNode(SourceLacks) == null);
        }

        /// <summary>The path without record indexes ("a/b[3]/c" gives "a/b/c"), the key rules are matched by.</summary>
        public static string NormalizePath(string path)
        {
            return string.IsNullOrEmpty(path) ? string.Empty : IndexPattern.Replace(path, string.Empty);
        }

        /// <summary>Reads the rules of <paramref name="file"/>: &lt;Rule path source action from to sourceLacks type models sourceModels/&gt; elements below the root.</summary>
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
                    TargetVersions = element.GetAttribute("to"),
                    SourceLacks = element.GetAttribute("sourceLacks"),
                    Type = element.HasAttribute("type") ? (MigrationType?)Enum.Parse(typeof(MigrationType), element.GetAttribute("type")) : null,
                    Models = element.GetAttribute("models"),
                    SourceModels = element.GetAttribute("sourceModels")
                });
            }
            return rules;
        }

        private static bool InGroups(string modelType, string groups)
        {
            if (string.IsNullOrEmpty(groups))
            {
                return true;
            }
            int type;
            IModel model = int.TryParse(modelType, NumberStyles.Integer, CultureInfo.InvariantCulture, out type)
                ? ModelHandlerFactorySingleton.GetInstance().GetModel(type) : null;
            return model != null && Array.Exists(groups.Split(','), g => string.Equals(g.Trim(), model.GroupName, StringComparison.OrdinalIgnoreCase));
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
