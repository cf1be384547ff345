using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using CommonError;
using commonLicensing;

namespace Tetra.FeatureRepository
{
    /// <summary>
    /// The selling features licensed through the licence server, read from the packs' feature
    /// metadata (feature_info_flexera.xml: Feature elements with the CPS id "ID", the display
    /// "Name" and the licence server's "iTMFeatureID"), and the entitlements loaded to activate
    /// them.
    /// </summary>
    public class FlexeraFeatureRepository : ISellFeatureRepository
    {
        #region Fields

        /// <summary>File name of the feature metadata in the packs.</summary>
        public const string FeatureInfoFileName = "feature_info_flexera.xml";

        private static readonly object repositoryLock = new object();
        private static FlexeraFeatureRepository repository;

        private readonly List<SellFeatureItem> items = new List<SellFeatureItem>();
        private readonly Dictionary<string, int> iTMFeatureIds = new Dictionary<string, int>();
        private readonly Dictionary<string, XmlElement> featureInfos = new Dictionary<string, XmlElement>();

        #endregion

        #region Constructors

        /// <summary>Reads the Feature elements of a feature metadata document.</summary>
        public FlexeraFeatureRepository(XmlDocument featureInfo)
        {
            LoadedEntitlementList = new List<string>();
            foreach (XmlElement feature in featureInfo.DocumentElement.SelectNodes("./Feature"))
            {
                string id = feature.GetAttribute("ID");
                if (iTMFeatureIds.ContainsKey(id))
                {
                    continue;
                }
                string name = feature.GetAttribute("Name");
                items.Add(new SellFeatureItem { ID = id, Name = string.IsNullOrEmpty(name) ? id : name });
                iTMFeatureIds[id] = int.Parse(feature.GetAttribute("iTMFeatureID"), CultureInfo.InvariantCulture);
                featureInfos[id] = feature;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The repository of the feature metadata in the packs, read on first use (empty when the
        /// packs hold none).
        /// </summary>
        public static FlexeraFeatureRepository Repository
        {
            get
            {
                lock (repositoryLock)
                {
                    if (repository == null)
                    {
                        XmlDocument featureInfo = new XmlDocument();
                        string[] files = PackManagerSingleton.Instance.GetMetadata(MetadataType.TPM_FEATURE_INFO_FLEXERA, null, FeatureInfoFileName, null, null, null);
                        if (files.Length > 0)
                        {
                            featureInfo.Load(files[0]);
                        }
                        else
                        {
                            featureInfo.LoadXml("<Features/>");
                        }
                        repository = new FlexeraFeatureRepository(featureInfo);
                    }
                    return repository;
                }
            }
        }

        public IList<SellFeatureItem> Items
        {
            get { return items; }
        }

        /// <summary>The entitlement ids loaded to activate features against.</summary>
        public List<string> LoadedEntitlementList { get; private set; }

        /// <summary>Set when an activation used an entitlement, so the loaded ones are out of date.</summary>
        public bool IsNeedFrefershEntitlement { get; set; }

        #endregion

        #region Methods

        /// <summary>Loads the entitlement ids (trimmed, each once) to activate features against.</summary>
        public void LoadEntitlements(IEnumerable<string> entitlementIds)
        {
            LoadedEntitlementList = entitlementIds.Select(id => id.Trim()).Where(id => id.Length > 0).Distinct().ToList();
            TetraLicenseInterfaceSingleton.CacheAvailableEntitlement = null;
            IsNeedFrefershEntitlement = false;
        }

        /// <summary>
        /// Drops the loaded entitlements that the licence server refused in the last activations
        /// (those no longer in <see cref="TetraLicenseInterfaceSingleton.CacheAvailableEntitlement"/>).
        /// </summary>
        public void RefreshLoadedEntitlement()
        {
            List<string> available = TetraLicenseInterfaceSingleton.CacheAvailableEntitlement;
            if (available != null)
            {
                LoadedEntitlementList.RemoveAll(id => !available.Contains(id));
            }
            IsNeedFrefershEntitlement = false;
        }

        /// <summary>
        /// An attribute of a feature's metadata (e.g. CodeplugPath, DependsOn, Mutex,
        /// HardwareDependsOn); empty when the feature or attribute is absent.
        /// </summary>
        public string GetFeatureAttribute(string featureId, string attributeName)
        {
            XmlElement feature;
            return featureId != null && featureInfos.TryGetValue(featureId, out feature) ? feature.GetAttribute(attributeName) : string.Empty;
        }

        /// <summary>The CPS feature id of a licence server feature id; null when unknown.</summary>
        public string GetCPSFeatureIDByiTMId(int iTMFeatureId)
        {
            return iTMFeatureIds.Where(pair => pair.Value == iTMFeatureId).Select(pair => pair.Key).FirstOrDefault();
        }

        /// <summary>The licence server feature id of a CPS feature id; 0 when unknown.</summary>
        public int GetiTMFeatureIDByCPSFeatureID(string cpsFeatureId)
        {
            int iTMFeatureId;
            return iTMFeatureIds.TryGetValue(cpsFeatureId, out iTMFeatureId) ? iTMFeatureId : 0;
        }

        #endregion
    }
}
