/*
 * Reorders and splits XmlDocument content. SortByElementText and SortByAttrValue build a string
 * key for each matching element from its ancestor path, its text or attribute value, and its hash
 * code. SortElements then detaches the matched elements and re-appends each to its own parent in
 * key order. SplitXmlByFirmware copies firmware elements into new documents grouped by the last
 * four characters of their version. Key collisions are logged to Client_Cmd_Logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Pritatro.Common.LogUtility;

namespace Tetra.Functional.Basic
{
    internal static class SortUtil
    {
        private static ILog Logger
        {
            get
            {
                return LogManager.GetLogger("Client_Cmd_Logger");
            }
        }
        private static XmlElement RenameElement(XmlElement element, string newName)
        {
            XmlElement newElement = element.OwnerDocument.CreateElement(newName);

            newElement.InnerXml = element.InnerXml;

            List<XmlAttribute> attrs = new List<XmlAttribute>();
            foreach (XmlAttribute attr in element.Attributes)
            {
                attrs.Add(attr);
            }
            foreach (XmlAttribute attr in attrs)
            {
                newElement.Attributes.Append(attr);
            }

            element.ParentNode.AppendChild(newElement);
            element.ParentNode.RemoveChild(element);
            return newElement;
        }

        /// <summary>
        /// The key begins with the element's full path, so elements sort by tree position first and
        /// by text second; the hash code at the end usually keeps equal texts from colliding.
        /// </summary>
        public static void SortByElementText(XmlDocument doc, string elementName)
        {
            Dictionary<string, XmlNode> elementMap = new Dictionary<string, XmlNode>();

            XmlNodeList nodes = doc.SelectNodes(string.Format("//{0}", elementName));

            if (nodes == null || nodes.Count == 0) return;

            foreach (XmlNode node in nodes)
            {
                string key = string.Format("{0}.{1}.{2}", GetFullPath((XmlElement)node), node.InnerText, node.GetHashCode());
                // A collision is only logged: the later node replaces the earlier one in the map,
                // so the earlier node stays where it was.
                if (elementMap.ContainsKey(key))
                {
                    Logger.Error("duplicate element text. key[{0}]", key);
                }
                elementMap[key] = node;
            }

            SortElements(elementMap);
        }

        /// <summary>
        /// Works like SortByElementText, but for every element that has attrName, keyed on that
        /// attribute's value.
        /// </summary>
        public static void SortByAttrValue(XmlDocument doc, string attrName)
        {
            Dictionary<string, XmlNode> elementMap = new Dictionary<string, XmlNode>();

            XmlNodeList nodes = doc.SelectNodes(string.Format("//*[@{0}]", attrName));

            if (nodes == null || nodes.Count == 0) return;

            foreach (XmlNode node in nodes)
            {
                string key = string.Format("{0}.{1}.{2}", GetFullPath((XmlElement)node), node.Attributes[attrName].Value, node.GetHashCode());
               
                if (elementMap.ContainsKey(key))
                {
                    Logger.Error("duplicate attribute value. key[{0}]", key);
                }
                elementMap[key] = node;
            }

            SortElements(elementMap);
        }

        /// <summary>
        /// Returns one new document per key, each with a root element that holds copies of the
        /// matching firmware elements; e.g. versions A.1234 and B.1234 both go under key 1234. The
        /// source document is not modified.
        /// </summary>
        public static Dictionary<string, XmlDocument> SplitXmlByFirmware(XmlDocument doc)
        {
            var ret = new Dictionary<string, XmlDocument>();

            var firmwares = doc.SelectNodes("//firmware");
            if (firmwares == null || firmwares.Count == 0) return ret;

            foreach (XmlNode firmware in firmwares)
            {
                var ver = firmware.Attributes["version"].Value;
                // The key is the last four characters of the version value, so the value needs at
                // least four characters.
                var key = ver.Substring(ver.Length - 4, 4);

                if (!ret.ContainsKey(key))
                {
                    ret[key] = new XmlDocument();
                    var root = ret[key].CreateElement("root");
                    ret[key].AppendChild(root);
                }

                // The copy is built with the target document's CreateElement and CreateAttribute,
                // because nodes from doc cannot be appended to another XmlDocument.
                var e = ret[key].CreateElement(firmware.Name);

                // copy inner xml
                e.InnerXml = firmware.InnerXml;

                // copy attributes
                if (firmware.Attributes != null)
                {
                    foreach (XmlAttribute attr in firmware.Attributes)
                    {
                        var a = e.OwnerDocument.CreateAttribute(attr.Name);
                        a.Value = attr.Value;
                        e.Attributes.Append(a);
                    }
                }

                ret[key].DocumentElement.AppendChild(e);
            }

            return ret;
        }

        /// <summary>
        /// Every element is detached first, and its parent is recorded beforehand because
        /// ParentNode is null after removal. Re-appending in key order places each element after
        /// any unsorted siblings.
        /// </summary>
        private static void SortElements(Dictionary<string, XmlNode> elementMap)
        {
            List<string> keyList = new List<string>(elementMap.Keys);
            // Uses the default culture-aware string comparison, not ordinal.
            keyList.Sort();

            Dictionary<XmlNode, XmlNode> parentMap = new Dictionary<XmlNode, XmlNode>();

            foreach (XmlNode element in elementMap.Values)
            {
                parentMap[element] = element.ParentNode;
                parentMap[element].RemoveChild(element);
            }

            foreach (string key in keyList)
            {
                XmlNode element = elementMap[key];
                XmlNode parentNode = parentMap[element];

                parentNode.AppendChild(element);
            }
        }

        /// <summary>
        /// Walks from the element up to the document and adds name[first attribute value]. for each
        /// node; e.g. &lt;b id="x"&gt; under a root &lt;a&gt; gives b[x].a[].#document[].
        /// </summary>
        private static string GetFullPath(XmlElement element)
        {
            StringBuilder sb = new StringBuilder();
            var node = element as XmlNode;
            while (node != null)
            {
                string s = string.Empty;
                if (node.Attributes != null && node.Attributes.Count > 0)
                {
                    s = node.Attributes[0].Value;
                }
                sb.AppendFormat("{0}[{1}].", node.Name, s);

                node = node.ParentNode;
            }

            return sb.ToString();
        }
    }
}
