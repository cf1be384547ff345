using System;
using System.Xml;
using BELVEVEX.ResourceManager;

namespace BELVEVEX.GuiLayout
{
    /// <summary>
    /// Names and readers of the GUI layout XML: a "Node" or "Field" element has the attribute
    /// "keyId", an "item_property" child (uiText, helpId, controlType, functionCall,
    /// accessControl, mask) and, for a field, a "fullName" child holding its data-layer path.
    /// </summary>
    public static class LayOutCons
    {
        #region Constants

        public const string NodeElement = "Node";
        public const string FieldElement = "Field";
        public const string KeyIdAttribute = "keyId";
        public const string FullNameElement = "fullName";
        public const string UiTextPath = "./item_property/uiText";
        public const string FunctionCallPath = "./item_property/functionCall";
        public const string ControlTypePath = "./item_property/controlType";
        public const string MaskPath = "./item_property/mask";

        /// <summary>The control type of a field shown as a button that runs its functionCall.</summary>
        public const string ButtonControl = "Button";

        /// <summary>Stands in a layout path for the index of each record of a set ("a/list[%d]/b").</summary>
        public const string IndexPlaceHolder = "[%d]";

        #endregion

        #region Methods

        /// <summary>The keyId attribute of the node; empty when it has none.</summary>
        public static string GetKeyId(XmlNode guiNode)
        {
            XmlAttribute attr = guiNode == null || guiNode.Attributes == null ? null : guiNode.Attributes[KeyIdAttribute];
            return attr == null ? string.Empty : attr.Value;
        }

        /// <summary>The data-layer path of a field element ("fullName" child); empty for a node or a code-driven field.</summary>
        public static string GetFullName(XmlNode guiNode)
        {
            return GetGuiNodeValue(guiNode, "./" + FullNameElement);
        }

        /// <summary>The text of the element that <paramref name="xpath"/> selects under the node; empty when there is none.</summary>
        public static string GetGuiNodeValue(XmlNode guiNode, string xpath)
        {
            XmlNode node = guiNode == null ? null : guiNode.SelectSingleNode(xpath);
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        /// <summary>
        /// The shown title of a node or field: its uiText, else the language string of
        /// "__gui_layout_" + keyId, else the keyId.
        /// </summary>
        public static string GetTitle(XmlNode guiNode)
        {
            string text = GetGuiNodeValue(guiNode, UiTextPath);
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }
            string keyId = GetKeyId(guiNode);
            string key = "__gui_layout_" + keyId;
            string resource = ResourceServiceSingleton.LanguageResource().GetString(key);
            return string.IsNullOrEmpty(resource) || resource == key ? keyId : resource;
        }

        /// <summary>The method of the code that fills a field without a data-layer path; empty when none.</summary>
        public static string GetFunctionCall(XmlNode guiNode)
        {
            return GetGuiNodeValue(guiNode, FunctionCallPath);
        }

        /// <summary>
        /// Converts a data-layer path of the program ("/cp_all_t/a/b[2]/c") to the form written in
        /// parameter files and shown to users ("cp_all_t.a.b[2].c").
        /// </summary>
        public static string InnerDLPath2OutputDLPath(string innerDLPath)
        {
            if (string.IsNullOrEmpty(innerDLPath))
            {
                return string.Empty;
            }
            return innerDLPath.Trim().TrimStart('/').Replace('/', '.');
        }

        #endregion
    }
}
