using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using BELVEVEX.Tetra.PackManager.Util;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>
    /// The pack store's front: queries on the data files of the packs, the import history, and import,
    /// removal and reset of release packets (plain XML .rpk files, see <see cref="ReleasePacketFile"/>).
    /// </summary>
    public sealed class PackManagerSingleton
    {
        private static readonly PackManagerSingleton instance = new PackManagerSingleton();

        private PackManagerSingleton()
        {
        }

        public static PackManagerSingleton Instance { get { return instance; } }

        /// <summary>A scratch folder for opening packets.</summary>
        public string TempRootFolder
        {
            get
            {
                string folder = Path.Combine(Path.GetTempPath(), "CPS", "PackTemp");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        #region Queries
        /// <summary>
        /// The paths of the data files of a kind (AllFiles: every file; First: the first file of any kind), narrowed by
        /// codeplug version, file name pattern (wildcards * and ?) and product when those are given.
        /// </summary>
        public string[] GetMetadata(MetadataType type, string cpVersion, string fileName, string product, string model, string language)
        {
            Regex pattern = string.IsNullOrEmpty(fileName) ? null
                : new Regex("^" + Regex.Escape(fileName).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            return PackStore.Instance.AllMetadata.Where(m =>
                    (type == MetadataType.AllFiles || type == MetadataType.First || m.DataType == type)
                    && (string.IsNullOrEmpty(cpVersion) || CPVersion.Compare(m.CPVersion, cpVersion) == 0)
                    && (pattern == null || pattern.IsMatch(m.FileName))
                    && (string.IsNullOrEmpty(product) || string.IsNullOrEmpty(m.Product) || ModelHandlerFactorySingleton.GetInstance().InModelList(product, m.Product) || m.Product == product)
                    && (string.IsNullOrEmpty(model) || string.IsNullOrEmpty(m.Product) || ModelHandlerFactorySingleton.GetInstance().InModelList(model, m.Product)))
                .Select(m => m.LinkPath).Where(File.Exists).Distinct().Take(type == MetadataType.First ? 1 : int.MaxValue).ToArray();
        }

        /// <summary>Copies the data files that match <paramref name="filter"/> (kind, import, file name, version) into a folder; returns the copies.</summary>
        public List<string> GetMetadataFileLst(CPSMetadata filter, string outputFolder)
        {
            Directory.CreateDirectory(outputFolder);
            var copies = new List<string>();
            foreach (CPSMetadata m in Match(filter))
            {
                string target = Path.Combine(outputFolder, Path.GetFileName(m.LinkPath));
                File.Copy(m.LinkPath, target, true);
                copies.Add(target);
            }
            return copies;
        }

        /// <summary>The data files an import brought.</summary>
        public List<CPSMetadata> GetMetadataInfoLst(int historyId)
        {
            return PackStore.Instance.AllMetadata.Where(m => m.HisID == historyId).ToList();
        }

        public List<History> GetImportHistoryLst()
        {
            return PackStore.Instance.Packs.Where(p => !p.Shipped).Select(p => p.History).ToList();
        }

        public List<History> GetImportHistoryList()
        {
            return GetImportHistoryLst();
        }

        /// <summary>The project name of the pack holding the data file <paramref name="metadata"/> describes; empty when none does.</summary>
        public string GetProjetName(CPSMetadata metadata)
        {
            PackInfo pack = PackOf(metadata);
            return pack == null ? string.Empty : pack.History.PacketProjName;
        }

        /// <summary>The SCM version of the pack holding the data file <paramref name="metadata"/> describes; empty when none does.</summary>
        public string GetScmVersion(CPSMetadata metadata)
        {
            PackInfo pack = PackOf(metadata);
            return pack == null ? string.Empty : pack.History.ScmVersion;
        }

        private PackInfo PackOf(CPSMetadata metadata)
        {
            CPSMetadata found = Match(metadata).LastOrDefault();
            return found == null ? null : PackStore.Instance.Packs.LastOrDefault(p => p.Metadata.Contains(found));
        }

        private static IEnumerable<CPSMetadata> Match(CPSMetadata filter)
        {
            return PackStore.Instance.AllMetadata.Where(m => filter == null
                || (m.DataType == filter.DataType
                    && (filter.HisID == 0 || m.HisID == filter.HisID)
                    && (string.IsNullOrEmpty(filter.FileName) || string.Equals(m.FileName, filter.FileName, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(filter.CPVersion) || CPVersion.Compare(m.CPVersion, filter.CPVersion) == 0)));
        }
        #endregion

        #region Import and removal
        /// <summary>True when the packet is readable and made for this program's version or an older one.</summary>
        public bool CanImportRPK(string rpkPath)
        {
            ReleasePacketFile rpk = ReleasePacketFile.Read(rpkPath);
            return string.IsNullOrEmpty(rpk.CpsVersion) || CPVersion.Compare(rpk.CpsVersion, PackMgrUtil.PlatFormVersion) <= 0;
        }

        /// <summary>Imports a packet; a packet already imported (same guid) is refused.</summary>
        public void ImportRPK(string rpkPath)
        {
            Import(rpkPath, false);
        }

        /// <summary>Imports a packet, replacing an earlier import of it.</summary>
        public void ForceImportRPK(string rpkPath)
        {
            Import(rpkPath, true);
        }

        /// <summary>Imports an engineering packet: it replaces an earlier import of it, whatever its version.</summary>
        public void ImportEngineeringRPK(string rpkPath)
        {
            Import(rpkPath, true);
        }

        /// <summary>Imports one data file as a pack of its own (e.g. a firmware file).</summary>
        public void ImportData(CPSMetadata data, string projectName, string scmVersion)
        {
            int id = NextId();
            string folder = Path.Combine(PackStore.RepositoryFolder, id.ToString(CultureInfo.InvariantCulture));
            Directory.CreateDirectory(folder);
            string fileName = data.FileName ?? Path.GetFileName(data.LinkPath);
            File.Copy(data.LinkPath, Path.Combine(folder, fileName), true);
            var pack = new XmlDocument();
            XmlElement root = pack.CreateElement("Pack");
            pack.AppendChild(root);
            root.SetAttribute("id", id.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("guid", Guid.NewGuid().ToString());
            root.SetAttribute("fileName", fileName);
            root.SetAttribute("projectName", projectName ?? string.Empty);
            root.SetAttribute("scmVersion", scmVersion ?? string.Empty);
            XmlElement meta = pack.CreateElement("Metadata");
            meta.SetAttribute("type", data.DataType.ToString());
            meta.SetAttribute("file", fileName);
            meta.SetAttribute("cpVersion", data.CPVersion ?? string.Empty);
            meta.SetAttribute("product", data.Product ?? string.Empty);
            root.AppendChild(meta);
            pack.Save(Path.Combine(folder, "pack.xml"));
            PackStore.Reset();
        }

        /// <summary>Removes an import and its data files.</summary>
        public void RemoveMetadata(int historyId)
        {
            PackInfo pack = PackStore.Instance.Packs.FirstOrDefault(p => !p.Shipped && p.History.ID == historyId);
            if (pack != null)
            {
                Directory.Delete(pack.Folder, true);
                PackStore.Reset();
            }
        }

        /// <summary>Removes every import; the packs shipped with the program stay.</summary>
        public void EraseAll()
        {
            if (Directory.Exists(PackStore.RepositoryFolder))
            {
                Directory.Delete(PackStore.RepositoryFolder, true);
            }
            PackStore.Reset();
        }

        private void Import(string rpkPath, bool replace)
        {
            ReleasePacketFile rpk = ReleasePacketFile.Read(rpkPath);
            if (!CanImportRPK(rpkPath))
            {
                throw new CCustomException(PMErrorCode.PM0624_Packet_Higher_Than_CPS.ToString(), "The release packet needs a newer program: " + rpk.CpsVersion);
            }
            List<History> earlier = GetImportHistoryLst().Where(h => string.Equals(h.PacketGuid, rpk.Guid, StringComparison.OrdinalIgnoreCase)).ToList();
            if (earlier.Count > 0 && !replace)
            {
                throw new CCustomException(PMErrorCode.PM0623_Packet_Duplicated.ToString(), "The release packet is imported already: " + Path.GetFileName(rpkPath));
            }
            foreach (History h in earlier)
            {
                RemoveMetadata(h.ID);
            }
            int id = NextId();
            rpk.Extract(Path.Combine(PackStore.RepositoryFolder, id.ToString(CultureInfo.InvariantCulture)), id, Path.GetFileName(rpkPath));
            PackStore.Reset();
        }

        private static int NextId()
        {
            return PackStore.Instance.Packs.Select(p => p.History.ID).DefaultIfEmpty(0).Max() + 1;
        }
        #endregion
    }
}
