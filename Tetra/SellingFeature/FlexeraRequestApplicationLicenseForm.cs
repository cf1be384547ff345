/*
 * Shows a grid of application license requests (host name, host ID, features), filled from files
 * the user picks or from a list handed to the constructor. The user ticks hosts, and a background
 * activation task saves a license file for the selected ones. An embedded entitlement-properties
 * control drives availability: constructor-supplied requests are loaded only after it reports
 * initialization complete, it receives per-feature selection counts, and it shows progress and
 * status. SetButtonStatus is the central refresh that restyles rows, counts selections and enables
 * controls from the control's CanEnableStartButton and the task's IsBusy. Grid edits, binding
 * completion, entitlement events and task completion all funnel back into it.
 */
namespace Tetra.SellingFeature
{
    using BELVEVEX.Base;
    using BELVEVEX.Controls;
    using BELVEVEX.ResourceManager;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Tetra.FeatureRepository;
    using Tetra.FeatureRepository.SellingFeatureUserControl;
    using Tetra.UserOptions;
    using System.Linq;
    using Licensing.OfflineSupport;
    using Licensing.RequestSellingFeature;
    using Tetra.RadioOperation;

    /// <summary>
    /// Form for loading application license requests and requesting their license file.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal class FlexeraRequestApplicationLicenseForm : BugFreeAutoSizeForm
    {
        private BELVEVEXHelpProviderCps _helpProvider;
        /// <summary>
        /// Created in the constructor with this form's completion and progress callbacks; its
        /// IsBusy flag gates every enable decision in SetButtonStatus and the confirmation in
        /// OnClosing.
        /// </summary>
        private ActivationTask _activationTask = null;
        /// <summary>
        /// Requests given to the constructor are held here and not shown until
        /// EnableSellingFeatureInitilizeCompleted passes them to LoadAppRequests.
        /// </summary>
        private BindingList<ApplicationRequestItem> _appRequestItems;
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewCheckBoxComboBoxColumn dataGridViewCheckBoxComboBoxColumn1;
        private DataGridView _dataGridView;
        private OpenFileDialog openRadiosFileDialog;
        private SaveFileDialog saveLicenseZipDialog;
        private GroupBox licenseInformationGroupBox;
        private EnableSellingFeatureProperties enableSellingFeatureProperties;
        private TableLayoutPanel tableLayoutPanel2;
        private Button _btnLoadRadios;
        private Button _btnClose;
        private Button _btnRequestLicenseFile;
        private DataGridViewCheckBoxColumn _colIsSelected;
        private DataGridViewTextBoxColumn _colModelName;
        private DataGridViewTextBoxColumn _colSerialNumber;
        private DataGridViewTextBoxColumn _colSaleFeatures;
        private DataGridViewTextBoxColumn FeatureID;
        private Button _btnSelAll;
        private Button _btnUnselAll;
        /// <summary>
        /// The grid's DataSource is this binding source, so edits and added rows go through its
        /// list; LoadedRadioListItems reads that list back.
        /// </summary>
        private BindingSource _appRequestListBindingSource = new BindingSource(new BindingList<ApplicationRequestItem>(), null);
        public BindingList<ApplicationRequestItem> LoadedRadioListItems
        {
            get
            {
                // The as-cast yields null if the source's DataSource is anything other than a
                // BindingList of requests; LoadAppRequests handles that by creating a new list.
                return _appRequestListBindingSource.DataSource as BindingList<ApplicationRequestItem>;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlexeraRequestApplicationLicenseForm" /> class.
        /// </summary>
        public FlexeraRequestApplicationLicenseForm(BindingList<ApplicationRequestItem> appRequestItems)
        {
            // Must run first, because every later step in the constructor touches controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            // The field has no initializer and is only assigned here, so this creates the help
            // provider once and binds the help keyword to the form.
            if (_helpProvider == null)
            {
                this._helpProvider = new BELVEVEXHelpProviderCps();
                this._helpProvider.SetHelpKeyword(this, "app0037005");
            }

            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;

            UpdateGUIElementStr(_dataGridView);
            InitFormItemTxt();

            // The grid is bound before the handlers are attached. A checkbox click is then
            // committed at once by the dirty-state handler, which raises CellValueChanged and
            // recomputes counts and buttons.
            _dataGridView.DataSource = _appRequestListBindingSource;
            _dataGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridView_CurrentCellDirtyStateChanged);
            _dataGridView.CellValueChanged += new DataGridViewCellEventHandler(dataGridView_CellValueChanged);
            _dataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dataGridView_DataBindingComplete);

            // Completion and progress come back to this form only through the two callbacks passed
            // here.
            _activationTask = new ActivationTask(activationTask_RunWorkerCompleted, activationTask_progressChanged);

            _appRequestListBindingSource.DataMemberChanged += new EventHandler(DataMemberChangedHandler);

            // Storing the list does not load it. Loading waits until the entitlement control
            // finishes initializing.
            _appRequestItems = appRequestItems;
        }

        private void DataMemberChangedHandler(object sender, EventArgs e)
        {
            SetButtonStatus();
        }

        private void InitFormItemTxt()
        {
            // The designer texts in InitializeComponent are only defaults; each caption here is
            // replaced by the localized string fetched by its key.
            _btnClose.Text = ResourceServiceSingleton.LanguageResource().GetString("__convertModelFrm_btnClose");
            _colModelName.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__Flexera_License_Request_Form_Host_Name");
            _colIsSelected.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_copy_radio_col_selected");
            _colSaleFeatures.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_FeatureEnableForm_FeaturePerRadio");
            _colSerialNumber.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__Flexera_License_Request_Form_Host_ID");
            _btnLoadRadios.Text = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_LicenseForm_LoadRadios");

            _btnRequestLicenseFile.Text = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_LicenseForm_RequestLicensFile");
            _btnSelAll.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnSelAll_Name");
            _btnUnselAll.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_BtnUnSelAll_Name");
            this.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_RequestAPPLicenseFormForm_TitleText");
            var openFileFilter = ResourceServiceSingleton.LanguageResource().GetString("Requeset_ApplicationLicense_FlexeraRequestLicenseForm_OpenOeSaveRadiosDialog_Filter");
            // A localized filter without a pipe character is not a valid dialog filter, so the XML
            // default is used instead.
            if (!openFileFilter.Contains("|"))
            {
                openFileFilter = "Application license request(*.xml)|*.xml";
            }
            openRadiosFileDialog.Filter = openFileFilter;
            // Unlike the open filter, the save filter and title are used exactly as the resource
            // returns them.
            saveLicenseZipDialog.Filter = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_FlexeraRequestLicenseForm_SaveLicenseZipFileDialog_Filter");
            saveLicenseZipDialog.Title = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_FlexeraRequestLicenseForm_SaveLicenseZipFileDialog_Title");
            saveLicenseZipDialog.AddExtension = true;
            // The license file gets the licx extension added when the user types a name without
            // one.
            saveLicenseZipDialog.DefaultExt = "licx";
        }

        /// <summary>
        /// The entitlement control's events are subscribed before InitializeForm is called, so
        /// completion events raised by its initialization reach this form.
        /// </summary>
        private void FlexeraRequestLicenseForm_Load(object sender, EventArgs e)
        {
            this.enableSellingFeatureProperties.LoadEntitlementWorkerCompleted +=
                new RunWorkerCompletedEventHandler(EnableSellingFeatureControlBackgroundWorkerCompleted);
            this.enableSellingFeatureProperties.EnableSellingFeatureDoWork +=
                new DoWorkEventHandler(EnableSellingFeatureControlDowork);
            this.enableSellingFeatureProperties.EnableSellingFeatureInitializeCompleteHandler +=
                new RunWorkerCompletedEventHandler(EnableSellingFeatureInitilizeCompleted);
            // When the control reloads its feature grid, the per-feature selection counts are
            // pushed to it again.
            this.enableSellingFeatureProperties.FeatureGridViewReloadEventHandler += OnFeatureGridviewReload;
            this.enableSellingFeatureProperties.InitializeForm(LicenseOptions.AutoLicenseMode, LicenseOptions.AutomaticEntitlementList, true, true);

            // Sets an initial enable state. Each later completion event from the entitlement
            // control refreshes it.
            SetButtonStatus();
        }

        private void OnFeatureGridviewReload(object sender, EventArgs eventArgs)
        {
            UpdateSelectedCount();
        }

        private void EnableSellingFeatureControlBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            // Re-evaluates the buttons after the control's entitlement-loading worker finishes,
            // since CanEnableStartButton may have changed.
            this.SetButtonStatus();
        }

        private void EnableSellingFeatureInitilizeCompleted(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            // Requests passed to the constructor are loaded only after the entitlement control
            // finishes initializing. Their rows then pick up the control's state, and the status
            // message is only shown once the control reports Initialized.
            LoadAppRequests(_appRequestItems);
            this.SetButtonStatus();
        }

        private void EnableSellingFeatureControlDowork(object sender, DoWorkEventArgs eventArgs)
        {
            if (_btnRequestLicenseFile.InvokeRequired)
            {
                // This handler can be raised off the UI thread, so the button refresh is
                // marshalled onto the thread that owns the button.
                _btnRequestLicenseFile.Invoke(new SetButtonStatusCallBack(SetButtonStatus));
            }
            else
            {
                SetButtonStatus();
            }
        }

        /// <summary>
        /// Load Radios Button Click.
        /// </summary>
        /// <param name="sender">The Arg</param>
        /// <param name="e">The Arg</param>
        private void LoadRadiosbtn_Click(object sender, EventArgs e)
        {
            // All chosen file names go to LoadFromFiles in one call, and the grid is only touched
            // after it returns.
            DialogResult dr = openRadiosFileDialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                try
                {
                    // If reading throws, nothing from this batch reaches the grid, because
                    // LoadAppRequests is never called for it.
                    var readyToAddListItem = ApplicationRequestItem.LoadFromFiles(openRadiosFileDialog.FileNames);
                    LoadAppRequests(readyToAddListItem);
                }
                catch
                {
                    // The failure is shown in red in the control's status area instead of a
                    // dialog, and the grid stays as it was.
                    this.enableSellingFeatureProperties.DisplaySupportInformation(SupportInformationType.RadiosFileFail, string.Empty, Color.Red);
                }
            }
        }

        /// <summary>
        /// Merges a batch in two passes, first sorting items into duplicates and accepted ones,
        /// then appending the accepted ones, so the failed-result dialog appears once at the end.
        /// Example: the grid holds "ABC" and the batch is "abc", "D", "d". "abc" fails against the
        /// grid, "D" is accepted, and "d" fails against "D". The list and each DeviceID must be
        /// non-null, since foreach and Equals throw on null.
        /// </summary>
        private void LoadAppRequests(BindingList<ApplicationRequestItem> appRequestItemList)
        {
            // Duplicates are ApplicationRequestItem objects, which are assignable to
            // LicenseRequestItem, the element type the failed-result dialog takes.
            var failedResultList = new List<LicenseRequestItem>();
            List<ApplicationRequestItem> ReadyToAddList = new List<ApplicationRequestItem>();
            foreach (var readyListItem in appRequestItemList)
            {
                // A host is a duplicate if its DeviceID matches, ignoring case, either an item
                // already accepted from this same batch or a row already in the grid. Duplicates
                // are not added and are listed in the failed-result dialog instead.
                var existLoadedItem = ReadyToAddList.Find(needAddItem => needAddItem.DeviceID.Equals(readyListItem.DeviceID, StringComparison.InvariantCultureIgnoreCase));
                // The grid list is copied so that Find can be used on it.
                var existItemInGrid = LoadedRadioListItems == null ? null : new List<ApplicationRequestItem>(LoadedRadioListItems).Find(loadedItem => loadedItem.DeviceID.Equals(readyListItem.DeviceID, StringComparison.InvariantCultureIgnoreCase));
                if (existLoadedItem != null || existItemInGrid != null)
                {
                    failedResultList.Add(readyListItem);
                }
                else
                {
                    ReadyToAddList.Add(readyListItem);
                }
            }
            foreach (var item in ReadyToAddList)
            {
                // The binding source holds a typed list from the start (so the grid binds its
                // columns before the first host comes); accepted items are appended to it.
                if (LoadedRadioListItems == null)
                {
                    _appRequestListBindingSource.DataSource = new BindingList<ApplicationRequestItem>(){item};
                }
                else
                {
                    // Adding to the BindingList raises ListChanged through the binding source, so
                    // the grid shows the new row at once.
                    LoadedRadioListItems.Add(item);
                }
            }
            if (failedResultList.Count > 0)
            {
                // The using block disposes the modal dialog after the user closes it.
                using (FailedResultForm failedResultForm =
                    new FailedResultForm(failedResultList, ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_CurrentCPSHostIdCombine")))
                {
                    failedResultForm.ShowDialog();
                }
            }

            if (enableSellingFeatureProperties.Initialized)
            {
                enableSellingFeatureProperties.DisplaySupportInformation(SupportInformationType.NormalInfo, string.Empty, Color.Empty);
            }

            // New rows change the selection totals, so the counts are pushed before the buttons
            // are re-evaluated.
            UpdateControlsDependency();
        }

        /// <summary>
        /// Returns false only when entitlements are short and the user answers No. A Yes answer
        /// lets the request go ahead anyway.
        /// </summary>
        private bool CheckLicenseCountEnough()
        {
            // The flag is read from the entitlement control, which has received the per-feature
            // counts from UpdateSelectedCount.
            if (!this.enableSellingFeatureProperties.IsLicenseCountEnough)
            {
                string format = ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_LicenseAvailableLessThanSelected");


                CMsgDialog msgCheck = new CMsgDialog(format);
                // The warning's owner is the workbench window, not this form.
                if (msgCheck.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Request LicenseFilebtn Click.
        /// </summary>
        /// <param name="sender">The Arg</param>
        /// <param name="e">The Arg</param>
       private void RequestLicenseFilebtn_Click(object sender, EventArgs e)
       {
           // The license check comes before the save dialog. Cancelling either one returns before
           // any parameter is built, so the task is not started and no control state changes.
           if (!CheckLicenseCountEnough())
           {
               return;
           }

           if (saveLicenseZipDialog.ShowDialog() != DialogResult.OK)
           {
               return;
           }

           // Each selected host gets this same chosen path as the place to save its license.
           string licenseDirectoryName = saveLicenseZipDialog.FileName;

           // Parse input.
           var activationTaskParams = new List<ActivationTaskParam>();

           // Selection is read from the bound items, not from grid cells. The dirty-state handler
           // commits each checkbox click at once, so IsSelected is already current.
           if (this._dataGridView.DataSource is BindingSource)
           {
               BindingList<ApplicationRequestItem> items =
                   (this._dataGridView.DataSource as BindingSource).DataSource as BindingList<ApplicationRequestItem>
                    ?? new BindingList<ApplicationRequestItem>();

               foreach (ApplicationRequestItem item in items)
               {
                   if (item.IsSelected)
                   {
                       // Each parameter pairs one selected item with the single chosen path.
                       var activationParam = new ActivationTaskParam(item, licenseDirectoryName);
                       activationTaskParams.Add(activationParam);
                   }
               }
           }

           // The bar is switched to continuous style, then set to the first step value before the
           // worker starts.
           enableSellingFeatureProperties.SetProgressbarStyle(ProgressBarStyle.Continuous);
           // The step is 100 divided by the number of selected hosts, capped at 5. Example: 4
           // hosts give 25, capped to 5; 40 hosts give 2. The button is only enabled when at least
           // one row is selected, so the count is above zero here.
           int perProgressGauge = 100 / activationTaskParams.Count > 5 ? 5 : 100 / activationTaskParams.Count;
           enableSellingFeatureProperties.SetProgressBarValue(perProgressGauge);
           enableSellingFeatureProperties.DisplaySupportInformation(SupportInformationType.ActiveActivating, string.Empty, Color.Empty);
           // The button is disabled at once so a second click cannot start the worker while it is
           // already busy. SetButtonStatus then reapplies the busy state to the other controls.
           _btnRequestLicenseFile.Enabled = false;
           // The parameter list goes to the worker. activationTask_RunWorkerCompleted expects the
           // same list type back as e.Result, and progress arrives through
           // activationTask_progressChanged.
           _activationTask.RunWorkerAsync(activationTaskParams);
           // Runs after RunWorkerAsync so it reads IsBusy for the started task and disables the
           // grid, the entitlement control and the load and select buttons.
           SetButtonStatus();
       }

        /// <summary>
        /// Close button click, then close the form.
        /// </summary>
        /// <param name="sender">sender source</param>
        /// <param name="e">event argument</param>
        private void Closebtn_Click(object sender, EventArgs e)
        {
            // Close goes through OnClosing, which can cancel it while activation is busy.
            this.Close();
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateControlsDependency();
        }

        /// <summary>
        /// Committing the edit at once makes CellValueChanged fire on the click itself rather than
        /// when the cell loses focus, so counts and buttons follow every tick.
        /// </summary>
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // End of edition on each click on column of checkbox
            if (!(this._dataGridView.CurrentCell is DataGridViewCheckBoxCell))
            {
                return;
            }

            if (this._dataGridView.IsCurrentCellDirty)
            {
                this._dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rows exist by the time binding completes, so row styling and counts can be applied
            // to them.
            UpdateControlsDependency();
        }

        /// <summary>
        /// While activation is running, closing needs confirmation. Yes disposes the task and No
        /// cancels the close. Event handlers are only detached on the idle path.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this._activationTask.IsBusy)
            {
                string format = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_FlexeraRequestLicenseForm_BusyInActivation_Attention");
                CMsgDialog msgCheck = new CMsgDialog(format);
                DialogResult result = msgCheck.Show(this, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    _activationTask.Dispose();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                this.enableSellingFeatureProperties.LoadEntitlementWorkerCompleted -=
                   new RunWorkerCompletedEventHandler(EnableSellingFeatureControlBackgroundWorkerCompleted);

                this.enableSellingFeatureProperties.EnableSellingFeatureDoWork -=
                    new DoWorkEventHandler(EnableSellingFeatureControlDowork);

                this.enableSellingFeatureProperties.EnableSellingFeatureInitializeCompleteHandler -=
                    new RunWorkerCompletedEventHandler(EnableSellingFeatureInitilizeCompleted);
            }
        }

        /// <summary>
        /// Shows the success message for the first result that activated at least one entitlement.
        /// Results that are null or have empty tables are skipped.
        /// </summary>
        private bool TryDisplaySuccess(List<ActivationTaskParam> activationResultList)
        {
            // Only the first qualifying result is reported. Example: results null, {1:false},
            // {2:true}, {3:true} show the success message with the third result's file name.
            foreach (ActivationTaskParam activationTaskParam in activationResultList)
            {
                ActivationResult activationResult = activationTaskParam.ActivationResultObj;
                if (activationResult == null || activationResult.FeatureActivationTable == null ||
                    activationResult.FeatureActivationTable.Count <= 0)
                    continue;
                // Any over the entries tests their bool values, the same check as
                // ContainsValue(true) in DisplayActivateResult, so both methods agree on whether a
                // host succeeded.
                if (activationResult.FeatureActivationTable.Any(activationEntitlement => activationEntitlement.Value))
                {
                    enableSellingFeatureProperties.DisplaySupportInformation(SupportInformationType.SucceedDownloadLicenseZip, 
                        activationTaskParam.SavingZipFileName, Color.Green);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Example: host X returns {1:true, 2:false} and host Y returns {1:false}. Y's TEI is
        /// reported as failed in red, X counts as a success, and the result form is shown with both
        /// hosts. The list must be non-null, since foreach throws on null.
        /// </summary>
        private void DisplayActivateResult(List<ActivationTaskParam> activationResultList)
        {
            foreach (var activationResult in activationResultList)
            {
                // A host is reported as failed only when none of its entitlements activated. The
                // success report appears if any host had at least one success.
                if (activationResult.ActivationResultObj == null ||
                    activationResult.ActivationResultObj.FeatureActivationTable == null ||
                    !activationResult.ActivationResultObj.FeatureActivationTable.ContainsValue(true))
                {
                    enableSellingFeatureProperties.DisplaySupportInformation(SupportInformationType.FailedResult,
                        activationResult.TEI, Color.Red);////Forum Issue: 301-00001222, failure shoud be marked RED color.
                }
            }//defect 00368: Pop up a success report form under the condition that one type entitlement be activiated successfully
            if (TryDisplaySuccess(activationResultList))
            {
                // The result form receives the whole list, failed hosts included, and is owned by
                // this form.
                using (ActivateFeatureResultForm ActivateResultForm = new ActivateFeatureResultForm(activationResultList))
                    ActivateResultForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Counts are pushed to the entitlement control first, and then the buttons are
        /// re-evaluated from its updated state.
        /// </summary>
        private void UpdateControlsDependency()
        {
            UpdateSelectedCount();

            SetButtonStatus();
        }

        /// <summary>
        /// Set the Button status.
        /// </summary>
        private void SetButtonStatus()
        {
            // Row lock-state runs first, so rows without features are unselected before the
            // selected count below is taken.
            this.SetRadioListDataGridViewStatus();

            // Counts rows whose bound item has IsSelected set. The request button is enabled only
            // when this count is above zero.
            int selCount = 0;
            if (this._dataGridView.DataSource is BindingSource)
            {
                BindingList<ApplicationRequestItem> items =
                    (this._dataGridView.DataSource as BindingSource).DataSource as BindingList<ApplicationRequestItem>
                    ?? new BindingList<ApplicationRequestItem>();

                foreach (var item in items)
                {
                    if (item.IsSelected)
                    {
                        selCount++;
                    }
                }

                // Select and deselect are only available when rows exist and no activation is
                // running.
                _btnSelAll.Enabled = items != null && items.Count > 0 && !_activationTask.IsBusy;
                _btnUnselAll.Enabled = items != null && items.Count > 0 && !_activationTask.IsBusy;
            }

            // The grid and the entitlement control are disabled while the task runs, so selections
            // and entitlements cannot change mid-activation.
            enableSellingFeatureProperties.Enabled = !_activationTask.IsBusy;
            _dataGridView.Enabled = !_activationTask.IsBusy;

            // This flag is always true, so license eligibility depends only on the conditions
            // around it.
            bool license = true;

            // Example: CanEnableStartButton is true, the task is idle and no row is ticked. Load
            // Radios is enabled and Request License File is not.
            _btnLoadRadios.Enabled = (this.enableSellingFeatureProperties.CanEnableStartButton)
                                     && !this._activationTask.IsBusy;

            _btnRequestLicenseFile.Enabled = (this.enableSellingFeatureProperties.CanEnableStartButton)
                                             && license && (selCount > 0) && !this._activationTask.IsBusy;
        }

        /// <summary>
        /// Cells are looked up by the column Names set in InitializeComponent. Renaming those
        /// columns breaks this method and both select handlers.
        /// </summary>
        private void SetRadioListDataGridViewStatus()
        {
            for (int i = 0; i < _dataGridView.Rows.Count; i++)
            {

                // This cell is bound to SelectedFeatureString, so an empty string or null means
                // the host carries no features.
                var value = _dataGridView.Rows[i].Cells["_colSaleFeatures"].Value;

                // A host with no feature text cannot be requested. Its row is forced to
                // unselected, made read-only and greyed out. The BackColor is only assigned when
                // it differs, so rows are not restyled on every refresh.
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    // Writing through the bound cell sets the row's item, so IsSelected is false
                    // before SetButtonStatus counts selections.
                    _dataGridView.Rows[i].Cells["_colIsSelected"].Value = false;
                    _dataGridView.Rows[i].Cells["_colIsSelected"].ReadOnly = true;

                    if (_dataGridView.Rows[i].DefaultCellStyle.BackColor != Color.Gray)
                    {
                        _dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.Gray;
                    }
                }
                else
                {
                    _dataGridView.Rows[i].Cells["_colIsSelected"].ReadOnly = false;

                    if (_dataGridView.Rows[i].DefaultCellStyle.BackColor != Color.White)
                    {
                        _dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a map from feature ID to the number of selected hosts requesting it. Example:
        /// hosts A{1,2} and B{2} give {1:1, 2:2}. The entitlement control compares this map with
        /// the entitlements still available.
        /// </summary>
        private void UpdateSelectedCount()
        {
            // Only the keys of SelectedFeatureIDs are counted; their bool values are ignored, so
            // an ID mapped to false still adds one.
            var selectedFeatureTable = new Dictionary<int, int>();
            if (this._dataGridView.DataSource is BindingSource)
            {
                BindingList<ApplicationRequestItem> items =
                    (this._dataGridView.DataSource as BindingSource).DataSource as BindingList<ApplicationRequestItem>
                    ?? new BindingList<ApplicationRequestItem>();

                foreach (var item in items)
                {
                    if (item.IsSelected)
                    {
                        Dictionary<int, bool> selectedFeatureIDs = item.SelectedFeatureIDs;
                        foreach (var selectedFeatureId in selectedFeatureIDs.Keys)
                        {
                            if (!selectedFeatureTable.ContainsKey(selectedFeatureId))
                            {
                                selectedFeatureTable.Add(selectedFeatureId, 0);
                            }
                            selectedFeatureTable[selectedFeatureId]++;
                        }
                    }
                }
            }
            // The map is sent even when empty, so after Deselect All the control sees no selected
            // features.
            enableSellingFeatureProperties.UpdateSelectedCount(selectedFeatureTable);
        }

        private void activationTask_progressChanged(object sender, ProgressChangedEventArgs progressChnageArgs)
        {
            // The percentage goes straight to the bar, and any UserState text is shown with the
            // default color.
            int progressValue = progressChnageArgs.ProgressPercentage;
            this.enableSellingFeatureProperties.SetProgressBarValue(progressValue);
            if (progressChnageArgs.UserState != null)
            {
                this.enableSellingFeatureProperties.DisplaySupportInformation(
                    progressChnageArgs.UserState.ToString(), Color.Empty);
            }
        }

        /// <summary>
        /// The finally block re-enables the controls even if showing the results throws.
        /// </summary>
        private void activationTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result throws if the worker ended with an error or was cancelled. If
                // the cast gives null, DisplayActivateResult throws in its loop. In both cases the
                // finally still runs SetButtonStatus.
                List<ActivationTaskParam> activationParam = e.Result as List<ActivationTaskParam>;

                DisplayActivateResult(activationParam);
                // Entitlements are reloaded after activation, and the bar is reset to zero.
                this.enableSellingFeatureProperties.RefreshLoadedEntitlement();
                this.enableSellingFeatureProperties.SetProgressBarValue(0);
            }
            finally
            {
                SetButtonStatus();
            }
        }

        /// <summary>
        /// Each value written raises CellValueChanged, which refreshes counts and buttons. The
        /// ReadOnly flags come from the last SetRadioListDataGridViewStatus pass.
        /// </summary>
        private void _btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _dataGridView.Rows.Count; i++)
            {
                // Read-only rows are the hosts without features, so Select All leaves them
                // unselected. Deselect All clears every row.
                if (! _dataGridView.Rows[i].Cells["_colIsSelected"].ReadOnly)
                {
                    _dataGridView.Rows[i].Cells["_colIsSelected"].Value = true;

                }
            }
        }

        /// <summary>
        /// Every row is cleared, read-only rows included; theirs are already false.
        /// </summary>
        private void _btnUnselAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _dataGridView.Rows.Count; i++)
            {
                _dataGridView.Rows[i].Cells["_colIsSelected"].Value = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The activation task is only disposed when the designer container exists. This
            // matches the designer's pattern for disposing components.
            if (disposing && components != null)
            {
                // The task is disposed together with the designer components. It may also have
                // been disposed already in OnClosing after a Yes answer.
                if (_activationTask != null)
                {
                    _activationTask.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the entitlement control in row 0, the grid in row 1 and the button panel in row
        /// 2. Column Names are the keys used for row lookups. Each DataPropertyName binds a grid
        /// column to an ApplicationRequestItem property, and the open-dialog filter set here is
        /// replaced in InitFormItemTxt.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.licenseInformationGroupBox = new GroupBox();
            this.enableSellingFeatureProperties = new EnableSellingFeatureProperties();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this._btnLoadRadios = new Button();
            this._btnSelAll = new Button();
            this._btnRequestLicenseFile = new Button();
            this._btnUnselAll = new Button();
            this._btnClose = new Button();
            this._dataGridView = new DataGridView();
            this._colIsSelected = new DataGridViewCheckBoxColumn();
            this._colModelName = new DataGridViewTextBoxColumn();
            this._colSerialNumber = new DataGridViewTextBoxColumn();
            this._colSaleFeatures = new DataGridViewTextBoxColumn();
            this.FeatureID = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxComboBoxColumn1 = new DataGridViewCheckBoxComboBoxColumn();
            this.openRadiosFileDialog = new OpenFileDialog();
            this.saveLicenseZipDialog = new SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.licenseInformationGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)this._dataGridView).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.licenseInformationGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._dataGridView, 0, 1);
            this.tableLayoutPanel1.Location = new Point(12, 9);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 46.94444F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 53.05556F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(649, 514);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // licenseInformationGroupBox
            // 
            this.licenseInformationGroupBox.Controls.Add(this.enableSellingFeatureProperties);
            this.licenseInformationGroupBox.Dock = DockStyle.Fill;
            this.licenseInformationGroupBox.Location = new Point(3, 3);
            this.licenseInformationGroupBox.Name = "licenseInformationGroupBox";
            this.licenseInformationGroupBox.Size = new Size(643, 201);
            this.licenseInformationGroupBox.TabIndex = 6;
            this.licenseInformationGroupBox.TabStop = false;
            this.licenseInformationGroupBox.Text = "Entitlement Properties";
            // 
            // enableSellingFeatureProperties
            // 
            this.enableSellingFeatureProperties.AutoSize = true;
            this.enableSellingFeatureProperties.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.enableSellingFeatureProperties.Dock = DockStyle.Fill;
            this.enableSellingFeatureProperties.FeatureReporitory = null;
            this.enableSellingFeatureProperties.Location = new Point(3, 16);
            this.enableSellingFeatureProperties.Margin = new Padding(0);
            this.enableSellingFeatureProperties.Name = "enableSellingFeatureProperties";
            this.enableSellingFeatureProperties.Size = new Size(637, 182);
            this.enableSellingFeatureProperties.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this._btnLoadRadios, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnSelAll, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this._btnRequestLicenseFile, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnUnselAll, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this._btnClose, 2, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 441);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(649, 73);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // _btnLoadRadios
            // 
            this._btnLoadRadios.Anchor = AnchorStyles.None;
            this._btnLoadRadios.AutoSize = true;
            this._btnLoadRadios.Location = new Point(35, 3);
            this._btnLoadRadios.Name = "_btnLoadRadios";
            this._btnLoadRadios.Size = new Size(145, 30);
            this._btnLoadRadios.TabIndex = 2;
            this._btnLoadRadios.Text = "_Load Radios";
            this._btnLoadRadios.UseVisualStyleBackColor = true;
            this._btnLoadRadios.Click += new EventHandler(this.LoadRadiosbtn_Click);
            // 
            // _btnSelAll
            // 
            this._btnSelAll.Anchor = AnchorStyles.None;
            this._btnSelAll.AutoSize = true;
            this._btnSelAll.Location = new Point(35, 39);
            this._btnSelAll.Name = "_btnSelAll";
            this._btnSelAll.Size = new Size(145, 30);
            this._btnSelAll.TabIndex = 2;
            this._btnSelAll.Text = "_Select All";
            this._btnSelAll.UseVisualStyleBackColor = true;
            this._btnSelAll.Click += new EventHandler(this._btnSelAll_Click);
            // 
            // _btnRequestLicenseFile
            // 
            this._btnRequestLicenseFile.Anchor = AnchorStyles.None;
            this._btnRequestLicenseFile.AutoSize = true;
            this._btnRequestLicenseFile.Enabled = false;
            this._btnRequestLicenseFile.Location = new Point(251, 3);
            this._btnRequestLicenseFile.Name = "_btnRequestLicenseFile";
            this._btnRequestLicenseFile.Size = new Size(145, 30);
            this._btnRequestLicenseFile.TabIndex = 3;
            this._btnRequestLicenseFile.Text = "_Request License File";
            this._btnRequestLicenseFile.UseVisualStyleBackColor = true;
            this._btnRequestLicenseFile.Click += new EventHandler(this.RequestLicenseFilebtn_Click);
            // 
            // _btnUnselAll
            // 
            this._btnUnselAll.Anchor = AnchorStyles.None;
            this._btnUnselAll.AutoSize = true;
            this._btnUnselAll.Location = new Point(251, 39);
            this._btnUnselAll.Name = "_btnUnselAll";
            this._btnUnselAll.Size = new Size(145, 30);
            this._btnUnselAll.TabIndex = 2;
            this._btnUnselAll.Text = "_Deselect All";
            this._btnUnselAll.UseVisualStyleBackColor = true;
            this._btnUnselAll.Click += new EventHandler(this._btnUnselAll_Click);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = AnchorStyles.None;
            this._btnClose.AutoSize = true;
            this._btnClose.DialogResult = DialogResult.Cancel;
            this._btnClose.Location = new Point(468, 3);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new Size(145, 30);
            this._btnClose.TabIndex = 1;
            this._btnClose.Text = "_Close";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new EventHandler(this.Closebtn_Click);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this._dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                this._colIsSelected,
                this._colModelName,
                this._colSerialNumber,
                this._colSaleFeatures,
                this.FeatureID
            });
            this._dataGridView.Location = new Point(3, 210);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.RowTemplate.Height = 24;
            this._dataGridView.Size = new Size(643, 228);
            this._dataGridView.TabIndex = 4;
            // 
            // _colIsSelected
            // 
            this._colIsSelected.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this._colIsSelected.DataPropertyName = "IsSelected";
            this._colIsSelected.FillWeight = 55F;
            this._colIsSelected.HeaderText = "Selected";
            this._colIsSelected.Name = "_colIsSelected";
            this._colIsSelected.Resizable = DataGridViewTriState.True;
            this._colIsSelected.Width = 55;
            // 
            // _colModelName
            // 
            this._colModelName.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._colModelName.DataPropertyName = "PCName";
            this._colModelName.HeaderText = "PC Name";
            this._colModelName.Name = "_colModelName";
            this._colModelName.ReadOnly = true;
            this._colModelName.Width = 77;
            // 
            // _colSerialNumber
            // 
            this._colSerialNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._colSerialNumber.DataPropertyName = "DeviceID";
            this._colSerialNumber.HeaderText = "Host ID";
            this._colSerialNumber.Name = "_colSerialNumber";
            this._colSerialNumber.ReadOnly = true;
            this._colSerialNumber.Width = 68;
            // 
            // _colSaleFeatures
            // 
            this._colSaleFeatures.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._colSaleFeatures.DataPropertyName = "SelectedFeatureString";
            this._colSaleFeatures.HeaderText = "Features";
            this._colSaleFeatures.Name = "_colSaleFeatures";
            this._colSaleFeatures.ReadOnly = true;
            this._colSaleFeatures.Resizable = DataGridViewTriState.True;
            this._colSaleFeatures.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // FeatureID
            // 
            this.FeatureID.DataPropertyName = "SelectedFeatureIDs";
            this.FeatureID.HeaderText = "Feature ID";
            this.FeatureID.Name = "FeatureID";
            this.FeatureID.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ModelName";
            this.dataGridViewTextBoxColumn1.HeaderText = "Model Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "TEI";
            this.dataGridViewTextBoxColumn2.HeaderText = "TEI";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "RadioVersion";
            this.dataGridViewTextBoxColumn3.HeaderText = "Radio Version";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewCheckBoxComboBoxColumn1
            // 
            this.dataGridViewCheckBoxComboBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewCheckBoxComboBoxColumn1.DataPropertyName = "SelLanString";
            this.dataGridViewCheckBoxComboBoxColumn1.HeaderText = "Language";
            this.dataGridViewCheckBoxComboBoxColumn1.Name = "dataGridViewCheckBoxComboBoxColumn1";
            this.dataGridViewCheckBoxComboBoxColumn1.Resizable = DataGridViewTriState.True;
            // 
            // openRadiosFileDialog
            // 
            this.openRadiosFileDialog.Filter = "RadioList files (*.csv)|*.csv";
            // 
            // FlexeraRequestApplicationLicenseForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(673, 532);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlexeraRequestApplicationLicenseForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Request Radio Selling Features License File";
            this.Load += new EventHandler(this.FlexeraRequestLicenseForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.licenseInformationGroupBox.ResumeLayout(false);
            this.licenseInformationGroupBox.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)this._dataGridView).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Parameterless, matching SetButtonStatus, so Invoke can run it on the thread that owns
        /// the button.
        /// </summary>
        private delegate void SetButtonStatusCallBack();
    }
}
