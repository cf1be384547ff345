using System.Xml;
using System.Windows.Forms;
using BELVEVEX.Controller;
using BELVEVEX.Gui;
using BELVEVEX.GuiLayout;

namespace CommonLib
{
    /// <summary>
    /// Builds nodes of a left view from layout XML outside the view's own build: inserts extra
    /// nodes (e.g. a profile's property node) and expands "list head" nodes, layout nodes marked
    /// listHead="true" that stand for one node per record of a list.
    /// </summary>
    public class LeftViewBuilder
    {
        private readonly ILeftView leftView;

        public LeftViewBuilder(ILeftView leftView)
        {
            this.leftView = leftView;
        }

        /// <summary>True for a layout node marked as a list head.</summary>
        public static bool IfListHeadNode(XmlNode guiNode)
        {
            XmlAttribute attr = guiNode == null || guiNode.Attributes == null ? null : guiNode.Attributes["listHead"];
            return attr != null && attr.Value == "true";
        }

        /// <summary>
        /// Turns a (copied) list head node into the plain node of its first record: the marker goes
        /// and the record index "%d" of the fields below becomes 0.
        /// </summary>
        public static XmlNode ConstructListHeadNode(XmlNode listHeadNode)
        {
            ((XmlElement)listHeadNode).RemoveAttribute("listHead");
            foreach (XmlNode fullName in listHeadNode.SelectNodes(".//Field/" + LayOutCons.FullNameElement))
            {
                fullName.InnerText = fullName.InnerText.Replace("%d", "0");
            }
            return listHeadNode;
        }

        /// <summary>Inserts the layout node (with the nodes below it) at a position under a node of the view.</summary>
        public void InsertNode(ICPSTreeNode parent, int index, XmlNode layoutNode)
        {
            TreeNode parentNode = parent as TreeNode;
            if (parentNode == null)
            {
                return;
            }
            parentNode.Nodes.Insert(index, Build(layoutNode));
        }

        private static CPSTreeNode Build(XmlNode layoutNode)
        {
            CPSTreeNode node = new CPSTreeNode
            {
                StringID = LayOutCons.GetKeyId(layoutNode),
                Text = LayOutCons.GetTitle(layoutNode),
                NodeXml = layoutNode
            };
            node.Name = node.StringID;
            foreach (XmlNode child in layoutNode.ChildNodes)
            {
                if (child.Name == "Node")
                {
                    node.Nodes.Add(Build(child));
                }
            }
            return node;
        }
    }
}
