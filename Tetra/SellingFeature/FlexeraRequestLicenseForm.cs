/*
 * Lets the user tick radios in a grid bound to the given list, keeps the per-feature counts of the
 * selling-feature panel in step with those ticks, and runs ActivationTask to produce the licence
 * file for the ticked, applicable radios. Grid edits, list changes and panel events lead to
 * UpdateSelectedCount, which ends in SetButtonStatus; the request button needs the panel's
 * approval, an idle task and at least one such radio. While the task is busy, Close is disabled
 * and closing refused; the completion handler reports per-radio failures, shows the results and
 * reloads the entitlements.
 */
namespace Tetra.SellingFeature
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BELVEVEX.Base;
    using BELVEVEX.ResourceManager;
    using Licensing.OfflineSupport;
    using Licensing.RequestSellingFeature;
    using Tetra.FeatureRepository.SellingFeatureUserControl;
    using Tetra.RadioOperation;
    using Tetra.UserOptions;

    /// <summary>
    /// Form for requesting the licence file of the radios of a radio list (the radio version of
    /// <see cref="FlexeraRequestApplicationLicenseForm"/>): each selected radio gets licences for
    /// its selected features from the loaded entitlements, bundled into one licence file.
    /// </summary>
    internal class FlexeraRequestLicenseForm : BugFreeAutoSizeForm
    {
        /// <summary>
        /// The caller's list; the grid writes its IsSelected flags directly, and its ListChanged
        /// drives the recounts.
        /// </summary>
        private readonly BindingList<RadioListItem> _radios;
        private readonly ActivationTask _activationTask;
        private readonly DataGridView _dataGridView = new DataGridView();
        private readonly EnableSellingFeatureProperties enableSellingFeatureProperties = new EnableSellingFeatureProperties();
        private readonly Button _btnRequestLicenseFile = new Button();
        private readonly Button _btnClose = new Button();
        private readonly SaveFileDialog saveLicenseZipDialog = new SaveFileDialog();

        public FlexeraRequestLicenseForm(BindingList<RadioListItem> radios)
        {
            IResourceService strings = ResourceServiceSingleton.LanguageResource();
            _radios = radios;
            Text = strings.GetString("__Functional_SellingFeature_RequestLicenseForm_TitleText");
            Icon = strings.GetIcon("Icon_App");
            Size = new Size(760, 520);

            _dataGridView.Dock = DockStyle.Fill;
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.AllowUserToAddRows = false;
            // The only editable column; AddTextColumn makes the others read-only.
            _dataGridView.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "IsSelected", HeaderText = strings.GetString("__profileFeature_copy_radio_col_selected") });
            AddTextColumn("DeviceID", "TEI");
            AddTextColumn("SerialNumber", strings.GetString("__Functional_SellingFeature_FeatureEnableForm_SerialNumber"));
            AddTextColumn("ModelName", strings.GetString("__Functional_SellingFeature_FeatureEnableForm_ModelName"));
            AddTextColumn("Version", strings.GetString("__Functional_SellingFeature_FeatureEnableForm_TerminalVersion"));
            AddTextColumn("SelectedFeatureString", strings.GetString("__Functional_SellingFeature_FeatureEnableForm_FeaturePerRadio"));
            // Empty header; the column shows each radio's error text.
            AddTextColumn("ErrMsg", string.Empty);
            _dataGridView.DataSource = _radios;
            _dataGridView.CurrentCellDirtyStateChanged += (sender, e) =>
            {
                // A checkbox edit is committed at once, so IsSelected changes and ListChanged
                // fires on the click rather than when the cell loses focus.
                if (_dataGridView.CurrentCell is DataGridViewCheckBoxCell && _dataGridView.IsCurrentCellDirty)
                {
                    _dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            _radios.ListChanged += (sender, e) => UpdateSelectedCount();

            enableSellingFeatureProperties.Dock = DockStyle.Bottom;
            enableSellingFeatureProperties.AutoSize = true;
            enableSellingFeatureProperties.EnableSellingFeatureInitializeCompleteHandler += (sender, e) => UpdateSelectedCount();
            enableSellingFeatureProperties.LoadEntitlementWorkerCompleted += (sender, e) => SetButtonStatus();
            enableSellingFeatureProperties.FeatureGridViewReloadEventHandler += (sender, e) => UpdateSelectedCount();

            _btnRequestLicenseFile.Text = strings.GetString("Requeset_SellingFeature_LicenseForm_RequestLicensFile");
            _btnRequestLicenseFile.AutoSize = true;
            _btnRequestLicenseFile.Click += RequestLicenseFilebtn_Click;
            _btnClose.Text = strings.GetString("__convertModelFrm_btnClose");
            _btnClose.Click += (sender, e) => Close();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { _btnClose, _btnRequestLicenseFile });
            Controls.AddRange(new Control[] { _dataGridView, enableSellingFeatureProperties, buttons });

            saveLicenseZipDialog.Filter = strings.GetString("Requeset_SellingFeature_FlexeraRequestLicenseForm_SaveLicenseZipFileDialog_Filter");
            // The extension is added when the user leaves it out.
            saveLicenseZipDialog.DefaultExt = "licx";
            saveLicenseZipDialog.AddExtension = true;

            _activationTask = new ActivationTask(activationTask_RunWorkerCompleted, activationTask_progressChanged);
            Load += (sender, e) =>
            {
                // Entitlement loading starts when the form loads; SetButtonStatus runs again when
                // the load worker completes.
                enableSellingFeatureProperties.InitializeForm(LicenseOptions.AutoLicenseMode, LicenseOptions.AutomaticEntitlementList, true, true);
                SetButtonStatus();
            };
        }

        private void AddTextColumn(string property, string header)
        {
            _dataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, ReadOnly = true });
        }

        /// <summary>
        /// Evaluated lazily, so every use sees the current ticks; a radio counts only when both
        /// ticked and Applicable.
        /// </summary>
        private IEnumerable<RadioListItem> SelectedRadios
        {
            get { return _radios.Where(radio => radio.IsSelected && radio.Applicable); }
        }

        private void SetButtonStatus()
        {
            // All three conditions must hold; Close uses the same busy flag that OnClosing checks.
            _btnRequestLicenseFile.Enabled = enableSellingFeatureProperties.CanEnableStartButton && !_activationTask.IsBusy && SelectedRadios.Any();
            _btnClose.Enabled = !_activationTask.IsBusy;
        }

        /// <summary>Counts, per licence server feature id, the selected radios asking for it.</summary>
        private void UpdateSelectedCount()
        {
            // Example: radio A asks for features 5 and 7, radio B for 5; the table becomes {5: 2,
            // 7: 1}. No selected radio gives an empty table.
            var selectedFeatureTable = new Dictionary<int, int>();
            foreach (int featureId in SelectedRadios.SelectMany(radio => radio.GetSelectedFeatureIdList().Keys))
            {
                int count;
                selectedFeatureTable.TryGetValue(featureId, out count);
                selectedFeatureTable[featureId] = count + 1;
            }
            enableSellingFeatureProperties.UpdateSelectedCount(selectedFeatureTable);
            SetButtonStatus();
        }

        private void RequestLicenseFilebtn_Click(object sender, EventArgs e)
        {
            // A shortfall only warns; Yes goes on with the request, No stops before the file
            // dialog.
            if (!enableSellingFeatureProperties.IsLicenseCountEnough)
            {
                CMsgDialog msgCheck = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_LicenseAvailableLessThanSelected"));
                if (msgCheck.Show(this, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }
            if (saveLicenseZipDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // ToList fixes the radio set now, so ticks changed during the run do not alter it;
            // every radio gets the same output file name.
            List<ActivationTaskParam> activationTaskParams = SelectedRadios.Select(radio => new ActivationTaskParam(radio, saveLicenseZipDialog.FileName)).ToList();
            enableSellingFeatureProperties.SetProgressbarStyle(ProgressBarStyle.Continuous);
            enableSellingFeatureProperties.DisplaySupportInformation(SupportInformationType.ActiveActivating, string.Empty, Color.Empty);
            _activationTask.RunWorkerAsync(activationTaskParams);
            SetButtonStatus();
        }

        private void activationTask_progressChanged(object sender, ProgressChangedEventArgs e)
        {
            enableSellingFeatureProperties.SetProgressBarValue(e.ProgressPercentage);
            // The bar value is always applied; text is shown only when the report carries a user
            // state.
            if (e.UserState != null)
            {
                enableSellingFeatureProperties.DisplaySupportInformation(e.UserState.ToString(), Color.Empty);
            }
        }

        /// <summary>Marks the radios that got no licence; shows the results when any radio got one.</summary>
        private void activationTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A missing or differently typed result becomes an empty list, so only the cleanup
                // below runs.
                List<ActivationTaskParam> results = e.Result as List<ActivationTaskParam> ?? new List<ActivationTaskParam>();
                // A radio counts as failed when no feature in its activation table is true; each
                // one is listed in red by TEI.
                foreach (ActivationTaskParam result in results.Where(result => !result.ActivationResultObj.FeatureActivationTable.ContainsValue(true)))
                {
                    enableSellingFeatureProperties.DisplaySupportInformation(SupportInformationType.FailedResult, result.TEI, Color.Red);
                }
                // The first radio with at least one true activation supplies the file name shown;
                // all results, failed ones included, go to the result dialog.
                ActivationTaskParam succeeded = results.FirstOrDefault(result => result.ActivationResultObj.FeatureActivationTable.ContainsValue(true));
                if (succeeded != null)
                {
                    enableSellingFeatureProperties.DisplaySupportInformation(SupportInformationType.SucceedDownloadLicenseZip, succeeded.SavingZipFileName, Color.Green);
                    using (ActivateFeatureResultForm resultForm = new ActivateFeatureResultForm(results))
                    {
                        resultForm.ShowDialog(this);
                    }
                }
                // Runs whether or not any radio succeeded.
                enableSellingFeatureProperties.RefreshLoadedEntitlement();
                enableSellingFeatureProperties.SetProgressBarValue(0);
            }
            finally
            {
                // In finally so the buttons are refreshed even if showing the results throws.
                SetButtonStatus();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = _activationTask.IsBusy;
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The task is created by this form and disposed with it.
                _activationTask.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
