/*
 * An output panel that lists properties of the field selected in the active window as a two-column
 * Name and Value grid. On each field or node selection it rebuilds five fixed rows (full name, GUI
 * path, data type, range, default value). It then appends one row per constraint set on the field
 * and one per impacted field. The panel only shows for Lab users outside lab views. Selected cells
 * can be copied with Shift+C or the context menu, and the grid is resized to its rows but kept
 * above the tips label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.Controller.Args;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.GuiLayout;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Constants;

namespace Tetra.Functional.Basic
{
    public class FieldPropertyView : OutputView
    {
        private const int intervalCompensate = 3;

        private const string MenuCopyItemName = "MenuCopy";

        /// <summary>
        /// The context menu is created with this container, so disposing the container also
        /// releases the menu.
        /// </summary>
        private IContainer components;

        private ContextMenuStrip ContextMenuProView;

        private ToolStripMenuItem MenuCopy;

        private DataGridView dataGridView1;

        private Label tips;

        /// <summary>
        /// The dispose flag.
        /// </summary>
        private bool _dispose;

        /// <summary>
        /// Pixel widths of the Name and Value columns, indexed like strColumns; InitDataGridView
        /// reads one entry per column, so both arrays must have the same length.
        /// </summary>
        private int[] nColumnLen = new int[2] { 130, 750 };
        /// <summary>
        /// Row numbers of the fixed rows; the order must match strProperty, whose labels are
        /// written into the rows in the same order.
        /// </summary>
        private enum PortpertyIndex
        {
            FULL_NAME = 0,
            GUI_NAME = 1,
            DATA_TYPE = 2,
            RANGE = 3,
            DEFAULT_VALUE = 4
        }
        /// <summary>
        /// Column headers; their count sets how many columns InitDataGridView builds.
        /// </summary>
        private string[] strColumns = new string[] { "Name", "Value" };
        /// <summary>
        /// Matches an index in square brackets, so removing it turns a path such as "A[3].B[12]"
        /// into "A.B".
        /// </summary>
        private Regex regex = new Regex("\\[(\\d+)\\]");
        /// <summary>
        /// Labels of the fixed rows, placed in row 0 to 4 in this order.
        /// </summary>
        private string[] strProperty = new string[] 
        { 
            "Full Name",
            "GUI Name",
            "Data Type", 
            "Range", 
            "Default Value"
        };

        /// <summary>
        /// Initializes a new instance of the FieldPropertyView class.
        /// </summary>
        public FieldPropertyView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The panel is visible only for Lab users, and for them it is hidden when its parent view
        /// is a lab view; without a parent view it stays visible.
        /// </summary>
        public override void Init(IChildWindow parent)
        {
            base.Init(parent);
            if (TetraCPSRolesManagerSingleton.IsInRole("Lab"))
            {
                if (ParentView != null)
                {
                    Visible = !ParentView.IsLabView;
                }
                else
                {
                     Visible = true;
                }
            }
            else
            {
                Visible = false;
            }    
        }

        /// <summary>
        /// Only these four event types reach HandleEvent's work; all others are ignored there.
        /// </summary>
        protected override bool IsApplicableEvent(object sender, EventArgs e)
        {
            return e is DocumentContentEventArgs
                || e is DocLoadedEventArgs
                || e is FieldSelEventArgs
                || e is NodeSelEventArgs;
        }

        /// <summary>
        /// Rebuilds the grid for the GuiField currently selected in the right view, filling the
        /// fixed rows from the first bound field and adding rows for its constraints and impacted
        /// fields.
        /// </summary>
        protected override void HandleEvent(object sender, EventArgs e)
        {
            if (!IsApplicableEvent(sender, e)
              || WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
            {
                return;
            }

            // Document content and load events pass the filter but change nothing here; only field
            // and node selection rebuild the grid.
            if (e is FieldSelEventArgs
                || e is NodeSelEventArgs)
            {
                // The grid is reset before the lookup, so with no current GuiField it shows the
                // five labels with empty values.
                this.InitDataGridView();
                try
                {
                    GuiField guiField
                        = (WorkbenchSingleton.Workbench.ActiveChildWindow.RightView as RightView).CurrentGuiFiled;
                    if (guiField == null)
                    {
                        return;
                    }

                    string fullPath = WorkbenchSingleton.Workbench.ActiveChildWindow.GetCurrentFieldGuiPath();

                    // Row 1 is the GUI Name row; the GUI path is filled in even when no field is
                    // bound.
                    DataGridViewRow row = dataGridView1.Rows[1];
                    row.Cells[1].Value = fullPath;

                    IField field = null;

                    // Only the first bound field is described. The VGuiField cast throws for any
                    // other GuiField type, and the catch below wraps that exception.
                    if (((VGuiField)guiField).BindFieldList != null && ((VGuiField)guiField).BindFieldList.Count > 0)
                    {
                        field = ((VGuiField)guiField).BindFieldList[0];

                        string fullName = LayOutCons.InnerDLPath2OutputDLPath(field.FullName);
                        row = dataGridView1.Rows[(int)PortpertyIndex.FULL_NAME];
                        row.Cells[1].Value = fullName;

                        row = dataGridView1.Rows[(int)PortpertyIndex.DATA_TYPE];
                        // The Data Type row shows the type name of the field object itself, and
                        // only when the field currently has a value.
                        if (field.CPValue != null)
                        {
                            row.Cells[1].Value = field.GetType().ToString();
                        }

                        row = dataGridView1.Rows[(int)PortpertyIndex.DEFAULT_VALUE];
                        if (field.DefaultCPValue != null)
                        {
                            string strDefault = string.Empty;
                            // Byte arrays become two upper-case hex digits per byte, so {0x0A,
                            // 0xFF} shows as 0AFF; any other value uses ToString.
                            if (field.DefaultCPValue is byte[])
                            {
                                byte[] defaultValue = field.DefaultCPValue as byte[];
                                foreach (byte value in defaultValue)
                                {
                                    strDefault += string.Format("{0:X2}", value);
                                }
                            }
                            else
                            {
                                strDefault = field.DefaultCPValue.ToString();
                            }
                            row.Cells[1].Value = strDefault;
                        }

                        row = dataGridView1.Rows[(int)PortpertyIndex.RANGE];
                        row.Cells[1].Value = GetRange(field);

                        Dictionary<string, string> dependcyMap;
                        GetDependcyFunction(field, out dependcyMap);

                        // Constraint rows are appended after the five fixed rows, keyed by their
                        // Dep_ labels.
                        foreach (KeyValuePair<string, string> keyValue in dependcyMap)
                        {
                            int iRow = dataGridView1.Rows.Add();
                            row = dataGridView1.Rows[iRow];
                            row.Cells[0].Value = keyValue.Key;
                            row.Cells[1].Value = keyValue.Value;
                        }

                        string[] impactedFields = field.GetOtherDependOnMeList();
                        if (impactedFields.Length > 0)
                        {
                            List<string> imFields = new List<string>();
                            foreach (string strField in impactedFields)
                            {
                                // Indices are stripped before de-duplication, so "A[1].B" and
                                // "A[2].B" collapse into one "A.B" row.
                                string path = this.regex.Replace(strField, string.Empty);
                                if (!imFields.Contains(path))
                                {
                                    imFields.Add(path);
                                }
                            }

                            int iIndex = 0;
                            foreach (string strImFilelds in imFields)
                            {
                                int iRow = dataGridView1.Rows.Add();
                                row = dataGridView1.Rows[iRow];
                                // Numbering starts at 1 and follows the order of first appearance.
                                row.Cells[0].Value = String.Format("Impacted Field {0}", ++iIndex);
                                row.Cells[1].Value = strImFilelds;
                            }
                        }
                    }
                    // This sizing runs only when a GuiField was found; the early return above
                    // keeps the size InitDataGridView already set.
                    AdjustDataGridView();
                }
                catch (Exception exception)
                {
                    // Any failure during the refresh is rethrown as a CCustomException with code
                    // OperateRegFailed and the original as inner exception.
                    throw new CCustomException(TetraErrorCode.OperateRegFailed.ToString(), "Failed to Operate Registry", exception);
                }
            }
        }

        /// <summary>
        /// See the Dispose method for details.
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes a repeated Dispose a no-op, so the components container is disposed
            // at most once.
            if (this._dispose)
            {
                return;
            }

            // Designer components are released only on an explicit dispose, not when called with
            // disposing false.
            if (disposing)
            {
                this.components.Dispose();
            }

            this._dispose = true;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Order matters here. The tips label must be created and positioned before
        /// InitDataGridView, because AdjustDataGridView caps the grid height against tips.Top.
        /// RowTemplate.Height is also set before that call, since the height formula uses it.
        /// Removing KeyDown before adding it keeps exactly one subscription.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tips = new System.Windows.Forms.Label();
            this.dataGridView1.KeyDown -= new System.Windows.Forms.KeyEventHandler(dataGridView1_KeyDown);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(dataGridView1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.dataGridView1.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputView
            // 
            this.Size = new System.Drawing.Size(1000, 250);
            // 
            // labe_tips
            // 
            this.tips.Top = 185;
            this.tips.Width = 130;
            this.tips.Text = "Press Shift + C to copy";
            this.tips.Visible = true;
            this.tips.Name = "labe_tips";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AllowUserToAddRows = false;
            this.InitDataGridView();
            this.AdjustDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);

            this.ContextMenuProView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuProView.Items.AddRange(new ToolStripItem[] {
            this.MenuCopy});
            this.ContextMenuProView.Name = "ContextMenuProView";
            this.ContextMenuProView.Size = new System.Drawing.Size(107, 48);
            this.ContextMenuProView.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuProView_ItemClicked);
            // 
            // MenuCopy
            // 
            this.MenuCopy.Name = MenuCopyItemName;
            this.MenuCopy.Size = new System.Drawing.Size(106, 22);
            this.MenuCopy.Text = "Copy";
            //
            // FieldPropertyView
            // 
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tips);
            this.dataGridView1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks come with index -1 and are ignored; other clicks first make the
            // clicked cell current, so the context menu copy acts on it.
            if (e.RowIndex >= 0 && e.RowIndex < this.dataGridView1.RowCount && e.ColumnIndex >= 0 && e.ColumnIndex < this.dataGridView1.ColumnCount)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1[e.ColumnIndex, e.RowIndex];
                if (e.Button == MouseButtons.Right)
                {
                    ContextMenuProView.Show(Control.MousePosition);
                }
            }
        }

        private void ContextMenuProView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string sName = e.ClickedItem.Name;
            // Menu items are matched by Name, so MenuCopy must keep MenuCopyItemName as its name.
            if (sName == MenuCopyItemName)
            {
                this.CopyClipboard();
            }
            // The menu is hidden after any item click, including items other than Copy.
            this.ContextMenuProView.Hide();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+C, not Ctrl+C, triggers the copy, matching the text of the tips label.
            if (e.Shift && e.KeyCode == Keys.C) 
            {                
                this.CopyClipboard();
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void InitDataGridView()
        {
            // Rebuilds the columns and the five fixed rows from scratch, dropping any constraint
            // or impacted-field rows from the last selection.
            this.dataGridView1.Visible = true;
            this.dataGridView1.RowHeadersVisible = true;
            this.dataGridView1.Columns.Clear();

            for (int i = 0; i < strColumns.Length; i++)
            {
                DataGridViewColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = strColumns[i];
                column.ReadOnly = true;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = nColumnLen[i];
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dataGridView1.Columns.Add(column);
            }

            this.dataGridView1.Rows.Clear();
            for (int iRow = 0; iRow < this.strProperty.Length; ++iRow)
            {
                int index = this.dataGridView1.Rows.Add();
                DataGridViewRow row = this.dataGridView1.Rows[index];
                // Column 0 gets the label and column 1 is cleared; the enum values 0 and 1 serve
                // here as column numbers. strProperty[index] works because rows are appended to an
                // empty grid, so index equals iRow.
                row.Cells[(int)PortpertyIndex.FULL_NAME].Value = strProperty[index];
                row.Cells[(int)PortpertyIndex.GUI_NAME].Value = string.Empty;
            }

            AdjustDataGridView();
        }

        /// <summary>
        /// Lists each range section as one number when both ends are equal, or as low-high,
        /// separated by commas. Example: sections {1,1} and {3,10} give "1,3-10". Fields that are
        /// not IRangeField, or have no sections, give an empty string.
        /// </summary>
        private string GetRange(IField field)
        {
            string range = string.Empty;

            IRangeField rangeField = field as IRangeField;
            if (rangeField != null)
            {
                double[][] sections = rangeField.RagneSection;
                for (int i = 0; i < sections.Length; ++i)
                {
                    if (sections[i][0] == sections[i][1])
                    {
                        range = string.Format("{0}{1}", range, sections[i][0]);
                    }
                    else
                    {
                        range = string.Format("{0}{1}-{2}", range, sections[i][0], sections[i][1]);
                    }

                    if (i != sections.Length - 1)
                    {
                        range += ",";
                    }
                }
            }

            return range;
        }

        private void CopyClipboard()
        {
            // The copied content holds the selected cells without header text, because the grid's
            // ClipboardCopyMode is set to EnableWithoutHeaderText.
            System.Windows.Forms.Clipboard.SetDataObject(this.dataGridView1.GetClipboardContent());
        }

        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        private void GetDependcyFunction(IField field, out Dictionary<string, string> dependcyMap)
        {
            // The map is empty for a null field. The four common constraints are added first, then
            // those of the first interface matched in the order bool, range, list, string,
            // reference, so a field implementing several interfaces gets only one type-specific
            // set.
            dependcyMap = new Dictionary<string, string>();
            if (field != null)
            {
                AddConstraintLogicIntoMap("Dep_Applicable", field.ConApplicable, ref dependcyMap);
                AddConstraintLogicIntoMap("Dep_Editable", field.ConEditable, ref dependcyMap);
                AddConstraintLogicIntoMap("Dep_Visible", field.ConVisible, ref dependcyMap);
                AddConstraintLogicIntoMap("Dep_Valid", field.ConValid, ref dependcyMap);

                if (field is IBoolField)
                {
                    AddConstraintLogicIntoMap("Dep_Default", (field as IBoolField).ConDefault, ref dependcyMap);
                }
                else if (field is IRangeField)
                {
                    IRangeField rangeField = field as IRangeField;
                    AddConstraintLogicIntoMap("Dep_Default", rangeField.ConDefault, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_Exclude", rangeField.ConExclude, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_Range: Max", rangeField.ConMaxVal, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_Range: Min", rangeField.ConMinVal, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_Step", rangeField.ConStep, ref dependcyMap);
                }
                else if (field is IListField)
                {
                    IListField listField = field as IListField;
                    AddConstraintLogicIntoMap("Dep_Choices", listField.ConChoices, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_Default", listField.ConDefault, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_Value Choice Map", listField.ConValueChoiceMap, ref dependcyMap);
                }
                else if (field is IStrField)
                {
                    IStrField strField = field as IStrField;
                    AddConstraintLogicIntoMap("Dep_Default", strField.ConDefault, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_MaxLength", strField.ConMaxLength, ref dependcyMap);
                }
                else if (field is IRefField)
                {
                    IRefField refField = field as IRefField;
                    AddConstraintLogicIntoMap("Dep_Default", refField.ConDefault, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_RecSetPath", refField.ConRecSetPath, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_SelRecordsAlias", refField.ConSelRecordsAlias, ref dependcyMap);
                    AddConstraintLogicIntoMap("Dep_ValidSelRecord", refField.ConValidSelRecord, ref dependcyMap);
                }
            }
        }

        private void AddConstraintLogicIntoMap<T>(string keyName, ConstraintLogic<T> logic, ref Dictionary<string, string> map)
        {
            // A null constraint adds no row. Dictionary.Add throws on a repeated key, so each key
            // may appear at most once per map.
            if (logic != null)
            {
                map.Add(keyName, logic.Method.Name);
            }
        }

        /// <summary>
        /// setting gridview
        /// </summary>
        private void AdjustDataGridView()
        {
            // The height is rows times 20 plus the header height plus 3; with five rows and a
            // 23-pixel header that is 100 + 23 + 3 = 126.
            int hg = dataGridView1.Rows.Count * dataGridView1.RowTemplate.Height + dataGridView1.ColumnHeadersHeight + 3;

            dataGridView1.Height = hg;
            // The width is the row header width plus the column widths plus 3; with a 41-pixel row
            // header that is 41 + 130 + 750 + 3 = 924.
            int wd = dataGridView1.RowHeadersWidth + 3; //offset value is 3
            foreach (DataGridViewColumn dgvColumn in dataGridView1.Columns)
            {
                wd += dgvColumn.Width;
            }

            dataGridView1.Width = wd;

            // The height is capped at tips.Top - 10, which is 175 with tips.Top at 185, so the
            // grid stays above the label however many rows are added.
            if (dataGridView1.Height >= this.tips.Top - 10)
            {
                dataGridView1.Height = this.tips.Top - 10;
            }
        }
        #endregion
    }
}
