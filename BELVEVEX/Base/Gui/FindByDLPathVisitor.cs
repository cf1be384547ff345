using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using BELVEVEX.Controller;
using BELVEVEX.GuiLayout;

namespace BELVEVEX.Base.Gui
{
    /// <summary>
    /// Collects the tree nodes of a document window whose fields show any of the given data-layer
    /// paths (a layout field's "fullName", a Lab field's "dl_path"). A layout path with "[%d]" matches
    /// the path with any index of its innermost record there.
    /// </summary>
    public class FindByDLPathVisitor : GuiVisitor
    {
        #region Fields

        private static readonly Regex IndexPattern = new Regex(@"\[\d+\](?=[^\[]*$)");
        private readonly HashSet<string> fullNames = new HashSet<string>();
        private readonly List<ICPSTreeNode> uiNodeList = new List<ICPSTreeNode>();

        #endregion

        #region Constructors

        public FindByDLPathVisitor(IList<string> fullNameList, IChildWindow cpsWindow)
        {
            CPSWindow = cpsWindow;
            foreach (string fullName in fullNameList)
            {
                fullNames.Add(fullName);
                fullNames.Add(IndexPattern.Replace(fullName, LayOutCons.IndexPlaceHolder));
            }
        }

        #endregion

        #region Properties

        /// <summary>The window whose tree is visited.</summary>
        public IChildWindow CPSWindow { get; private set; }

        /// <summary>The tree nodes found, each once, in the order of the tree.</summary>
        public IList<ICPSTreeNode> UiNodeList
        {
            get { return uiNodeList; }
        }

        #endregion

        #region Methods

        public override void VisitUiNode(ICPSTreeNode uiNode, ref bool visitChild, ref bool needVisitField)
        {
            visitChild = true;
            needVisitField = true;
        }

        public override void VisitUiField(ICPSTreeNode uiNode, XmlNode fieldXml)
        {
            XmlAttribute dlPath = fieldXml.Attributes == null ? null : fieldXml.Attributes["dl_path"];
            string fullName = dlPath != null ? dlPath.Value : LayOutCons.GetFullName(fieldXml);
            if (!uiNodeList.Contains(uiNode) && fullNames.Contains(fullName))
            {
                uiNodeList.Add(uiNode);
            }
        }

        public override void VisitUiNodeAgain(ICPSTreeNode uiNode)
        {
        }

        #endregion
    }
}
