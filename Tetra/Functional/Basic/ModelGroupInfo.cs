/*
 * Holds one named group of models together with an icon and a description for display when a model
 * is chosen. Every string starts empty and Models starts as an empty list, but the setters accept
 * any replacement, including null.
 */
using System.Collections.Generic;
using BELVEVEX.Utility;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Functional.Basic
{
    public class ModelGroupInfo
    {
        #region "Properties"
        private string _name = string.Empty;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private List<IModel> _models = new List<IModel>();
        /// <summary>
        /// The getter hands out the list itself, so callers that add to it change this group
        /// directly.
        /// </summary>
        public List<IModel> Models
        {
            get { return _models; }
            set { _models = value; }
        }
        #endregion

        #region "Custom Properties for Choose ModelUI"
        private string _icon = string.Empty;
        public string Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        private string _description = string.Empty;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        #endregion
    }
}
