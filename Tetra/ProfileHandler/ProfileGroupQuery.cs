using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.LogUtility;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// The profile groups of one codeplug version and model, read from the profile group
    /// definition (ProfileGroups.xml next to the program).
    /// </summary>
    public class ProfileGroupQuery : IGroupQuery
    {
        #region Fields
        private static readonly ILog Log = LogManager.GetLogger("ProfileGroupQuery");
        private static readonly object SyncRoot = new object();
        private static string definitionFile;
        private static List<ProfileGroup> definition;
        private readonly string version;
        private readonly string model;
        private readonly ProfileType profileType;
        private readonly Dictionary<string, ProfileGroup> groups = new Dictionary<string, ProfileGroup>();
        private readonly Dictionary<string, string> groupList = new Dictionary<string, string>();
        #endregion

        #region Construction
        /// <summary>The groups of a group profile (.prl) for a codeplug version and model.</summary>
        public ProfileGroupQuery(string version, string model, bool isZeon)
            : this(version, model, isZeon, ProfileType.Profile)
        {
        }

        /// <summary>The groups that a kind of profile offers for a codeplug version and model.</summary>
        public ProfileGroupQuery(string version, string model, bool isZeon, ProfileType profileType)
        {
            this.version = version;
            this.model = model;
            this.profileType = profileType;
            IModelHanlder models = ModelHandlerFactorySingleton.GetInstance();
            foreach (ProfileGroup g in Definition)
            {
                if ((g.Kinds.Count == 0 || g.Kinds.Contains(profileType))
                    && (g.Zeon == null || g.Zeon.Value == isZeon)
                    && (string.IsNullOrEmpty(g.Models) || models.InModelList(model, g.Models))
                    && (string.IsNullOrEmpty(g.Versions) || models.InVersionRange(version, g.Versions))
                    && !groups.ContainsKey(g.Id))
                {
                    groups.Add(g.Id, g);
                    groupList.Add(g.Id, g.Name);
                }
            }
        }
        #endregion

        #region Definition
        /// <summary>The profile group definition file; by default ProfileGroups.xml next to the program.</summary>
        public static string DefinitionFile
        {
            get { return definitionFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfileGroups.xml"); }
            set
            {
                lock (SyncRoot)
                {
                    definitionFile = value;
                    definition = null;
                }
            }
        }

        private static List<ProfileGroup> Definition
        {
            get
            {
                lock (SyncRoot)
                {
                    if (definition == null && !File.Exists(DefinitionFile))
                    {
                        Log.Error("ProfileGroupQuery: no profile group definition at {0}", DefinitionFile);
                        return new List<ProfileGroup>();
                    }
                    if (definition == null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.Load(DefinitionFile);
                        definition = xml.DocumentElement.SelectNodes("Group").Cast<XmlElement>().Select(ProfileGroup.Read).ToList();
                    }
                    return definition;
                }
            }
        }
        #endregion

        #region IGroupQuery
        public IDictionary<string, string> GroupList
        {
            get { return groupList; }
        }

        public IList<string> GetDependencyGroups(string groupId)
        {
            ProfileGroup g;
            return groups.TryGetValue(groupId, out g) ? g.Dependencies.Where(groups.ContainsKey).ToList() : new List<string>();
        }

        /// <summary>
        /// A custom profile holds single nodes rather than groups: there an id that is a node path
        /// ("/cp_all_t/...") covers that node.
        /// </summary>
        public IList<string> GetDestinationList4Group(string groupId)
        {
            ProfileGroup g;
            if (groups.TryGetValue(groupId, out g))
            {
                return new List<string>(g.Destinations);
            }
            if (profileType == ProfileType.CustomProfile && groupId != null && groupId.StartsWith("/", StringComparison.Ordinal))
            {
                return new List<string> { groupId };
            }
            return new List<string>();
        }

        public IList<CopySellField> GetCopySellField(string groupId)
        {
            ProfileGroup g;
            return groups.TryGetValue(groupId, out g) ? new List<CopySellField>(g.CopySellFields) : new List<CopySellField>();
        }

        /// <summary>Another model qualifies when it belongs to the same model group and supports this codeplug version.</summary>
        public bool CouldCopyTo(string targetModel)
        {
            if (targetModel == model)
            {
                return true;
            }
            IModelHanlder models = ModelHandlerFactorySingleton.GetInstance();
            IModel source = models.GetModel(model);
            IModel target = models.GetModel(targetModel);
            return source != null && target != null && source.GroupName == target.GroupName
                && models.IsSupportedVersion(targetModel, version);
        }

        /// <summary>A conversion never goes to a lower codeplug version and needs a definition of the target model and version.</summary>
        public bool CouldCovertTo(string targetModel, string targetVersion)
        {
            return CPVersion.Compare(targetVersion, version) >= 0
                && ModelHandlerFactorySingleton.GetInstance().IsSupportedVersion(targetModel, targetVersion);
        }
        #endregion

        #region Group lists
        /// <summary>
        /// The groups of <paramref name="groupList"/> that this version and model offer, in
        /// definition order; with <paramref name="withDependency"/> also the groups they need
        /// (and those need), since copying a group copies them as well. The field paths of a
        /// custom profile are kept after the groups.
        /// </summary>
        public IList<string> FilterCloneGroups(IList<string> groupList, bool withDependency)
        {
            IList<string> given = groupList ?? new List<string>();
            HashSet<string> wanted = new HashSet<string>(given.Where(groups.ContainsKey));
            if (withDependency)
            {
                Queue<string> open = new Queue<string>(wanted);
                while (open.Count > 0)
                {
                    foreach (string dep in GetDependencyGroups(open.Dequeue()))
                    {
                        if (wanted.Add(dep))
                        {
                            open.Enqueue(dep);
                        }
                    }
                }
            }
            List<string> result = groups.Keys.Where(wanted.Contains).ToList();
            if (profileType == ProfileType.CustomProfile)
            {
                // The field paths of a custom profile follow its groups.
                result.AddRange(given.Where(id => !groups.ContainsKey(id) && id.StartsWith("/", StringComparison.Ordinal)).Distinct());
            }
            return result;
        }
        #endregion
    }
}
