using System;
using System.IO;
using System.Linq;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.PackManager.Repo.Util
{
    /// <summary>
    /// The online help: its index page (from the imported help packets, else the one shipped in Help/) and
    /// the conversion of a help id to the part of the query string that opens its topic.
    /// </summary>
    public sealed class HelpUtilSingleTon
    {
        private const string IndexFileName = "index.html";
        private static readonly HelpUtilSingleTon instance = new HelpUtilSingleTon();

        private HelpUtilSingleTon()
        {
        }

        public static HelpUtilSingleTon HelpUtilInstance
        {
            get { return instance; }
        }

        /// <summary>The help index of the packs (the last one imported); empty when no pack holds one.</summary>
        public static string RpkIndexFile
        {
            get { return PackManagerSingleton.Instance.GetMetadata(MetadataType.AllFiles, null, IndexFileName, null, null, null).LastOrDefault() ?? string.Empty; }
        }

        /// <summary>The help index shipped with the program.</summary>
        public static string DefaultRpkIndexFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", IndexFileName); }
        }

        /// <summary>"&amp;contextId=" and the escaped help id (it continues the index page's query string); empty for no id.</summary>
        public string CvtHelpIDToUrL(string helpId)
        {
            return string.IsNullOrEmpty(helpId) ? string.Empty : "&contextId=" + Uri.EscapeDataString(helpId.Trim());
        }
    }
}
