using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using BELVEVEX.DL;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.GuiLayout
{
    /// <summary>
    /// Gives the GUI layout of a model: the GUI integration file of the model's product from the
    /// packs, or, when no pack holds one, a layout built from the model's codeplug definition (a
    /// tree node per set, a table per record set or array, a grid row per field).
    /// </summary>
    public static class GuiLayoutInfoFactory
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger("GUI_Logger");
        private static readonly Dictionary<string, IGuiLayoutInfo> Cache = new Dictionary<string, IGuiLayoutInfo>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Methods

        /// <summary>The layout of the model (model type or number), for its newest codeplug version.</summary>
        public static IGuiLayoutInfo GetGuiLayoutInfo(string model)
        {
            return GetGuiLayoutInfo(model, null);
        }

        /// <summary>The layout of the model and codeplug version; null when neither a GUI file nor a definition is found.</summary>
        public static IGuiLayoutInfo GetGuiLayoutInfo(string model, string cpVersion)
        {
            IModelHanlder handler = ModelHandlerFactorySingleton.GetInstance();
            int modelType;
            IModel info = int.TryParse(model, NumberStyles.Integer, CultureInfo.InvariantCulture, out modelType)
                              ? handler.GetModel(modelType)
                              : handler.GetModel(model);
            string product = info == null ? model : info.ProductLine;
            if (string.IsNullOrEmpty(cpVersion))
            {
                string[] versions = handler.GetSupportedCpVersions(info == null ? model : info.ModelType.ToString(CultureInfo.InvariantCulture));
                if (versions != null && versions.Length > 0)
                {
                    Array.Sort(versions, CPVersion.Compare);
                    cpVersion = versions[versions.Length - 1];
                }
            }
            string key = product + "|" + model + "|" + cpVersion;
            lock (Cache)
            {
                IGuiLayoutInfo layout;
                if (!Cache.TryGetValue(key, out layout))
                {
                    layout = LoadProductLayout(product) ?? BuildFromDefinition(model, cpVersion);
                    if (layout != null)
                    {
                        Cache[key] = layout;
                    }
                }
                return layout;
            }
        }

        private static IGuiLayoutInfo LoadProductLayout(string product)
        {
            string[] files = PackManagerSingleton.Instance.GetMetadata(MetadataType.GUIIntegration, null, "*.xml", product, null, null);
            if (files == null || files.Length != 1)
            {
                return null;
            }
            XmlDocument xml = new XmlDocument();
            xml.Load(files[0]);
            return new GuiLayoutInfo(xml);
        }

        private static IGuiLayoutInfo BuildFromDefinition(string model, string cpVersion)
        {
            CodeplugDefinition definition = string.IsNullOrEmpty(cpVersion) ? null : PackStore.Instance.GetDefinition(model, cpVersion);
            if (definition == null)
            {
                Logger.Error("No GUI layout and no codeplug definition for model {0} version {1}", model, cpVersion);
                return null;
            }
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("GuiLayout");
            root.SetAttribute("model", model);
            root.SetAttribute("version", cpVersion);
            xml.AppendChild(root);
            root.AppendChild(CreateNode(xml, definition.Root, definition.Root.DefPath));
            return new GuiLayoutInfo(xml);
        }

        /// <summary>A Node element for a set: its fields as Field rows, its sets, record sets and arrays as child nodes.</summary>
        private static XmlElement CreateNode(XmlDocument xml, NodeDef set, string path)
        {
            XmlElement node = CreateElement(xml, LayOutCons.NodeElement, set.Name);
            foreach (NodeDef child in set.Children)
            {
                string childPath = path + "/" + child.Name;
                switch (child.Kind)
                {
                    case NodeKind.Dummy:
                        break;
                    case NodeKind.Set:
                        node.AppendChild(CreateNode(xml, child, childPath));
                        break;
                    case NodeKind.RecSet:
                        XmlElement table = CreateElement(xml, LayOutCons.NodeElement, child.Name);
                        AddRecordFields(xml, table, child, childPath + LayOutCons.IndexPlaceHolder);
                        node.AppendChild(table);
                        break;
                    default:
                        if (child.Count > 0)
                        {
                            XmlElement array = CreateElement(xml, LayOutCons.NodeElement, child.Name);
                            array.AppendChild(CreateField(xml, child.Name, childPath + LayOutCons.IndexPlaceHolder));
                            node.AppendChild(array);
                        }
                        else
                        {
                            node.AppendChild(CreateField(xml, child.Name, childPath));
                        }
                        break;
                }
            }
            return node;
        }

        /// <summary>The fields of a record (those of its sets too, by their path in the record) as the columns of a table.</summary>
        private static void AddRecordFields(XmlDocument xml, XmlElement table, NodeDef record, string path)
        {
            foreach (NodeDef child in record.Children)
            {
                string childPath = path + "/" + child.Name;
                if (child.Kind == NodeKind.Set)
                {
                    AddRecordFields(xml, table, child, childPath);
                }
                else if (child.Kind != NodeKind.RecSet && child.Kind != NodeKind.Dummy && child.Count == 0)
                {
                    table.AppendChild(CreateField(xml, childPath.Substring(childPath.IndexOf(LayOutCons.IndexPlaceHolder, StringComparison.Ordinal) + LayOutCons.IndexPlaceHolder.Length + 1), childPath));
                }
            }
        }

        private static XmlElement CreateField(XmlDocument xml, string title, string fullName)
        {
            XmlElement field = CreateElement(xml, LayOutCons.FieldElement, title);
            XmlElement name = xml.CreateElement(LayOutCons.FullNameElement);
            name.InnerText = fullName;
            field.AppendChild(name);
            return field;
        }

        /// <summary>A Node or Field element whose keyId and title are the name in the definition.</summary>
        private static XmlElement CreateElement(XmlDocument xml, string kind, string title)
        {
            XmlElement element = xml.CreateElement(kind);
            element.SetAttribute(LayOutCons.KeyIdAttribute, title);
            XmlElement property = xml.CreateElement("item_property");
            XmlElement uiText = xml.CreateElement("uiText");
            uiText.InnerText = title;
            property.AppendChild(uiText);
            element.AppendChild(property);
            return element;
        }

        #endregion
    }
}
