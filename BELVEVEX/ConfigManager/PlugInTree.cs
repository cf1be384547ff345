using System;
using System.Collections.Generic;
using System.Xml;

namespace BELVEVEX.ConfigManager
{
    /// <summary>
    /// Plug-in tree read from an XML file of the form
    /// &lt;PlugInTree&gt;&lt;Path name="/A/B"&gt;&lt;Class id="x" class="Ns.Type"/&gt;…&lt;/Path&gt;…&lt;/PlugInTree&gt;.
    /// Each element under a Path is a module (Class, MenuItem, MenuSeparator, or a type marked
    /// with ModuleType); nested elements are the module's sub-items.
    /// </summary>
    public class PlugInTree : IPlugInTree
    {
        private readonly Dictionary<string, PlugInTreeNode> nodes = new Dictionary<string, PlugInTreeNode>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Reads the tree from the file.</summary>
        public PlugInTree(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            Load(doc);
        }

        public IPlugInTreeNode GetTreeNode(string path)
        {
            PlugInTreeNode node;
            return path != null && nodes.TryGetValue(path.TrimEnd('/'), out node) ? node : null;
        }

        private void Load(XmlDocument doc)
        {
            foreach (XmlElement pathElement in doc.DocumentElement.SelectNodes("Path"))
            {
                string path = pathElement.GetAttribute("name").TrimEnd('/');
                PlugInTreeNode node;
                if (!nodes.TryGetValue(path, out node))
                {
                    node = new PlugInTreeNode(path);
                    nodes.Add(path, node);
                }
                foreach (XmlNode child in pathElement.ChildNodes)
                {
                    XmlElement element = child as XmlElement;
                    if (element != null)
                    {
                        node.AddModuleElement(element);
                    }
                }
            }
        }
    }
}
