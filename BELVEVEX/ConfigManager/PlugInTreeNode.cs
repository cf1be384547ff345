using System.Collections;
using System.Collections.Generic;
using System.Xml;
using BELVEVEX.ConfigManager.Modules;

namespace BELVEVEX.ConfigManager
{
    /// <summary>
    /// A path of the plug-in tree with its module elements, built anew on each request so that
    /// every owner gets its own items.
    /// </summary>
    public class PlugInTreeNode : IPlugInTreeNode
    {
        private readonly List<XmlElement> moduleElements = new List<XmlElement>();

        public PlugInTreeNode(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        internal void AddModuleElement(XmlElement element)
        {
            moduleElements.Add(element);
        }

        public ArrayList BuildChildItems(object owner)
        {
            return PlugIn.BuildItems(moduleElements, owner);
        }

        public object BuildChildItem(string childItemID, object owner)
        {
            foreach (XmlElement element in moduleElements)
            {
                if (element.GetAttribute("id") == childItemID)
                {
                    return PlugIn.BuildItem(element, owner);
                }
            }
            return null;
        }
    }
}
