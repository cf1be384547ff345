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
    /// with the context menu of /Workspace/RightView/Menu.
    /// </summary>
    public class RightView : IRightView, IDisposable
    {
        #region Fields

        private readonly Panel view = new Panel();
        private readonly FieldGrid grid = new FieldGrid();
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
            grid.ViewActiveHandler += (sender, e) =>
            {
                if (parentView != null)
                {
                    parentView.ActiveView = this;
                }
            };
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
            grid.DocumentContentChangedEventHandler += (sender, e) =>
            {
                DocumentContentChangedEventHandler handler = DocumentContentChangedEventHandler;
                if (handler != null)
                {
                    handler(this, e);
                }
            };
        }

        #endregion

        #region Events

        public event FieldSelEventHandler FieldSelEventHandler
        {
            add { grid.FieldSelEventHandler += value; }
            remove { grid.FieldSelEventHandler -= value; }
        }

        public event NavChangeEventHandler NavChangeEventHandler
        {
            add { grid.NavChangeEventHandler += value; }
            remove { grid.NavChangeEventHandler -= value; }
        }

        public event DocumentContentChangedEventHandler DocumentContentChangedEventHandler;

        #endregion

        #region Properties

        public string Name
        {
            get { return view.Name; }
        }

        public string Text
        {
            get { return layout == null ? string.Empty : LayOutCons.GetTitle(layout); }
        }

        public Control View
        {
            get { return view; }
        }

        /// <summary>The grid control of the view.</summary>
        public FieldGrid Grid
        {
            get { return grid; }
        }

        public IChildWindow ParentView
        {
            get { return parentView; }
        }

        public string CurrHelpID
        {
            get
            {
                GuiField current = grid.CurrGuiField;
                return current == null ? string.Empty : LayOutCons.GetGuiNodeValue(current.GuiNode, "./item_property/helpId");
            }
        }

        public bool DisableUndoRedo
        {
            get { return false; }
        }

        public IClipboardHandler ClipboardHandler
        {
            get { return grid.ClipboardHandler; }
        }

        /// <summary>The data-layer path of the current field (at most one).</summary>
        public IList<string> CurrentFields
        {
            get
            {
                List<string> fields = new List<string>();
                if (grid.CurrGuiField != null)
                {
                    fields.Add(grid.CurrGuiField.FieldFullName);
                }
                return fields;
            }
        }

        /// <summary>The GUI field of the current cell.</summary>
        public GuiField CurrentGuiFiled
        {
            get { return grid.CurrGuiField; }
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

        /// <summary>Shows the fields of the layout node.</summary>
        public void CreateRightViewLayout(XmlNode layoutInfo)
        {
            layout = layoutInfo;
            grid.Init(layoutInfo, this, parentView.AccCtrl, parentView.GetDocument());
        }

        public void Update(object sender, EventArgs e)
        {
            grid.UpdateData();
        }

        public void CommitValue()
        {
            grid.CommitValue();
        }

        public void FindFieldByFullName(string fullName)
        {
            grid.FindFieldByGuiName(fullName, -1);
        }

        public void FindfieldByGuiPath(string guiPath)
        {
            if (!string.IsNullOrEmpty(guiPath))
            {
                grid.FindFieldByGuiName(guiPath, -1);
            }
        }

        /// <summary>Checks (<see cref="ChangeOptions.True"/>) or clears every editable check box shown.</summary>
        public void ChangeAllFieldValue(ChangeOptions option)
        {
            bool value = (ChangeOptions.True & option) == ChangeOptions.True;
            foreach (DataGridViewRow row in grid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    GuiField field = cell.Tag as GuiField;
                    if (field != null && field.Editable && !cell.ReadOnly && field.BindFieldList.Count > 0 && field.BindFieldList[0] is IBoolField)
                    {
                        field.BindFieldList[0].SetFieldValue(value);
                    }
                }
            }
            grid.UpdateData();
            DocumentContentChangedEventHandler handler = DocumentContentChangedEventHandler;
            if (handler != null)
            {
                handler(this, new DocumentContentEventArgs());
            }
        }

        public string GetGuiPath(XmlNode layoutInfo, string uiText, string[] cursor, string fieldDlPath)
        {
            return grid.GetGuiPath(layoutInfo, uiText, cursor, fieldDlPath);
        }

        /// <summary>The first bound field of each selected row; null when no row is selected.</summary>
        public List<IField> GetSeletedRowsRange()
        {
            return grid.GetSelectedRowFields();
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

        #endregion
    }
}
