/*
 * Shows the radios of type T that a RadioInfoProvider supplies, in a grid bound through the shared
 * BindingSource `_selectResultData`, so that the user can tick one radio before an operation
 * starts. Ticking a row in the check box column clears every other row, so the grid behaves like a
 * single choice. When the provider reports a change in update status, a ready radio may be ticked
 * automatically. The OK button is enabled only while some radio is ticked and the provider is not
 * updating. After the dialog closes, the caller reads the provider's list through
 * SelectedResultList.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BELVEVEX.Gui;
using Tetra.Functional.Util;
using BELVEVEX.TaskManager;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using System.Collections.ObjectModel;

namespace Tetra.RadioOperation
{
    public partial class RWSelectRadioDlg<T>:BugFreeAutoSizeForm where T : RadioInfoBase,new()
        {

        /// <summary>
        /// Re-entry guard for the CellValueChanged handler: clearing other rows' check boxes raises
        /// that event again, and this flag stops those nested calls from clearing rows in turn.
        /// </summary>
        private bool enterCellChange = false;
        private RadioInfoProvider<T> _infoProvider = new RadioInfoProvider<T>();

        public RWSelectRadioDlg()
            {
            InitializeComponent();            

            if (helpProvider == null)
            {
                helpProvider = new BELVEVEXHelpProviderCps();                
                helpProvider.SetHelpKeyword(this, "app0029001");
            }
            

            System.Drawing.Icon icon = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;

            // Localisation runs before the grid is bound and the handlers are attached, so it
            // changes the headers and captions only.
            UpdateGUIElementStr(_radioSelDataGridView);

            // The provider fills the grid through the designer's BindingSource, and the grid's
            // DataPropertyName values (IsSelected, ModelName, TEI and the others) must match
            // properties of T.
            _infoProvider.BindingSource = _selectResultData;
            _infoProvider.UpdateStatusChanged += _infoProvider_UpdateStatusChanged;
            _radioSelDataGridView.CellValueChanged += _radioSelDataGridView_CellValueChanged;
            _radioSelDataGridView.CurrentCellDirtyStateChanged += _radioSelDataGridView_CurrentCellDirtyStateChanged;
            // Mono never raises CurrentCellDirtyStateChanged, so a click on a check box commits its tick here.
            _radioSelDataGridView.CellContentClick += delegate { if (_radioSelDataGridView.CurrentCell is DataGridViewCheckBoxCell) _radioSelDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            _radioSelDataGridView.DataBindingComplete += _radioSelDataGridView_DataBindingComplete;
            // OK stays disabled until DataBindingComplete or a tick runs SetButtonStatus against
            // the bound data.
            _btnOK.Enabled = false;
        }

        void _radioSelDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            SetButtonStatus();
        }

        void _radioSelDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only check box edits are committed at once; text cells keep the grid's normal commit
            // on leaving the cell.
            if (!(_radioSelDataGridView.CurrentCell is DataGridViewCheckBoxCell)) return;
            if (_radioSelDataGridView.IsCurrentCellDirty)
            {
                // Committing here makes a tick raise CellValueChanged at once, instead of only
                // when the user leaves the cell.
                _radioSelDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        void _radioSelDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the "Selected" check box column, so edits in the read-only text columns
            // are ignored here.
            if (e.ColumnIndex != 0)
            {
                return;
            }
            if (!enterCellChange)
            {
                enterCellChange = true;
                DataGridViewCheckBoxCell cell = _radioSelDataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxCell;
                if (cell != null)
                {
                    // The value is compared as text, and any value other than true, such as an
                    // untick, clears no rows.
                    if (cell.Value.ToString() == true.ToString())
                    {
                        // Example: with row B ticked, ticking row C sets A and B to false. Each
                        // assignment raises this handler again, and the guard lets it only refresh
                        // the buttons.
                        foreach (DataGridViewRow row in _radioSelDataGridView.Rows)
                        {
                            if (row != _radioSelDataGridView.CurrentRow)
                            {
                                DataGridViewCheckBoxCell cell2 = _radioSelDataGridView[0, row.Index] as DataGridViewCheckBoxCell;
                                if (cell2 != null)
                                {
                                    cell2.Value = false;
                                }
                            }
                        }
                    }
                }
                enterCellChange = false;
            }
            // Runs on nested calls as well, so the OK button follows every change.
            SetButtonStatus();
        }

        /// <summary>
        /// Returns every radio held by the provider, ticked or not, so callers must filter on
        /// IsSelected themselves.
        /// </summary>
        public ReadOnlyCollection<T> SelectedResultList
        {
            get { return _infoProvider.RadioInfoList; }
        }

        public string CurrentDocCpuId
        {
            get;
            set;
        }

        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            for (int index = 0; index < gridView.Columns.Count; index++)
            {
                // The header is found by the designer's English text, so if the designer header
                // changes, this match no longer finds the column.
                if (gridView.Columns[index].HeaderText == "Applicable")
                {
                    gridView.Columns[index].HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnApplicable_Name");
                    break;
                }
            }
            this.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WritePhone_Dlg_Title");

            _btnOK.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnOK_Name");
            _btnCancel.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnCancel_Name");
        }


        private void SetButtonStatus()
        {
            bool hasSelect = false;
            foreach (T item in _infoProvider.RadioInfoList)
            {
                if (item.IsSelected)
                {
                    hasSelect = true;
                    break;
                }
            }
            // Example: a radio is ticked, but the provider is still updating, so OK stays disabled
            // until the next status change runs this method again.
            _btnOK.Enabled = hasSelect && !_infoProvider.IsUpdating;
        }

        /// <summary>
        /// When an update finishes and nothing is ticked, the first radio that is not updating and
        /// has no InitException is ticked. An existing choice is never overridden, but the OK
        /// button follows the end of the update (a row ticked while rows were still filled).
        /// </summary>
        private void _infoProvider_UpdateStatusChanged(object sender, EventArgs e)
        {
            bool isSelected = false;
            foreach (T item in _infoProvider.RadioInfoList)
            {
                if (item.IsSelected)
                {
                    isSelected = true;
                    break;
                }
            }
            if (isSelected)
            {
                SetButtonStatus();
                return;
            }
            foreach (T item in _infoProvider.RadioInfoList)
            {
                RadioInfoBase obj = item;
                if (!obj.IsUpdating && obj.InitException == null)
                {
                    obj.IsSelected = true;
                    break;
                }
            }
            SetButtonStatus();
        }

        private void _btnSelAll_Click(object sender, EventArgs e)
        {
            _infoProvider.SelectAllRadios();
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // Pressing OK while the provider is still updating does not set OK from this handler.
            if (!_infoProvider.IsUpdating)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
