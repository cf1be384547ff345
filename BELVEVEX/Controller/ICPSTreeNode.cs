using System.Collections.Generic;
using System.Xml;
using BELVEVEX.Base.Gui;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// A node of a document window's left tree.
    /// </summary>
    public interface ICPSTreeNode : IGuiNode
    {
        /// <summary>The child nodes built so far.</summary>
        IList<ICPSTreeNode> ChildNodes { get; }

        /// <summary>The node's layout XML.</summary>
        XmlNode NodeXml { get; }

        /// <summary>Path of the node's texts from the top node.</summary>
        string FullPath { get; }

        /// <summary>Data the view attached to the node.</summary>
        object Tag { get; set; }

        /// <summary>GUI path of the node (its IDs from the top, separated by "/").</summary>
        string GetGuiFullPath();

        /// <summary>The StringIDs from the root down to this node, joined by <paramref name="separator"/>.</summary>
        string GetGuiFullPath(string separator);

        /// <summary>Lets the visitor visit the node and, when it asks to, its children.</summary>
        void Accept(GuiVisitor visitor, object parameter);
    }
}
