using System.Collections.Generic;

namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>Queries on the model database: models, groups, supported codeplug versions and features.</summary>
    public interface IModelHanlder
    {
        /// <summary>Product lines that have models.</summary>
        IEnumerable<string> AvailableProductList { get; }
        /// <summary>The model types (as text) of every model.</summary>
        IEnumerable<string> AvailableModelList { get; }
        IModel GetModel(int modelType);
        /// <summary>The model by model type, model number or unique model number.</summary>
        IModel GetModel(string modelNumber);
        /// <summary>The model by model number, where the home MCC may pick a regional variant.</summary>
        IModel GetModel(string modelNumber, string mcc);
        List<IModelGroup> GetModelGroupList(string productLine);
        IEnumerable<IModelGroup> GetModelGroupListByPlatformId(string platformId);
        /// <summary>The models of a group.</summary>
        List<IModel> GetModelList(string groupName);
        /// <summary>The model types (as text) of a product line.</summary>
        IEnumerable<string> GetSupportedModels(string productLine);
        /// <summary>The codeplug versions the packs hold a definition for, highest first.</summary>
        string[] GetSupportedCpVersions(string modelType);
        bool IsSupportedVersion(string modelType, string cpVersion);
        bool IsModelSupportedByFeature(string modelType, string cpVersion, string featureName);
        /// <summary>The models that support a feature, with the codeplug range of it per model.</summary>
        Dictionary<IModel, string> GetSupportedModelsWithCpRangesByFeature(string featureName);
        /// <summary>True when <paramref name="model"/> (a model type) is in the comma-separated list of model types and group names.</summary>
        bool InModelList(string model, string modelList);
        /// <summary>True when <paramref name="version"/> lies in "low-high" (either end may be left out; several ranges separated by ',' or ';').</summary>
        bool InVersionRange(string version, string versionRange);
        /// <summary>Expands a list of model types and group names into model types.</summary>
        List<string> ParseModelList(string modelList);
        void SetCacheSize(int size);
    }
}
