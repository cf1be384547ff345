using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BELVEVEX.Tetra.PackManager.Repo.Util
{
    /// <summary>Identifies the nodes of the GUI layout (elements with a keyId attribute) for the access control of iTM.</summary>
    public static class ProtectedFieldUtils
    {
        private const string KeyIdAttribute = "keyId";
        private const string ListLetControl = "ListLet";

        /// <summary>The keyIds from the outermost layout node down to <paramref name="guiNode"/>, joined by '.' (e.g. "8602.8610.8611").</summary>
        public static string GetKeyIdChain(XmlNode guiNode)
        {
            var chain = new List<string>();
            for (XmlNode n = guiNode; n != null && n.NodeType == XmlNodeType.Element; n = n.ParentNode)
            {
                XmlAttribute keyId = n.Attributes[KeyIdAttribute];
                if (keyId != null)
                {
                    chain.Add(keyId.Value);
                }
            }
            chain.Reverse();
            return string.Join(".", chain);
        }

        /// <summary>True for a list-let (controlType ListLet) placed inside another list-let.</summary>
        public static bool IsNestedListLet(XmlNode guiNode)
        {
            return IsListLet(guiNode) && Ancestors(guiNode).Any(IsListLet);
        }

        private static bool IsListLet(XmlNode node)
        {
            XmlNode control = node.SelectSingleNode("./item_property/controlType");
            return control != null && control.InnerText.Trim() == ListLetControl;
        }

        private static IEnumerable<XmlNode> Ancestors(XmlNode node)
        {
            for (XmlNode n = node.ParentNode; n != null && n.NodeType == XmlNodeType.Element; n = n.ParentNode)
            {
                yield return n;
            }
        }
    }
}
