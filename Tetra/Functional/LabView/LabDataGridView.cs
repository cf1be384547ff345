/*
 * Shows codeplug fields as an editable two-column grid of names and values, backed by the byte
 * image of the active child window, and writes each edit back into that image. Init stores the
 * layout node, document and right view, reloads the image, builds the grid through ReInitDataGrid
 * and then attaches the plug-in context menu. When the layout node has no children, the grid
 * instead holds one button per child of the node selected in the left view, and a click selects
 * that child. Numeric fields with several elements start as a blank row tagged with
 * ExpandHelperArgs; clicking it inserts one row per element read from the image. Each element row
 * carries an inner byte offset that CellValueChanged adds to the field offset when it converts
 * edited text back to bytes. Copy, Paste and BuildDataTable move tab-separated text in and out of
 * the selected block, and Ctrl plus the mouse wheel zooms the font.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.Controller;
using BELVEVEX.CPCore;
using BELVEVEX.CPService;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.CP.Utility;
using Pritatro.Common.LogUtility;
using BELVEVEX.Controls;
using System.Xml;
using System.Drawing;
using System.ComponentModel;


namespace Tetra.Functional.LabView
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class LabDataGridView : UserControl, IRightViewControl
    {
        /// <summary>
        /// Layout node whose child elements each become one field row in InitDataGrid; every child
        /// needs a dl_path attribute, and a null or childless node switches the grid to category
        /// buttons.
        /// </summary>
        private XmlNode layoutInfor;
        private IDLDocument document;
        private IRightView rightView;
        /// <summary>
        /// Codeplug image bytes. They are read when rows are built or expanded and written by
        /// CellValueChanged through SetDataToStream. The constructor loads them from the active
        /// child window and Init reloads them from rightView.ParentView.
        /// </summary>
        private byte[] data;
        /// <summary>
        /// Set by KeyDown and cleared by KeyUp for the Control key; MouseWheel zooms only while it
        /// is true.
        /// </summary>
        private bool ctrlKeyPressed;
        /// <summary>
        /// True while the grid shows category buttons; CellMouseClick uses it to choose between
        /// expanding a field row and selecting a category.
        /// </summary>
        private bool isSelectCategory;
        /// <summary>
        /// Makes Dispose run its body once; later calls return at the top.
        /// </summary>
        private bool bDisposed;
        /// <summary>
        /// Stays null until CreateContexMenu creates it to own the context menu, which is why
        /// Dispose checks it before disposing.
        /// </summary>
        private IContainer components;
        private DoubleBufferedDataGridView dataGridView1;

        /// <summary>
        /// ExpandHelperArgs.Text is compared against these two strings by value: equal to expandStr
        /// means the element rows are hidden, equal to collapseStr means they are shown.
        /// </summary>
        private string expandStr = ResourceServiceSingleton.LanguageResource().GetString("__Functional_LabView_DataGridView_ExpandButton_ExpandText");
        private string collapseStr = ResourceServiceSingleton.LanguageResource().GetString("__Functional_LabView_DataGridView_ExpandButton_CollapseText");
        private string colFieldNameStr = ResourceServiceSingleton.LanguageResource().GetString("__Functional_LabView_DataGridView_ColFieldName_HeaderText");
        private string colFieldValueStr = ResourceServiceSingleton.LanguageResource().GetString("__Functional_LabView_DataGridView_ColFieldValue_HeaderText");
        private string colSelectCategoryStr = ResourceServiceSingleton.LanguageResource().GetString("__Functional_LabView_NavDataGridView_HeaderText");

        /// <summary>
        /// Holds a cell's previous text only while Paste assigns a new value. If the pasted text
        /// fails to convert, CellValueChanged puts this text back. When it is empty, a failed
        /// conversion is logged and reported instead.
        /// </summary>
        string lastValidStr = string.Empty;

        public LabDataGridView()
        {
            InitializeComponent();
            this.dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Loads the image before Init so handlers have a buffer; Init replaces it with the
            // parent view's image.
            this.data = LabSwitchStatusBag.GetCodeplugImage(WorkbenchSingleton.Workbench.ActiveChildWindow);
            // These handlers are wired here; CellMouseClick and RowPostPaint are wired in
            // InitializeComponent.
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridView1.MouseDown += new MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.MouseWheel += new MouseEventHandler(this.dataGridView1_MouseWheel);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyUp += new KeyEventHandler(this.dataGridView1_KeyUp);
        }

        /// <summary>
        /// When exactly one cell is selected and any mouse button goes down on a different data
        /// cell, the current cell moves there at once. This keeps CurrGuiField in step with the
        /// cell under the pointer, including for buttons the grid itself would not use to move the
        /// current cell.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dataGridView1.SelectedCells.Count == 1 && e.RowIndex >= 0 && e.ColumnIndex >= 0 && dataGridView1.CurrentCell != null)
            {
                if (e.RowIndex != this.dataGridView1.CurrentCell.RowIndex || e.ColumnIndex != this.dataGridView1.CurrentCell.ColumnIndex)
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1[e.ColumnIndex, e.RowIndex];
                }
            }
        }

        /// <summary>
        /// Raises ViewActiveHandler with null args. It is invoked without a null check, so it needs
        /// a subscriber before the user presses a mouse button. The press is then forwarded to this
        /// control's own MouseDown listeners.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            this.ViewActiveHandler(this, null);

            base.OnMouseDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (bDisposed)
            {
                return;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);

            bDisposed = true;
        }
        /// <summary>
        /// Builds the context menu once, from the plug-in tree node at RightViewMenu, with this
        /// control passed as the items' owner. A new container owns the menu so Dispose releases
        /// it. If the tree node is missing, no menu is attached and the next call tries again,
        /// because ContextMenuStrip is still null.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void CreateContexMenu()
        {
            if (this.dataGridView1.ContextMenuStrip == null)
            {
                this.components = new System.ComponentModel.Container();
                IPlugInTreeNode ptn = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.RightViewMenu);
                if (ptn != null)
                {
                    ToolStripItem[] ti = (ToolStripItem[])ptn.BuildChildItems(this).ToArray(typeof(ToolStripItem));
                    ContextMenuStrip cms = new ContextMenuStrip(this.components);
                    cms.Items.AddRange(ti);
                    this.dataGridView1.ContextMenuStrip = cms;
                    this.dataGridView1.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_Opening);
                }
            }
        }

        /// <summary>
        /// Each item that implements IStatusUpdate refreshes its status every time the menu opens,
        /// not once when it is built.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (var o in this.dataGridView1.ContextMenuStrip.Items)
            {
                var sUpdate = o as IStatusUpdate;
                if (sUpdate != null)
                {
                    sUpdate.UpdateStatus();
                }
            }
        }

        /// <summary>
        /// Delete resets each selected, editable value cell to the formatter's result for empty
        /// text. Empty text is converted to raw bytes in the current format and then back to
        /// display text. Setting Value raises CellValueChanged, which writes those bytes to the
        /// image. Name cells, read-only cells and untagged cells are left alone.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                this.ctrlKeyPressed = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DataGridViewSelectedCellCollection selectedCells = this.dataGridView1.SelectedCells;

                FormatterType formatterType = LabSwitchStatusBag.GetFormatterType(WorkbenchSingleton.Workbench.ActiveChildWindow);

                foreach (DataGridViewCell dgvCell in selectedCells)
                {
                    ExpandHelperArgs ehArgs = dgvCell.Tag as ExpandHelperArgs;
                    Formatter formatter = new Formatter();

                    if (ehArgs != null)
                    {
                        // The tag's DL path is converted to a codeplug path before the field is
                        // looked up.
                        TetraCpField cpField = LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow).GetCpElement(Util.CovertDLPath2CPPath(ehArgs.FullPath)) as TetraCpField;

                        if (dgvCell.ColumnIndex == 1 && !dgvCell.ReadOnly)
                        {
                            byte[] defaultCpbuffer = formatter.ToCpValue(string.Empty, cpField, formatterType);
                            dgvCell.Value = formatter.FromCpValue(defaultCpbuffer, cpField, formatterType);
                        }
                    }
                }
            }
        }

        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                this.ctrlKeyPressed = false;
            }
        }

        /// <summary>
        /// While Ctrl is held, wheel down (negative Delta) enlarges the font by one point and wheel
        /// up shrinks it, kept within 5.25 to 22.25. For example, 9 becomes 10 on wheel down, and
        /// 22.25 stays 22.25. Row headers share the cell font, column headers get a bold copy, and
        /// rows and columns are refitted.
        /// </summary>
        private void dataGridView1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.ctrlKeyPressed)
            {
                Font oldFont = this.dataGridView1.DefaultCellStyle.Font;
                float fontSize = oldFont.Size + (e.Delta < 0 ? 1 : -1);
                fontSize = fontSize < 5.25f ? 5.25f : fontSize;
                fontSize = fontSize > 22.25F ? 22.25F : fontSize;
                this.dataGridView1.DefaultCellStyle.Font = new System.Drawing.Font(oldFont.Name,
                    fontSize, oldFont.Style);
                this.dataGridView1.RowHeadersDefaultCellStyle.Font = this.dataGridView1.DefaultCellStyle.Font;
                this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(oldFont.Name,
                    fontSize, System.Drawing.FontStyle.Bold);
                this.AutoResizeAllCells();
            }
        }

        /// <summary>
        /// Writes an edited value cell back to the image, but only for column 1 cells tagged with
        /// ExpandHelperArgs. The byte position is the field's offset plus the tag's InnerOffset,
        /// which is zero for a plain field row and non-zero for element rows and ASCII array
        /// slices. The cell text, or empty text when the value is null, is converted to bytes in
        /// the current format.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                ExpandHelperArgs ehArgs = this.dataGridView1.Rows[e.RowIndex].Cells[1].Tag as ExpandHelperArgs;
                if (ehArgs != null)
                {
                    int cpOffset = Util.GetCpFieldOffset(LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow), ehArgs.FullPath) + ehArgs.InnerOffset;

                    TetraCpField cpField = LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow).GetCpElement(Util.CovertDLPath2CPPath(ehArgs.FullPath)) as TetraCpField;
                    FormatterType fmType = LabSwitchStatusBag.GetFormatterType(WorkbenchSingleton.Workbench.ActiveChildWindow);
                    string text = string.Empty;
                    if (this.dataGridView1.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        text = this.dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }

                    byte[] cpValue = new byte[0];

                    try
                    {
                        cpValue = new Formatter().ToCpValue(text, cpField, fmType);
                    }
                    catch (Exception ex)
                    {
                        // With no saved text, the failure did not come from Paste, so it is logged
                        // and shown in the application error dialog.
                        if (string.IsNullOrEmpty(this.lastValidStr))
                        {
                            LogManager.GetLogger("GUI_Logger").Error(ex, "Unknown Error:{0}");
                            CMsgDialog msgDialog = new CMsgDialog("APPLICATION_ERROR");
                            msgDialog.ShowWithSendmail(null, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Assigning the old text raises this handler again, which converts and
                            // writes the old value. lastValidStr is cleared only after that nested
                            // call returns.
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = this.lastValidStr;
                            this.lastValidStr = string.Empty;
                            return;
                        }
                    }

                    // Fields shorter than 8 bits write exactly BitLength bits; any other field
                    // writes the converted value's whole length in bits. For example, a 4-bit
                    // field writes 4 bits, and a 2-byte result writes 16. The document is then
                    // flagged as modified, and DocumentContentChangedEventHandler is raised
                    // without a null check.
                    TetraCpUtility.SetDataToStream(data, cpOffset, cpValue, cpField.BitLength < 8 ? cpField.BitLength : cpValue.Length * 8, cpField.Mask);
                    document.SetModifyFlag();
                    this.DocumentContentChangedEventHandler(this, new DocumentContentEventArgs());
                }
            }
        }

        /// <summary>
        /// Before a numeric cell opens its editor, sets the column's data type and maximum from the
        /// field, and the number base from the current formatter type. In ASCII mode the value
        /// column is a plain text column, so the cast gives null and nothing changes. Formatter
        /// types other than Hex, Decimal and Binary leave the base as it was.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            MyDataGridViewNumberEditBoxColumn column = this.dataGridView1.Columns[e.ColumnIndex]
                as MyDataGridViewNumberEditBoxColumn;
            if (column != null)
            {
                ExpandHelperArgs ehArgs = this.dataGridView1.Rows[e.RowIndex].Cells[1].Tag as ExpandHelperArgs;

                if (ehArgs == null)
                {
                    return;
                }

                TetraCpField cpField = LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow).GetCpElement(Util.CovertDLPath2CPPath(ehArgs.FullPath)) as TetraCpField;
                NumberDataType ndType;
                long maxValue;
                LabUtility.GetCpFieldDataProperty(cpField, out ndType, out maxValue);
                column.CurrentEditDataType = ndType;
                column.CurrentMaxValue = maxValue;

                switch (LabSwitchStatusBag.GetFormatterType(rightView.ParentView))
                {
                    case FormatterType.Hex:
                        column.NumberBaseType = NumberBaseType.HEX;
                        break;
                    case FormatterType.Decimal:
                        column.NumberBaseType = NumberBaseType.DEC;
                        break;
                    case FormatterType.Binary:
                        column.NumberBaseType = NumberBaseType.BIN;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the inner grid, not this UserControl.
        /// </summary>
        public Control Control
        {
            get { return this.dataGridView1; }
        }
        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "rightView")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "3#")]
        public void Init(System.Xml.XmlNode lyInfo, IRightView rightView, IAccCtrl accCtrl, IDLDocument doc)
        {
            // These fields are stored first because ReInitDataGrid reads layoutInfor and
            // rightView, and CreateContexMenu runs only after the grid is built.
            this.layoutInfor = lyInfo;
            this.document = doc;
            this.rightView = rightView;

            this.data = LabSwitchStatusBag.GetCodeplugImage(rightView.ParentView);

            this.ReInitDataGrid();

            this.CreateContexMenu();
        }

        /// <summary>
        /// Not supported by this view; every call throws.
        /// </summary>
        public void FindFieldByFullName(string fullName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Finds a row by its displayed name and makes its value cell current. A trailing "[n]" is
        /// split off, so "Foo[3]" gives strName "Foo" and iIdx 3, while "Foo" gives -1. Each
        /// visible row with at least two cells is first tried against the whole name, which also
        /// matches rows named "Foo[3]". It is then tried against the bare name plus index, which
        /// expands the field and jumps to that element's row. The first hit ends the search.
        /// </summary>
        public bool FindFieldByGuiName(string Name, int idx)
        {
            string strName = Name;
            int iIdx = -1;

            //获取Name以及数组下标
            strName = Regex.Replace(Name, @"\[\d+\]$", string.Empty);
            if (!Name.Equals(strName))
            {
                // The lookbehind match on "[3]" yields "3]", and removing the "]" leaves 3.
                string strIdx = Name.Replace(strName, string.Empty);
                Regex r = new Regex(@"(?<=\[).*\]$");
                strIdx = r.Match(strIdx).Value;
                iIdx = Convert.ToInt32(strIdx.Replace("]", string.Empty));
            }

            foreach (DataGridViewRow row in this.dataGridView1.Rows)
            {
                if ((row.Visible) && (row.Cells.Count >= 2))
                {
                    if (this.FindFieldByGuiName(row, Name))
                    {
                        return true;
                    }

                    if (this.FindExpandedFieldByGuiNameAndIndex(row, strName, iIdx))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Compares trimmed names. When the value cell's tag shows the rows as hidden, they are
        /// expanded first so the field's elements are visible. The value cell then becomes current.
        /// </summary>
        private bool FindFieldByGuiName(DataGridViewRow row, string sGuiName)
        {
            if (row.Cells[0].Value.ToString().Trim().Equals(sGuiName.Trim()))
            {
                if (row.Cells[1].Tag != null)
                {
                    ExpandHelperArgs args = row.Cells[1].Tag as ExpandHelperArgs;

                    if (args.Text.Equals(this.expandStr))
                    {
                        this.ExecuteExpandOperation(args, row.Cells[1].RowIndex);
                    }
                }

                this.SetCurrentCell(row.Cells[1]);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false at once for index -1. On a name match, hidden element rows are expanded
        /// first, and then the row index + 1 rows below is selected. Element rows sit directly
        /// under their parent, so with the parent at row 4, index 2 selects row 7. The Count check
        /// stops a jump past the last row.
        /// </summary>
        private bool FindExpandedFieldByGuiNameAndIndex(DataGridViewRow row, string sGuiName, int index)
        {
            string sRowGuiName = row.Cells[0].Value.ToString();
            bool bNeedExpand = true;
            ExpandHelperArgs args = null;
            if (index == -1)
            {
                return false;
            }
            if (sRowGuiName.Trim().Equals(sGuiName.Trim()))
            {
                if (row.Cells[1].Tag != null)
                {
                    args = row.Cells[1].Tag as ExpandHelperArgs;

                    if (args.Text.Equals(this.expandStr))
                    {
                        this.ExecuteExpandOperation(args, row.Cells[1].RowIndex);
                        bNeedExpand = true;
                    }
                    else if (args.Text.Equals(this.collapseStr))
                    {
                        bNeedExpand = true;
                    }
                }

                if (bNeedExpand && args != null && args.Text.Equals(this.collapseStr))
                {
                    if (this.dataGridView1.Rows.Count > row.Index + index + 1)
                    {
                        DataGridViewRow newRow = this.dataGridView1.Rows[row.Index + index + 1];
                        this.SetCurrentCell(newRow.Cells[1]);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the title as given.
        /// </summary>
        public string GetGuiPath(XmlNode layoutInfo, string title, string[] cursor, string fieldDlPath)
        {
            return title;
        }

        /// <summary>
        /// Scrolls the cell to the top-left only when the grid currently displays a scrolling row
        /// and column, then makes the cell current. The method is virtual so derived views can
        /// change how selection is shown.
        /// </summary>
        protected virtual void SetCurrentCell(DataGridViewCell currentCell)
        {
            if (this.dataGridView1.FirstDisplayedScrollingColumnIndex != -1
                && this.dataGridView1.FirstDisplayedScrollingRowIndex != -1)
            {
                this.dataGridView1.FirstDisplayedCell = currentCell;
            }

            this.dataGridView1.CurrentCell = currentCell;
        }

        public string GetFieldUiText(XmlNode layoutXml, string title)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This view has no help topic, so it returns an empty ID.
        /// </summary>
        public string CurrHelpID
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Describes the current row: Text comes from the name cell and FieldFullName from the
        /// value cell's tag. It returns null when there is no current cell, when the grid has fewer
        /// than two columns (category mode has one), or when the value cell has no ExpandHelperArgs
        /// tag. Element rows report their position number as Text and their parent's path.
        /// </summary>
        public GuiField CurrGuiField
        {
            get
            {
                if (this.dataGridView1.CurrentCell != null)
                {
                    GuiField gField = new GuiField();
                    int rowIndex = this.dataGridView1.CurrentCell.RowIndex;
                    if (this.dataGridView1.Rows[rowIndex].Cells.Count >= 2)
                    {
                        gField.Text = this.dataGridView1.Rows[rowIndex].Cells[0].Value.ToString();

                        if (this.dataGridView1.Rows[rowIndex].Cells[1].Tag != null &&
                            this.dataGridView1.Rows[rowIndex].Cells[1].Tag is ExpandHelperArgs)
                        {
                            gField.FieldFullName = (this.dataGridView1.Rows[rowIndex].Cells[1].Tag as ExpandHelperArgs).FullPath;
                            return gField;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Only repaints; cell values are not re-read from the image.
        /// </summary>
        public void UpdateData()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Each access creates a new handler bound to this view.
        /// </summary>
        public IClipboardHandler ClipboardHandler
        {
            get
            {
                return new LabViewClipboardHandler(this);
            }
        }

        /// <summary>
        /// Not supported by this view; every call throws.
        /// </summary>
        public void ChangeAllFieldValue(ChangeOptions option)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The empty accessors discard subscriptions, so this control never raises these two
        /// events.
        /// </summary>
        public event FieldSelEventHandler FieldSelEventHandler
        {
            add { }
            remove { }
        }

        public event NavChangeEventHandler NavChangeEventHandler
        {
            add { }
            remove { }
        }

        /// <summary>
        /// DocumentContentChangedEventHandler is raised after every write in CellValueChanged;
        /// ViewActiveHandler is raised on each mouse press in the grid.
        /// </summary>
        public event DocumentContentChangedEventHandler DocumentContentChangedEventHandler;
        public event EventHandler ViewActiveHandler;

        /// <summary>
        /// Ends any open edit. If the text changed, this raises CellValueChanged and the new value
        /// reaches the image.
        /// </summary>
        public void CommitValue()
        {
            this.dataGridView1.EndEdit();
        }

        /// <summary>
        /// The private setter is not called in this class, so the property reads false.
        /// </summary>
        public bool DisableUndoRedo { get; private set; }

        /// <summary>
        /// Returns the DL paths of whole rows selected through the row headers; selecting single
        /// cells adds nothing here. Rows without an ExpandHelperArgs tag are skipped. Element rows
        /// repeat their parent's path, so the list can hold duplicates.
        /// </summary>
        public virtual List<string> GetAllSelectedRows()
        {
            List<string> selectedRows = new List<string>();

            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                if (dataGridView1.SelectedRows[i].Cells.Count >= 2 && dataGridView1.SelectedRows[i].Cells[1].Tag != null &&
                    dataGridView1.SelectedRows[i].Cells[1].Tag is ExpandHelperArgs)
                {
                    string fullName = (dataGridView1.SelectedRows[i].Cells[1].Tag as ExpandHelperArgs).FullPath;

                    selectedRows.Add(fullName);
                }
            }

            return selectedRows;
        }

        /// <summary>
        /// Exact, untrimmed match on the name column. Every row is scanned, so the current cell
        /// ends on the name cell of the last match, not on its value cell.
        /// </summary>
        internal void FindFieldByName(string name)
        {            
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                DataGridViewCell cell = this.dataGridView1[0, i];
                if (cell.Value.ToString() == name)
                {
                    dataGridView1.CurrentCell = cell;
                }
            }
        }

        /// <summary>
        /// Draws the 1-based row number right-aligned in the row header; row index 0 shows "1". The
        /// text rectangle is 4 pixels narrower than the header.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                this.dataGridView1.RowHeadersWidth - 4,
                e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                this.dataGridView1.RowHeadersDefaultCellStyle.Font,
                rectangle,
               this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Remembers the current row's name, rebuilds the grid, and reselects by name with no
        /// index, using FindFieldByGuiName's whole-name and bare-name checks.
        /// </summary>
        private void ReInitDataGrid()
        {
            string curFieldName = string.Empty;
            int curIndex = -1;
            if (this.dataGridView1.CurrentCell != null)
            {
                curIndex = this.dataGridView1.CurrentCell.RowIndex;
                if (curIndex != -1)
                {
                    curFieldName = this.dataGridView1.Rows[curIndex].Cells[0].Value.ToString();
                }
            }

            this.InitDataGrid(this.layoutInfor);

            if (!string.IsNullOrEmpty(curFieldName))
            {
                this.FindFieldByGuiName(curFieldName, -1);
            }
        }
        /// <summary>
        /// Does nothing when the active window has no codeplug object, and shows category buttons
        /// when the layout has no children. Otherwise it builds a read-only name column and a value
        /// column. The value column is plain text in ASCII mode and a number edit box column in the
        /// other modes.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void InitDataGrid(XmlNode lyInfo)
        {
            if (LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow) == null)
            {
                return;
            }

            if (lyInfo == null || lyInfo.ChildNodes.Count == 0)
            {
                this.InitDataGridAsSelectCategory();
                return;
            }

            this.isSelectCategory = false;
            this.dataGridView1.RowHeadersVisible = true;
            this.dataGridView1.Columns.Clear();
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = this.colFieldNameStr;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridView1.Columns.Add(column);
            column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;


            if (LabSwitchStatusBag.GetFormatterType(this.rightView.ParentView) == FormatterType.Ascii)
            {
                column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            }
            else
            {
                column = new MyDataGridViewNumberEditBoxColumn();
            }

            column.HeaderText = this.colFieldValueStr;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.CellTemplate.Style.ForeColor = Color.Blue;

            this.dataGridView1.Columns.Add(column);
            Font oldFont = this.dataGridView1.DefaultCellStyle.Font;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(oldFont.Name, oldFont.Size,
              FontStyle.Bold);

            this.dataGridView1.Rows.Clear();

            Formatter formatter = new Formatter();

            // Detached while rows are filled so that setting their initial values is not written
            // back into the image; it is reattached after the loop.
            this.dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            for (int i = 0; i < lyInfo.ChildNodes.Count; i++)
            {
                XmlNode node = lyInfo.ChildNodes[i];

                int rowIndex = this.dataGridView1.Rows.Add();
                DataGridViewRow row = this.dataGridView1.Rows[rowIndex];

                row.Cells[0].Value = node.Name;
                TetraCpField cpField = LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow).CpElementTable.GetRecord(Util.CovertDLPath2CPPath(node.Attributes["dl_path"].Value)) as TetraCpField;

                // Number of base elements in the field. For example, a 64-bit field of a 16-bit
                // type gives 4. Fields with more than one element and more than 8 bits take the
                // multi-row branch.
                int iCPFieldTypeCountPerField = cpField.BitLength / TetraCpUtility.BitLenOfCpFieldType(cpField.CodeplugFieldType);
                if ((iCPFieldTypeCountPerField > 1) && (cpField.BitLength > 8))
                {
                    // Dim_Higher sets how many rows the field takes, defaulting to 1. With more
                    // than one, rows are named "Name[j]", and GetRelativeCursor later reads j back
                    // from that name.
                    string sDim = cpField.Dim_Higher;
                    int iDim = 1;
                    if (!string.IsNullOrEmpty(sDim))
                    {
                        iDim = System.Convert.ToInt32(sDim);
                    }

                    for (int j = 0; j < iDim; ++j)
                    {
                        if (iDim > 1)
                        {
                            row.Cells[0].Value = string.Format("{0}[{1}]", node.Name, j);
                        }

                        // In ASCII mode each row edits its own slice, limited to BitLength / (type
                        // bits × rows) characters. For example, 64 bits of an 8-bit type in 2 rows
                        // allows 4. The row name is set before GetAsciiString because it parses
                        // the slice index from that name.
                        if (LabSwitchStatusBag.GetFormatterType(this.rightView.ParentView) == FormatterType.Ascii)
                        {
                            (row.Cells[1] as DataGridViewTextBoxCell).MaxInputLength = cpField.BitLength / (TetraCpUtility.BitLenOfCpFieldType(cpField.CodeplugFieldType) * iDim);
                            row.Cells[1].Value = this.GetAsciiString(cpField, node.Attributes["dl_path"].Value, rowIndex, row);

                        }
                        else
                        {
                            // In numeric mode the value cell stays read-only and blank. Its tag
                            // marks it as expandable with the total element count, so a click
                            // lists the elements.
                            row.Cells[1].ReadOnly = true;
                            row.Cells[1].Tag = new ExpandHelperArgs(true, iCPFieldTypeCountPerField, node.Attributes["dl_path"].Value);
                        }

                        // A new row is added only between elements, so one field yields exactly
                        // iDim rows.
                        if (j < iDim - 1)
                        {
                            rowIndex = this.dataGridView1.Rows.Add();
                            row = this.dataGridView1.Rows[rowIndex];
                        }
                    }
                }
                else
                {
                    // A single-element field, or one of 8 bits or fewer: ASCII mode allows one
                    // character. Numeric mode reads BitLength bits at the field offset, shows them
                    // formatted, and tags the cell as not expandable with no inner offset.
                    if (LabSwitchStatusBag.GetFormatterType(this.rightView.ParentView) == FormatterType.Ascii)
                    {
                        (row.Cells[1] as DataGridViewTextBoxCell).MaxInputLength = 1;
                        row.Cells[1].Value = this.GetAsciiString(cpField, node.Attributes["dl_path"].Value, rowIndex, row);
                    }
                    else
                    {
                        int cpOffset = Util.GetCpFieldOffset(LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow), node.Attributes["dl_path"].Value);
                        byte[] cpBuffer = TetraCpUtility.GetDataFromStream(this.data, cpOffset, cpField.BitLength, cpField.Mask);
                        row.Cells[1].Value = formatter.FromCpValue(cpBuffer, cpField, LabSwitchStatusBag.GetFormatterType(this.rightView.ParentView));
                        row.Cells[1].Tag = new ExpandHelperArgs(false, 0, node.Attributes["dl_path"].Value);
                    }
                }
            }
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);

            this.AutoResizeAllCells();
        }

        /// <summary>
        /// Shows the children of the left view's selected node as buttons. If no node is selected,
        /// the top node is selected and used.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void InitDataGridAsSelectCategory()
        {
            CPSTreeNode curTreeNode = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode as CPSTreeNode;
            if (curTreeNode == null)
            {
                WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.TopNode;
                curTreeNode = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.TopNode as CPSTreeNode;
            }

            this.isSelectCategory = true;
            this.dataGridView1.Columns.Clear();
            DataGridViewColumn column = new DataGridViewButtonColumn();
            column.HeaderText = this.colSelectCategoryStr;
            column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Font oldFont = this.dataGridView1.DefaultCellStyle.Font;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(oldFont.Name, oldFont.Size,
              FontStyle.Bold);
            column.CellTemplate.Style.BackColor = System.Drawing.SystemColors.Control;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridView1.Columns.Add(column);

            IList<ICPSTreeNode> childNodes = curTreeNode.ChildNodes;

            if (childNodes.Count > 0)
            {
                // Rows.Add(int) requires a positive count, hence the check; row i then shows the
                // text of child i.
                this.dataGridView1.Rows.Add(childNodes.Count);
                for (int i = 0; i < childNodes.Count; i++)
                {
                    this.dataGridView1[0, i].Value = childNodes[i].Text;
                }
            }

            this.AutoResizeAllCells();
        }

        /// <summary>
        /// Fits all rows and columns to their contents after rebuilds, expansions and zoom changes.
        /// </summary>
        private void AutoResizeAllCells()
        {
            this.dataGridView1.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
            this.dataGridView1.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Reads one row's slice of a field for ASCII display and tags the cell with its inner
        /// offset, so CellValueChanged writes back to the same bytes. For array fields, the chunk
        /// is the elements per row. For example, 64 bits of a 1-byte type with Dim_Higher 2 gives
        /// (64+7)/16 = 4, and row "Name[1]" starts 4 bytes in and reads 4 bytes. Without Dim_Higher
        /// the chunk stays 0 and the whole field is read from its offset.
        /// </summary>
        private string GetAsciiString(TetraCpField cpField, string fullPath, int rowIndex, DataGridViewRow row)
        {
            int cpOffset = Util.GetCpFieldOffset(LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow), fullPath);
            int iRelativeCursor = this.GetRelativeCursor(rowIndex);
            int iCpFieldType = (TetraCpUtility.BitLenOfCpFieldType(cpField.CodeplugFieldType) + 7) / 8;
            int chunckPerExpand = 0;

            if (!string.IsNullOrEmpty(cpField.Dim_Higher))
            {
                chunckPerExpand = (cpField.BitLength + 7) / (iCpFieldType * 8 * Convert.ToInt32(cpField.Dim_Higher));
                cpOffset += iRelativeCursor * chunckPerExpand * iCpFieldType;
            }

            int dataLen = chunckPerExpand > 0 ? chunckPerExpand * iCpFieldType : (cpField.BitLength + 7) / 8;
            byte[] cpBuffer = TetraCpUtility.GetDataFromStream(this.data, cpOffset, cpField.BitLength < 8 ? cpField.BitLength : dataLen * 8, cpField.Mask);
            row.Cells[1].Tag = new ExpandHelperArgs(false, 0, fullPath, iRelativeCursor * chunckPerExpand * iCpFieldType);
            return new Formatter().FromCpValue(cpBuffer, cpField, LabSwitchStatusBag.GetFormatterType(this.rightView.ParentView));
        }

        /// <summary>
        /// In numeric mode, a click on a value cell toggles its element rows; tags that are not
        /// expandable are ignored inside ExecuteExpandOperation. In category mode, a click on any
        /// cell selects the matching child node.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((LabSwitchStatusBag.GetFormatterType(this.rightView.ParentView) != FormatterType.Ascii)
                && (e.ColumnIndex == 1) && (e.RowIndex >= 0) && (!this.isSelectCategory))
            {
                MyDataGridViewNumberEditBoxCell editCell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as MyDataGridViewNumberEditBoxCell;
                if (editCell.Tag != null)
                {
                    ExpandHelperArgs args = editCell.Tag as ExpandHelperArgs;
                    this.ExecuteExpandOperation(args, e.RowIndex);
                }
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (this.isSelectCategory)
                {
                    ExpandSelectedCategory(e.RowIndex, e.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// Selects the first child of the left view's selected node whose text equals the clicked
        /// button's text.
        /// </summary>
        private void ExpandSelectedCategory(int rowIndex, int columnIndex)
        {
            string text = (this.dataGridView1.Rows[rowIndex].Cells[columnIndex] as DataGridViewButtonCell).Value.ToString();

            CPSTreeNode cNode = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode as CPSTreeNode;
            if (cNode.ChildNodes.Count >= 0)
            {
                for (int i = 0; i < cNode.ChildNodes.Count; i++)
                {
                    if (cNode.ChildNodes[i].Text == text)
                    {
                        WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode = cNode.ChildNodes[i] as CPSTreeNode;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Elements shown per row. For example, 8 elements with Dim_Higher 2 gives 4; without
        /// Dim_Higher all elements are shown.
        /// </summary>
        private int GetExpandLines(TetraCpField cpField, ExpandHelperArgs args)
        {
            if (!string.IsNullOrEmpty(cpField.Dim_Higher))
            {
                return args.ExpandLines / Convert.ToInt32(cpField.Dim_Higher);
            }

            return args.ExpandLines;
        }

        /// <summary>
        /// Takes the text after the last '/' and returns the number inside its last brackets, so
        /// "A/B[3]" gives 3. Names with no '[' after the first character give 0.
        /// </summary>
        private int GetRelativeCursor(int rowIndex)
        {
            string rowName = this.dataGridView1.Rows[rowIndex].Cells[0].Value.ToString();
            rowName = rowName.Substring(rowName.LastIndexOf("/", System.StringComparison.Ordinal) + 1);
            int leftBracketIndex = rowName.LastIndexOf('[');
            int rightBracketIndex = rowName.LastIndexOf(']');
            int index = 0;
            if (leftBracketIndex > 0)
            {
                index = Convert.ToInt32(rowName.Substring(leftBracketIndex + 1, rightBracketIndex - leftBracketIndex - 1));
            }

            return index;
        }

        /// <summary>
        /// Toggles the element rows under an expandable row. On expand, the tag switches to the
        /// collapse text, and each element's bytes are copied from the image, formatted, and
        /// inserted below in order. For array rows the offset is base + cursor×lines×size + j×size;
        /// with 2-byte elements, 4 lines, row [1] and j 2 that is base+12, and 12 is stored as the
        /// inner offset.
        /// </summary>
        private void ExecuteExpandOperation(ExpandHelperArgs args, int rowIndex)
        {
            if (args.NeedExpand)
            {
                TetraCpField cpField = LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow).GetCpElement(Util.CovertDLPath2CPPath(args.FullPath)) as TetraCpField;
                int cpOffset = Util.GetCpFieldOffset(LabSwitchStatusBag.GetCodeplugObj(WorkbenchSingleton.Workbench.ActiveChildWindow), args.FullPath);

                if (args.Text == this.expandStr)
                {
                    args.Text = this.collapseStr;

                    int iCpFieldType = (TetraCpUtility.BitLenOfCpFieldType(cpField.CodeplugFieldType) + 7) / 8;
                    byte[] buffer = new byte[iCpFieldType];
                    Formatter formatter = new Formatter();
                    FormatterType ftType = LabSwitchStatusBag.GetFormatterType(rightView.ParentView);
                    int dataLen = buffer.Length;
                    if (!string.IsNullOrEmpty(cpField.Dim_Higher))
                    {
                        int iRelativeCursor = this.GetRelativeCursor(rowIndex);
                        for (int i = this.GetExpandLines(cpField, args), j = 0; j < i; ++j)
                        {
                            int iOffset = cpOffset + iRelativeCursor * i * dataLen + j * dataLen;
                            Array.Copy(this.data, iOffset, buffer, 0, dataLen);
                            string cellValueStr = formatter.FromCpValue(buffer, cpField, ftType);
                            this.AddNewRowToDataGridView(args, j, cellValueStr, rowIndex, iOffset - cpOffset);
                        }
                    }
                    else
                    {
                        int iOffset = 0;
                        for (int i = 0; i < args.ExpandLines; ++i)
                        {
                            iOffset = cpOffset + i * iCpFieldType;
                            Array.Copy(this.data, iOffset, buffer, 0, dataLen);
                            string cellValueStr = formatter.FromCpValue(buffer, cpField, ftType);
                            this.AddNewRowToDataGridView(args, i, cellValueStr, rowIndex, iOffset - cpOffset);
                        }
                    }
                    this.AutoResizeAllCells();
                }
                else
                {
                    // Collapsing removes the same number of rows directly below, which relies on
                    // the element rows still being contiguous under their parent.
                    args.Text = this.expandStr;
                    int i = this.GetExpandLines(cpField, args);
                    while (i-- > 0)
                    {
                        this.dataGridView1.Rows.RemoveAt(rowIndex + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a row whose name cell shows the element position, right-aligned. Its blue number
        /// edit value cell is tagged as not expandable, with the element's inner offset. The row is
        /// inserted at index + pos + 1, so position 0 lands just under the parent.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void AddNewRowToDataGridView(ExpandHelperArgs args, int pos, string cellValueStr, int index, int innerOffset)
        {
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewTextBoxCell insertCell = new DataGridViewTextBoxCell();
            insertCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            insertCell.Value = pos.ToString();
            row.Cells.Add(insertCell);
            DataGridViewTextBoxCell valueCell = new MyDataGridViewNumberEditBoxCell();
            valueCell.Style.ForeColor = Color.Blue;
            valueCell.Value = cellValueStr;
            row.Cells.Add(valueCell);
            valueCell.Tag = new ExpandHelperArgs(false, 0, args.FullPath, innerOffset);

            this.dataGridView1.Rows.Insert(index + pos + 1, row);
        }

        /// <summary>
        /// Returns the selection's bounding block as text, with cells joined by tabs and rows by
        /// newlines, and no trailing newline. A 2×2 block gives "a\tb", newline, "c\td". Cells with
        /// a null value are skipped together with their tab.
        /// </summary>
        internal string Copy()
        {
            int startColumn, endColumn, startRow, endRow;
            this.GetSelectRowColInfo(out startColumn, out endColumn,
                out startRow, out endRow);

            StringBuilder sb = new StringBuilder();
            for (int row = startRow; row <= endRow; row++)
            {
                for (int col = startColumn; col <= endColumn; col++)
                {
                    if (this.dataGridView1.Rows[row].Cells[col].Value != null)
                    {
                        sb.Append(this.dataGridView1.Rows[row].Cells[col].Value.ToString());
                        if (col != endColumn)
                        {
                            sb.Append('\t');
                        }
                    }
                }

                if (row != endRow)
                {
                    sb.AppendLine();
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Starts from the first entry of SelectedCells. It scans that row for the first and last
        /// selected column, then scans that start column for the first and last selected row,
        /// giving rectangle bounds. Callers need at least one selected cell, because entry 0 is
        /// read directly.
        /// </summary>
        internal void GetSelectRowColInfo(out int startColumn, out int endColumn, out int startRow, out int endRow)
        {
            DataGridViewSelectedCellCollection selectedCells = this.dataGridView1.SelectedCells;

            endRow = startRow = selectedCells[0].RowIndex;
            endColumn = startColumn = selectedCells[0].ColumnIndex;
            bool bStartEndColumnIndex = true;
            bool bStartEndRowIndex = true;

            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                if (this.dataGridView1[i, startRow].Selected)
                {
                    if (bStartEndColumnIndex)
                    {
                        startColumn = i;
                        bStartEndColumnIndex = false;
                    }

                    endColumn = i;
                }
            }

            for (int j = 0; j < this.dataGridView1.Rows.Count; j++)
            {
                if (this.dataGridView1[startColumn, j].Selected)
                {
                    if (bStartEndRowIndex)
                    {
                        startRow = j;
                        bStartEndRowIndex = false;
                    }

                    endRow = j;
                }
            }
        }

        /// <summary>
        /// Reports only whether any cell is selected.
        /// </summary>
        internal bool IsSelectedCellEditable()
        {
            if (this.dataGridView1.SelectedCells.Count == 0) 
                return false;
            
            return true;
        }

        /// <summary>
        /// Writes parsed text into the selection starting at its top-left cell, one pasted line per
        /// visible row, until the lines or the selected rows run out. Columns past the grid or
        /// marked read-only are skipped. Cells with a null value are skipped too, which covers
        /// blank numeric rows. lastValidStr holds the old text around each assignment, so a failed
        /// conversion restores it.
        /// </summary>
        internal void Paste(string txt)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return;
            }

            List<List<string>> table = this.BuildDataTable(txt);

            if (table.Count == 0)
            {
                return;
            }

            if (this.dataGridView1.SelectedCells.Count == 0)
            {
                return;
            }

            int startColumn, endColumn, startRow, endRow;
            this.GetSelectRowColInfo(out startColumn, out endColumn, out startRow, out endRow);

            int tableRow = 0;

            for (int i = startRow; i <= endRow; i++)
            {
                DataGridViewRow row = this.dataGridView1.Rows[i];
                if (row.Visible)
                {
                    for (int k = 0; k < table[tableRow].Count; k++)
                    {
                        if (startColumn + k < this.dataGridView1.Columns.Count
                            && !this.dataGridView1.Columns[startColumn + k].ReadOnly)
                        {
                            object value = row.Cells[startColumn + k].Value;
                            if (value != null)
                            {
                                this.lastValidStr = value.ToString();
                                row.Cells[startColumn + k].Value = table[tableRow][k];
                                this.lastValidStr = string.Empty;
                            }
                        }
                    }

                    if (++tableRow >= table.Count)
                    {
                        break;
                    }
                }
            }

            // Repaints the grid right away so the pasted values show before control returns.
            this.dataGridView1.Update();
        }

        /// <summary>
        /// Splits text into lines and each line into tab-separated cells, turning each literal
        /// backslash-r-backslash-n sequence into a real CRLF. For example, "1\t2", newline, "3"
        /// gives [["1","2"],["3"]]. An empty line gives one empty cell, and a trailing newline adds
        /// no row.
        /// </summary>
        internal List<List<string>> BuildDataTable(string txt)
        {
            using (StringReader reader = new StringReader(txt))
            {
                List<List<string>> result = new List<List<string>>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    List<string> rowsList = new List<string>();

                    result.Add(rowsList);

                    string[] splitedLines = line.Split('\t');

                    foreach (string strLine in splitedLines)
                    {
                        string realLine = strLine.Replace("\\r\\n", "\r\n");
                        rowsList.Add(realLine);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// This view does not build a field range, so it returns null.
        /// </summary>
        public List<IField> GetSeletedRowsRange()
        {
            return null;
        }

        /// <summary>
        /// Sets up the grid to fill the control, with no adding, deleting or resizing of rows by
        /// the user.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DoubleBufferedDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(569, 281);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            // 
            // LabDataGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "LabDataGridView";
            this.Size = new System.Drawing.Size(569, 281);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
