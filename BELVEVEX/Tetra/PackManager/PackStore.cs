/*
 * Builds one shared, lazily loaded list of packs by scanning the subfolders of the shipped folder
 * and then of the repository folder for a pack.xml. ReadPack turns each pack.xml into a PackInfo
 * with its metadata entries. After both folders are read, every Models metadata file is merged
 * into Models and Groups, with later files replacing earlier entries, so repository content
 * overrides shipped content. Codeplug definitions are found by searching all metadata from the
 * end, and each one is loaded once per file path into a cache held by the instance. Changing
 * either folder or calling Reset drops the instance, so the next Instance call scans and loads
 * everything again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using BELVEVEX.DL;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using BELVEVEX.Tetra.PackManager.Util;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>
    /// The packs the program knows: those shipped next to it (folder Packs) and those imported into the
    /// repository. A pack is a folder with a pack.xml (plain XML: guid, projectName, scmVersion and a
    /// Metadata element per data file: type, file, cpVersion, product) and its data files, among them
    /// Models.xml (the model database) and the codeplug definitions.
    /// </summary>
    internal sealed class PackStore
    {
        #region Fields
        private static readonly ILog Log = LogManager.GetLogger("PackStore");
        /// <summary>
        /// Guards only the creation and clearing of instance; the lists of a built instance are
        /// read without this lock.
        /// </summary>
        private static readonly object SyncRoot = new object();
        private static PackStore instance;
        private readonly List<PackInfo> packs = new List<PackInfo>();
        /// <summary>
        /// Definitions loaded so far, keyed by the file path of their metadata without regard to
        /// case; the cache belongs to the instance, so Reset drops it as well.
        /// </summary>
        private readonly Dictionary<string, CodeplugDefinition> definitions = new Dictionary<string, CodeplugDefinition>(StringComparer.OrdinalIgnoreCase);
        #endregion

        /// <summary>
        /// Null means the default folder of the getter; each setter stores the override and resets
        /// the store so the new folder is used on next access.
        /// </summary>
        private static string shippedFolder;
        private static string repositoryFolder;

        /// <summary>The packs shipped with the program.</summary>
        public static string ShippedFolder
        {
            get { return shippedFolder ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Packs"); }
            set { shippedFolder = value; Reset(); }
        }

        /// <summary>The packs imported by the user.</summary>
        public static string RepositoryFolder
        {
            get { return repositoryFolder ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CPS", "PackRepository"); }
            set { repositoryFolder = value; Reset(); }
        }

        public static PackStore Instance
        {
            get
            {
                // Creating and loading both happen inside the lock, so a second caller waits for
                // the first load instead of starting its own.
                lock (SyncRoot)
                {
                    if (instance == null)
                    {
                        instance = new PackStore();
                        instance.Load();
                    }
                    return instance;
                }
            }
        }

        /// <summary>Reads the packs again on next use.</summary>
        public static void Reset()
        {
            lock (SyncRoot)
            {
                // Only the shared reference is cleared; code still holding the old instance keeps
                // its packs, models and cached definitions.
                instance = null;
            }
            ModelHandlerFactorySingleton.Reset();
        }

        #region Content
        public IList<PackInfo> Packs { get { return packs; } }
        public List<TetraRadioModelInfo> Models { get; private set; }
        public List<ModelGroup> Groups { get; private set; }

        public IEnumerable<CPSMetadata> AllMetadata
        {
            get { return packs.SelectMany(p => p.Metadata); }
        }

        /// <summary>The codeplug definition of a model (type) and codeplug version; null when no pack holds one.</summary>
        public CodeplugDefinition GetDefinition(string model, string version)
        {
            CPSMetadata meta = FindDefinition(model, version);
            if (meta == null)
            {
                return null;
            }
            // The metadata lookup runs before locking; only the cache check and the load are
            // serialized, so a definition file is loaded once per instance and then served from
            // the cache.
            lock (definitions)
            {
                CodeplugDefinition def;
                if (!definitions.TryGetValue(meta.LinkPath, out def))
                {
                    def = CodeplugDefinition.Load(meta.LinkPath);
                    definitions[meta.LinkPath] = def;
                }
                return def;
            }
        }

        public CPSMetadata FindDefinition(string model, string version)
        {
            IModelHanlder handler = ModelHandlerFactorySingleton.GetInstance();
            // LastOrDefault takes the last match in load order. Repository packs come after
            // shipped ones, and within a folder subfolders follow ordinal name order, so a
            // repository pack with the same codeplug version wins. An entry with an empty Product
            // fits every model.
            return AllMetadata.LastOrDefault(m => m.DataType == MetadataType.Codeplug && CPVersion.Compare(m.CPVersion, version) == 0
                && (string.IsNullOrEmpty(m.Product) || handler.InModelList(model, m.Product)));
        }
        #endregion

        #region Loading
        private void Load()
        {
            // Shipped packs are read first so that repository packs, appended after them, take
            // precedence in every last-match lookup and in the model merge below.
            LoadFolder(ShippedFolder, true);
            LoadFolder(RepositoryFolder, false);
            Models = new List<TetraRadioModelInfo>();
            Groups = new List<ModelGroup>();
            foreach (CPSMetadata m in AllMetadata.Where(m => m.DataType == MetadataType.Models))
            {
                LoadModels(m.LinkPath);
            }
        }

        private void LoadFolder(string folder, bool shipped)
        {
            // A missing folder adds no packs and is not an error.
            if (!Directory.Exists(folder))
            {
                return;
            }
            // Sorting by ordinal name makes the load order, and with it which pack wins,
            // independent of the order the file system lists folders in.
            foreach (string dir in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.Ordinal))
            {
                string manifest = Path.Combine(dir, "pack.xml");
                if (!File.Exists(manifest))
                {
                    continue;
                }
                try
                {
                    packs.Add(ReadPack(manifest, shipped));
                }
                catch (Exception ex)
                {
                    // A pack whose manifest fails to parse, lacks a numeric id in the repository,
                    // or names an unknown metadata type is logged and skipped; the remaining packs
                    // still load.
                    Log.Error(ex, "Pack {0} could not be read", manifest);
                }
            }
        }

        /// <summary>Reads a pack.xml.</summary>
        public static PackInfo ReadPack(string manifest, bool shipped)
        {
            var xml = new XmlDocument();
            xml.Load(manifest);
            XmlElement root = xml.DocumentElement;
            string folder = Path.GetDirectoryName(manifest);
            // Shipped packs always get id 0. A repository pack needs an integer id attribute;
            // otherwise int.Parse throws and LoadFolder skips the pack.
            int id = shipped ? 0 : int.Parse(root.GetAttribute("id"), CultureInfo.InvariantCulture);
            var history = new History
            {
                ID = id,
                PacketGuid = root.GetAttribute("guid"),
                PacketFileName = root.GetAttribute("fileName"),
                PacketProjName = root.GetAttribute("projectName"),
                ScmVersion = root.GetAttribute("scmVersion"),
                IsBasicPacket = shipped || root.GetAttribute("basic") == "true"
            };
            // The type attribute must name a MetadataType member exactly, because this Enum.Parse
            // overload is case-sensitive; LinkPath joins the pack folder with the file attribute.
            var metadata = root.SelectNodes("Metadata").Cast<XmlElement>().Select(e => new CPSMetadata
            {
                DataType = (MetadataType)Enum.Parse(typeof(MetadataType), e.GetAttribute("type")),
                FileName = e.GetAttribute("file"),
                CPVersion = e.GetAttribute("cpVersion"),
                Product = e.GetAttribute("product"),
                HisID = id,
                LinkPath = Path.Combine(folder, e.GetAttribute("file"))
            }).ToList();
            return new PackInfo { Folder = folder, History = history, Shipped = shipped, Metadata = metadata };
        }

        private void LoadModels(string path)
        {
            var xml = new XmlDocument();
            xml.Load(path);
            foreach (XmlElement g in xml.DocumentElement.SelectNodes("Group").Cast<XmlElement>())
            {
                var models = g.SelectNodes("Model").Cast<XmlElement>().Select(e => TetraRadioModelInfo.Read(e, g)).ToList();
                // A model replaces any earlier model with the same ModelType and Mcc. For example,
                // a type 5 model with an empty mcc from a repository pack replaces the shipped
                // type 5 with an empty mcc, while a type 5 model with another Mcc stays.
                Models.RemoveAll(m => models.Any(n => n.ModelType == m.ModelType && n.Mcc == m.Mcc));
                Models.AddRange(models);
                // Groups are replaced by name, so the last Models.xml that defines a group
                // supplies its attributes and feature list.
                Groups.RemoveAll(x => x.GroupName == g.GetAttribute("name"));
                // ModelList holds the distinct model types of this Group element only; for
                // example, types 5, 5 and 7 give "5,7". ToDictionary throws when two Feature
                // elements share a name.
                Groups.Add(new ModelGroup
                {
                    GroupName = g.GetAttribute("name"),
                    Description = g.GetAttribute("description"),
                    ProductLine = g.GetAttribute("productLine"),
                    PlatformIDList = g.GetAttribute("platformIds"),
                    ModelList = string.Join(",", models.Select(m => m.ModelType.ToString(CultureInfo.InvariantCulture)).Distinct()),
                    Features = g.SelectNodes("Feature").Cast<XmlElement>().ToDictionary(f => f.GetAttribute("name"), f => f.GetAttribute("cpRange"))
                });
            }
        }
        #endregion
    }
}
