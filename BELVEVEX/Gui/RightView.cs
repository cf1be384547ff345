using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.GuiLayout;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// The field view of a document window: the field grid of the tree node selected in the left view,
    /// with the context menu of /Workspace/RightView/Menu, or, for a node whose layout names a
    /// controlType that /Workspace/RightView/Control registers, that control (e.g. the check-box
    /// tree of the menu configuration).
    /// </summary>
    public class RightView : IRightView, IDisposable
    {
        #region Fields

        private readonly Panel view = new Panel();
        private readonly FieldGrid grid = new FieldGrid();
        private IRightViewControl control;
        private IChildWindow parentView;
        private XmlNode layout;

        #endregion

        #region Constructors

        public RightView()
        {
            view.Dock = DockStyle.Fill;
            view.BorderStyle = BorderStyle.None;
            view.Name = "RightView";
            view.Controls.Add(grid);
            control = grid;
            Attach(grid);
            // The field grid's context menu: the commands of the plug-in tree path, made at the
            // first right click (some take the active window's document as they are made), their
            // state refreshed each time it opens; it opens only when one of them is shown.
            grid.ContextMenuStrip = new ContextMenuStrip();
            grid.MouseDown += (sender, e) =>
            {
                if (e.Button != MouseButtons.Right || grid.ContextMenuStrip.Items.Count > 0)
                {
                    return;
                }
                IPlugInTreeNode menu = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.RightViewMenu);
                if (menu != null)
                {
                    grid.ContextMenuStrip.Items.AddRange((ToolStripItem[])menu.BuildChildItems(this).ToArray(typeof(ToolStripItem)));
                }
            };
            grid.ContextMenuStrip.Opening += (sender, e) =>
            {
                e.Cancel = true;
                foreach (ToolStripItem item in grid.ContextMenuStrip.Items)
                {
                    IStatusUpdate status = item as IStatusUpdate;
                    if (status != null)
                    {
                        status.UpdateStatus();
                    }
                    e.Cancel &= !item.Available;
                }
            };
        }

        #endregion

        #region Events

        public event FieldSelEventHandler FieldSelEventHandler;

        public event DocumentContentChangedEventHandler DocumentContentChangedEventHandler;

        #endregion

        #region Properties

        public Control View
        {
            get { return view; }
        }

        public IChildWindow ParentView
        {
            get { return parentView; }
        }

        public string CurrHelpID
        {
            get
            {
                GuiField current = control.CurrGuiField;
                return current == null ? string.Empty : LayOutCons.GetGuiNodeValue(current.GuiNode, "./item_property/helpId");
            }
        }

        public bool DisableUndoRedo
        {
            get { return false; }
        }

        public IClipboardHandler ClipboardHandler
        {
            get { return control.ClipboardHandler; }
        }

        /// <summary>The data-layer path of the current field (at most one).</summary>
        public IList<string> CurrentFields
        {
            get
            {
                List<string> fields = new List<string>();
                if (control.CurrGuiField != null)
                {
                    fields.Add(control.CurrGuiField.FieldFullName);
                }
                return fields;
            }
        }

        /// <summary>The GUI field of the current cell.</summary>
        public GuiField CurrentGuiFiled
        {
            get { return control.CurrGuiField; }
        }

        #endregion

        #region Methods

        public void Init(IChildWindow parent)
        {
            if (parentView != null)
            {
                parentView.Deactivate -= ParentView_Deactivate;
            }
            parentView = parent;
            parentView.Deactivate += ParentView_Deactivate;
            if (layout != null)
            {
                CreateRightViewLayout(layout);
            }
        }

        /// <summary>Shows the fields of the layout node, in the control its controlType names (the grid by default).</summary>
        public void CreateRightViewLayout(XmlNode layoutInfo)
        {
            layout = layoutInfo;
            IRightViewControl next = CreateControl(LayOutCons.GetGuiNodeValue(layoutInfo, LayOutCons.ControlTypePath)) ?? grid;
            if (next != control)
            {
                view.Controls.Remove(control.Control);
                if (control != grid)
                {
                    control.Control.Dispose();
                }
                control = next;
                control.Control.Dock = DockStyle.Fill;
                view.Controls.Add(control.Control);
            }
            control.Init(layoutInfo, this, parentView.AccCtrl, parentView.GetDocument());
            control.UpdateData();
        }

        public void Update(object sender, EventArgs e)
        {
            control.UpdateData();
        }

        public void CommitValue()
        {
            control.CommitValue();
        }

        public void FindfieldByGuiPath(string guiPath)
        {
            if (!string.IsNullOrEmpty(guiPath))
            {
                control.FindFieldByGuiName(guiPath, -1);
            }
        }

        public string GetGuiPath(XmlNode layoutInfo, string uiText, string[] cursor, string fieldDlPath)
        {
            return control.GetGuiPath(layoutInfo, uiText, cursor, fieldDlPath);
        }

        /// <summary>A bound field of the first and of the last selected row of the grid; null when no row is selected.</summary>
        public List<IField> GetSeletedRowsRange()
        {
            return control == grid ? grid.GetSelectedRowFields() : null;
        }

        /// <summary>The data-layer paths of <see cref="GetSeletedRowsRange"/>.</summary>
        public List<string> GetSelectedRowFullPath()
        {
            List<string> paths = new List<string>();
            List<IField> fields = grid.GetSelectedRowFields();
            if (fields != null)
            {
                fields.ForEach(f => paths.Add(f.FullName));
            }
            return paths;
        }

        public void Dispose()
        {
            if (parentView != null)
            {
                parentView.Deactivate -= ParentView_Deactivate;
            }
            view.Dispose();
        }

        private void ParentView_Deactivate(object sender, EventArgs e)
        {
            CommitValue();
        }

        /// <summary>A new control of /Workspace/RightView/Control whose id is the controlType; null when there is none.</summary>
        private IRightViewControl CreateControl(string controlType)
        {
            IPlugInTreeNode node = controlType.Length == 0 ? null : PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.RightViewControl);
            if (node == null)
            {
                return null;
            }
            IRightViewControl created = node.BuildChildItem(controlType, this) as IRightViewControl;
            if (created != null)
            {
                Attach(created);
            }
            return created;
        }

        /// <summary>Raises the view's events for those of a control it shows.</summary>
        private void Attach(IRightViewControl shown)
        {
            shown.ViewActiveHandler += (sender, e) =>
            {
                if (parentView != null)
                {
                    parentView.ActiveView = this;
                }
            };
            shown.FieldSelEventHandler += (sender, e) =>
            {
                FieldSelEventHandler handler = FieldSelEventHandler;
                if (handler != null)
                {
                    handler(sender, e);
                }
            };
            shown.DocumentContentChangedEventHandler += (sender, e) =>
            {
                DocumentContentChangedEventHandler handler = DocumentContentChangedEventHandler;
                if (handler != null)
                {
                    handler(this, e);
                }
            };
        }

        #endregion
    }
}
