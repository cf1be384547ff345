using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using System.Xml;
using BELVEVEX.GuiLayout;
using BELVEVEX.ResourceManager;
using System.Drawing;
using Tetra.ProfileHandler;
using BELVEVEX.Utility.TrackedDocument;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Tree of check boxes, one node per visible boolean field in the layout XML. Layout "Field"
    /// nodes nest, and so do the tree nodes built from them.
    /// </summary>
    public class MenuCfgTreeView : TreeView, IRightViewControl
    {
        /// <summary>
        /// Tree node bound to one boolean field. Its editable state is stored only as its fore
        /// color.
        /// </summary>
        private class MenuCfgTreeNode : TreeNode
        {
            /// <summary>
            /// enable ForeColor
            /// </summary>
            private Color enableColor;

            /// <summary>
            /// disable ForeColor
            /// </summary>
            private Color disableColor = Color.Gray;

            /// <summary>
            /// MenuCfgTreeNode
            /// </summary>
            public MenuCfgTreeNode()
            {
                // Takes the color the node has when it is built, so a node counts as editable
                // until it is first set otherwise.
                enableColor = ForeColor;
            }

            /// <summary>
            /// String id
            /// </summary>
            public string StringID { get; set; }

            /// <summary>
            /// node xml
            /// </summary>
            public XmlNode NodeXml { get; set; }

            /// <summary>
            /// Field
            /// </summary>
            public IBoolField Field { get; set; }

            /// <summary>
            /// Update status of the node
            /// </summary>
            public void UpdateStatus()
            {
                // Parents must be updated before children, as UpdateNodes does, or a child reads
                // its parent's old state.
                var parent = Parent as MenuCfgTreeNode;
                if (null != parent && !parent.Editable)
                {
                    // A child of a locked node is locked too, whatever its own field and access
                    // rights say.
                    Editable = false;
                }
                else
                {
                    Editable = Field.Editable && 
                        Field.Applicable && 
                        (TreeView as MenuCfgTreeView).AccCtrl.GetEditable(XmlNode);
                }

                // The guard skips redundant sets, since each set of Checked raises the check
                // events.
                if (Checked != Field.Value)
                {
                    Checked = Field.Value;
                }
            }

            /// <summary>
            /// if the tree node is editable
            /// </summary>
            public bool Editable
            {
                get
                {
                    // Editable is read back from the color, so changing ForeColor anywhere else
                    // also changes whether the node can be checked.
                    return ForeColor == enableColor;
                }

                set
                {
                    if (value)
                    {
                        ForeColor = enableColor;
                    }
                    else
                    {
                        ForeColor = disableColor;
                    }
                }
            }

            /// <summary>
            /// XmlNode
            /// </summary>
            public XmlNode XmlNode { get; set; }
        }

        /// <summary>
        /// ImgIndexFolder
        /// </summary>
        private const int ImgIndexFolder = 0;

        /// <summary>
        /// ImgIndexFolderOpen
        /// </summary>
        private const int ImgIndexFolderOpen = 1;

        /// <summary>
        /// ImgIndexItem
        /// </summary>
        private const int ImgIndexItem = 2;

        /// <summary>
        /// Help ID Length
        /// </summary>
        private const int HelpIDLen = 10;  //all help id's length is 10

        /// <summary>
        /// padding char
        /// </summary>
        private const char HelpPadChar = '0'; //padding char for help Id

        /// <summary>
        /// MenuCfgTreeView
        /// </summary>
        public MenuCfgTreeView()
        {
            // Fixed heights and icons. The image order must match ImgIndexFolder (0),
            // ImgIndexFolderOpen (1) and ImgIndexItem (2).
            CheckBoxes = true;
            Dock = DockStyle.Fill;
            ItemHeight = 24;
            HideSelection = false;

            ImageList = new ImageList();
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            ImageList.Images.Add(resource.GetBitmap("Icon_MenuCfg_Folder"));
            ImageList.Images.Add(resource.GetBitmap("Icon_MenuCfg_Folder_Open"));
            ImageList.Images.Add(resource.GetBitmap("Icon_MenuCfg_Item"));

            if (NavChangeEventHandler != null)
            {
                NavChangeEventHandler.ToString();
            }
        }

        /// <summary>
        /// Control
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// FindFieldByFullName
        /// </summary>
        /// <param name="fullName">full name</param>
        public void FindFieldByFullName(string fullName)
        {
        }

        /// <summary>
        /// FindFieldByGuiName
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="idx">idx</param>
        public bool FindFieldByGuiName(string Name, int idx)
        {
            // Turns a GUI path such as "A -> B" into "A\B" to match TreeNode.FullPath, which uses
            // the default backslash separator. Only the first exact match is selected.
            Name = Name.Replace(" -> ", "\\");
            foreach (var node in AllTreeNode)
            {
                if (node.FullPath == Name)
                {
                    SelectedNode = node;
                    node.EnsureVisible();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Change all booleanfield available or disabled
        /// </summary>
        /// <param name="option">option</param>
        public void ChangeAllFieldValue(ChangeOptions option)
        {
            // ChangeOptions is tested as a flag. Any option that includes True sets every field,
            // otherwise every field is cleared.
            bool value = (ChangeOptions.True & option) == ChangeOptions.True;
            foreach (var node in AllTreeNode)
            {
                // Each node is selected in turn, so the selection events fire for every node and
                // the last node stays selected.
                SelectedNode = node;
                // Nodes that are not editable keep their value. One content-changed event is
                // raised after the loop, not one per node.
                if (node.Editable)
                {
                    node.Field.Value = value;
                }
            }

            UpdateFieldValue();
        }

        /// <summary>
        /// Return CurrHelpID
        /// </summary>
        public string CurrHelpID
        {
            get
            {
                //get GuiField
                GuiField selectField = CurrGuiField;

                if ((selectField != null) && (selectField.GuiNode != null))
                {
                    string strHelpID =
                        LayOutCons.GetGuiNodeValue(selectField.GuiNode, "./item_property/helpId");

                    if (!string.IsNullOrEmpty(strHelpID))
                    {
                        // Help ids are left-padded with '0' to 10 characters, for example "123"
                        // becomes "0000000123". Without a helpId the key id is padded the same
                        // way.
                        return strHelpID.PadLeft(HelpIDLen, HelpPadChar);
                    }

                    return LayOutCons.GetKeyId(selectField.GuiNode).PadLeft(HelpIDLen, HelpPadChar);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Return CurrGuiField
        /// </summary>
        public GuiField CurrGuiField
        {
            get
            {
                if (SelectedNode == null)
                {
                    return null;
                }
                return GenerateGuiField(SelectedNode as MenuCfgTreeNode);
            }
        }

        /// <summary>
        /// UpdateData
        /// </summary>
        public void UpdateData()
        {
            UpdateNodes(Nodes);
        }

        /// <summary>
        /// ClipboardHandler
        /// </summary>
        public IClipboardHandler ClipboardHandler
        {
            get { return NullClipBoardSigleton.ClipBoard; }
        }

        /// <summary>
        /// IAccCtrl
        /// </summary>
        public IAccCtrl AccCtrl { get; set; }

        /// <summary>
        /// Document
        /// </summary>
        public IDLDocument Document { get; set; }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="layoutInfor">layout node</param>
        /// <param name="rightView">rightView</param>
        /// <param name="accCtrl">ACC ctrl</param>
        /// <param name="document">document</param>
        public void Init(XmlNode layoutInfor, IRightView rightView, IAccCtrl accCtrl, IDLDocument document)
        {
            AccCtrl = accCtrl;
            Document = document;

            // The tree is built once here. AccCtrl and Document must be set first, because
            // AddNodes reads both.
            AddNodes(layoutInfor, Nodes);
            
            // only tracking document mode needs enable this. In other view, no need.
            if (document is CustomProfileDocument)
            {
                CreateContextMenu();
            }
        }

        /// <summary>
        /// Occurs when field selected.
        /// </summary>
        public event FieldSelEventHandler FieldSelEventHandler;

        /// <summary>
        /// NavChangeEventHandler
        /// </summary>
        public event NavChangeEventHandler NavChangeEventHandler;

        /// <summary>
        /// DocumentContentChangedEventHandler
        /// </summary>
        public event DocumentContentChangedEventHandler DocumentContentChangedEventHandler;

        /// <summary>
        /// ViewActiveHandler
        /// </summary>
        public event EventHandler ViewActiveHandler;

        /// <summary>
        /// Get the title of the configuration field.
        /// </summary>
        /// <param name="layoutInfo">the Xml for .lay file</param>
        /// <param name="title">the field name</param>
        /// <param name="cursor">cursor of the field</param>
        /// <param name="fieldDlPath">the field path</param>
        /// <returns>return title</returns>
        public string GetGuiPath(XmlNode layoutInfo, string title, string[] cursor, string fieldDlPath)
        {
            string field = string.Empty;
            // The path is put straight into the XPath literal, so a path containing an apostrophe
            // gives an invalid query.
            XmlNode node = layoutInfo.SelectSingleNode(string.Format("//fullName[text()='{0}']/parent::*/parent::*", fieldDlPath));

            if (null != node && node.ParentNode.Name == "Node")
            {
                // A field whose parent is a "Node" element keeps the given title.
                return title; //For cp_setting_t
            }

            // Walks up through the enclosing Field elements, putting each uiText in front. For
            // example, fields X inside Y give "Y -> X -> ", and the trailing separator is cut
            // below.
            while (null != node && node.Name == "Field")
            {
                field = node.SelectSingleNode("item_property/uiText").InnerText + " -> " + field;
                node = node.ParentNode;
            }

            // If no Field was found, field is empty and the given title is kept.
            if (field.Length >= " -> ".Length)
            {
                title = field.Substring(0, field.Length - " -> ".Length);
            }

            return title;
        }

        /// <summary>
        /// Get the title of the configuration field.
        /// </summary>
        /// <param name="layoutXml">the Xml for .lay file</param>
        /// <param name="title">the field name</param>
        /// <returns>return title</returns>
        public string GetFieldUiText(XmlNode layoutXml, string title)
        {
            return title;
        }

        /// <summary>
        /// CommitValue
        /// </summary>
        public void CommitValue()
        {
        }

        /// <summary>
        /// Gets all the rows selected, normally used by generic table
        /// </summary>
        /// <returns>configuration value field name</returns>
        public virtual List<string> GetAllSelectedRows()
        {
            return null;
        }

        /// <summary>
        /// Gets all the rows selected, only used by a few features, currently only used by MyRadio, so most callers of this interface do not need to care about this.
        /// </summary>
        /// <returns>configuration value fields</returns>
        public virtual List<IField> GetSeletedRowsRange()
        {
            return null;
        }

        /// <summary>
        /// Disable undo redo
        /// Only UiWorkbench can handle these two command. Please set this as false if you are building a new workbench
        /// </summary>
        public bool DisableUndoRedo { get; private set; }

        /// <summary>
        /// OnGotFocus
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Raised without a null check, so a subscriber must be attached before the control can
            // take focus.
            ViewActiveHandler.Invoke(this, e);
        }

        /// <summary>
        /// OnAfterSelect
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            GuiField field = GenerateGuiField(e.Node as MenuCfgTreeNode);
            // Also raised without a null check.
            FieldSelEventHandler(this, new FieldSelEventArgs(field.FieldFullName));
        }

        /// <summary>
        /// OnBeforeCollapse
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            e.Node.SelectedImageIndex = ImgIndexFolder;
            e.Node.ImageIndex         = ImgIndexFolder;
            base.OnBeforeCollapse(e);
        }

        /// <summary>
        /// OnBeforeExpand
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            e.Node.SelectedImageIndex = ImgIndexFolderOpen;
            e.Node.ImageIndex         = ImgIndexFolderOpen;
            base.OnBeforeExpand(e);
        }

        /// <summary>
        /// OnBeforeCheck
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            // Only user checks (mouse or keyboard) are blocked on locked nodes. Checks set from
            // code, with Action Unknown, always go through, which UpdateStatus relies on.
            if (TreeViewAction.Unknown != e.Action &&
                !((MenuCfgTreeNode)e.Node).Editable)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// OnAfterCheck
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            // Only user changes are written back to the field and mark the document modified.
            // Updates made from code do not loop back here.
            if (TreeViewAction.Unknown != e.Action)
            {
                MenuCfgTreeNode node = e.Node as MenuCfgTreeNode;
                Document.SetModifyFlag();
                node.Field.Value = node.Checked;
                UpdateFieldValue();
            }
        }

        /// <summary>
        /// OnNodeMouseClick
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                SelectedNode = e.Node;

                if (Document is CustomProfileDocument)
                {
                    // "Add to Custom Profile" is greyed out for fields that are already tracked.
                    ContextMenuStrip.Enabled = !IsFieldTracked(((MenuCfgTreeNode)SelectedNode).Field.FullName);
                }
            }
        }

        /// <summary>
        /// WndProc
        /// Overridden in order to ignore double clicks on the check box
        /// and right clicks outside the node image and label.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_LBUTTONDBLCLK = 0x0203;
            const int WM_RBUTTONDOWN = 0x0204;

            // Swallows double-clicks on the check box, so a double-click is never passed on to the
            // base tree view as a second toggle.
            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                TreeViewHitTestInfo info = this.HitTest(new Point((int)m.LParam));

                if (info != null)
                {
                    if (info.Location == TreeViewHitTestLocations.StateImage)
                    {
                        m.Result = IntPtr.Zero;
                        return;
                    }
                }
            }

            // Right clicks away from the icon and label are dropped, so the node selection and the
            // context menu only react to clicks on a node's icon or text.
            if (m.Msg == WM_RBUTTONDOWN)
            {
                TreeViewHitTestInfo info = this.HitTest(new Point((int)m.LParam));

                if (info != null)
                {
                    if (info.Location != TreeViewHitTestLocations.Image &&
                        info.Location != TreeViewHitTestLocations.Label)
                    {
                        m.Result = IntPtr.Zero;
                        return;
                    }
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Builds a fresh GuiField on each call from the node's layout XML, with its attributes
        /// taken from the access control.
        /// </summary>
        private GuiField GenerateGuiField(MenuCfgTreeNode treeNode)
        {
            GuiField field = new GuiField();
            field.GuiNode = treeNode.XmlNode;
            field.Text = LayOutCons.GetTitle(treeNode.XmlNode);
            field.StringID = LayOutCons.GetKeyId(treeNode.XmlNode);
            field.FieldFullName = LayOutCons.GetFullName(treeNode.XmlNode);

            field.InitializeGuiAttributes(AccCtrl);

            return field;
        }

        private void UpdateFieldValue()
        {
            DocumentContentChangedEventHandler(this, new DocumentContentEventArgs());
        }

        private List<MenuCfgTreeNode> AllTreeNode
        {
            get
            {
                List<MenuCfgTreeNode> nodes = new List<MenuCfgTreeNode>();

                foreach (MenuCfgTreeNode rootNode in Nodes)
                {
                    GetAllTreeNode(rootNode, nodes);
                }

                return nodes;
            }
        }

        /// <summary>
        /// Depth-first, with each parent listed before its children.
        /// </summary>
        private void GetAllTreeNode(MenuCfgTreeNode treeNode, List<MenuCfgTreeNode> allTreeNodeList)
        {
            allTreeNodeList.Add(treeNode);

            foreach (MenuCfgTreeNode node in treeNode.Nodes)
            {
                GetAllTreeNode(node, allTreeNodeList);
            }
        }

        private void AddNodes(XmlNode xmlLayoutInfor, TreeNodeCollection nodes)
        {
            foreach (XmlNode nodeXML in xmlLayoutInfor.ChildNodes)
            {
                if (nodeXML.Name == "Field")
                {
                    // Hidden layout fields are skipped together with their whole subtree, because
                    // recursion only happens for nodes that are added.
                    if (!AccCtrl.GetVisible(nodeXML))
                    {
                        continue;
                    }

                    var fullName = LayOutCons.GetFullName(nodeXML);
                    // Only boolean fields get a node. A Field whose data field is not boolean is
                    // dropped with all its children.
                    var field = Document.Root.GetField(fullName) as IBoolField;
                    if ((field != null) && field.Visible)
                    {
                        MenuCfgTreeNode node = new MenuCfgTreeNode();
                        node.Field = field;
                        node.NodeXml = nodeXML;
                        node.Name = node.Text = LayOutCons.GetTitle(nodeXML);
                        node.StringID = LayOutCons.GetKeyId(nodeXML);
                        node.XmlNode = nodeXML;

                        nodes.Add(node);

                        // Children are built before the icon is chosen. A node with no child kept
                        // gets the item icon, otherwise the folder icon.
                        AddNodes(node.NodeXml, node.Nodes);

                        if (node.Nodes.Count == 0)
                        {
                            node.ImageIndex = ImgIndexItem;
                            node.SelectedImageIndex = ImgIndexItem;
                        }
                        else
                        {
                            node.ImageIndex = ImgIndexFolder;
                            node.SelectedImageIndex = ImgIndexFolder;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pre-order walk, so each parent's Editable is current before its children read it.
        /// </summary>
        private static void UpdateNodes(TreeNodeCollection nodes)
        {
            foreach (MenuCfgTreeNode node in nodes)
            {
                node.UpdateStatus();
                UpdateNodes(node.Nodes);
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void CreateContextMenu()
        {
            // Created only for CustomProfileDocument. Code that touches ContextMenuStrip must
            // check the document type first.
            ContextMenuStrip = new ContextMenuStrip();

            ToolStripMenuItem addToCustomProfile = new ToolStripMenuItem 
            {
                Name = "Add to Custom Profile",
                Text = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_RightViewMenu_AddtoCustomProfile")
            };

            addToCustomProfile.Click += MenuAddToCustomProfile;
            ContextMenuStrip.Items.Add(addToCustomProfile);
        }

        private void MenuAddToCustomProfile(object sender, EventArgs e)
        {
            MenuCfgTreeNode treeNode = SelectedNode as MenuCfgTreeNode;

            // Force all fields in docment
            if (!(Document as CustomProfileDocument).AllFieldsAreValid())
            {
                return;
            }

            Document.SetModifyFlag();

            if (treeNode != null)
            {
                IBoolField field = treeNode.Field;

                var trackableDocument = (ITrackableDocument)Document;

                // Get all the fields that depend on it, and add them to tracking.
                trackableDocument.FindGuiFieldDependencies(field);

                // Pass in the dirty value diffs.
                trackableDocument.GetCpValueDiffs();
            }
        }

        private bool IsFieldTracked(string fullName)
        {
            // A field should be considered tracked if its name matches exactly the path of one of its destinations, or if one of its 
            // destinations is a child of the field.
            //
            // For instance, consider these external and internal fields, plus a dependency
            // existing between them:
            //
            // cp_all_t/cp_setting_t/feature_data/misc/layout_part_data/voluser_extensions/sds_defaults/sds_mt_2/
            // message_cmd_1             <--------> someSDT/message_cmd_1
            //
            // The tracking check should return true for a field 
            // /cp_all_t/cp_setting_t/feature_data/misc/layout_part_data/voluser_extensions/sds_defaults/sds_mt_2 since it has child destinations, a string
            // field, etc. However, for /cp_all_t/cp_setting_t/feature_data/misc/layout_part_data/voluser_extensions/sds_defaults/sds_mt_2/message_cmd_1 it
            // should also return true. However, if another field /cp_all_t/cp_setting_t/feature_data/misc/layout_part_data/voluser_extensions/sds_defaults/sds_mt_2/message_cmd_2
            // also exists, and is not tracked, then it should not appear tracked.

            return ((BELVEVEX.DL.Interface.ITrackableDocument)Document).ShowAllDependencies().Any(
                 dependencyBlock => dependencyBlock.TrackedFieldPaths.Any(destination =>
                  
                    // It should be considered 'tracked' (and thus, can't be added to tracking) if:
                    // - the passed in field name path === destination.path, or if
                    // - is is a child of the destination
                    //
                    // In cases of a repeated container field, fields inside a specific index are actually handled as a child
                    // of the container field and not as it's own destination path, so we need to respond for that as well
                    // for it to be properly disabled

                    // we actually want to disable Add to Tracking if the field IS A PARENT of another tracked field, because this parent
                    // cannot be its own tracked dependency.
                    // Example: media_mix_rule_t is already tracked, then any parent field above is tracked as well and will be disabled.
                    // However, when media_mix_rule_t is untracked, the parent containers are still viable, although
                    // the tracked fields below the parent will still display tracked because their dependency is being tracked.
                    BELVEVEX.DL.DLUtil.IsPathBelongToExact(fullName, destination)));
        }
    }
}
