using System.Collections.Generic;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// The tree view of a document window.
    /// </summary>
    public interface ILeftView : ISubView
    {
        /// <summary>The selected node; setting it selects the node.</summary>
        ICPSTreeNode SelectedNode { get; set; }

        /// <summary>The top node of the tree.</summary>
        ICPSTreeNode TopNode { get; }

        event NodeSelEventHandler NodeSelectedEventHandler;

        event NodeLeavingEventHandler NodeLeavingEventHandler;

        /// <summary>The node of the GUI path, or null.</summary>
        ICPSTreeNode FindNodeByGuiPath(string guiPath);

        /// <summary>The first node of the string ID, or null.</summary>
        ICPSTreeNode FindNodeById(string stringId);

        /// <summary>GUI path of the node.</summary>
        string GetGuiPath(IGuiNode uiNode);
    }
}
