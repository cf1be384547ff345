/*
 * Makes a base form whose first DataGridView field, found by reflection, keeps its designed header
 * height mode and shows each bound radio's state. While the window handle is created the header is
 * held at DisableResizing. OnLoad then restores the mode captured on the first lookup and hooks
 * row painting and data errors. Each painted row is locked and recoloured from its RadioInfoBase
 * flags. Closing is refused while any bound radio is updating. FindDataGridView caches its result,
 * so every handler works on the same grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Drawing;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    public class BugFreeAutoSizeForm : Form
    {
        /// <summary>
        /// Cache filled on the first FindDataGridView call and reused afterwards; typed as object
        /// and cast back on each read.
        /// </summary>
        object _dataGridView;
        private readonly int WM_CREATE = 0x0001;
        /// <summary>
        /// Header mode restored in OnLoad; stays AutoSize unless FindDataGridView copied the mode
        /// from a found grid.
        /// </summary>
        private DataGridViewColumnHeadersHeightSizeMode dataGridViewAutoSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

        public BugFreeAutoSizeForm()
        {

            this.ShowInTaskbar = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DataGridView dataGridView = FindDataGridView();
            // By now FindDataGridView has run during WM_CREATE and stored the designer's mode, so
            // this undoes the DisableResizing set there.
            dataGridView.ColumnHeadersHeightSizeMode = this.dataGridViewAutoSizeMode;
            dataGridView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridView_RowPostPaint);
            dataGridView.DataError += new DataGridViewDataErrorEventHandler(dataGridView_DataError);

            this.FormClosing += new FormClosingEventHandler(BugFreeAutoSizeForm_FormClosing);
        }

        void BugFreeAutoSizeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a BindingSource data source is checked; any other source lets the form close
            // without asking.
            BindingSource bindingSource = FindDataGridView().DataSource as BindingSource;

            if ( null == bindingSource )
            {
                return;
            }

            for ( int i = 0; i < bindingSource.List.Count; i++ )
            {
                RadioInfoBase radio = bindingSource.List[i] as RadioInfoBase;

                if ( ( null != radio ) && radio.IsUpdating )
                {
                    new CMsgDialog("__RadioOperation_Is_Updating_Pls_Wait").Show(
                    this, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Cancelling stops the close at the first radio still updating, after one
                    // warning; the remaining rows are not checked.
                    e.Cancel = true;

                    return;
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_CREATE arrives while the handle is built, before OnLoad, so this first lookup
            // captures the original header mode before overwriting it.
            if ( m.Msg == this.WM_CREATE )
            {
                FindDataGridView().ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Replaces known English header texts with localized strings from the language resource;
        /// headers matching none of the seven texts are left as they are, and a null grid does
        /// nothing.
        /// </summary>
        protected virtual void UpdateGUIElementStr(DataGridView gridView)
        {
            if ( null == gridView )
            {
                return;
            }
            else
            {
                for ( int i = 0; i < gridView.Columns.Count; ++i )
                {
                    if ( gridView.Columns[i].HeaderText == "Selected" )
                    {
                        gridView.Columns[i].HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnSelect_Name");
                    }
                    else if ( gridView.Columns[i].HeaderText == "Port" )
                    {
                        gridView.Columns[i].HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnPort_Name");
                    }
                    else if ( gridView.Columns[i].HeaderText == "Model Name" )
                    {
                        gridView.Columns[i].HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnModel_Name");
                    }
                    else if ( gridView.Columns[i].HeaderText == "Serial Number" )
                    {
                        gridView.Columns[i].HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnSerialNum_Name");
                    }
                    else if ( gridView.Columns[i].HeaderText == "TEI" )
                    {
                        gridView.Columns[i].HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnTEI_Name");
                    }
                    else if ( gridView.Columns[i].HeaderText == "Terminal Version" )
                    {
                        gridView.Columns[i].HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnTerminalVer_Name");
                    }
                    else if ( gridView.Columns[i].HeaderText == "Radio Password" )
                    {
                        gridView.Columns[i].HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnRadioPassword_Name");
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private DataGridView FindDataGridView()
        {
            // After the first call the cached grid is returned, even if it is the placeholder made
            // below.
            if ( _dataGridView != null )
            {
                return _dataGridView as DataGridView;
            }

            // Placeholder returned and cached when no field holds a grid, so callers never get
            // null but may style an unshown grid.
            DataGridView INPUT = new DataGridView();
            foreach ( FieldInfo field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) )
            {
                object value = field.GetValue(this);

                // Exact type match only: a field whose value is a DataGridView subclass is
                // skipped. The first match also supplies the header mode that OnLoad restores.
                if ( ( null != value ) && value.GetType() == INPUT.GetType() )
                {
                    INPUT = (DataGridView)value;
                    this.dataGridViewAutoSizeMode = INPUT.ColumnHeadersHeightSizeMode;
                    break;
                }
            }

            _dataGridView = INPUT;

            return INPUT;
        }

        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView gridView = FindDataGridView();

            if ( null == gridView.DataSource )
            {
                return;
            }

            if ( !( gridView.DataSource is BindingSource ) )
            {
                return;
            }

            BindingSource bindingSource = gridView.DataSource as BindingSource;

            if ( ( null == bindingSource.DataSource ) &&
                 ( null == bindingSource.List ) )
            {
                return;
            }

            // Prefers BindingSource.DataSource and falls back to List; either must itself be an
            // IList, otherwise the row is left unstyled.
            IList list = ((bindingSource.DataSource != null) ? bindingSource.DataSource :
                         ((bindingSource.List != null) ? bindingSource.List : null)) as IList;

            if ( null == list )
            {
                return;
            }
            else if ( ( list.Count - 1 ) < e.RowIndex )
            {
                return;
            }

            RadioInfoBase radio = list[e.RowIndex] as RadioInfoBase;

            if ( null == radio )
            {
                return;
            }

            DataGridViewRow row = gridView.Rows[e.RowIndex];
            // Reset on every paint so rows can be locked one by one below.
            gridView.ReadOnly = false;

            if ( radio.IsUpdating )
            {
                // Colour is set only when the row first becomes read-only, so repeated paints of
                // an updating row change nothing.
                if ( !row.ReadOnly )
                {
                    row.ReadOnly = true;
                    row.DefaultCellStyle.ForeColor = Color.LightSkyBlue;
                }

                return;
            }
            else
            {
                if ( row.ReadOnly )
                {
                    row.ReadOnly = false;
                }

                // Priority: not applicable, then warning, then normal. A non-applicable row gets
                // gray text with a red ErrMsg cell; a warning row gets blue text on a yellow
                // ErrMsg cell.
                if ( !radio.Applicable )
                {
                    row.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                    SetApplicableCellForeColor(row, Color.Red);
                    SetApplicableCellBackColor(row, row.DefaultCellStyle.BackColor);
                    return;
                }
                else if ( !radio.HasWarning )
                {
                    row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                    SetApplicableCellBackColor(row, row.DefaultCellStyle.BackColor);
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = Color.Blue;
                    SetApplicableCellBackColor(row, Color.Yellow);
                }

                // The ErrMsg cell takes the row's text colour for both the normal and the warning
                // case.
                SetApplicableCellForeColor(row, row.DefaultCellStyle.ForeColor);
            }
        }

        private void SetApplicableCellForeColor(DataGridViewRow row, Color color)
        {
            // Only the last column is looked at, and it is changed only when bound to "ErrMsg";
            // otherwise the call does nothing.
            DataGridViewCell cell = row.Cells[row.DataGridView.ColumnCount - 1];

            if ( cell.OwningColumn.DataPropertyName == "ErrMsg" )
            {
                cell.Style.ForeColor = color;
            }
        }

        private void SetApplicableCellBackColor(DataGridViewRow row, Color color)
        {
            DataGridViewCell cell = row.Cells[row.DataGridView.ColumnCount - 1];

            if ( cell.OwningColumn.DataPropertyName == "ErrMsg" )
            {
                cell.Style.BackColor = color;
            }
        }

        /// <summary>
        /// Having a handler keeps the grid from showing its default error dialog, and errors are
        /// dropped here.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Sets the default client size and name with layout suspended.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "BugFreeAutoSizeForm";
            this.ResumeLayout(false);
        }
    }
}
