/*
 * Reads, builds, writes and unpacks a release packet kept as one XML file, with its data files
 * embedded as base64 text. Read checks in a fixed order (existence, XML syntax, header, each
 * File's base64, then that every Metadata entry has its file) and throws a CCustomException
 * carrying the matching PMErrorCode name at the first failure. Create and AddFile assemble a
 * packet in memory, and Save writes it in the form Read accepts. Extract turns a packet into a
 * pack folder whose pack.xml carries the id and file name that PackStore.ReadPack needs for
 * repository packs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BELVEVEX.Tetra.PackManager.Util;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>
    /// A release packet file (.rpk) in its plain form: root ReleasePacket (guid, projectName, scmVersion,
    /// cpsVersion), a Metadata element per data file as in pack.xml, and a File element per data file
    /// holding its bytes in base64.
    /// </summary>
    internal sealed class ReleasePacketFile
    {
        public string Guid { get; private set; }
        public string ProjectName { get; private set; }
        public string ScmVersion { get; private set; }
        /// <summary>The lowest program version that can use the packet.</summary>
        public string CpsVersion { get; private set; }
        /// <summary>True for a basic packet (attribute basic="true").</summary>
        public bool IsBasic { get; private set; }
        public List<XmlElement> Metadata { get; private set; }
        /// <summary>
        /// File name to decoded bytes, compared without case, so Metadata file attributes and
        /// AddFile names match whatever their case.
        /// </summary>
        public Dictionary<string, byte[]> Files { get; private set; }

        public static ReleasePacketFile Read(string path)
        {
            if (!File.Exists(path))
            {
                throw new CCustomException(PMErrorCode.RPK_SRC_NF.ToString(), "Release packet not found: " + path);
            }
            var xml = new XmlDocument();
            try
            {
                xml.Load(path);
            }
            catch (XmlException ex)
            {
                throw new CCustomException(PMErrorCode.RPK_FORMAT.ToString(), "Release packet is not readable: " + path, ex);
            }
            XmlElement root = xml.DocumentElement;
            // The header must be a root named ReleasePacket with a non-empty guid; any other
            // attribute may be missing and is then read as an empty string.
            if (root.LocalName != "ReleasePacket" || string.IsNullOrEmpty(root.GetAttribute("guid")))
            {
                throw new CCustomException(PMErrorCode.RPK_NO_HEADER.ToString(), "Release packet has no header: " + path);
            }
            // When two File elements share a name, regardless of case, the later one wins.
            var files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            foreach (XmlElement f in root.SelectNodes("File").Cast<XmlElement>())
            {
                try
                {
                    // A FormatException from bad base64 is rethrown with the element's name, so
                    // the error names the damaged file rather than the whole packet.
                    files[f.GetAttribute("name")] = Convert.FromBase64String(f.InnerText.Trim());
                }
                catch (FormatException ex)
                {
                    throw new CCustomException(PMErrorCode.RPK_INVALID_FILE.ToString(), "Release packet file is damaged: " + f.GetAttribute("name"), ex);
                }
            }
            var metadata = root.SelectNodes("Metadata").Cast<XmlElement>().ToList();
            // A packet with no Metadata, or with a Metadata entry whose file has no File element,
            // is rejected; extra File elements without Metadata are accepted.
            if (metadata.Count == 0 || metadata.Any(m => !files.ContainsKey(m.GetAttribute("file"))))
            {
                throw new CCustomException(PMErrorCode.RPK_NO_CONTENT.ToString(), "Release packet holds no data or misses a file: " + path);
            }
            return new ReleasePacketFile
            {
                Guid = root.GetAttribute("guid"),
                ProjectName = root.GetAttribute("projectName"),
                ScmVersion = root.GetAttribute("scmVersion"),
                CpsVersion = root.GetAttribute("cpsVersion"),
                IsBasic = root.GetAttribute("basic") == "true",
                Description = root.GetAttribute("description"),
                Metadata = metadata,
                Files = files
            };
        }

        /// <summary>The text of the packet's description (attribute description), empty when none.</summary>
        public string Description { get; private set; }

        /// <summary>A new, empty packet.</summary>
        public static ReleasePacketFile Create(string projectName, string scmVersion, bool isBasic, string description)
        {
            // Each call gets a fresh guid, which Read requires to be non-empty; CpsVersion starts
            // empty.
            return new ReleasePacketFile
            {
                Guid = System.Guid.NewGuid().ToString(),
                ProjectName = projectName ?? string.Empty,
                ScmVersion = scmVersion ?? string.Empty,
                CpsVersion = string.Empty,
                IsBasic = isBasic,
                Description = description ?? string.Empty,
                Metadata = new List<XmlElement>(),
                Files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase)
            };
        }

        /// <summary>Adds a data file (its Metadata entry: type, file, cpVersion, product) or replaces the file of that name.</summary>
        public void AddFile(string type, string fileName, string cpVersion, string product, byte[] content)
        {
            // New Metadata elements come from the document of the existing ones, so all entries
            // share one owner document; only the first entry gets a fresh document.
            var doc = Metadata.Count > 0 ? Metadata[0].OwnerDocument : new XmlDocument();
            // Removal ignores case, matching the Files comparer, so one file name keeps at most
            // one entry; for example, adding "Models.xml" after "models.xml" leaves one Metadata
            // entry and one file.
            Metadata.RemoveAll(m => string.Equals(m.GetAttribute("file"), fileName, StringComparison.OrdinalIgnoreCase));
            XmlElement meta = doc.CreateElement("Metadata");
            meta.SetAttribute("type", type);
            meta.SetAttribute("file", fileName);
            meta.SetAttribute("cpVersion", cpVersion ?? string.Empty);
            meta.SetAttribute("product", product ?? string.Empty);
            Metadata.Add(meta);
            Files[fileName] = content;
        }

        /// <summary>Writes the packet as a plain .rpk file.</summary>
        public void Save(string path)
        {
            var xml = new XmlDocument();
            XmlElement root = xml.CreateElement("ReleasePacket");
            xml.AppendChild(root);
            root.SetAttribute("guid", Guid);
            root.SetAttribute("projectName", ProjectName);
            root.SetAttribute("scmVersion", ScmVersion);
            root.SetAttribute("cpsVersion", CpsVersion);
            // basic is always written as "true" or "false"; Read and ReadPack count only the exact
            // text "true" as basic.
            root.SetAttribute("basic", IsBasic ? "true" : "false");
            root.SetAttribute("description", Description);
            foreach (XmlElement m in Metadata)
            {
                // ImportNode copies each element and its attributes into the new document, because
                // an element owned by another document cannot be appended directly.
                root.AppendChild(xml.ImportNode(m, true));
            }
            foreach (KeyValuePair<string, byte[]> f in Files)
            {
                XmlElement file = xml.CreateElement("File");
                file.SetAttribute("name", f.Key);
                file.InnerText = Convert.ToBase64String(f.Value);
                root.AppendChild(file);
            }
            xml.Save(path);
        }

        /// <summary>Writes the packet's files and a pack.xml into <paramref name="folder"/>.</summary>
        public void Extract(string folder, int id, string fileName)
        {
            // CreateDirectory does nothing when the folder already exists, so files already there
            // with the same names are overwritten.
            Directory.CreateDirectory(folder);
            var pack = new XmlDocument();
            XmlElement root = pack.CreateElement("Pack");
            pack.AppendChild(root);
            // The id is written with the invariant culture, matching the invariant int.Parse in
            // PackStore.ReadPack.
            root.SetAttribute("id", id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            root.SetAttribute("guid", Guid);
            root.SetAttribute("fileName", fileName);
            root.SetAttribute("projectName", ProjectName);
            root.SetAttribute("scmVersion", ScmVersion);
            // cpsVersion and description are not written to pack.xml.
            root.SetAttribute("basic", IsBasic ? "true" : "false");
            foreach (XmlElement m in Metadata)
            {
                root.AppendChild(pack.ImportNode(m, true));
            }
            foreach (KeyValuePair<string, byte[]> f in Files)
            {
                // Path.GetFileName keeps only the last part of each name, so every data file lands
                // directly in the folder.
                File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(f.Key)), f.Value);
            }
            // Writing pack.xml last means a failure while writing the data files leaves a folder
            // without pack.xml, which PackStore.LoadFolder passes over.
            pack.Save(Path.Combine(folder, "pack.xml"));
        }
    }
}
