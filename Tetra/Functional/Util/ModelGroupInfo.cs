using System.Collections.Generic;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// A group of radio models as offered when a model is chosen (File > New, supported models,
    /// the ITM client's model list and restriction editor).
    /// </summary>
    public class ModelGroupInfo
    {
        #region Properties

        /// <summary>
        /// Display name of the group.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Identifier of the group for outside clients (the model group name of the model database).
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// Name of the group in the model database ("AllModels" for the group of all supported models).
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Model database groups the group gathers; the group of all supported models holds "AllModels".
        /// </summary>
        public List<string> SubGroupList { get; set; }

        /// <summary>
        /// Models of the group; starts empty.
        /// </summary>
        public List<IModel> Models { get; set; }

        /// <summary>
        /// Bitmap resource key of the group's picture.
        /// </summary>
        public string Icon { get; set; }

        public string Description { get; set; }

        #endregion

        public ModelGroupInfo()
        {
            Name = string.Empty;
            GroupId = string.Empty;
            GroupName = string.Empty;
            SubGroupList = new List<string>();
            Models = new List<IModel>();
            Icon = string.Empty;
            Description = string.Empty;
        }
    }
}
