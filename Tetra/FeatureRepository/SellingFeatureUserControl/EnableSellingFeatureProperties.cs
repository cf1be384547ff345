/*
 * Lets the user or caller name entitlement ids, asks the licence server in the background what
 * feature counts they hold, and shows per feature the summed available count beside the count
 * selected elsewhere. InitializeForm, the load button and RefreshLoadedEntitlement all go through
 * LoadEntitlements. That method starts the worker, whose DoWork sums the counts off the UI thread.
 * RunWorkerCompleted then replaces availableCounts, passes the ids to the feature repository,
 * writes the status line, rebuilds the grid and raises the initialize or later-load event.
 * UpdateSelectedCount only replaces selectedCounts and rebuilds the grid. Because the completion
 * handler reads entitlementIds, a load is never started while another runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager.Helper;
using CommonError;
using commonLicensing;
using Pritatro.Common.CustomException;
using Pritatro.Common.LogUtility;

namespace Tetra.FeatureRepository.SellingFeatureUserControl
{
    /// <summary>
    /// The entitlement part of the selling-feature licence dialogs: the entitlement ids to use,
    /// the features with the counts the licence server still has for them and the counts the
    /// dialog has selected, a progress bar and a status line. Entitlements are asked from the
    /// licence server in the background.
    /// </summary>
    public class EnableSellingFeatureProperties : UserControl
    {
        #region Fields

        private const string SupportInformationKeyPrefix = "__SellingFeature_SupportInformation_";

        private readonly Label lbEntitlementID = new Label();
        private readonly EntitlementIDTextBox tbEntitlementID = new EntitlementIDTextBox();
        private readonly Button btnLoadEntitlement = new Button();
        private readonly DataGridView featureGridView = new DataGridView();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Label lbSupportInformation = new Label();
        private readonly BackgroundWorker loadEntitlementWorker = new BackgroundWorker();

        /// <summary>
        /// Keyed by whatever feature key the server returned (id or name), case-insensitively;
        /// replaced as a whole after each successful load.
        /// </summary>
        private readonly Dictionary<string, int> availableCounts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Keyed by the repository feature ID when the caller's key matched a feature, otherwise by
        /// the caller's raw key.
        /// </summary>
        private readonly Dictionary<string, int> selectedCounts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Ids of the latest load, without duplicates; the load button appends to them, so loads
        /// accumulate ids.
        /// </summary>
        private List<string> entitlementIds = new List<string>();
        private bool listAllFeatures;

        #endregion

        #region Events

        /// <summary>Raised on the worker thread while entitlements are loaded.</summary>
        public event DoWorkEventHandler EnableSellingFeatureDoWork;

        /// <summary>Raised when the first loading of entitlements (from InitializeForm) is done.</summary>
        public event RunWorkerCompletedEventHandler EnableSellingFeatureInitializeCompleteHandler;

        /// <summary>Raised when a later loading of entitlements is done.</summary>
        public event RunWorkerCompletedEventHandler LoadEntitlementWorkerCompleted;

        /// <summary>Raised when the feature grid was filled again.</summary>
        public event EventHandler FeatureGridViewReloadEventHandler;

        #endregion

        #region Constructors

        public EnableSellingFeatureProperties()
        {
            IResourceService strings = ResourceServiceSingleton.LanguageResource();
            lbEntitlementID.Text = strings.GetString("__UserOption_License_Entitlement_ID");
            lbEntitlementID.AutoSize = true;
            tbEntitlementID.Width = 300;
            btnLoadEntitlement.Text = strings.GetString("__SellingFeature_LoadEntitlement");
            // Typed ids are added to the current ones: with ["A"] loaded and "B, a" typed, the
            // list ["A","B","a"] becomes ["A","B"] after the case-insensitive Distinct in
            // LoadEntitlements.
            btnLoadEntitlement.Click += (sender, e) => LoadEntitlements(entitlementIds.Concat(SplitIds(tbEntitlementID.Text)).ToList());

            featureGridView.AllowUserToAddRows = false;
            featureGridView.ReadOnly = true;
            featureGridView.RowHeadersVisible = false;
            featureGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            featureGridView.Height = 100;
            featureGridView.Columns.Add("Feature", strings.GetString("Requeset_Application_License_Result_Col_FeatureID"));
            featureGridView.Columns.Add("Available", strings.GetString("__SellingFeature_Col_Available"));
            featureGridView.Columns.Add("Selected", strings.GetString("__SellingFeature_Col_Selected"));

            FlowLayoutPanel entitlementPanel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Top };
            entitlementPanel.Controls.AddRange(new Control[] { lbEntitlementID, tbEntitlementID, btnLoadEntitlement });
            featureGridView.Dock = DockStyle.Top;
            progressBar.Dock = DockStyle.Top;
            lbSupportInformation.Dock = DockStyle.Top;
            lbSupportInformation.AutoSize = true;
            // With DockStyle.Top the last control in the collection docks topmost, so on screen
            // the order is the entitlement panel, grid, progress bar, then status line.
            Controls.AddRange(new Control[] { lbSupportInformation, progressBar, featureGridView, entitlementPanel });

            loadEntitlementWorker.DoWork += LoadEntitlementWorker_DoWork;
            loadEntitlementWorker.RunWorkerCompleted += LoadEntitlementWorker_RunWorkerCompleted;
        }

        #endregion

        #region Properties

        /// <summary>The features shown; null means the repository of this CPS.</summary>
        public ISellFeatureRepository FeatureReporitory { get; set; }

        /// <summary>True once the entitlements of InitializeForm are loaded.</summary>
        public bool Initialized { get; private set; }

        /// <summary>True when the server still has every selected count.</summary>
        public bool IsLicenseCountEnough
        {
            // An empty selection gives true; unmatched selected keys are checked too, against
            // availableCounts directly.
            get { return selectedCounts.All(selected => AvailableCount(selected.Key) >= selected.Value); }
        }

        /// <summary>True when entitlements are loaded and no loading is going on.</summary>
        public bool CanEnableStartButton
        {
            // The count is that of the repository's loaded list, which is only updated by a
            // successful completion, not of entitlementIds.
            get { return Initialized && !loadEntitlementWorker.IsBusy && FlexeraFeatureRepository.Repository.LoadedEntitlementList.Count > 0; }
        }

        private IEnumerable<SellFeatureItem> Features
        {
            // Read on every access, so setting FeatureReporitory takes effect at the next grid
            // reload.
            get { return (FeatureReporitory ?? SellFeatureRepositoryFactory.GetSellFeatureRepository()).Items; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts loading entitlements. In automatic licence mode those of
        /// <paramref name="automaticEntitlementList"/>, and the entitlement input is shown only
        /// with <paramref name="allowEntitlementInput"/>; otherwise the user enters them. With
        /// <paramref name="listAllFeatures"/> every feature is listed, else only those the
        /// entitlements have.
        /// </summary>
        public void InitializeForm(bool autoLicenseMode, List<string> automaticEntitlementList, bool allowEntitlementInput, bool listAllFeatures)
        {
            // Stored before the load so the grid rebuilt on completion uses the new setting.
            this.listAllFeatures = listAllFeatures;
            bool showInput = !autoLicenseMode || allowEntitlementInput;
            lbEntitlementID.Visible = tbEntitlementID.Visible = btnLoadEntitlement.Visible = showInput;
            // Reset so the coming completion raises the initialize event rather than the
            // later-load event.
            Initialized = false;
            // Outside automatic mode the load runs with no ids, so it completes at once with no
            // counts and still marks the control initialized.
            LoadEntitlements(autoLicenseMode && automaticEntitlementList != null ? automaticEntitlementList : new List<string>());
        }

        /// <summary>Asks the licence server again for the counts of the loaded entitlements.</summary>
        public void RefreshLoadedEntitlement()
        {
            FlexeraFeatureRepository.Repository.RefreshLoadedEntitlement();
            LoadEntitlements(FlexeraFeatureRepository.Repository.LoadedEntitlementList);
        }

        /// <summary>Selected counts by the licence server's feature id.</summary>
        public void UpdateSelectedCount(Dictionary<int, int> selectedFeatureTable)
        {
            // Unknown server ids fall back to their decimal text, e.g. 17 becomes "17".
            UpdateSelectedCount(selectedFeatureTable.ToDictionary(
                selected => FlexeraFeatureRepository.Repository.GetCPSFeatureIDByiTMId(selected.Key) ?? selected.Key.ToString(),
                selected => selected.Value));
        }

        /// <summary>Selected counts by feature id or name (any case).</summary>
        public void UpdateSelectedCount(Dictionary<string, int> selectedFeatureTable)
        {
            selectedCounts.Clear();
            foreach (KeyValuePair<string, int> selected in selectedFeatureTable)
            {
                SellFeatureItem feature = Features.FirstOrDefault(item => string.Equals(item.ID, selected.Key, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Name, selected.Key, StringComparison.OrdinalIgnoreCase));
                // Storing under feature.ID lets ReloadFeatureGrid find the count, since it looks
                // selected counts up by ID.
                selectedCounts[feature == null ? selected.Key : feature.ID] = selected.Value;
            }
            // No reload event here; only completed loads raise it.
            ReloadFeatureGrid(false);
        }

        public void DisplaySupportInformation(SupportInformationType type, string text, Color color)
        {
            // The language text for the type is a format string, and text fills its {0}.
            DisplaySupportInformation(string.Format(ResourceServiceSingleton.LanguageResource().GetString(SupportInformationKeyPrefix + type), text), color);
        }

        public void DisplaySupportInformation(string text, Color color)
        {
            lbSupportInformation.Text = text;
            // Color.Empty means the control's own text colour; the completion handler uses it when
            // nothing was refused.
            lbSupportInformation.ForeColor = color.IsEmpty ? ForeColor : color;
        }

        public void SetProgressbarStyle(ProgressBarStyle style)
        {
            progressBar.Style = style;
        }

        public void SetProgressBarValue(int value)
        {
            // Clamped into the bar's range: with 0..100, 150 gives 100 and -5 gives 0.
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value));
        }

        private static IEnumerable<string> SplitIds(string text)
        {
            // Null gives no ids; "A;;B" gives A and B, since empty parts are dropped.
            return (text ?? string.Empty).Split(new[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void LoadEntitlements(List<string> ids)
        {
            // A call while loading is dropped, not queued.
            if (loadEntitlementWorker.IsBusy)
            {
                return;
            }
            entitlementIds = ids.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            progressBar.Style = ProgressBarStyle.Marquee;
            loadEntitlementWorker.RunWorkerAsync(entitlementIds);
        }

        /// <summary>Adds up the counts the server has for each entitlement; the refused ones are the result.</summary>
        private void LoadEntitlementWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Subscribers run on the worker thread before any server call; a Result they set is
            // overwritten at the end.
            DoWorkEventHandler handler = EnableSellingFeatureDoWork;
            if (handler != null)
            {
                handler(this, e);
            }
            Dictionary<string, int> counts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            List<string> refused = new List<string>();
            foreach (string id in (List<string>)e.Argument)
            {
                try
                {
                    foreach (KeyValuePair<string, int> feature in TetraLicenseInterfaceSingleton.GetEntitlementFeatures(id))
                    {
                        int count;
                        // TryGetValue leaves count at 0 for a new key, so counts add up across
                        // entitlements: X:2 from A and X:3 from B give X:5.
                        counts.TryGetValue(feature.Key, out count);
                        counts[feature.Key] = count + feature.Value;
                    }
                }
                catch (CommonException ex)
                {
                    // Only CommonException is caught per id; any other exception ends the work and
                    // reaches the completion handler as e.Error.
                    LogManager.GetLogger("Feature_Logger").Error(ex, "Entitlement {0} was refused", id);
                    // Kept as "id: ErrorCode" for the status line.
                    refused.Add(id + ": " + ex.ErrorCode);
                }
            }
            e.Result = Tuple.Create(counts, refused);
        }

        private void LoadEntitlementWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Style = ProgressBarStyle.Continuous;
            // On failure the old available counts and the repository stay as they were, but the
            // grid is still rebuilt and the control still becomes initialized.
            if (e.Error != null)
            {
                LogManager.GetLogger("Exp_Logger").Error(e.Error, "Loading entitlements failed");
                DisplaySupportInformation(e.Error.Message, Color.Red);
            }
            else
            {
                var loaded = (Tuple<Dictionary<string, int>, List<string>>)e.Result;
                availableCounts.Clear();
                foreach (KeyValuePair<string, int> count in loaded.Item1)
                {
                    availableCounts[count.Key] = count.Value;
                }
                // All ids of the load are passed, including those refused.
                FlexeraFeatureRepository.Repository.LoadEntitlements(entitlementIds);
                // Refusals are joined with "; " into the message's {0} and turn it red.
                DisplaySupportInformation(SupportInformationType.NormalInfo, string.Join("; ", loaded.Item2), loaded.Item2.Count > 0 ? Color.Red : Color.Empty);
            }
            ReloadFeatureGrid(true);
            // Taken before Initialized is set, so only the first completion after InitializeForm
            // raises the initialize event.
            bool first = !Initialized;
            Initialized = true;
            RunWorkerCompletedEventHandler handler = first ? EnableSellingFeatureInitializeCompleteHandler : LoadEntitlementWorkerCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>Available counts are those the server gave under the feature's id or name.</summary>
        private int AvailableCount(string featureId)
        {
            // Matched by exact ID here, unlike the case-insensitive ID-or-name match of
            // UpdateSelectedCount.
            SellFeatureItem feature = Features.FirstOrDefault(item => item.ID == featureId);
            int byId, byName = 0;
            availableCounts.TryGetValue(featureId, out byId);
            // The name is skipped when it equals the ID, otherwise the same count would be added
            // twice. With ID "F1", name "Voice" and counts {"F1":2,"voice":1}, the result is 3.
            if (feature != null && feature.Name != feature.ID)
            {
                availableCounts.TryGetValue(feature.Name, out byName);
            }
            return byId + byName;
        }

        private void ReloadFeatureGrid(bool notify)
        {
            // Rows are rebuilt from scratch on every reload.
            featureGridView.Rows.Clear();
            foreach (SellFeatureItem feature in Features)
            {
                int available = AvailableCount(feature.ID);
                int selected;
                selectedCounts.TryGetValue(feature.ID, out selected);
                // Without listAllFeatures, features with nothing available and nothing selected
                // are left out.
                if (listAllFeatures || available > 0 || selected > 0)
                {
                    int row = featureGridView.Rows.Add(feature.Name, available, selected);
                    // A row turns red when more is selected than available, e.g. 2 selected
                    // against 1.
                    featureGridView.Rows[row].DefaultCellStyle.ForeColor = selected > available ? Color.Red : featureGridView.DefaultCellStyle.ForeColor;
                }
            }
            EventHandler handler = FeatureGridViewReloadEventHandler;
            // Raised only when asked for, which is after a load completes.
            if (notify && handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
