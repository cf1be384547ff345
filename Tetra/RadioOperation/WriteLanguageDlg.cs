/*
 * Shows the radios held by a RadioInfoProvider in a grid and lets the user pick which radios to
 * write and which languages each one gets. The constructor binds the provider to the grid's
 * binding source and wires the grid events. Once binding completes, each radio's PropertyChanged
 * is watched. While the align box is checked, a selection or language change runs SyncLanguage and
 * then UpdateEditStatus. These copy a prime transceiver's language to its selected paired devices
 * and lock their language cells. SetButtonStatus keeps the buttons disabled while the provider is
 * updating. After DialogResult.OK, the caller reads SelectedResultList, AlignChTr and PowerOff.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using BELVEVEX.Controls;

namespace Tetra.RadioOperation
{
    public partial class WriteLanguageDlg : BugFreeAutoSizeForm
    {
        /// <summary>
        /// Holds the rows shown in the grid; the designer part's Dispose disposes it and sets it to
        /// null.
        /// </summary>
        private RadioInfoProvider<WriteLanRadioInfo> _infoProvider = new RadioInfoProvider<WriteLanRadioInfo>();
        private BELVEVEX.Base.BELVEVEXHelpProviderCps helpProvider;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        public WriteLanguageDlg()
        {
            InitializeComponent();
            if (helpProvider == null)
            {
                helpProvider = new BELVEVEX.Base.BELVEVEXHelpProviderCps();
                helpProvider.SetHelpKeyword(this, "app0031001");
            }
            System.Drawing.Icon icon = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;

            // The register object is not kept in a field; it is created only for what its
            // constructor does with the provider and the grid.
            new DataBindingGuiUpdateRegister<WriteLanRadioInfo>(_infoProvider, _dataGridView);
            // Runs after InitializeComponent so that localized texts replace the designer's
            // English texts.
            UpdateGUIElementStr(_dataGridView);
            _dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(_dataGridView_CellBeginEdit);
            _dataGridView.CurrentCellDirtyStateChanged += new EventHandler(_dataGridView_CurrentCellDirtyStateChanged);
            _dataGridView.CellValueChanged+=new DataGridViewCellEventHandler(_dataGridView_CellValueChanged);
            _dataGridView.DataBindingComplete+=new DataGridViewBindingCompleteEventHandler(_dataGridView_DataBindingComplete);
            // The grid handlers are attached first, so any binding that this assignment triggers
            // already reaches _dataGridView_DataBindingComplete.
            _infoProvider.BindingSource = _selectedResultBindingData;
            _infoProvider.UpdateStatusChanged +=new EventHandler<EventArgs>(_infoProvider_UpdateStatusChanged);
            // Starts disabled until SetButtonStatus finds at least one selected radio.
            _btnOk.Enabled = false;
        }

        /// <summary>
        /// Returns the provider's whole list, unselected radios included, so callers must check
        /// IsSelected themselves.
        /// </summary>
        public ReadOnlyCollection<WriteLanRadioInfo> SelectedResultList
        {
            get { return _infoProvider.RadioInfoList; }
        }

        public bool AlignChTr
        {
            get { return _chkAlignChTr.Checked; }
        }

        public bool PowerOff
        {
            get { return _chkPowerOff.Checked; }
        }

        /// <summary>
        /// Columns are found by their designer header text, so changing "Languages" or "Applicable"
        /// in the designer would stop those headers from being localized.
        /// </summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            for (int index = 0; index < gridView.Columns.Count; index++)
            {
                if (gridView.Columns[index].HeaderText == "Languages")
                {
                    gridView.Columns[index].HeaderText = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnLanguage_Name");
                }
                else if (gridView.Columns[index].HeaderText == "Applicable")
                {
                    gridView.Columns[index].HeaderText = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ColumnApplicable_Name");
                }
            }

            this.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteLanguages_Dlg_Title");
            _btnOk.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnOK_Name");
            _btnSelAll.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnSelAll_Name");
            _btnUnselAll.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnUnSelAll_Name");
            _btnCancel.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnCancel_Name");
            _chkPowerOff.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Chk_PowerOff_Name");
            _chkAlignChTr.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_MigrationDlg_AlignCheckBox_Name");
            lbLanguagesWarning.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteLanguage_Warning");
        }

        #region data change
        private void _dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Just before a language cell opens, its choice list and forced items are loaded from
            // that row's radio, so each row offers its own languages; grid rows are assumed to
            // follow the list order.
            if (_dataGridView.Columns[e.ColumnIndex].DataPropertyName == "SelLanString")
            {
                List<WriteLanRadioInfo> radioInfoList = new List<WriteLanRadioInfo>(_infoProvider.RadioInfoList);

                // A row index past the end of the list, for example 3 in a list of 3, leaves the
                // cell with whatever source it already had.
                if (e.RowIndex > radioInfoList.Count - 1)
                {
                    return;
                }
                ((DataGridViewCheckBoxComboBoxCell)(DataGridViewCheckBoxComboBoxExCell)_dataGridView[e.ColumnIndex, e.RowIndex]).DataSource = radioInfoList[e.RowIndex].LanChoices;
                ((DataGridViewCheckBoxComboBoxExCell)_dataGridView[e.ColumnIndex, e.RowIndex]).ForceCheckItems = radioInfoList[e.RowIndex].MandatoryLanguage;
            }
        }
         
        private void _btnOk_Click(object sender, EventArgs e)
        {
            // Even if the button is still enabled, the dialog does not close while the provider is
            // updating.
            if (!_infoProvider.IsUpdating)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void _infoProvider_UpdateStatusChanged(object sender, EventArgs e)
        {
            SetButtonStatus();
        }

        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 0, the selection checkbox, can change which buttons should be enabled.
            if (e.ColumnIndex != 0)
            {
                return;
            }
            SetButtonStatus();
        }

        private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Checkbox edits are committed at once, so the bound IsSelected and CellValueChanged
            // update on the click instead of when the cell loses focus.
            if (!(_dataGridView.CurrentCell is DataGridViewCheckBoxCell))
            {
                return;
            }
            if (_dataGridView.IsCurrentCellDirty)
            {
                _dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void _dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each radio's PropertyChanged feeds info_PropertyChanged, which is what drives
            // alignment while the dialog is open.
            for (int i = 0; i < _infoProvider.RadioInfoList.Count; i++)
            {
                _infoProvider.RadioInfoList[i].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(info_PropertyChanged);
            }
            SetButtonStatus();
        }

        private void info_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            WriteLanRadioInfo info = sender as WriteLanRadioInfo;
            // Reacts to a language change only on a selected radio, but to any selection change;
            // when AlignChTr is off, nothing happens here.
            if ((info.IsSelected && e.PropertyName == "SelLanString") || e.PropertyName == "IsSelected")
            {
                if (AlignChTr)
                {
                    SyncLanguage(info);
                    UpdateEditStatus();
                }
            }
        }

        #endregion

        /// <summary>
        /// For example, with two unselected radios and no update running, OK is disabled and both
        /// select buttons are enabled; with an empty list, all three are disabled.
        /// </summary>
        private void SetButtonStatus()
        {
            bool hasDataSelected = false;
            foreach (var info in _infoProvider.RadioInfoList)
            {
                if (info.IsSelected)
                {
                    hasDataSelected = true;
                    break;
                }
            }
            _btnOk.Enabled = hasDataSelected && !_infoProvider.IsUpdating;
            _btnSelAll.Enabled = _infoProvider.RadioInfoList.Count > 0 && !_infoProvider.IsUpdating;
            _btnUnselAll.Enabled = _infoProvider.RadioInfoList.Count > 0 && !_infoProvider.IsUpdating;
        }

        private void _btnSelAll_Click(object sender, EventArgs e)
        {
            // The grid is updated through the provider; CellValueChanged and PropertyChanged then
            // refresh the buttons and the alignment.
            _infoProvider.SelectAllRadios();
        }

        private void _btnUnselAll_Click(object sender, EventArgs e)
        {
            _infoProvider.UnselectAllRadios();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Turning alignment on pushes the prime languages to every selected radio; in both
            // cases UpdateEditStatus then relocks or unlocks the cells.
            if (AlignChTr)
            {
                for (int i = 0; i < _infoProvider.RadioInfoList.Count; i++)
                {
                    WriteLanRadioInfo info = _infoProvider.RadioInfoList[i];
                    if (info.IsSelected)
                    {
                        SyncLanguage(info);
                    }
                }
            }
            UpdateEditStatus();
        }

        /// <summary>
        /// Example with alignment on: a selected non-prime row whose selected prime has a language
        /// becomes read-only and grey. If the prime's language is empty, the row stays editable and
        /// UnAlign is called. Rows with no pair list are left as they are; with alignment off,
        /// every row is unlocked and unaligned.
        /// </summary>
        private void UpdateEditStatus()
        {
            for (int row = 0; row < _infoProvider.RadioInfoList.Count; row++)
            {
                WriteLanRadioInfo info = _infoProvider.RadioInfoList[row];
                if (AlignChTr)
                {
                    if (info.PairInfoList != null && info.PairInfoList.Count >= 1)
                    {
                        if (info.IsSelected && info.PrimeTrSelected && (!info.IsPrime))
                        {
                            if (!string.IsNullOrEmpty((info.PrimeTrInfo as WriteLanRadioInfo).SelLanString))
                            {
                                // The cell is looked up by column name and by row index, which
                                // must match the list order.
                                DisableCell(_dataGridView[_colLanguages.Name, row], true);
                            }
                            else
                            {
                                DisableCell(_dataGridView[_colLanguages.Name, row], false);
                                info.UnAlign();
                            }
                        }
                        else
                        {
                            DisableCell(_dataGridView[_colLanguages.Name, row], false);
                            info.UnAlign();
                        }
                    }
                    else
                    {
                        ; //no pair defined, so leave it editable
                    }
                }
                else
                {
                    DisableCell(_dataGridView[_colLanguages.Name, row], false);
                    info.UnAlign();
                }
            }
        }

        private void DoAlignLangauge(WriteLanRadioInfo languageInfo)
        {
            // Copies the prime's language and records the prime's display name through Align; an
            // empty prime language leaves the row untouched.
            WriteLanRadioInfo primeInfo = languageInfo.PrimeTrInfo as WriteLanRadioInfo;
            if (string.IsNullOrEmpty(primeInfo.SelLanString))
            {
                return;
            }
            languageInfo.Align(primeInfo.RadioDisplayName);
            languageInfo.SelLanString = primeInfo.SelLanString;
        }

        /// <summary>
        /// A prime pushes its language to each selected paired device, whether or not that device
        /// is already aligned.
        /// </summary>
        private void InCaseOfPrimeTransceiver(WriteLanRadioInfo primeInfo)
        {
            if (primeInfo.PairInfoList != null)
            {
                foreach (var info in primeInfo.PairInfoList)
                {
                    WriteLanRadioInfo otherInfo = info as WriteLanRadioInfo;
                    if (otherInfo.IsSelected)
                    {
                        DoAlignLangauge(otherInfo);
                    }
                }
            }
        }

        private void InCaseOfOtherDevice(WriteLanRadioInfo radioInfo)
        {
            // A non-prime device pulls the language only while it is not aligned; later changes on
            // its prime reach it through InCaseOfPrimeTransceiver.
            if (!radioInfo.Aligned)
            {
                DoAlignLangauge(radioInfo);
            }
        }

        private void SyncLanguage(WriteLanRadioInfo languageRadioInfo)
        {
            // A null radio, or one whose prime transceiver is not selected, is left unchanged.
            if (languageRadioInfo == null)
            {
                return;
            }
            if (!languageRadioInfo.PrimeTrSelected)
            {
                return;
            }

            try
            {
                if (languageRadioInfo.IsPrime)
                {
                    InCaseOfPrimeTransceiver(languageRadioInfo);
                }
                else
                {
                    InCaseOfOtherDevice(languageRadioInfo);
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, keeping its stack trace.
                throw;
            }
        }

        private void DisableCell(DataGridViewCell cell, bool disable)
        {
            // Does nothing when the cell is already in the requested state, so the colour is not
            // reset on every pass.
            if (cell.ReadOnly == disable)
            {
                return;
            }

            if (disable)
            {
                cell.ReadOnly = true;
                cell.Style.ForeColor = System.Drawing.SystemColors.GrayText;
            }
            else
            {
                cell.ReadOnly = false;
                // Takes the text colour from the cell to the left. For the languages column, at
                // index 6, that is the terminal version cell, so the languages column must never
                // be first.
                cell.Style.ForeColor = _dataGridView[cell.ColumnIndex - 1, cell.RowIndex].Style.ForeColor; 
            }
        }

    }
}
