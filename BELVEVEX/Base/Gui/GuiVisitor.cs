using System.Xml;
using BELVEVEX.Controller;

namespace BELVEVEX.Base.Gui
{
    /// <summary>
    /// Visitor of the GUI tree of a document window: each node is visited before its children
    /// (the visitor says whether to go into them and into the node's fields) and again after them.
    /// </summary>
    public abstract class GuiVisitor
    {
        /// <summary>
        /// Visits a node; sets <paramref name="visitChild"/> and <paramref name="needVisitField"/>
        /// to say whether its child nodes and its fields are visited.
        /// </summary>
        public abstract void VisitUiNode(ICPSTreeNode uiNode, ref bool visitChild, ref bool needVisitField);

        /// <summary>Visits a field (its layout XML) of the node.</summary>
        public abstract void VisitUiField(ICPSTreeNode uiNode, XmlNode fieldXml);

        /// <summary>Visits the node again once its children are done.</summary>
        public abstract void VisitUiNodeAgain(ICPSTreeNode uiNode);
    }
}
