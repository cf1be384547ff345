/*
 * Builds the tree side of a document window from a GUI layout and turns tree selection into the
 * window's node events. CreateLeftViewLayout adds a CPSTreeNode for each "Node" element, recursing
 * into children, and skips any element that the parent window's access control hides. It then
 * selects the first node whose layout has fields. Init should come first: without a parent window
 * there is no access control, so every node is added. A selection change first raises NodeLeaving,
 * which can cancel it, and then NodeSelected; the find methods walk the built tree by path or by
 * ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.Controller;
using BELVEVEX.GuiLayout;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// The tree view of a document window: a tree node per "Node" element of the GUI layout that
    /// the window's access control shows. Selecting a node shows its fields in the right view.
    /// </summary>
    public class LeftView : ILeftView, IDisposable
    {
        #region Fields

        private readonly TreeView treeView = new TreeView();
        private IChildWindow parentView;
        /// <summary>
        /// The node set while the tree had no handle. The getter falls back to it when the tree
        /// reports no selection, and the setter compares against it so the same node is announced
        /// only once. AfterSelect clears it once a handle exists.
        /// </summary>
        private TreeNode selectedWithoutHandle;

        #endregion

        #region Constructors

        public LeftView()
        {
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.Name = "LeftView";
            treeView.BeforeSelect += TreeView_BeforeSelect;
            treeView.AfterSelect += TreeView_AfterSelect;
            // Focus entering the tree makes this the window's active view. Before Init there is no
            // window to tell.
            treeView.Enter += (sender, e) =>
            {
                if (parentView != null)
                {
                    parentView.ActiveView = this;
                }
            };
        }

        #endregion

        #region Events

        public event NodeSelEventHandler NodeSelectedEventHandler;

        public event NodeLeavingEventHandler NodeLeavingEventHandler;

        /// <summary>The tree changes no value of the document.</summary>
        public event DocumentContentChangedEventHandler DocumentContentChangedEventHandler
        {
            // Handlers are discarded on add, so subscribers are never called.
            add { }
            remove { }
        }

        #endregion

        #region Properties

        public Control View
        {
            get { return treeView; }
        }

        public IChildWindow ParentView
        {
            get { return parentView; }
        }

        public string CurrHelpID
        {
            get
            {
                ICPSTreeNode node = SelectedNode;
                // Reads the help ID from the selected node's layout. Gives an empty string when
                // nothing is selected or the node carries no layout XML.
                return node == null || node.NodeXml == null ? string.Empty : LayOutCons.GetGuiNodeValue(node.NodeXml, "./item_property/helpId");
            }
        }

        public bool DisableUndoRedo
        {
            get { return false; }
        }

        public IClipboardHandler ClipboardHandler
        {
            get { return null; }
        }

        public ICPSTreeNode SelectedNode
        {
            get { return (treeView.SelectedNode ?? selectedWithoutHandle) as ICPSTreeNode; }
            set
            {
                TreeNode node = value as TreeNode;
                treeView.SelectedNode = node;
                // Selecting the same node again without a handle raises nothing a second time.
                // Setting null clears the remembered node, and AfterSelect then ignores the null
                // node.
                if (!treeView.IsHandleCreated && node != selectedWithoutHandle)
                {
                    // A tree not shown yet raises no selection events: the window is told here.
                    selectedWithoutHandle = node;
                    TreeView_AfterSelect(treeView, new TreeViewEventArgs(node));
                }
            }
        }

        public ICPSTreeNode TopNode
        {
            get { return treeView.Nodes.Count == 0 ? null : treeView.Nodes[0] as ICPSTreeNode; }
        }

        #endregion

        #region Methods

        public void Init(IChildWindow parent)
        {
            parentView = parent;
        }

        /// <summary>Builds the tree from the "Node" elements under <paramref name="layoutRoot"/>; the first node with fields is selected.</summary>
        public void CreateLeftViewLayout(XmlNode layoutRoot)
        {
            // Pausing repaints while nodes are added keeps the tree from redrawing per node. The
            // finally block resumes painting even if the layout throws.
            treeView.BeginUpdate();
            try
            {
                treeView.Nodes.Clear();
                AddNodes(treeView.Nodes, layoutRoot);
                TreeNode first = FirstNodeWithFields(treeView.Nodes);
                if (first != null)
                {
                    // Goes through the property so that NodeSelected is raised even before the
                    // tree has a handle.
                    SelectedNode = first as ICPSTreeNode;
                }
            }
            finally
            {
                treeView.EndUpdate();
            }
        }

        /// <summary>Repaints the tree (node titles do not depend on values).</summary>
        public void Update(object sender, EventArgs e)
        {
            treeView.Invalidate();
        }

        public void CommitValue()
        {
        }

        public ICPSTreeNode FindNodeByGuiPath(string guiPath)
        {
            if (string.IsNullOrEmpty(guiPath))
            {
                return null;
            }
            TreeNodeCollection nodes = treeView.Nodes;
            CPSTreeNode found = null;
            // Doubled slashes yield no empty steps. Each step matches the first child at the
            // current level by StringID or Text. For "Zones/Missing" the walk stops at the miss
            // and returns the Zones node; a miss on the first step returns null.
            foreach (string step in guiPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                CPSTreeNode next = null;
                foreach (TreeNode node in nodes)
                {
                    CPSTreeNode cpsNode = node as CPSTreeNode;
                    if (cpsNode != null && (cpsNode.StringID == step || cpsNode.Text == step))
                    {
                        next = cpsNode;
                        break;
                    }
                }
                if (next == null)
                {
                    break;
                }
                found = next;
                nodes = next.Nodes;
            }
            return found;
        }

        public ICPSTreeNode FindNodeById(string stringId)
        {
            // Returns the first match in depth-first order, where a parent comes before its
            // children and siblings keep their order.
            IList<ICPSTreeNode> found = FindNodeById(new List<string> { stringId });
            return found.Count > 0 ? found[0] : null;
        }

        public IList<ICPSTreeNode> FindNodeById(IList<string> stringIdList)
        {
            List<ICPSTreeNode> found = new List<ICPSTreeNode>();
            Collect(treeView.Nodes, stringIdList, found);
            return found;
        }

        public string GetGuiPath(IGuiNode uiNode)
        {
            string path = string.Empty;
            // Walks the ParentNode links upward, prepending each Text. For example, "Name" under
            // "Channel" under "Zones" gives "Zones/Channel/Name".
            for (IGuiNode node = uiNode; node != null; node = node.ParentNode)
            {
                path = path.Length == 0 ? node.Text : node.Text + "/" + path;
            }
            return path;
        }

        public void Dispose()
        {
            treeView.Dispose();
        }

        private void AddNodes(TreeNodeCollection nodes, XmlNode parentXml)
        {
            // A hidden element is skipped along with its whole subtree, because recursion only
            // happens for nodes that were added.
            IAccCtrl accCtrl = parentView == null ? null : parentView.AccCtrl;
            foreach (XmlNode child in parentXml.ChildNodes)
            {
                if (child.Name != LayOutCons.NodeElement || (accCtrl != null && !accCtrl.GetVisible(child)))
                {
                    continue;
                }
                CPSTreeNode node = new CPSTreeNode
                {
                    StringID = LayOutCons.GetKeyId(child),
                    Text = LayOutCons.GetTitle(child),
                    NodeXml = child
                };
                // Naming the node by its ID lets TreeNodeCollection key lookups find it.
                node.Name = node.StringID;
                nodes.Add(node);
                AddNodes(node.Nodes, child);
            }
        }

        private static TreeNode FirstNodeWithFields(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                CPSTreeNode cpsNode = node as CPSTreeNode;
                // A node counts when its own layout matches LayOutCons.FieldElement. It is tested
                // before its children, so the shallowest match along a branch wins.
                if (cpsNode != null && cpsNode.NodeXml.SelectSingleNode(LayOutCons.FieldElement) != null)
                {
                    return node;
                }
                TreeNode found = FirstNodeWithFields(node.Nodes);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static void Collect(TreeNodeCollection nodes, IList<string> ids, IList<ICPSTreeNode> found)
        {
            foreach (TreeNode node in nodes)
            {
                CPSTreeNode cpsNode = node as CPSTreeNode;
                // Every node whose ID is listed is added, including duplicates. The search keeps
                // recursing below a match, so nested matches are collected too.
                if (cpsNode != null && ids.Contains(cpsNode.StringID))
                {
                    found.Add(cpsNode);
                }
                Collect(node.Nodes, ids, found);
            }
        }

        private void TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            NodeLeavingEventHandler handler = NodeLeavingEventHandler;
            // NodeLeaving is raised only when a listener exists and something is already selected.
            // A handler that sets Cancel keeps the old selection.
            if (handler == null || treeView.SelectedNode == null)
            {
                return;
            }
            NodeLeavingEventArgs args = new NodeLeavingEventArgs(new List<ICPSTreeNode> { SelectedNode });
            handler(this, args);
            e.Cancel = args.Cancel;
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            NodeSelEventHandler handler = NodeSelectedEventHandler;
            // Once a handle exists, real tree events drive selection, so the remembered
            // handle-less node is no longer needed.
            if (treeView.IsHandleCreated)
            {
                selectedWithoutHandle = null;
            }
            if (handler != null && e.Node is ICPSTreeNode)
            {
                handler(this, new NodeSelEventArgs(new List<ICPSTreeNode> { (ICPSTreeNode)e.Node }));
            }
        }

        #endregion
    }
}
