using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BELVEVEX.Tetra.PackManager;
using Tetra.FeatureRepository;

namespace Tetra.SellingFeature
{
    /// <summary>
    /// The selling features of one codeplug version and model, from the feature metadata of the
    /// repository: a feature applies when it has a CodeplugPath, its Models (','-separated, empty
    /// for all) hold the model and the version is not below its MinCPVersion. HardwareDependsOn
    /// ("section:byte:mask") names a bit of the radio's hardware configuration that must be set.
    /// </summary>
    public class SellFeatureQuery : ISellFeatureQuery
    {
        private readonly FlexeraFeatureRepository _repository = FlexeraFeatureRepository.Repository;
        private readonly string[] _featureList;
        private readonly string[] _hwNoSupportFeatureList;

        public SellFeatureQuery(string cpVersion, string model)
            : this(cpVersion, model, null)
        {
        }

        /// <summary>Without <paramref name="hwConfigRawData"/> no feature is known to lack hardware.</summary>
        public SellFeatureQuery(string cpVersion, string model, Dictionary<int, byte[]> hwConfigRawData)
        {
            _featureList = _repository.Items.Select(item => item.ID).Where(id => Applies(id, cpVersion, model)).ToArray();
            _hwNoSupportFeatureList = hwConfigRawData == null ? new string[0]
                : _featureList.Where(id => !HardwareSupports(_repository.GetFeatureAttribute(id, "HardwareDependsOn"), hwConfigRawData)).ToArray();
        }

        public string[] FeatureList
        {
            get { return _featureList; }
        }

        public string[] HWNoSupportFeatureList
        {
            get { return _hwNoSupportFeatureList; }
        }

        public string[] GetDependsOnFeature(string featureID)
        {
            return SplitIds(_repository.GetFeatureAttribute(featureID, "DependsOn"));
        }

        public string[] GetMutexFeature(string featureID)
        {
            return SplitIds(_repository.GetFeatureAttribute(featureID, "Mutex"));
        }

        /// <summary>The codeplug field that enables the feature; null when the feature does not apply.</summary>
        public string GetCodeplugFullPath(string featureID)
        {
            return _featureList.Contains(featureID) ? _repository.GetFeatureAttribute(featureID, "CodeplugPath") : null;
        }

        private bool Applies(string featureID, string cpVersion, string model)
        {
            string models = _repository.GetFeatureAttribute(featureID, "Models");
            string minVersion = _repository.GetFeatureAttribute(featureID, "MinCPVersion");
            return _repository.GetFeatureAttribute(featureID, "CodeplugPath").Length > 0
                && (models.Length == 0 || SplitIds(models).Contains(model))
                && (minVersion.Length == 0 || string.IsNullOrEmpty(cpVersion) || CPVersion.Compare(cpVersion, minVersion) >= 0);
        }

        private static bool HardwareSupports(string dependsOn, Dictionary<int, byte[]> hwConfigRawData)
        {
            if (dependsOn.Length == 0)
            {
                return true;
            }
            int[] bit = dependsOn.Split(':').Select(part => int.Parse(part, CultureInfo.InvariantCulture)).ToArray();
            byte[] section;
            return hwConfigRawData.TryGetValue(bit[0], out section) && bit[1] < section.Length && (section[bit[1]] & bit[2]) != 0;
        }

        private static string[] SplitIds(string ids)
        {
            return ids.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => id.Trim()).ToArray();
        }
    }
}
