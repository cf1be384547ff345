using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.Base.Gui;
using BELVEVEX.ConfigManager;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.GuiLayout;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Manager;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// The window of a document in the workbench: the node tree (left view) and the field grid of
    /// the selected node (right view), over the output views of the bottom area. Its associations
    /// (plug-in tree <see cref="AssociationPath"/>) hook its closing and title; its access control
    /// (<see cref="AccCtrlPath"/>) decides what is shown and editable.
    /// </summary>
    public class ChildFrame : Form, IChildWindow
    {
        #region Constants

        /// <summary>Form associations (IFormAssociation) registered on each window.</summary>
        public const string AssociationPath = "/Workspace/ChildFrame/Association";

        /// <summary>The access control (IAccCtrl) of the windows (first item).</summary>
        public const string AccCtrlPath = "/Workspace/ChildFrame/AccCtrl";

        /// <summary>The output views (IOutputView) of the bottom area.</summary>
        public const string OutputViewPath = "/Workspace/ChildFrame/OutputView";

        /// <summary>The left and right view of the Lab view (items "LeftView", "RightView").</summary>
        public const string LabViewPath = "/Workspace/ChildFrame/LabView";

        /// <summary>Handlers (IUserEventHandler) that subscribe to the events of the window's views each time they are built.</summary>
        public const string UserEventHandlerPath = "/Workspace/ChildFrame/UserEventHandler";

        #endregion

        #region Fields

        private static readonly Regex IndexPattern = new Regex(@"\[(\d+)\]");
        private static readonly Regex LastIndexPattern = new Regex(@"\[\d+\](?=[^\[]*$)");
        private readonly SplitContainer mainSplit = new SplitContainer();
        private readonly SplitContainer viewSplit = new SplitContainer();
        private readonly TabControl outputTabs = new TabControl();
        private readonly List<IOutputView> outputViews = new List<IOutputView>();
        private readonly List<IFormAssociation> associations = new List<IFormAssociation>();
        private IDLDocument document;
        private ILeftView leftView;
        private IRightView rightView;
        private ISubView activeView;
        private Rectangle normalBounds;
        private FormWindowState lastWindowState;

        #endregion

        #region Constructors

        public ChildFrame()
        {
            Size = new Size(800, 560);
            Icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            AllowDrop = true;

            mainSplit.Dock = DockStyle.Fill;
            mainSplit.Orientation = Orientation.Horizontal;
            mainSplit.Panel2Collapsed = true;
            mainSplit.FixedPanel = FixedPanel.Panel2;
            viewSplit.Dock = DockStyle.Fill;
            viewSplit.FixedPanel = FixedPanel.Panel1;
            outputTabs.Dock = DockStyle.Fill;
            // The panes have no titles; Mono sizes a tab strip by its titles' text (3 px for none).
            outputTabs.ItemSize = new Size(0, outputTabs.Font.Height + 5);
            mainSplit.Panel1.Controls.Add(viewSplit);
            mainSplit.Panel2.Controls.Add(outputTabs);
            Controls.Add(mainSplit);

            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(AssociationPath);
            if (node != null)
            {
                foreach (object item in node.BuildChildItems(this))
                {
                    IFormAssociation association = item as IFormAssociation;
                    if (association != null)
                    {
                        associations.Add(association);
                        association.RegesterFormEvent(this);
                    }
                }
            }
        }

        #endregion

        #region Properties

        public IWorkbench WorkBench
        {
            get { return (MdiParent as IWorkbench) ?? WorkbenchSingleton.Workbench; }
        }

        /// <summary>True while the window shows the Lab views; <see cref="Initialize"/> with refresh builds the views of the new kind.</summary>
        public bool IsLabView { get; set; }

        public ILeftView LeftView
        {
            get { return leftView; }
        }

        public IRightView RightView
        {
            get { return rightView; }
        }

        /// <summary>The view that had the focus last (the right view at first).</summary>
        public ISubView ActiveView
        {
            get { return activeView ?? rightView; }
            set { activeView = value; }
        }

        public IList<IOutputView> OutputWindowList
        {
            get { return outputViews; }
        }

        public IAccCtrl AccCtrl { get; private set; }

        public bool BottomViewHided
        {
            get { return mainSplit.Panel2Collapsed; }
            set { mainSplit.Panel2Collapsed = value || outputTabs.TabCount == 0; }
        }

        public Func<IChildWindow, string> DeleageTitleGenerator { get; set; }

        /// <summary>The GUI layout shown (root element).</summary>
        public XmlNode LayoutRoot { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the views for the document: the tree from the GUI layout of its model and version,
        /// or the Lab views of the plug-in tree while <see cref="IsLabView"/>. With
        /// <paramref name="refresh"/> the window already shows the document and its views are built
        /// again (after the view kind changed).
        /// </summary>
        public void Initialize(IDLDocument document, bool refresh)
        {
            this.document = document;
            if (!refresh || AccCtrl == null)
            {
                IPlugInTreeNode accNode = PlugInTreeSingleton.PlugInTree.GetTreeNode(AccCtrlPath);
                ArrayList accItems = accNode == null ? null : accNode.BuildChildItems(this);
                AccCtrl = accItems != null && accItems.Count > 0 ? new CompositeAccCtrl(accItems.OfType<IAccCtrl>()) : null;
                if (AccCtrl != null)
                {
                    AccCtrl.Init(this);
                }
            }
            RemoveViews();
            CreateViews(IsLabView);
            leftView.Init(this);
            rightView.Init(this);
            leftView.NodeSelectedEventHandler += LeftView_NodeSelected;
            rightView.DocumentContentChangedEventHandler += RightView_DocumentContentChanged;
            rightView.FieldSelEventHandler += RightView_FieldSelected;
            viewSplit.Panel1.Controls.Add(leftView.View);
            viewSplit.Panel2.Controls.Add(rightView.View);
            leftView.View.Dock = DockStyle.Fill;
            rightView.View.Dock = DockStyle.Fill;

            LeftView defaultLeft = leftView as LeftView;
            if (defaultLeft != null)
            {
                IGuiLayoutInfo layout = GuiLayoutInfoFactory.GetGuiLayoutInfo(document.RadioInfor.Model, document.RadioInfor.Version);
                if (layout == null)
                {
                    throw new CCustomException("ST0000_UnAssigned", "No GUI layout for model " + document.RadioInfor.Model);
                }
                LayoutRoot = layout.LayoutXml.DocumentElement;
                defaultLeft.CreateLeftViewLayout(LayoutRoot);
            }
            CreateUserEventHandlers();
            if (!refresh || outputViews.Count == 0)
            {
                CreateOutputViews();
            }
            UpdateTitle();
        }

        public IDLDocument GetDocument()
        {
            return document;
        }

        public string GetCurrentFieldGuiPath()
        {
            ICPSTreeNode node = leftView.SelectedNode;
            RightView view = rightView as RightView;
            string path = node == null ? string.Empty : leftView.GetGuiPath(node);
            return view == null || view.CurrentGuiFiled == null ? path : path + "/" + view.CurrentGuiFiled.Text;
        }

        /// <summary>Selects the deepest tree node on the path and, in its grid, the field the rest of the path names.</summary>
        public void FindByGuiPath(string guiPath)
        {
            ICPSTreeNode node = leftView.FindNodeByGuiPath(guiPath);
            if (node == null)
            {
                return;
            }
            leftView.SelectedNode = node;
            string nodePath = leftView.GetGuiPath(node);
            if (guiPath.Length > nodePath.Length + 1 && guiPath.StartsWith(nodePath + "/", StringComparison.Ordinal))
            {
                rightView.FindfieldByGuiPath(guiPath.Substring(nodePath.Length + 1));
            }
        }

        /// <summary>
        /// True when a tree node shows the field and the field is visible and editable there; a
        /// layout path ("[%d]" for the record) stands for its first record.
        /// </summary>
        public bool IsFieldEditableInGuiByDLPath(string dlPath)
        {
            IField field = document.Root.GetField(dlPath.Replace(LayOutCons.IndexPlaceHolder, "[0]"));
            if (field == null || !field.Visible || !field.Editable)
            {
                return false;
            }
            foreach (KeyValuePair<ICPSTreeNode, XmlNode> found in FindFields(dlPath, false))
            {
                if (AccCtrl == null || (AccCtrl.GetVisible(found.Value) && AccCtrl.GetEditable(found.Value)))
                {
                    return true;
                }
            }
            return false;
        }

        public string GetGuiPath(ICPSTreeNode node, string uiText, string fieldDlPath)
        {
            List<string> cursor = new List<string>();
            foreach (Match m in IndexPattern.Matches(fieldDlPath ?? string.Empty))
            {
                cursor.Add(m.Groups[1].Value);
            }
            string layoutPath = null;
            foreach (XmlNode field in node.NodeXml.SelectNodes(LayOutCons.FieldElement))
            {
                if (LayOutCons.GetFullName(field) == fieldDlPath)
                {
                    layoutPath = fieldDlPath;
                }
            }
            string[] indexes = layoutPath != null || cursor.Count == 0 ? null : new[] { cursor[cursor.Count - 1] };
            return leftView.GetGuiPath(node) + "/" + rightView.GetGuiPath(node.NodeXml, uiText, indexes, fieldDlPath);
        }

        /// <summary>The GUI paths of each data-layer path that a tree node shows; paths shown nowhere are left out.</summary>
        public IDictionary<string, IList<string>> FindUiFieldsGuiPathByDLPathList(IList<string> dlPathList)
        {
            Dictionary<string, IList<string>> result = new Dictionary<string, IList<string>>();
            foreach (string dlPath in dlPathList)
            {
                List<string> paths = new List<string>();
                foreach (KeyValuePair<ICPSTreeNode, XmlNode> found in FindFields(dlPath, false))
                {
                    paths.Add(GetGuiPath(found.Key, LayOutCons.GetTitle(found.Value), dlPath));
                }
                if (paths.Count > 0)
                {
                    result[dlPath] = paths;
                }
            }
            return result;
        }

        /// <summary>The GUI paths of the fields whose data-layer path starts with <paramref name="dlPath"/>.</summary>
        public IList<string> FindGuiPathByDLPartialPath(string dlPath)
        {
            List<string> paths = new List<string>();
            foreach (KeyValuePair<ICPSTreeNode, XmlNode> found in FindFields(dlPath, true))
            {
                paths.Add(GetGuiPath(found.Key, LayOutCons.GetTitle(found.Value), LayOutCons.GetFullName(found.Value)));
            }
            return paths;
        }

        /// <summary>Shows the document's values again, marks the title dirty, and tells the output views and the workbench.</summary>
        public void NotifyContentChange()
        {
            UpdateTitle();
            leftView.Update(this, EventArgs.Empty);
            rightView.Update(this, EventArgs.Empty);
            NotifyOutputViews(this, new DocumentContentEventArgs());
            IWorkbench workbench = WorkBench;
            if (workbench != null && IsHandleCreated)
            {
                workbench.Update(this, EventArgs.Empty);
            }
        }

        /// <summary>The title of the association's generator (or the file name), with "*" while unsaved.</summary>
        public void UpdateTitle()
        {
            string title;
            if (DeleageTitleGenerator != null)
            {
                title = DeleageTitleGenerator(this);
            }
            else if (!string.IsNullOrEmpty(document.ArchFilePath))
            {
                title = Path.GetFileName(document.ArchFilePath);
            }
            else
            {
                title = string.Format("Codeplug_{0}_{1}", document.RadioInfor.Model, document.RadioInfor.Version);
            }
            Text = document.IsDocumentDirty() ? title + "*" : title;
            // Mono draws a document window's caption itself and repaints it on a resize or an
            // activation, not for a new Text; its caption area is repainted here.
            System.Reflection.MethodInfo invalidateCaption = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI")?.GetMethod("InvalidateNC",
                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (invalidateCaption != null && IsHandleCreated && !InvokeRequired)
            {
                invalidateCaption.Invoke(null, new object[] { Handle });
            }
        }

        protected override void WndProc(ref Message m)
        {
            foreach (IFormAssociation association in associations)
            {
                association.WndProc(ref m);
            }
            base.WndProc(ref m);
        }

        /// <summary>The tree takes a third of the width, the bottom area a quarter of the height.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            viewSplit.SplitterDistance = Math.Max(200, viewSplit.Width / 3);
            mainSplit.SplitterDistance = Math.Max(100, mainSplit.Height * 3 / 4);
        }

        /// <summary>
        /// Under Mono a window set back from minimised to normal through WindowState keeps the size
        /// of its icon (its views then show nothing); it gets back the bounds it had before.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (WindowState == FormWindowState.Normal && lastWindowState == FormWindowState.Minimized && !normalBounds.IsEmpty)
            {
                lastWindowState = WindowState;
                Bounds = normalBounds;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                normalBounds = Bounds;
            }
            lastWindowState = WindowState;
            base.OnResize(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            NotifyOutputViews(this, e);
        }

        /// <summary>Takes the current views out of the window (before they are built again).</summary>
        private void RemoveViews()
        {
            if (leftView == null)
            {
                return;
            }
            leftView.NodeSelectedEventHandler -= LeftView_NodeSelected;
            rightView.DocumentContentChangedEventHandler -= RightView_DocumentContentChanged;
            rightView.FieldSelEventHandler -= RightView_FieldSelected;
            viewSplit.Panel1.Controls.Clear();
            viewSplit.Panel2.Controls.Clear();
            foreach (object view in new object[] { leftView, rightView })
            {
                IDisposable disposable = view as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            leftView = null;
            rightView = null;
            activeView = null;
        }

        private void RightView_DocumentContentChanged(object sender, DocumentContentEventArgs e)
        {
            NotifyContentChange();
        }

        private void RightView_FieldSelected(object sender, FieldSelEventArgs e)
        {
            NotifyOutputViews(sender, e);
        }

        private void CreateViews(bool isLabView)
        {
            if (isLabView)
            {
                IPlugInTreeNode labNode = PlugInTreeSingleton.PlugInTree.GetTreeNode(LabViewPath);
                if (labNode != null)
                {
                    leftView = labNode.BuildChildItem("LeftView", this) as ILeftView;
                    rightView = labNode.BuildChildItem("RightView", this) as IRightView;
                }
            }
            if (leftView == null || rightView == null)
            {
                leftView = new LeftView();
                rightView = new RightView();
            }
        }

        /// <summary>Lets the user event handlers of the plug-in tree subscribe to the views just built.</summary>
        private void CreateUserEventHandlers()
        {
            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(UserEventHandlerPath);
            if (node != null)
            {
                foreach (IUserEventHandler handler in node.BuildChildItems(this).OfType<IUserEventHandler>())
                {
                    handler.Initialize(this);
                }
            }
        }

        private void CreateOutputViews()
        {
            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(OutputViewPath);
            if (node == null)
            {
                return;
            }
            foreach (object item in node.BuildChildItems(this))
            {
                IOutputView view = item as IOutputView;
                if (view == null)
                {
                    continue;
                }
                view.Init(this);
                outputViews.Add(view);
                // A pane that hides itself in Init (e.g. a Lab pane for another role) gets no tab.
                TabPage page = view as TabPage;
                OutputView pane = view as OutputView;
                if (page != null && (pane == null ? page.Visible : pane.Visible))
                {
                    outputTabs.TabPages.Add(page);
                }
            }
            BottomViewHided = outputTabs.TabCount == 0;
        }

        private void NotifyOutputViews(object sender, EventArgs e)
        {
            foreach (IOutputView view in outputViews)
            {
                // A pane that fails to follow the selection (e.g. help in the Lab view, whose left
                // view has no help IDs, or a pane of a window the workbench isn't showing) is
                // logged; the selection itself goes on.
                try
                {
                    view.OnViewEvent(sender, e);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("GUI_Logger").Error(ex, "Output view {0} failed", view.GetType().Name);
                }
            }
        }

        private void LeftView_NodeSelected(object sender, NodeSelEventArgs e)
        {
            if (e.CpsTreeNodes == null || e.CpsTreeNodes.Count == 0 || e.CpsTreeNodes[0].NodeXml == null)
            {
                return;
            }
            RightView view = rightView as RightView;
            if (view != null)
            {
                view.CreateRightViewLayout(e.CpsTreeNodes[0].NodeXml);
            }
            else
            {
                ((dynamic)rightView).CreateRightViewLayout(e.CpsTreeNodes[0].NodeXml);
            }
            NotifyOutputViews(sender, e);
        }

        /// <summary>
        /// The tree nodes and Field elements that show the data-layer path (a layout path with "[%d]"
        /// matches any index of the innermost record), or, with <paramref name="partial"/>, every path under it.
        /// </summary>
        private List<KeyValuePair<ICPSTreeNode, XmlNode>> FindFields(string dlPath, bool partial)
        {
            List<KeyValuePair<ICPSTreeNode, XmlNode>> found = new List<KeyValuePair<ICPSTreeNode, XmlNode>>();
            ICPSTreeNode top = leftView.TopNode;
            if (top == null || string.IsNullOrEmpty(dlPath))
            {
                return found;
            }
            string general = LastIndexPattern.Replace(dlPath, LayOutCons.IndexPlaceHolder);
            Stack<ICPSTreeNode> nodes = new Stack<ICPSTreeNode>();
            nodes.Push(top);
            while (nodes.Count > 0)
            {
                ICPSTreeNode node = nodes.Pop();
                foreach (ICPSTreeNode child in node.ChildNodes)
                {
                    nodes.Push(child);
                }
                if (node.NodeXml == null)
                {
                    continue;
                }
                foreach (XmlNode field in node.NodeXml.SelectNodes(LayOutCons.FieldElement))
                {
                    string fullName = LayOutCons.GetFullName(field);
                    bool match = partial
                                     ? fullName.StartsWith(dlPath, StringComparison.Ordinal) || fullName.StartsWith(general, StringComparison.Ordinal)
                                     : fullName == dlPath || fullName == general;
                    if (match)
                    {
                        found.Add(new KeyValuePair<ICPSTreeNode, XmlNode>(node, field));
                    }
                }
            }
            return found;
        }

        #endregion
    }
}
