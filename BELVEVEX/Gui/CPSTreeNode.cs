using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.Base.Gui;
using BELVEVEX.Controller;
using BELVEVEX.ResourceManager;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// Node of a document window's tree: its text is the language string of its ID, and it holds
    /// its layout XML (whose "Field" elements are the node's fields).
    /// </summary>
    public class CPSTreeNode : TreeNode, ICPSTreeNode
    {
        #region Constructors

        /// <summary>An empty node (used when the node is cloned).</summary>
        public CPSTreeNode()
        {
        }

        /// <summary>A node of the language-string ID, showing its text.</summary>
        public CPSTreeNode(string stringID)
            : base(ResourceServiceSingleton.LanguageResource().GetString(stringID))
        {
            StringID = stringID;
            Name = stringID;
        }

        #endregion

        #region Properties

        public string StringID { get; set; }

        public XmlNode NodeXml { get; set; }

        /// <summary>Image key shown while the node is expanded.</summary>
        public string OpenPic { get; set; }

        /// <summary>Image key shown while the node is collapsed.</summary>
        public string ClosePic { get; set; }

        public IList<ICPSTreeNode> ChildNodes
        {
            get
            {
                List<ICPSTreeNode> children = new List<ICPSTreeNode>();
                foreach (TreeNode node in Nodes)
                {
                    ICPSTreeNode child = node as ICPSTreeNode;
                    if (child != null)
                    {
                        children.Add(child);
                    }
                }
                return children;
            }
        }

        public IGuiNode ParentNode
        {
            get { return Parent as IGuiNode; }
        }

        #endregion

        #region Methods

        public string GetGuiFullPath()
        {
            return GetGuiFullPath("/");
        }

        public string GetGuiFullPath(string separator)
        {
            StringBuilder path = new StringBuilder(StringID);
            for (CPSTreeNode node = Parent as CPSTreeNode; node != null; node = node.Parent as CPSTreeNode)
            {
                path.Insert(0, node.StringID + separator);
            }
            return path.ToString();
        }

        public void Accept(GuiVisitor visitor, object parameter)
        {
            bool visitChild = true;
            bool needVisitField = true;
            visitor.VisitUiNode(this, ref visitChild, ref needVisitField);
            if (needVisitField && NodeXml != null)
            {
                // The fields: "Field" elements of a GUI layout, or the field elements (with a dl_path) of a Lab node.
                foreach (XmlNode field in NodeXml.SelectNodes("Field|*[@dl_path]"))
                {
                    visitor.VisitUiField(this, field);
                }
            }
            if (visitChild)
            {
                foreach (ICPSTreeNode child in ChildNodes)
                {
                    child.Accept(visitor, parameter);
                }
            }
            visitor.VisitUiNodeAgain(this);
        }

        public override object Clone()
        {
            CPSTreeNode clone = (CPSTreeNode)base.Clone();
            clone.StringID = StringID;
            clone.NodeXml = NodeXml;
            clone.OpenPic = OpenPic;
            clone.ClosePic = ClosePic;
            return clone;
        }

        #endregion
    }
}
