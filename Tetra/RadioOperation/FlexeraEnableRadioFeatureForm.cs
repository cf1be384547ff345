/*
 * Shows the radios held by a RadioInfoProvider in a grid, lets the user tick radios and pick
 * features per radio, and pairs the grid with a license-information control. Grid edits, provider
 * status changes, binding completion and the control's background-work events all lead to
 * UpdateControlsDependency. That method pushes per-feature counts of the selected radios to the
 * control, then recomputes which buttons are enabled. When the form closes, the selected radios
 * are copied into SelectRadioCpuIdList. A caller reads that list together with PowerOffRadio.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Tetra.UserOptions;
using BELVEVEX.ResourceManager;
using BELVEVEX.Utility;
using System.Drawing;
using Tetra.FeatureRepository;
using BELVEVEX.Base;
using BELVEVEX.Controls;
using Tetra.MemoryManagement;
using BELVEVEX.Gui;

namespace Tetra.RadioOperation {
    internal partial class FlexeraEnableRadioFeatureForm : BugFreeAutoSizeForm {
        private BELVEVEXHelpProviderCps helpProvider;
        /// <summary>
        /// Owns the radio list and its selection state. It is the one source every count and button
        /// rule reads. The designer's Dispose disposes it when the form is disposed with disposing
        /// true.
        /// </summary>
        private readonly RadioInfoProvider<SellFeatureRadioInfo> _infoProvider = new RadioInfoProvider<SellFeatureRadioInfo>();

        #region Constructor and Private Method

        /// <summary>
        /// The constructor creates a DataBindingGuiUpdateRegister and keeps no reference to it,
        /// which is the ignored result this suppression covers.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        public FlexeraEnableRadioFeatureForm() {
            InitializeComponent();

            // The field has no initializer and InitializeComponent does not set it, so this branch
            // runs during construction and attaches the help keyword to the form.
            if (helpProvider == null) {
                helpProvider = new BELVEVEXHelpProviderCps();
                helpProvider.SetHelpKeyword(this, "app0037004");
            }

            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            Icon = icon;

            //AOP
            new DataBindingGuiUpdateRegister<SellFeatureRadioInfo>(_infoProvider, _dataGridView);


            // Runs after InitializeComponent so the localized strings replace the designer's
            // default texts rather than being overwritten by them.
            InitializeFormText();
            // CellBeginEdit fills the feature drop-down per row, and the dirty-state handler
            // commits checkbox clicks at once. Because of that commit, CellValueChanged fires
            // while the box is still focused, not only when the user leaves the cell.
            _dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(_dataGridView_CellBeginEdit);
            _dataGridView.CurrentCellDirtyStateChanged += new EventHandler(_dataGridView_CurrentCellDirtyStateChanged);
            _dataGridView.CellValueChanged += new DataGridViewCellEventHandler(_dataGridView_CellValueChanged);
            _dataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(_dataGridView_DataBindingComplete);


            // The provider fills the same BindingSource the grid uses as DataSource. Its
            // UpdateStatusChanged event re-evaluates the buttons, since Apply, Select All and
            // Deselect All depend on IsUpdating.
            _infoProvider.BindingSource = _selectedResultBindingData;
            _infoProvider.UpdateStatusChanged += new EventHandler<EventArgs>(_infoProvider_UpdateStatusChanged);
        }

        private void InitializeFormText() {
            UpdateGUIElementStr(_dataGridView);

            _btnOk.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnOK_Name");
            _btnCancel.Text = ResourceServiceSingleton.LanguageResource().GetString("BUTTON_CANCEL");
            _colTEI.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_TEI");
            _colModelName.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_ModelName");
            _colRadioVersion.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_TerminalVersion");
            _applicationInfo.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_copy_radio_col_applicable");
            _colIsSelected.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_copy_radio_col_selected");
            _colSaleFeatures.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_FeaturePerRadio");

            licenseInformationGroupBox.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_LicenseInfoGroupBoxText");

            _btnSelAll.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnSelAll_Name");
            _btnUnselAll.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnUnSelAll_Name");
            _alignFeaturesBtn.Text = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_LicenseForm_AlignFeatures2FirstRadio");
            chbPowerOff.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_PowerOffOption");
            Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_TitleText");
        }

        /// <summary>
        /// Used for both the entitlement-load and initialize-complete events of the license
        /// control, so counts and buttons are refreshed after either finishes.
        /// </summary>
        private void EnableSellingFeatureControlBackgroundWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs eventArgs) {
            UpdateControlsDependency();
        }

        /// <summary>
        /// DoWork runs on a worker thread, so SetButtonStatus is marshalled to the UI thread
        /// through the Apply button. Invoke blocks until the status has been set.
        /// </summary>
        private void EnableSellingFeatureControlDowork(object sender, System.ComponentModel.DoWorkEventArgs eventArgs) {
            if (_btnOk.InvokeRequired) {
                _btnOk.Invoke(new SetButtonStatusCallBack(SetButtonStatus));
                return;
            }
            SetButtonStatus();
        }

        /// <summary>
        /// Column 0 is _colIsSelected, the first column added to the grid, so only selection
        /// changes trigger a recount here.
        /// </summary>
        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            int columnIndex = e.ColumnIndex;
            if (columnIndex == 0) {
                UpdateControlsDependency();
            }
        }

        /// <summary>
        /// A DataGridViewCheckBoxCell normally keeps its value uncommitted until the cell loses
        /// focus. Committing on the dirty flag pushes the tick to the bound radio straight away.
        /// </summary>
        private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            if (!(_dataGridView.CurrentCell is DataGridViewCheckBoxCell)) {
                return;
            }

            if (_dataGridView.IsCurrentCellDirty) {
                _dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void _infoProvider_UpdateStatusChanged(object sender, EventArgs e) {
            UpdateControlsDependency();
        }

        private void _dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            UpdateControlsDependency();
        }

        #endregion

        #region Implementations

        /// <summary>
        /// The counts reach the license control before SetButtonStatus reads its
        /// CanEnableStartButton.
        /// </summary>
        private void UpdateControlsDependency() {
            UpdateSelectedCount();
            SetButtonStatus();
        }

        /// <summary>
        /// Apply needs at least one selected radio, no provider update running, and the license
        /// control's approval. Select All and Deselect All need a non-empty list and no update.
        /// Align needs two or more selected radios: with only one there is nothing to copy to, so
        /// it stays disabled.
        /// </summary>
        private void SetButtonStatus() {
            bool canApply = false;
            int selectedCount = 0;
            foreach (var r in _infoProvider.RadioInfoList) {
                if (r.IsSelected == true) {
                    canApply = true;
                    selectedCount++;
                }
            }

            _btnOk.Enabled = canApply && !_infoProvider.IsUpdating && enableSellingFeatureProperties.CanEnableStartButton;
            _btnSelAll.Enabled = _infoProvider.RadioInfoList.Count > 0 && !_infoProvider.IsUpdating;
            _btnUnselAll.Enabled = _infoProvider.RadioInfoList.Count > 0 && !_infoProvider.IsUpdating;
            _alignFeaturesBtn.Enabled = selectedCount > 1;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Null until the form closes, then filled by UpdateSelectRadioCpuIdList.
        /// </summary>
        public IList<SellFeatureRadioInfo> SelectRadioCpuIdList { get; private set; }

        /// <summary>
        /// Reads the checkbox each time it is called, so it reflects the box's current state.
        /// </summary>
        public bool PowerOffRadio {
            get {
                return chbPowerOff.Checked;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Takes the selection snapshot whichever button closed the form, OK or Cancel. It then
        /// detaches two of the handlers attached in the Load handler.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            UpdateSelectRadioCpuIdList();
            enableSellingFeatureProperties.LoadEntitlementWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.EnableSellingFeatureControlBackgroundWorkerCompleted);
            enableSellingFeatureProperties.EnableSellingFeatureDoWork -= new System.ComponentModel.DoWorkEventHandler(this.EnableSellingFeatureControlDowork);
        }

        #endregion

        #region Help

        /// <summary>
        /// Counts, per feature name lowered with ToLowerInvariant, how many selected and applicable
        /// radios have that feature chosen. Example: A {"GPS","Voice"} and B {"gps"} are both
        /// selected and applicable, and C {"GPS"} is not selected. The result is gps=2 and voice=1.
        /// The provider list is copied before the loop starts.
        /// </summary>
        private void UpdateSelectedCount() {
            List<SellFeatureRadioInfo> radios = new List<SellFeatureRadioInfo>(_infoProvider.RadioInfoList);
            Dictionary<string, int> enableFeatureCount = new Dictionary<string, int>();
            foreach (SellFeatureRadioInfo info in radios) {
                if (info.Applicable && info.IsSelected) {
                    foreach (string featureName in info.SelectedFeatureNames) {
                        string lcFeatureName = featureName.ToLowerInvariant();
                        if (!enableFeatureCount.ContainsKey(lcFeatureName)) {
                            enableFeatureCount.Add(lcFeatureName, 0);
                        }
                        enableFeatureCount[lcFeatureName] = enableFeatureCount[lcFeatureName] + 1;
                    }
                }
            }
            enableSellingFeatureProperties.UpdateSelectedCount(enableFeatureCount);
        }

        /// <summary>
        /// Builds a fresh list on each call, keeping the provider's order.
        /// </summary>
        private void UpdateSelectRadioCpuIdList() {
            SelectRadioCpuIdList = new List<SellFeatureRadioInfo>();
            foreach (var r in _infoProvider.RadioInfoList) {
                if (r.IsSelected == true) {
                    SelectRadioCpuIdList.Add(r);
                }
            }
        }


        #endregion

        #region UI Region

        private void DisableButtonsWhileOperatingFNO() {
            _btnOk.Enabled = false;
        }

        private void EnableButtonsAfterOperatingFNO() {
            SetButtonStatus();
        }

        private delegate void SetButtonStatusCallBack();

        /// <summary>
        /// The handlers are attached before InitializeForm is called, so events it raises reach
        /// this form. The final SetButtonStatus sets the button states on first display.
        /// </summary>
        private void FlexeraEnableRadioFeatureForm_Load(System.Object sender, System.EventArgs e) {
            enableSellingFeatureProperties.LoadEntitlementWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.EnableSellingFeatureControlBackgroundWorkerCompleted);
            enableSellingFeatureProperties.EnableSellingFeatureInitializeCompleteHandler += new System.ComponentModel.RunWorkerCompletedEventHandler(this.EnableSellingFeatureControlBackgroundWorkerCompleted);
            enableSellingFeatureProperties.EnableSellingFeatureDoWork += new System.ComponentModel.DoWorkEventHandler(this.EnableSellingFeatureControlDowork);
            enableSellingFeatureProperties.FeatureGridViewReloadEventHandler += new EventHandler(OnFeatureGridviewReload);
            enableSellingFeatureProperties.InitializeForm(LicenseOptions.AutoLicenseMode, LicenseOptions.AutomaticEntitlementList, false, false);
            SetButtonStatus();
        }

        /// <summary>
        /// Refreshes only the feature counts; button states are left as they were.
        /// </summary>
        private void OnFeatureGridviewReload(object sender, EventArgs eventArgs) {
            UpdateSelectedCount();
        }


        private void _btnOk_Click(object sender, EventArgs e) {
            if (_infoProvider.IsUpdating) {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Makes each row's selection checkbox read-only when its radio is not applicable. Rows and
        /// provider entries are matched by index, and the loop stops at the end of the shorter
        /// list.
        /// </summary>
        private void _dataGridView_Paint(object sender, PaintEventArgs e) {
            int index = 0;
            foreach (DataGridViewRow row in _dataGridView.Rows) {
                if (index > _infoProvider.RadioInfoList.Count - 1) {
                    break;
                }
                _dataGridView[0, index].ReadOnly = !_infoProvider.RadioInfoList[index].Applicable;
                index++;
            }
        }

        /// <summary>
        /// Finds the feature column by its DataPropertyName, not its position. Just before editing
        /// starts, it loads that row's own feature choices into the drop-down. Features listed in
        /// HWNoSupportFeatures are disabled and given a hardware warning tooltip.
        /// </summary>
        private void _dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            if (_dataGridView.Columns[e.ColumnIndex].DataPropertyName == "SelectedFeatureString") {
                List<SellFeatureRadioInfo> radios = new List<SellFeatureRadioInfo>(_infoProvider.RadioInfoList);
                if (e.RowIndex > radios.Count - 1) {
                    return;
                }
                DataGridViewCheckBoxComboBoxExCell cell = (DataGridViewCheckBoxComboBoxExCell)_dataGridView[e.ColumnIndex, e.RowIndex];
                cell.DataSource = radios[e.RowIndex].SellFeatureChoices;
                if (radios[e.RowIndex].HWNoSupportFeatures != null && radios[e.RowIndex].HWNoSupportFeatures.Length > 0) {
                    string hwNoSupportToolTips = ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_FeatureNotSupportDueToHardwareConfig");
                    cell.SetItemsDisableStatus(radios[e.RowIndex].HWNoSupportFeatures);
                    foreach (var item in radios[e.RowIndex].HWNoSupportFeatures) {
                        cell.SetItemToolTip(item, hwNoSupportToolTips);
                    }
                }
            }
        }

        /// <summary>
        /// The provider changes the selection itself, so counts and buttons are refreshed here
        /// explicitly.
        /// </summary>
        private void _btnSelAll_Click(object sender, EventArgs e) {
            _infoProvider.SelectAllRadios();
            UpdateControlsDependency();
        }

        /// <summary>
        /// Same explicit refresh as Select All, after all radios are unselected.
        /// </summary>
        private void _btnUnselAll_Click(object sender, EventArgs e) {
            _infoProvider.UnselectAllRadios();
            UpdateControlsDependency();
        }
        #endregion

        /// <summary>
        /// The first selected radio in list order is the template. Each later selected radio with
        /// the same ModelType receives its SelectedFeatureString; radios of another model keep
        /// their features. Example: selected A(X), B(X), C(Y) gives B A's features, leaves C
        /// unchanged, and shows one warning after the loop.
        /// </summary>
        private void AlignFeaturesBtn_Click(object sender, EventArgs e) {
            SellFeatureRadioInfo firstSelectRow = null;
            bool isAlignFailed = false;
            foreach (SellFeatureRadioInfo row in _infoProvider.RadioInfoList) {
                if (!row.IsSelected) {
                    continue;
                }
                if (firstSelectRow != null) {
                    if (firstSelectRow.ModelType.Equals(row.ModelType)) {
                        row.SelectedFeatureString = firstSelectRow.SelectedFeatureString;
                    }
                    else {
                        isAlignFailed = true;
                    }
                }
                else {
                    firstSelectRow = row;
                }
            }
            if (isAlignFailed) {
                new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__RequestLicenseForm_Warn_Not_Align")).Show(this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
