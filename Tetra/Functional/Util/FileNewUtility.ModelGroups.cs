using System.Collections.Generic;
using System.Linq;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Functional.Util
{
    /// <summary>The model picker's part of File > New (it fills 039's ModelGroupInfo for 019's and 028's pickers, so it joins the build with 019).</summary>
    public static partial class FileNewUtility
    {
        /// <summary>Description of the group that holds every supported model (callers compare with it).</summary>
        public const string AllSupportedModelsDescription = "All supported radio models";

        /// <summary>Model database name and sub-group of the group of every supported model.</summary>
        private const string AllModelsGroupName = "AllModels";

        /// <summary>The group of every supported model first (Convert to Other Models leaves the first group out), then the model groups of the packs, by display name, with their models.</summary>
        public static Dictionary<string, ModelGroupInfo> GetAllSupportedGroupModels()
        {
            return GetAllSupportedGroupModels(false);
        }

        /// <summary>As <see cref="GetAllSupportedGroupModels()"/>; <paramref name="withUnsupported"/> keeps models the packs hold no codeplug version for.</summary>
        public static Dictionary<string, ModelGroupInfo> GetAllSupportedGroupModels(bool withUnsupported)
        {
            IModelHanlder handler = ModelHandlerFactorySingleton.GetInstance();
            var result = new Dictionary<string, ModelGroupInfo>();
            var all = new ModelGroupInfo
            {
                Name = ResourceServiceSingleton.LanguageResource().GetString("_NewCPFrm_Grp_Display_AllSupportedModels"),
                GroupId = AllModelsGroupName,
                GroupName = AllModelsGroupName,
                SubGroupList = new List<string> { AllModelsGroupName },
                Description = AllSupportedModelsDescription,
                Icon = "Image_ModelGroup_" + AllModelsGroupName
            };
            foreach (IModelGroup group in handler.GetModelGroupList(null))
            {
                List<IModel> models = handler.GetModelList(group.GroupName)
                    .Where(m => withUnsupported || handler.GetSupportedCpVersions(m.ModelType.ToString()).Length > 0).ToList();
                if (models.Count > 0 && !result.ContainsKey(group.GroupName))
                {
                    result[group.GroupName] = new ModelGroupInfo
                    {
                        Name = group.GroupName,
                        GroupId = group.GroupName,
                        GroupName = group.GroupName,
                        SubGroupList = new List<string> { group.GroupName },
                        Description = group.Description,
                        Icon = "Image_ModelGroup_" + group.GroupName,
                        Models = models
                    };
                    all.Models.AddRange(models.Where(m => !all.Models.Any(a => a.ModelType == m.ModelType)));
                }
            }
            if (all.Models.Count == 0)
            {
                return result;
            }
            var ordered = new Dictionary<string, ModelGroupInfo> { { all.Name, all } };
            foreach (KeyValuePair<string, ModelGroupInfo> group in result)
            {
                ordered[group.Key] = group.Value;
            }
            return ordered;
        }
    }
}
