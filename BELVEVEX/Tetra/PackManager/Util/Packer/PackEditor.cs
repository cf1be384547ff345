using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.PackManager.Util.Packer
{
    /// <summary>
    /// Opens a release packet (.rpk) into a scratch folder to read its header and data files, or creates
    /// one: the files added are written to the packet when the editor is disposed.
    /// </summary>
    public class PackEditor : IDisposable
    {
        #region Fields
        private ReleasePacketFile packet;
        private string packetPath;
        private string workFolder;
        private bool created;
        #endregion

        #region Open
        /// <summary>Reads a packet and extracts its data files into a folder below <paramref name="tempRoot"/>.</summary>
        public void Open(string rpkPath, string tempRoot)
        {
            Close();
            packet = ReleasePacketFile.Read(rpkPath);
            packetPath = rpkPath;
            workFolder = NewWorkFolder(tempRoot);
            foreach (KeyValuePair<string, byte[]> f in packet.Files)
            {
                File.WriteAllBytes(Path.Combine(workFolder, Path.GetFileName(f.Key)), f.Value);
            }
        }

        /// <summary>Starts a new packet, written to <paramref name="rpkPath"/> when the editor is disposed.</summary>
        public void OpenCreate(string rpkPath, string tempRoot, string prjType, string compVer, bool isBasic, string description)
        {
            Close();
            packet = ReleasePacketFile.Create(prjType, compVer, isBasic, description);
            packetPath = rpkPath;
            workFolder = NewWorkFolder(tempRoot);
            created = true;
        }

        private static string NewWorkFolder(string tempRoot)
        {
            string folder = Path.Combine(tempRoot, "PackEditor_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
        #endregion

        #region Read
        /// <summary>A header value of the packet.</summary>
        public string GetSysParam(SysParam param)
        {
            switch (param)
            {
                case SysParam.PacketID: return packet.Guid;
                case SysParam.PrjType: return packet.ProjectName;
                default: return packet.ScmVersion;
            }
        }

        /// <summary>The data files of the packet that match <paramref name="filter"/> (kind, file name, version; null: all), with their extracted paths.</summary>
        public List<CPSMetadata> GetDataInfoLst(CPSMetadata filter)
        {
            return MetadataElements.Select(ToMetadata).Where(m => Matches(m, filter)).ToList();
        }

        /// <summary>The extracted paths of the data files that match <paramref name="filter"/>.</summary>
        public List<string> GetDataFileLst(CPSMetadata filter)
        {
            return GetDataInfoLst(filter).Select(m => m.LinkPath).Where(File.Exists).ToList();
        }

        /// <summary>As <see cref="GetDataFileLst(CPSMetadata)"/>; without a filter, every file found in the scratch folder (searched as <paramref name="option"/> says).</summary>
        public List<string> GetDataFileLst(CPSMetadata filter, SearchOption option)
        {
            return filter == null ? Directory.GetFiles(workFolder, "*", option).ToList() : GetDataFileLst(filter);
        }

        /// <summary>The given data files of the packet, each with the path of its extracted file.</summary>
        public List<CPSMetadata> GetDataFileLst(List<CPSMetadata> items)
        {
            return items.Select(i => new CPSMetadata
            {
                DataType = i.DataType,
                FileName = i.FileName,
                CPVersion = i.CPVersion,
                Product = i.Product,
                HisID = i.HisID,
                LinkPath = File.Exists(i.LinkPath) ? i.LinkPath : Path.Combine(workFolder, Path.GetFileName(i.FileName))
            }).Where(i => File.Exists(i.LinkPath)).ToList();
        }

        /// <summary>The Metadata entries of the packet as it is on disk.</summary>
        internal IEnumerable<XmlElement> MetadataElements { get { return packet.Metadata; } }

        internal CPSMetadata ToMetadata(XmlElement e)
        {
            return new CPSMetadata
            {
                DataType = (MetadataType)Enum.Parse(typeof(MetadataType), e.GetAttribute("type"), true),
                FileName = e.GetAttribute("file"),
                CPVersion = e.GetAttribute("cpVersion"),
                Product = e.GetAttribute("product"),
                LinkPath = Path.Combine(workFolder, Path.GetFileName(e.GetAttribute("file")))
            };
        }

        private static bool Matches(CPSMetadata m, CPSMetadata filter)
        {
            return filter == null
                || (m.DataType == filter.DataType
                    && (string.IsNullOrEmpty(filter.FileName) || string.Equals(m.FileName, filter.FileName, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(filter.CPVersion) || string.Equals(m.CPVersion, filter.CPVersion, StringComparison.OrdinalIgnoreCase)));
        }
        #endregion

        #region Write
        /// <summary>Adds data files (each read from its LinkPath) to the packet.</summary>
        public void Add(List<CPSMetadata> items)
        {
            foreach (CPSMetadata item in items)
            {
                string fileName = string.IsNullOrEmpty(item.FileName) ? Path.GetFileName(item.LinkPath) : Path.GetFileName(item.FileName);
                packet.AddFile(item.DataType.ToString(), fileName, item.CPVersion, item.Product, File.ReadAllBytes(item.LinkPath));
            }
            created = true;
        }

        /// <summary>Writes a new or changed packet and removes the scratch folder.</summary>
        public void Dispose()
        {
            Close();
        }

        private void Close()
        {
            if (packet != null && created)
            {
                packet.Save(packetPath);
            }
            if (workFolder != null && Directory.Exists(workFolder))
            {
                Directory.Delete(workFolder, true);
            }
            packet = null;
            workFolder = null;
            created = false;
        }
        #endregion
    }
}
