/*
 * Answers model database queries by reading the pack store's models, groups and metadata each time
 * it is asked. Comma-separated lists of model types and group names are expanded into model types,
 * cached per list text under a lock, and InModelList checks membership in them;
 * GetSupportedCpVersions uses that to match codeplug metadata to a model. Feature support comes
 * from the range stored under the feature name on the model's group, checked with InVersionRange,
 * where versions compare numerically through CPVersion.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>The model database of the pack store: the models and groups of Models.xml and the codeplug definitions per version.</summary>
    internal sealed class ModelHandler : IModelHanlder
    {
        private readonly PackStore store;
        /// <summary>
        /// Keyed by the raw list text, compared ordinally. Callers get copies of the cached lists,
        /// so they cannot change an entry.
        /// </summary>
        private readonly Dictionary<string, List<string>> parsedLists = new Dictionary<string, List<string>>(StringComparer.Ordinal);
        /// <summary>
        /// The number of cached expansions after which the whole cache is emptied.
        /// </summary>
        private int cacheSize = 1000;

        public ModelHandler(PackStore store)
        {
            this.store = store;
        }

        public IEnumerable<string> AvailableProductList
        {
            get { return store.Models.Select(m => m.ProductLine).Where(p => !string.IsNullOrEmpty(p)).Distinct().ToList(); }
        }

        public IEnumerable<string> AvailableModelList
        {
            get { return store.Models.Select(m => m.ModelType.ToString(CultureInfo.InvariantCulture)).Distinct().ToList(); }
        }

        public IModel GetModel(string modelNumber)
        {
            return GetModel(modelNumber, null);
        }

        public IModel GetModel(int modelType)
        {
            // When several models share a type, the first one in the store wins.
            return store.Models.FirstOrDefault(m => m.ModelType == modelType);
        }

        public IModel GetModel(string modelNumber, string mcc)
        {
            var matches = store.Models.Where(m => m.ModelNumber == modelNumber || m.UniqueModelNumber == modelNumber
                || m.ModelType.ToString(CultureInfo.InvariantCulture) == modelNumber).ToList();
            // Preference order: a model whose Mcc equals the given mcc, then a model with no Mcc,
            // then the first match. Example: two "5501" models, one with Mcc "234" and one
            // without; mcc "234" picks the first, and a null mcc picks the second.
            return matches.FirstOrDefault(m => !string.IsNullOrEmpty(mcc) && m.Mcc == mcc) ?? matches.FirstOrDefault(m => string.IsNullOrEmpty(m.Mcc)) ?? matches.FirstOrDefault();
        }

        public List<IModelGroup> GetModelGroupList(string productLine)
        {
            return store.Groups.Where(g => string.IsNullOrEmpty(productLine) || g.ProductLine == productLine).Cast<IModelGroup>().ToList();
        }

        public IEnumerable<IModelGroup> GetModelGroupListByPlatformId(string platformId)
        {
            // Group ids are trimmed and matched exactly; platformId itself is not trimmed.
            return store.Groups.Where(g => Split(g.PlatformIDList).Contains(platformId)).Cast<IModelGroup>().ToList();
        }

        public List<IModel> GetModelList(string groupName)
        {
            return store.Models.Where(m => m.GroupName == groupName).Cast<IModel>().ToList();
        }

        public IEnumerable<string> GetSupportedModels(string productLine)
        {
            return store.Models.Where(m => m.ProductLine == productLine).Select(m => m.ModelType.ToString(CultureInfo.InvariantCulture)).Distinct().ToList();
        }

        public string[] GetSupportedCpVersions(string modelType)
        {
            // Codeplug metadata with no Product counts for every model. Distinct works on the raw
            // strings, so "7.3.1" and "R07.03.01" both stay; the ordering is numeric, putting
            // "R07.04.00" before "7.3.1".
            return store.AllMetadata.Where(m => m.DataType == MetadataType.Codeplug && (string.IsNullOrEmpty(m.Product) || InModelList(modelType, m.Product)))
                .Select(m => m.CPVersion).Distinct().OrderByDescending(v => new CPVersion(v)).ToArray();
        }

        public bool IsSupportedVersion(string modelType, string cpVersion)
        {
            // Compares numerically, so asking for "7.3.1" finds "R07.03.01".
            return GetSupportedCpVersions(modelType).Any(v => CPVersion.Compare(v, cpVersion) == 0);
        }

        public bool IsModelSupportedByFeature(string modelType, string cpVersion, string featureName)
        {
            // A null range means the model's group lacks the feature, which gives false. An empty
            // range means no limit and gives true.
            string range = FeatureRange(modelType, featureName);
            return range != null && InVersionRange(cpVersion, range);
        }

        public Dictionary<IModel, string> GetSupportedModelsWithCpRangesByFeature(string featureName)
        {
            var result = new Dictionary<IModel, string>();
            foreach (TetraRadioModelInfo m in store.Models)
            {
                string range = FeatureRange(m.ModelType.ToString(CultureInfo.InvariantCulture), featureName);
                // Only one entry per model type: the first model listed with that type is kept.
                if (range != null && !result.Keys.Any(k => k.ModelType == m.ModelType))
                {
                    result.Add(m, range);
                }
            }
            return result;
        }

        private string FeatureRange(string modelType, string featureName)
        {
            IModel model = GetModel(modelType, null);
            ModelGroup group = model == null ? null : store.Groups.FirstOrDefault(g => g.GroupName == model.GroupName);
            string range;
            return group != null && group.Features != null && group.Features.TryGetValue(featureName, out range) ? range : null;
        }

        public bool InModelList(string model, string modelList)
        {
            if (string.IsNullOrEmpty(model) || string.IsNullOrEmpty(modelList))
            {
                return false;
            }
            // The model is trimmed, and the comparison is ordinal and case-sensitive. Group names,
            // by contrast, are matched ignoring case during expansion.
            return ParseModelList(modelList).Contains(model.Trim());
        }

        public List<string> ParseModelList(string modelList)
        {
            lock (parsedLists)
            {
                List<string> cached;
                // A null list is neither looked up nor cached, since a dictionary key cannot be
                // null; it expands to an empty list.
                if (modelList != null && parsedLists.TryGetValue(modelList, out cached))
                {
                    return cached.ToList();
                }
                List<string> parsed = Expand(modelList);
                if (modelList != null)
                {
                    // Once the cache is full it is emptied whole rather than dropping single
                    // entries.
                    if (parsedLists.Count >= cacheSize)
                    {
                        parsedLists.Clear();
                    }
                    parsedLists[modelList] = parsed;
                }
                return parsed.ToList();
            }
        }

        private List<string> Expand(string modelList)
        {
            var result = new List<string>();
            foreach (string item in Split(modelList))
            {
                ModelGroup group = store.Groups.FirstOrDefault(g => string.Equals(g.GroupName, item, StringComparison.OrdinalIgnoreCase));
                // One level only: a group's own list is not expanded again. Example: "FRODO,5501"
                // gives FRODO's model types plus 5501, with duplicates removed.
                result.AddRange(group != null ? Split(group.ModelList) : new[] { item });
            }
            return result.Distinct().ToList();
        }

        public bool InVersionRange(string version, string versionRange)
        {
            if (string.IsNullOrEmpty(versionRange))
            {
                return true;
            }
            // Example: "7.0-7.3;8.0" with version "7.2" matches the first range. A single "8.0"
            // has equal ends, so it matches only versions numerically equal to 8.0. "-7.3" has no
            // lower end.
            foreach (string range in versionRange.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ends = range.Split('-');
                string low = ends[0].Trim();
                string high = ends.Length > 1 ? ends[1].Trim() : low;
                if ((low.Length == 0 || CPVersion.Compare(version, low) >= 0) && (high.Length == 0 || CPVersion.Compare(version, high) <= 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Sets how many expanded model lists are kept (the cache is emptied when full).</summary>
        public void SetCacheSize(int size)
        {
            lock (parsedLists)
            {
                // A size below 1 is raised to 1; if more lists are cached than the new size
                // allows, the cache is emptied.
                cacheSize = Math.Max(1, size);
                if (parsedLists.Count > cacheSize)
                {
                    parsedLists.Clear();
                }
            }
        }

        private static IEnumerable<string> Split(string list)
        {
            // A null list yields nothing. Empty entries are dropped before trimming, so an entry
            // of only spaces stays as an empty string.
            return (list ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
        }
    }
}
