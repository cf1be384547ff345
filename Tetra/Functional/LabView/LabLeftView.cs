/*
 * Shows a codeplug structure as a lazily filled tree in the lab window's left pane. Callers can
 * find nodes by GUI path or DL path, and can walk nodes and their fields with a visitor. Init must
 * run first: it stores the owning window and loads the codeplug for the document's radio version
 * and model. It then adds a root node whose placeholder child makes the root expandable.
 * SubNodeBuilder fills in children when a node is expanded, selected, visited or searched by GUI
 * text. Selecting a node raises NodeSelectedEventHandler and records a slash-separated path. Array
 * fields are expanded into one entry per element before the visitor sees them.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.Base.Gui;
using BELVEVEX.Constant;
using BELVEVEX.ConfigManager;
using BELVEVEX.CPService;
using BELVEVEX.Gui;
using System.Text.RegularExpressions;
using BELVEVEX.Controller;
using BELVEVEX.Tetra.CP;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.CPCore;
using System.Collections.Generic;

namespace Tetra.Functional.LabView
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal class LabLeftView : ILeftView, ISubView, IDisposable
    {
        /// <summary>
        /// The single tree control this view exposes through View; Dispose disposes it and sets it
        /// to null.
        /// </summary>
        TreeView treeView = new TreeView();

        /// <summary>
        /// Owning window, set by Init. It is activated on focus, read for the document in Update
        /// and passed to the DL-path visitor.
        /// </summary>
        IChildWindow cpsWindow;

        LabLeftViewClipboardHandler clipboardHandler;

        BELVEVEX.DL.Interface.IDLDocument document;
        BELVEVEX.CPCore.ICodeplug codeplug;

        /// <summary>
        /// Last document ModifyFlag seen; Update copies the current flag here whenever it differs.
        /// </summary>
        long lastModifyFlag = uint.MaxValue;

        /// <summary>
        /// Wires the tree events and builds the context menu; no nodes exist until Init adds the
        /// root.
        /// </summary>
        public LabLeftView()
        {
            clipboardHandler = new LabLeftViewClipboardHandler();

            treeView.ItemHeight = 20;
            // Keeps the selected node highlighted while the tree does not have focus.
            treeView.HideSelection = false;
            treeView.GotFocus += treeView_GotFocus;
            treeView.AfterExpand += treeView_AfterExpand;
            treeView.AfterCollapse += treeView_AfterCollapse;
            treeView.BeforeExpand += treeView_BeforeExpand;
            treeView.AfterSelect += treeView_AfterSelect;
            treeView.MouseClick += treeView_MouseClick;

            CreateContexMenu();
        }

        /// <summary>
        /// Makes the owning window active and sets this view as its active view; relies on Init
        /// having set cpsWindow.
        /// </summary>
        void treeView_GotFocus(object sender, EventArgs e)
        {
            cpsWindow.Activate();
            cpsWindow.ActiveView = this;
        }

        /// <summary>
        /// Slash-separated FullPath of the last selected node; it keeps its old value if the
        /// selection becomes null.
        /// </summary>
        public string SelectedNodePath { get; private set; }

        /// <summary>
        /// Filter handed to each SubNodeBuilder this view creates.
        /// </summary>
        public GuiNodeFilter GuiNodeFilter { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope" )]
        private void CreateContexMenu()
        {
            // Menu items come from the plug-in tree at the lab left-view menu path and are built
            // with this view as owner. If no such node is registered, the tree gets no context
            // menu.
            IPlugInTreeNode menuNode = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.LeftViewLabMenu);
            if (menuNode != null)
            {
                ToolStripItem[] builders = (ToolStripItem[])menuNode.BuildChildItems(this).ToArray(typeof(ToolStripItem));

                ContextMenuStrip contexMenu = new ContextMenuStrip();
                contexMenu.Items.AddRange(builders);
                treeView.ContextMenuStrip = contexMenu;
            }
        }

        /// <summary>
        /// First builds the selected node's children, so subscribers receive a populated node. Then
        /// it raises NodeSelectedEventHandler with a one-element list. Last, it records the path,
        /// turning TreeView's backslash separators into slashes.
        /// </summary>
        void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            new SubNodeBuilder(GuiNodeFilter).BuildSubNode((CPSTreeNode)e.Node);

            if (NodeSelectedEventHandler != null)
            {
                IList<ICPSTreeNode> list = new List<ICPSTreeNode>();
                list.Add((CPSTreeNode)e.Node);
                NodeSelectedEventHandler(sender, new NodeSelEventArgs(list));
            }

            if( treeView.SelectedNode != null )
            {
                SelectedNodePath = treeView.SelectedNode.FullPath.Replace( '\\', '/' );
            }
        }

        /// <summary>
        /// Builds the node's children just before it opens; the root's placeholder child from Init
        /// is what makes it expandable before that.
        /// </summary>
        void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            new SubNodeBuilder(GuiNodeFilter).BuildSubNode((CPSTreeNode)e.Node);
        }

        /// <summary>
        /// Image index 0 is the closed-folder icon added first in Init; AfterExpand switches to
        /// index 1, the open folder.
        /// </summary>
        void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            ((CPSTreeNode)e.Node).ImageIndex = 0;
            ((CPSTreeNode)e.Node).SelectedImageIndex = 0;
        }

        void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            ((CPSTreeNode)e.Node).ImageIndex = 1;
            ((CPSTreeNode)e.Node).SelectedImageIndex = 1;
        }

        /// <summary>
        /// A right click selects the node under the pointer, which also runs treeView_AfterSelect,
        /// so that node is selected when the context menu opens.
        /// </summary>
        void treeView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = treeView.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    treeView.SelectedNode = node;
                }
            }
        }

        #region ILeftView Members

        public event NodeSelEventHandler NodeSelectedEventHandler;

        /// <summary>
        /// Subscriptions are accepted and discarded; this view never raises a node-leaving event.
        /// </summary>
        public event NodeLeavingEventHandler NodeLeavingEventHandler
        {
            add { }
            remove { }
        }

        public ICPSTreeNode FindSubNodeByName(string subNodeName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Walks guiPath segment by segment from the top node and returns the deepest node reached.
        /// For "/Root/Zone/Ch" with top node "Root", the segment "Root" just consumes the top node;
        /// "Zone" and "Ch" are then looked up among children. The walk stops early when the current
        /// node has no children or a segment is not found. A partial match therefore returns an
        /// ancestor rather than null. A null or empty path returns null.
        /// </summary>
        public ICPSTreeNode FindNodeByGuiPath(string guiPath)
        {
            if (string.IsNullOrEmpty(guiPath))
            {
                return null;
            }

            CPSTreeNode node = TopNode as CPSTreeNode;
            string[] subPaths = guiPath.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            bool topNode = true;
            foreach (string subPath in subPaths)
            {
                if (node.Nodes.Count == 0)
                {
                    break; //Stop looking
                }
                // A segment equal to the current node's trimmed text is skipped once, which lets
                // the path begin with the top node's own name.
                if (node.Text.Trim().Equals(subPath) && topNode)
                {
                    topNode = false;
                    continue;
                }
                CPSTreeNode result = FindNodeByGuiText(node, subPath);
                // FindNodeByGuiText returns its argument on a miss, so getting the current node
                // back means the segment was not found.
                if (result.Equals(node))
                {
                    break; //Stop looking
                }
                else
                {
                    node = result;
                }
            }

            return node;
        }

        /// <summary>
        /// Delegates to FindNodeByDlFullPath; an empty list yields an empty result.
        /// </summary>
        public IList<ICPSTreeNode> FindNodeById(IList<string> stringIdList)
        {
           return FindNodeByDlFullPath(stringIdList);
        }

        public ICPSTreeNode FindNodeById(string stringId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a slash-rooted path from the node's text up through its ancestors, leaving out
        /// any ancestor whose text contains "[]". For node "Ch" under "Zone[]" under "Root", the
        /// result is "/Root/Ch". The node's own text is kept even if it contains "[]".
        /// </summary>
        public string GetGuiPath(IGuiNode uiNode)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Insert(0, uiNode.Text);

            while (uiNode.ParentNode != null)
            {
                uiNode = uiNode.ParentNode;
                //escape the child node
                if (uiNode.Text.Contains("[]"))
                {
                    continue;
                }
                sb.Insert(0, uiNode.Text + "/");
            }
            sb.Insert(0, "/");

            return sb.ToString();
        }

        /// <summary>
        /// The getter returns null when nothing is selected. The setter selects the node, which
        /// raises AfterSelect, and then expands ancestors and scrolls so the node is visible. It
        /// expects a non-null value.
        /// </summary>
        public ICPSTreeNode SelectedNode
        {
            get
            {
                if (treeView.SelectedNode != null)
                {
                    return (ICPSTreeNode)treeView.SelectedNode;
                }
                return null;
            }
            set
            {
                treeView.SelectedNode = (TreeNode)value;
                treeView.SelectedNode.EnsureVisible();
            }
        }

        /// <summary>
        /// The first root-level node, which is the codeplug root added by Init; null before Init or
        /// after Clear.
        /// </summary>
        public ICPSTreeNode TopNode
        {
            get
            {
                if (treeView.Nodes.Count > 0)
                {
                    return (ICPSTreeNode)treeView.Nodes[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Depth-first visit. The visitor may clear visitChild or needVisitField through its ref
        /// arguments. The node's subnodes are built, then its fields are visited, then its
        /// children. VisitUiNodeAgain runs after all descendants, giving the visitor a post-order
        /// hook.
        /// </summary>
        public void VisitFromSpecifiedNode(ICPSTreeNode uiNode, GuiVisitor v)
        {
            bool visitChild = true;
            bool needVisitField = true;
            v.VisitUiNode(uiNode, ref visitChild, ref needVisitField);
            if (needVisitField)
            {
                new SubNodeBuilder(GuiNodeFilter).BuildSubNode((CPSTreeNode)((IGuiNode)uiNode));

                VisitChildField(uiNode, uiNode.NodeXml, v);
            }

            if (visitChild)
            {
                foreach (ICPSTreeNode childNode in uiNode.ChildNodes)
                {
                    VisitFromSpecifiedNode(childNode, v);
                }
            }
            v.VisitUiNodeAgain(uiNode);
        }
        #endregion

        #region ISubView Members

        public string Name
        {
            get
            {
                return treeView.Name;
            }
            set
            {
                treeView.Name = value;
            }
        }

        /// <summary>
        /// Always empty; assignments are ignored.
        /// </summary>
        public string Text
        {
            get
            {
                return string.Empty;
            }
            set
            { }
        }

        public void Init(IChildWindow parent)
        {
            try
            {
                cpsWindow = parent;

                // Image order matters: index 0 is the closed folder and index 1 the open folder,
                // matching the indices the collapse and expand handlers set.
                treeView.ImageList = new System.Windows.Forms.ImageList();
                treeView.ImageList.Images.Add(LeftView.LeftViewIcons._close_folder_icon_);
                treeView.ImageList.Images.Add(LeftView.LeftViewIcons._open_folder_cion_);

                document = parent.GetDocument();
                // The codeplug comes from the shared pool, keyed by the document's radio version
                // and model.
                codeplug = CodeplugPoolSingleton.Instance.GetCodeplug(document.RadioInfor.Version,
                                                                      document.RadioInfor.Model, true);

                CPSTreeNode rootNode = new CPSTreeNode(codeplug.CpTreeRoot.StringId);
                Util.SetImage2TreeNode(rootNode);
                rootNode.Tag = new TreeNodeTagArgs() { CPStruct = (TetraCpStructBase)codeplug.CpTreeRoot };
                // The placeholder child gives the root an expand glyph, so BeforeExpand can build
                // its real children on demand.
                rootNode.Nodes.Add(new CPSTreeNode("__Place_Holder_Node__"));

                treeView.Nodes.Add(rootNode);
                // Expanding raises BeforeExpand, which builds the root's first level.
                rootNode.Expand();
            }
            catch (Exception ex)
            {
                // Any failure during setup is wrapped with the LV0002 init error code.
                throw new CCustomException(LVErrorCode.LV0002_LVInit.ToString(), "Init lab left view error!", ex);
            }
        }

        /// <summary>
        /// Records the document's current ModifyFlag when it has changed. A CCustomException passes
        /// through as is; any other exception is wrapped with the LV0003 update error code.
        /// </summary>
        public void Update(object sender, EventArgs e)
        {
            try
            {
                if (lastModifyFlag != cpsWindow.GetDocument().ModifyFlag)
                {
                    lastModifyFlag = cpsWindow.GetDocument().ModifyFlag;
                }
            }
            catch (CCustomException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new CCustomException(LVErrorCode.LV0003_LVUpdate.ToString(), "Update lab left view error!", ex);
            }
        }

        /// <summary>
        /// Builds parentNode's children, then looks up strGuiText among the direct children by node
        /// key. With no direct match and an indexed text such as "Zone[3]", every bracket group is
        /// stripped and "[]" is appended, giving "Zone[]". Each such list node is then searched
        /// recursively with the original text, and the first that returns a different node wins. On
        /// a miss parentNode itself is returned, which callers treat as not found.
        /// </summary>
        private CPSTreeNode FindNodeByGuiText(CPSTreeNode parentNode, string strGuiText)
        {
            CPSTreeNode curNode = parentNode;

            new SubNodeBuilder(GuiNodeFilter).BuildSubNode(parentNode);
            TreeNode[] nodeList = curNode.Nodes.Find(strGuiText, false);
            if (nodeList.Length == 0)
            {
                if (strGuiText.Contains("[") && strGuiText.Contains("]"))
                {
                    string subPath = Regex.Replace(strGuiText, @"\[[^\[]*\]", string.Empty);
                    subPath += "[]";

                    nodeList = curNode.Nodes.Find(subPath, false);
                    if (nodeList.Length != 0)
                    {
                        foreach (TreeNode node in nodeList)
                        {
                            CPSTreeNode nextNode = node as CPSTreeNode;
                            CPSTreeNode result = FindNodeByGuiText(nextNode, strGuiText);
                            if (!result.Equals(node))
                            {
                                curNode = result;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                curNode = nodeList[0] as CPSTreeNode;
            }

            return curNode;
        }

        /// <summary>
        /// Runs a FindByDLPathVisitor from the top node and returns the nodes it collected. An
        /// empty input list returns a new empty list without visiting.
        /// </summary>
        private IList<ICPSTreeNode> FindNodeByDlFullPath(IList<string> fullNameList)
        {
            if (fullNameList.Count == 0)
            {
                return new List<ICPSTreeNode>();
            }

            FindByDLPathVisitor visitor = new FindByDLPathVisitor(fullNameList, cpsWindow);
            this.TopNode.Accept(visitor, null);
            return visitor.UiNodeList;
        }

        public IClipboardHandler ClipboardHandler
        {
            get { return clipboardHandler; }
        }

        public Control View
        {
            get
            {
                return treeView;
            }
        }

        /// <summary>
        /// Subscriptions are accepted and discarded; this view does not report content changes.
        /// </summary>
        public event DocumentContentChangedEventHandler DocumentContentChangedEventHandler
        {
            add { }
            remove { }
        }

        public string CurrHelpID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool DisableUndoRedo { get; private set; }

        public IChildWindow ParentView
        {
            get
            {
                return cpsWindow;
            }
        }

        public void CommitValue() { }

        #endregion

        /// <summary>
        /// Removes every node; TopNode is then null until Init adds a root again.
        /// </summary>
        internal void Clear()
        {
            treeView.Nodes.Clear();
        }

        /// <summary>
        /// Selects the node for a DL path. The search starts from the current selection when the
        /// path lies under it, and from the root otherwise. With selection "/cp_all_t/zone" and
        /// dlPath "/cp_all_t/zone/ch", the prefix test passes and the last slash is at 9. The
        /// search string becomes "/zone/ch", starting at the selected node, whose text must be
        /// "zone". The length check keeps "/cp_all_t/zone2" from counting as under
        /// "/cp_all_t/zone". A node must be selected, since its path is read first.
        /// </summary>
        internal void FindNodeByDlPath(string dlPath)
        {
            if (string.IsNullOrEmpty(dlPath))
            {
                return;
            }

            //Find the node by model priority
            string guiPath = GetDlPath(SelectedNode);
            if (dlPath.StartsWith(guiPath, StringComparison.Ordinal) &&
                (dlPath.Length == guiPath.Length || dlPath[guiPath.Length] == '/'))
            {
                string subPath; //the other part need to search
                int index = guiPath.LastIndexOf('/');
                // When the selection's path has one segment (the root, slash at index 0), the
                // whole dlPath is matched from the selected node.
                if (index == 0)
                {
                    subPath = dlPath;
                }
                else
                {
                    subPath = guiPath.Substring(index) + dlPath.Substring(guiPath.Length);
                }
                FindTreeNode(subPath, treeView.SelectedNode);
            }
            else
            {
                FindTreeNode(dlPath, treeView.Nodes[0]);
            }
        }

        /// <summary>
        /// Turns a node's GUI path into a DL path rooted at "/cp_all_t". A missing leading slash is
        /// added, and the root prefix is prepended unless already present. Each "[]" list segment
        /// is then cut out up to the next '['. "/cp_all_t/Zone[]/Zone[2]/Ch" becomes
        /// "/cp_all_t/Zone[2]/Ch". With no later '[', the text is cut at the "[]", so
        /// "/cp_all_t/Zone[]" becomes "/cp_all_t/Zone". An empty GUI path yields the root alone.
        /// </summary>
        internal static string GetDlPath(ICPSTreeNode treeNode)
        {
            string rootDlPath = "/cp_all_t";
            string output = treeNode.GetGuiFullPath( "/");
            if (string.IsNullOrEmpty( output ))
            {
                return rootDlPath;
            }

            if (!output.StartsWith("/", StringComparison.Ordinal))
            {
                output = "/" + output;
            }

            if (!output.Contains(rootDlPath))
            {
                output = rootDlPath + output;
            }

            // The search restarts from the beginning after each edit, until no "[]" remains.
            int index = output.IndexOf("[]", StringComparison.Ordinal);
            while (index >= 0)
            {
                int nextIndex = output.IndexOf("[", index + 1, StringComparison.Ordinal);
                if (nextIndex < 0)
                {
                    output = output.Substring(0, index);
                }
                else
                {
                    output = output.Substring(0, index) +
                            output.Substring(nextIndex, output.Length - nextIndex);
                }

                index = output.IndexOf("[]", StringComparison.Ordinal);
            }

            return output;
        }

        /// <summary>
        /// Splits on '/', dropping empty segments, and matches the segments recursively from
        /// startNode. Null or empty input does nothing.
        /// </summary>
        private void FindTreeNode(string dlPath, TreeNode startNode)
        {
            if (string.IsNullOrEmpty(dlPath) || startNode == null)
            {
                return;
            }

            string[] subPathsList = dlPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            FindTreeNode(subPathsList, startNode, 0);
        }

        /// <summary>
        /// Matches subPathsList[level] against parent, either by exact text or as an element of a
        /// "[]" list node. Each matched node is selected on the way down; this runs
        /// treeView_AfterSelect, which builds its children before they are scanned. The selection
        /// therefore ends on the deepest match even when the full path is not found. An exact match
        /// advances to the next segment, and returns parent if that segment was the last. A
        /// placeholder match keeps the level, so the list's children are compared with the same
        /// indexed segment. Returns null when nothing under parent matches.
        /// </summary>
        private TreeNode FindTreeNode(string[] subPathsList, TreeNode parent, int level)
        {
            if (subPathsList[level] == parent.Text || IsMatchPlaceHoder(subPathsList[level], parent.Text))
            {
                treeView.SelectedNode = parent;
                if ((level + 1) == subPathsList.Length && subPathsList[level] == parent.Text)
                {
                    return parent;
                }

                int index = (subPathsList[level] == parent.Text) ? level + 1 : level;
                foreach (TreeNode child in parent.Nodes)
                {
                    TreeNode result = FindTreeNode(subPathsList, child, index);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// True when nodeName is a list node such as "Zone[]" and subPath is an indexed entry such
        /// as "Zone[2]". The node name minus its last character, "Zone[", must begin subPath.
        /// </summary>
        private bool IsMatchPlaceHoder(string subPath, string nodeName)
        {
            return nodeName.Contains("[]") &&
                    subPath.Contains("[") && 
                    subPath.StartsWith(nodeName.Substring(0, nodeName.Length - 1), StringComparison.Ordinal);
        }

        /// <summary>
        /// Walks the element children of xmlNode recursively. Elements with no child nodes at all
        /// go to ExtendedVisitField; elements with children are descended into. Text, comment and
        /// other non-element nodes are skipped. Any exception is wrapped with the LV0007 code, so a
        /// failure deep in the XML is wrapped once per nesting level.
        /// </summary>
        private void VisitChildField(ICPSTreeNode uiNode, XmlNode xmlNode, GuiVisitor v)
        {
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                if (childNode.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                try
                {
                    if (childNode.ChildNodes.Count == 0)
                    {
                        ExtendedVisitField(uiNode, (XmlElement)childNode, v);
                    }
                    else
                    {
                        VisitChildField(uiNode, childNode, v);
                    }
                }
                catch (Exception ex)
                {
                    throw new CCustomException(LVErrorCode.LV0007_VisitFieldError.ToString(), "Error in visit field", ex);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes every NodeSelectedEventHandler subscriber, then disposes the tree. The null
        /// check makes a second call skip the disposal.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (NodeSelectedEventHandler != null)
                {
                    foreach (NodeSelEventHandler handler in NodeSelectedEventHandler.GetInvocationList())
                    {
                        NodeSelectedEventHandler -= handler;
                    }
                }

                if( treeView != null)
                {
                    treeView.Dispose();
                    treeView = null;
                }
            }
        }

        /// <summary>
        /// Passes one field element to the visitor, expanding arrays first. The field's record is
        /// looked up in the active window's codeplug by its converted dl_path. fieldNum is its bit
        /// length divided by the bit length of one element of its type. A field with more than one
        /// element and over 8 bits is visited once per element, using synthetic elements.
        /// Otherwise, an indexed dl_path inside a multi-dimensional list struct is rewritten from a
        /// flat index to a row and column. Anything else is visited unchanged.
        /// </summary>
        private void ExtendedVisitField(ICPSTreeNode uiNode, XmlElement fieldXml, GuiVisitor v)
        {
            string dlPath = fieldXml.Attributes["dl_path"].Value;

            #region Extended Meatodology for Arrary Type Feild
            
            IList<string> dimensions = new List<string>();
            TetraCpField cpField = ((IKeyIdTable)LabSwitchStatusBag.GetCodeplugObj( WorkbenchSingleton.Workbench.ActiveChildWindow ).CpElementTable).GetRecord(Util.CovertDLPath2CPPath(fieldXml.Attributes["dl_path"].Value)) as TetraCpField;

            int fieldNum = cpField.BitLength 
                         / BELVEVEX.Tetra.CP.Utility.TetraCpUtility.BitLenOfCpFieldType(cpField.CodeplugFieldType);
            
            int dimNum = 0; //dim-num in cp-xml file is (m-1)
            // Example: fieldNum 6 with an empty Dim_Higher gives dimNum 0 and suffixes "[0]" to
            // "[5]". With Dim_Higher "2", rows 0 and 1 each get 6/2 = 3 columns, "[0][0]" to
            // "[1][2]", and the loop breaks at i = 2.
            if (fieldNum > 1 && cpField.BitLength >8 )
            {
                string dim = cpField.Dim_Higher;
                if (!string.IsNullOrEmpty(dim))
                {
                    dimNum = Convert.ToInt32(dim);
                }

                for (int i = 0; i <= dimNum; i++)
                {
                    if (i == dimNum && i != 0)
                    {
                        break;  //Stop looping (does not have the most-detailed dimension)
                    }

                    //var: 'tempNum' is used to generate enough count of the most-detail dimension
                    int tempNum = (dimNum > 0) ? fieldNum / dimNum : fieldNum;
                    for (int j = 0; j < tempNum; j++)
                    {
                        string tempDim = String.Empty; //MDM_43-dim-1 in '...\fm850f26c.cp'
                        if (dimNum > 0)
                        {
                            tempDim += "[" + i + "]";
                        }
                        tempDim += "[" + j + "]";
                        dimensions.Add(tempDim);
                    }
                }

                for (int k = 0; k < dimensions.Count; k++)
                {
                    // Each synthetic element is created in the field's document but never attached
                    // to it. It carries the indexed dl_path, and a ui_text made of the element
                    // name plus the same suffix: name "Ch" gives "Ch[1][2]".
                    XmlElement newField = fieldXml.OwnerDocument.CreateElement(fieldXml.Name);
                    XmlAttribute dlPathAttr = newField.OwnerDocument.CreateAttribute("dl_path");
                    XmlAttribute uiTextAttr = newField.OwnerDocument.CreateAttribute("ui_text");
                    newField.Attributes.Append(dlPathAttr);
                    newField.Attributes.Append(uiTextAttr);

                    dlPathAttr.Value = dlPath + dimensions[k];
                    uiTextAttr.Value = fieldXml.Name + dimensions[k];
                    
                    v.VisitUiField(uiNode, newField);
                }

                // Returning here keeps the indexed-path rule below from also handling an expanded
                // array.
                return; //Stop searching following rule
            }
            #endregion

            //Prog arrary feild rule:
            else if (dlPath.Contains("[") && dlPath.Contains("]"))
            {
                // Without tree-node tag data, the field is visited unchanged.
                TreeNodeTagArgs tag = uiNode.Tag as TreeNodeTagArgs;
                if (tag == null)
                {
                    v.VisitUiField(uiNode, fieldXml);
                    return;
                }

                // Only a list struct with at least two dimensions, whose list has not already been
                // expanded, gets its flat index converted.
                if (!Util.IsListStruct(tag.CPStruct) || tag.HasExpandedList ||
                    tag.CPStruct.Dimension.Length <= 1)
                {
                    v.VisitUiField(uiNode, fieldXml);
                    return;
                }

                int col = 0;
                int row = 0;
                // The greedy lookbehind takes everything from after the first '[' through the last
                // ']'. With dlPath "/a/b[7]" and Dimension[1] "3", index 7 becomes row 2, column
                // 1, and the bracket group is replaced to give "/a/b[2][1]". The ui_text is the
                // bare element name.
                Regex re = new Regex(@"(?<=\[).*\]");
                string mdm_position_str = re.Match(dlPath).Value;
                int mdm_position = Convert.ToInt32(mdm_position_str.Replace("]", string.Empty));
                row = mdm_position / Convert.ToInt32(tag.CPStruct.Dimension[1]);
                col = mdm_position % Convert.ToInt32(tag.CPStruct.Dimension[1]);
                mdm_position_str = Regex.Replace(dlPath, @"\[[^\[]*\]", string.Format("[{0}][{1}]", row, col));
                
                XmlElement tmpNode = fieldXml.OwnerDocument.CreateElement(fieldXml.Name);
                XmlAttribute dlPathAttr = tmpNode.OwnerDocument.CreateAttribute("dl_path");
                XmlAttribute uiTextAttr = tmpNode.OwnerDocument.CreateAttribute("ui_text");
                tmpNode.Attributes.Append(dlPathAttr);
                tmpNode.Attributes.Append(uiTextAttr);

                dlPathAttr.Value = mdm_position_str;
                uiTextAttr.Value = fieldXml.Name;

                v.VisitUiField(uiNode, tmpNode);
                return; //Stop searching following rule
            }

            ///Search the left fields
            v.VisitUiField(uiNode, fieldXml);
        }

        # region IMDIChildView Members

        /// <summary>
        /// Rebuilds the view by running Init again with the given parent window.
        /// </summary>
        public void RestoreLeftView( IChildWindow parent )
        {
            //No Screen capture need to restore
            this.Init( parent );
        }

        # endregion
    }
}
