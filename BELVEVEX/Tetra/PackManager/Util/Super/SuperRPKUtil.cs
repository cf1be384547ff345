using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using BELVEVEX.Tetra.PackManager.Util.Packer;

namespace BELVEVEX.Tetra.PackManager.Util.Super
{
    /// <summary>
    /// Super release packets: one packet holding the data of several SCM versions. Each of its Metadata
    /// entries names the SCM version it belongs to (attribute scmVersion) and may name the lowest program
    /// version that can use it (attribute cpsVersion); the data of the newest SCM version this program can
    /// use is the compatible data.
    /// </summary>
    public static class SuperRPKUtil
    {
        /// <summary>The folder the compatible data of super packets is copied to.</summary>
        public static string CacheFolder
        {
            get { return Path.Combine(Path.GetTempPath(), "CPS", "SuperRPKCache"); }
        }

        /// <summary>True when the packet's entries name their SCM versions.</summary>
        public static bool IsSuperRPK(PackEditor editor)
        {
            return editor.MetadataElements.Any() && editor.MetadataElements.All(e => e.HasAttribute("scmVersion"));
        }

        /// <summary>The newest SCM version of the packet whose data this program can use; empty when none.</summary>
        public static string GetSCMVersion(PackEditor editor)
        {
            return CompatibleEntries(editor).Select(e => e.GetAttribute("scmVersion"))
                .OrderByDescending(v => v, Comparer<string>.Create(CPVersion.Compare)).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>The data of the packet's compatible SCM version, copied to <see cref="CacheFolder"/>.</summary>
        public static List<CPSMetadata> GetAllCompatilbeData(PackEditor editor)
        {
            string version = GetSCMVersion(editor);
            string folder = Path.Combine(CacheFolder, editor.GetSysParam(SysParam.PacketID), version);
            Directory.CreateDirectory(folder);
            var result = new List<CPSMetadata>();
            foreach (XmlElement e in CompatibleEntries(editor).Where(e => e.GetAttribute("scmVersion") == version))
            {
                CPSMetadata m = editor.ToMetadata(e);
                string copy = Path.Combine(folder, Path.GetFileName(m.LinkPath));
                File.Copy(m.LinkPath, copy, true);
                m.LinkPath = copy;
                result.Add(m);
            }
            return result;
        }

        private static IEnumerable<XmlElement> CompatibleEntries(PackEditor editor)
        {
            return editor.MetadataElements.Where(e => string.IsNullOrEmpty(e.GetAttribute("cpsVersion"))
                || CPVersion.Compare(e.GetAttribute("cpsVersion"), PackMgrUtil.PlatFormVersion) <= 0);
        }
    }
}
