using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.LogUtility;
using Tetra.Tool.ProfileHandler;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// The handler of one kind of profile. A profile file holds the codeplug image of its
    /// profile document (see <see cref="ProfileFile"/>); a copy moves the values of the fields
    /// under the destinations of the groups from one document to another.
    /// </summary>
    internal class GroupProfileHandler : IProfileHandler
    {
        #region Fields
        private static readonly ILog Log = LogManager.GetLogger("ProfileHandler");
        /// <summary>The radio's own identity (model, version, serial number, ids), never copied from another document.</summary>
        private const string RadioIdentityPath = "/cp_all_t/cp_root_block";
        private static readonly object SyncRoot = new object();
        private static List<Type> extensionTypes;
        private readonly ProfileType profileType;
        #endregion

        public GroupProfileHandler(ProfileType profileType)
        {
            this.profileType = profileType;
        }

        #region Files
        public IProfileDocument LoadProfileFile(string fileName)
        {
            ProfileFile file = ProfileFile.Read(fileName, true);
            ProfileDocument doc = CreateDocument(ParseKind(file.Kind), file.Version, file.Model);
            using (ICPServices services = CPServiceFactory.CreateCPServices(file.Version, file.Model))
            {
                services.UnpackData(file.Image, doc);
            }
            doc.SetGroups(file.Groups);
            if (!string.IsNullOrEmpty(file.Title))
            {
                doc.Title = file.Title;
            }
            doc.ArchFilePath = fileName;
            doc.ClearUndoRedo();
            doc.SetDocumentClean();
            return doc;
        }

        public void GetModelVersionOfProfileFile(string fileName, out string model, out string version)
        {
            ProfileFile file = ProfileFile.Read(fileName, false);
            model = file.Model;
            version = file.Version;
        }

        public IList<string> GetProfileSelGrpsWithoutReadCP(string fileName)
        {
            return ProfileFile.Read(fileName, false).Groups;
        }

        public void SaveProfile(IProfileDocument profile, string fileName)
        {
            byte[] image = null;
            using (ICPServices services = CPServiceFactory.CreateCPServices(profile.RadioInfor.Version, profile.RadioInfor.Model))
            {
                services.PackData(ref image, profile);
            }
            ProfileFile file = new ProfileFile
            {
                Kind = KindOf(profile).ToString(),
                Model = profile.RadioInfor.Model,
                Version = profile.RadioInfor.Version,
                Title = profile.Title,
                Image = image
            };
            file.Groups.AddRange(profile.GroupList);
            file.Write(fileName);
            profile.ArchFilePath = fileName;
            profile.SetDocumentClean();
        }

        /// <summary>
        /// A group or SDS profile takes the fields of the groups (null: every group offered); a
        /// custom profile takes every value of the document and starts with no tracked field, its
        /// groups showing the fields that may be added to it.
        /// </summary>
        public void GenProfile(IDLDocument doc, IList<string> groups, string fileName)
        {
            using (ProfileDocument profile = CreateDocument(profileType, doc.RadioInfor.Version, doc.RadioInfor.Model))
            {
                IList<string> ids = groups ?? GetGroupQuery(doc.RadioInfor.Version, doc.RadioInfor.Model, ZeonUtility.IsZeonCodeplug(doc)).GroupList.Keys.ToList();
                profile.IsInCopyMode = true;
                if (profileType == ProfileType.CustomProfile)
                {
                    CopyCodeplug(doc, profile, null);
                }
                else
                {
                    CopyGroups(doc, profile, ids, profileType);
                }
                profile.IsInCopyMode = false;
                profile.SetGroups(ids);
                SaveProfile(profile, fileName);
            }
        }
        #endregion

        #region Groups
        public IGroupQuery GetGroupQuery(string version, string model, bool isZeon)
        {
            return new ProfileGroupQuery(version, model, isZeon, profileType);
        }
        #endregion

        #region Copy
        public void CopyCodeplug(IDLDocument source, IDLDocument destination)
        {
            CopyCodeplug(source, destination, null);
        }

        /// <summary>
        /// Without groups a profile source gives its own groups, and any other document is copied
        /// whole except the radio's identity.
        /// </summary>
        public void CopyCodeplug(IDLDocument source, IDLDocument destination, IList<string> groups)
        {
            IProfileDocument profile = source as IProfileDocument;
            if (groups == null && profile != null)
            {
                groups = profile.GroupList;
            }
            List<ICopyExtension> extensions = CreateExtensions().Where(e => e.PreCheck(source, destination) & e.PreCheck(source, destination, groups)).ToList();
            bool copyMode = destination.IsInCopyMode;
            destination.IsInCopyMode = true;
            try
            {
                if (groups == null)
                {
                    CopyNode(source.Root, destination.Root, new[] { RadioIdentityPath });
                }
                else
                {
                    CopyGroups(source, destination, groups, profile != null ? KindOf(profile) : profileType);
                }
            }
            finally
            {
                destination.IsInCopyMode = copyMode;
            }
            foreach (ICopyExtension extension in extensions)
            {
                extension.AfterCopy(source, destination);
                extension.AfterCopy(source, destination, groups);
            }
            ProfileDocument target = destination as ProfileDocument;
            if (target != null && groups != null)
            {
                target.SetGroups(target.GroupList.Union(groups).ToList());
            }
            destination.SetModifyFlag();
        }

        /// <summary>The paths that are invalid in the fresh document after the copy and were not before it.</summary>
        public List<string> GetCopyPotentialInvalidList(IDLDocument source, IDLDocument freshDestination, IList<string> groups)
        {
            HashSet<string> before = new HashSet<string>(freshDestination.GetInvalidNodeFullPathList());
            CopyCodeplug(source, freshDestination, groups);
            return freshDestination.GetInvalidNodeFullPathList().Where(p => !before.Contains(p)).ToList();
        }

        /// <summary>
        /// Copies the fields under the destinations (and sale-feature flags) of the groups and the
        /// groups they need; of a custom profile only the fields added to it (its groups only show).
        /// </summary>
        private static void CopyGroups(IDLDocument source, IDLDocument destination, IList<string> groups, ProfileType kind)
        {
            ProfileGroupQuery query = new ProfileGroupQuery(source.RadioInfor.Version, source.RadioInfor.Model, ZeonUtility.IsZeonCodeplug(source), kind);
            List<string> includes = new List<string>();
            List<string> excludes = new List<string>();
            foreach (string group in query.FilterCloneGroups(groups, true).Where(g => kind != ProfileType.CustomProfile || g.StartsWith("/", StringComparison.Ordinal)))
            {
                foreach (string path in query.GetDestinationList4Group(group))
                {
                    if (path.StartsWith("!", StringComparison.Ordinal))
                    {
                        excludes.Add(path.Substring(1));
                    }
                    else
                    {
                        includes.Add(path);
                    }
                }
                includes.AddRange(query.GetCopySellField(group).Select(f => f.FeatureFlag));
            }
            foreach (string path in includes.Distinct())
            {
                INode from = source.Root.GetNode(path);
                INode to = destination.Root.GetNode(path);
                if (from != null && to != null)
                {
                    CopyNode(from, to, excludes);
                }
            }
        }

        /// <summary>Copies the values of the fields below a node to the node of the same path, leaving out the excluded paths.</summary>
        private static void CopyNode(INode from, INode to, IList<string> excludes)
        {
            if (excludes.Any(x => DLUtil.IsPathBelongTo(from.FullName, x)))
            {
                return;
            }
            IField field = from as IField;
            if (field != null)
            {
                IField target = to as IField;
                if (target == null)
                {
                    return;
                }
                try
                {
                    byte[] bytes = field.CPValue as byte[];
                    target.CPValue = bytes != null ? (object)bytes.Clone() : field.CPValue;
                }
                catch (Exception ex)
                {
                    // A value the destination cannot take (another model's range) leaves its value; the field shows as invalid.
                    Log.Error(ex, "Copy of {0} failed", from.FullName);
                }
                return;
            }
            // Records and items share their list's name, so they pair by position; other children by name.
            INode[] fromChildren = from.Children;
            INode[] toChildren = to.Children;
            for (int i = 0; i < fromChildren.Length; i++)
            {
                INode target = i < toChildren.Length && toChildren[i].Name == fromChildren[i].Name ? toChildren[i] : to.GetChild(fromChildren[i].Name);
                if (target != null)
                {
                    CopyNode(fromChildren[i], target, excludes);
                }
            }
        }

        /// <summary>A new instance of every copy extension in the loaded assemblies.</summary>
        private static IEnumerable<ICopyExtension> CreateExtensions()
        {
            lock (SyncRoot)
            {
                if (extensionTypes == null)
                {
                    extensionTypes = AppDomain.CurrentDomain.GetAssemblies().SelectMany(LoadableTypes)
                        .Where(t => typeof(ICopyExtension).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                        .ToList();
                }
            }
            return extensionTypes.Select(t => (ICopyExtension)Activator.CreateInstance(t)).ToList();
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
        #endregion

        #region Upgrade
        public bool IsProfileUpgradeSupported(string fromVersion, string toVersion, string model)
        {
            return CPVersion.Compare(toVersion, fromVersion) >= 0
                && ModelHandlerFactorySingleton.GetInstance().IsSupportedVersion(model, toVersion);
        }

        /// <summary>
        /// The new profile keeps the groups the target version still offers (a custom profile: its
        /// fields) and takes the values at the same paths.
        /// </summary>
        public IProfileDocument UpgradeProfileDocument(IProfileDocument profile, string targetVersion, string oldVersion)
        {
            ProfileType kind = KindOf(profile);
            string model = profile.RadioInfor.Model;
            ProfileDocument upgraded = CreateDocument(kind, targetVersion, model);
            upgraded.DisableUndoRedo();
            CopyNode(profile.Root, upgraded.Root, new[] { RadioIdentityPath });
            IList<string> groups = new ProfileGroupQuery(targetVersion, model, ZeonUtility.IsZeonCodeplug(profile), kind).FilterCloneGroups(profile.GroupList, false);
            upgraded.SetGroups(groups);
            upgraded.Title = profile.Title;
            upgraded.EnableUndoRedo();
            return upgraded;
        }

        public IDLDocument GenProfileWithUpgrade(IDLDocument newDoc, IList<string> groups, string oldVersion)
        {
            ProfileDocument profile = CreateDocument(profileType, newDoc.RadioInfor.Version, newDoc.RadioInfor.Model);
            profile.IsInCopyMode = true;
            CopyNode(newDoc.Root, profile.Root, new string[0]);
            profile.IsInCopyMode = false;
            profile.SetGroups(GetGroupQuery(newDoc.RadioInfor.Version, newDoc.RadioInfor.Model, ZeonUtility.IsZeonCodeplug(newDoc))
                .GroupList.Keys.Where(id => groups != null && groups.Contains(id)).ToList());
            profile.ArchFilePath = newDoc.ArchFilePath;
            newDoc.Dispose();
            return profile;
        }
        #endregion

        #region Documents
        /// <summary>
        /// An empty profile document of a kind, model and codeplug version, every field at its
        /// default; like a new codeplug, it names its model type and layout version.
        /// </summary>
        internal static ProfileDocument CreateDocument(ProfileType kind, string version, string model)
        {
            ProfileDocument doc = kind == ProfileType.Sds ? new SdsProfileDocument()
                : kind == ProfileType.CustomProfile ? new CustomProfileDocument()
                : new ProfileDocument();
            using (ICPServices services = CPServiceFactory.CreateCPServices(version, model))
            {
                services.CreateDefaultData(null, doc);
            }
            doc.Root.GetField("/cp_all_t/cp_root_block/root_data/model_type").StrValue = model;
            doc.Root.GetField("/cp_all_t/cp_root_block/root_data/codeplug_struct_version").StrValue = version;
            doc.ArchFilePath = string.Empty;
            return doc;
        }

        internal static ProfileType KindOf(IProfileDocument profile)
        {
            return profile is SdsProfileDocument ? ProfileType.Sds
                : profile is CustomProfileDocument ? ProfileType.CustomProfile
                : ProfileType.Profile;
        }

        private ProfileType ParseKind(string kind)
        {
            ProfileType parsed;
            return Enum.TryParse(kind, true, out parsed) ? parsed : profileType;
        }
        #endregion
    }
}
