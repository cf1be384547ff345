/*
 * Shows over-the-air programming send operations reported by the gateway manager, one grid row
 * each, with a text pane of details for the selected row. A new-operation event from the gateway
 * is moved to the UI thread through the workbench form, adds a row, attaches the operation to it
 * and shows the window centred over the workbench. Right-clicking a row selects it, which fills
 * the details pane and subscribes to that one operation's updates so the text refreshes; choosing
 * another row moves the subscription. Closing by the user only hides the window, and deleting a
 * row also removes its operation from the gateway manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using Tetra.SdsOtap.GatewayManager;

namespace Tetra.Functional.Basic
{
    public class OtapTrackingFrm : Form
    {
        /// <summary>
        /// Built on first right-click on a row and given this form; the same menu instance is
        /// reused afterwards.
        /// </summary>
        private readonly Lazy<Tetra.Functional.Basic.OtapGateway.OtapTracking.OtapTrackingContextMenu> _contextMenuLazy;
        /// <summary>
        /// Guards adding rows in OnNewSendOperation and removing them in DeleteOtapRow.
        /// </summary>
        private readonly object _updateRowLock = new object();
        /// <summary>
        /// Maps a delivery status code to a resource key; GenerateRequestDetails falls back to the
        /// Unknown key for any code not listed.
        /// </summary>
        private readonly Lazy<Dictionary<int, string>> _statusCodeMapLazy = new Lazy<Dictionary<int, string>>(() =>
            new Dictionary<int, string>
            {
                { 0x00, "__Functional_OTAPTracking_StatusCode_MessageReceived" },
                { 0x82, "__Functional_OTAPTracking_StatusCode_UpdateSuccess" },
                { 0x83, "__Functional_OTAPTracking_StatusCode_PackageCorrupted" },
                { 0x84, "__Functional_OTAPTracking_StatusCode_RejectedByUser" },
                { 0x85, "__Functional_OTAPTracking_StatusCode_ServiceUnavailable" },
                { 0x86, "__Functional_OTAPTracking_StatusCode_InvalidFormat" },
                { 0x87, "__Functional_OTAPTracking_StatusCode_VersionMismatch" },
                { 0x88, "__Functional_OTAPTracking_StatusCode_UpdateIsNotAllowed" },
                { 0x89, "__Functional_OTAPTracking_StatusCode_FailedToUpdate" }
            });
        /// <summary>
        /// The only operation whose OperationUpdated this form is subscribed to; null until a row
        /// is first selected, and cleared of its handler on switch and in Dispose.
        /// </summary>
        private ISdsOtapSendOperation _operationTrackedInOutputWindow = null;

        public OtapTrackingFrm()
        {
            InitializeComponent();

            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            this.Text = resource.GetString("__Functional_OTAPTracking_WindowTitle");
            RadioIdColumn.HeaderText = resource.GetString("__Functional_OTAPTracking_ColName_RadioIdentification");
            OtapIdColumn.HeaderText = resource.GetString("__Functional_OTAPTracking_ColName_OTAPID");
            StatusColumn.HeaderText = resource.GetString("__Functional_OTAPTracking_ColName_Status");
            TimeColumn.HeaderText = resource.GetString("__Functional_OTAPTracking_ColName_UpdateTime");

            // Manual start position is needed so the Location computed in Show is used instead of
            // a default position.
            this.StartPosition = FormStartPosition.Manual;

            this.FormClosing += OtapTrackingWindow_FormClosing;
            _contextMenuLazy = new Lazy<Tetra.Functional.Basic.OtapGateway.OtapTracking.OtapTrackingContextMenu>(() =>
                new Tetra.Functional.Basic.OtapGateway.OtapTracking.OtapTrackingContextMenu(this));

            // subscribe to the OtapGateway operation created event, for auto populating the grid with tracked OTAP entries.
            SdsOtapGwManagerSingleton.Instance.NewSendOperationEventHandler += OnNewSendOperation;

            // These three handlers are detached again in Dispose.
            OtapTrackingGridView.MouseDown += OtapTrackingGridViewOnMouseDown;
            OtapTrackingGridView.CellMouseDown += OtapTrackingGridViewOnCellMouseDown;
            OtapTrackingGridView.SelectionChanged += OtapTrackingGridViewOnSelectionChanged;
        }

        /// <summary>
        /// Every mouse press clears the selection; rows become selected only through the
        /// right-click path in OtapTrackingGridViewOnCellMouseDown.
        /// </summary>
        private void OtapTrackingGridViewOnMouseDown(object sender, MouseEventArgs e)
        {
            // prevent user from being able to select any entries
            OtapTrackingGridView.ClearSelection();
        }

        private void OtapTrackingGridViewOnCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header, so right-clicks there neither attach the menu
            // nor select anything.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                if (OtapTrackingGridView.ContextMenuStrip == null)
                {
                    OtapTrackingGridView.ContextMenuStrip = _contextMenuLazy.Value;
                }

                if (e.RowIndex >= 0)
                {
                    if (OtapTrackingGridView.Rows[e.RowIndex] is OtapGateway.OtapTracking.OtapSendOperationRow row)
                    {
                        // Selecting the row raises SelectionChanged, which refreshes the details
                        // pane through UpdateOutputWindow.
                        row.Selected = true;
                        _contextMenuLazy.Value.TrackRowWhileVisible(row);
                    }
                }
            }
        }

        private void OtapTrackingGridViewOnSelectionChanged(object sender, EventArgs e)
        {
            // An empty selection, such as after ClearSelection, leaves the details text as it was.
            if (OtapTrackingGridView.SelectedRows.Count == 0)
            {
                return;
            }

            // update output window to contain details about the selected row
            UpdateOutputWindow(OtapTrackingGridView.SelectedRows[0]); // single select grid
        }

        /// <summary>
        /// Keeps at most one OperationUpdated subscription, for the operation of the selected row,
        /// then writes that operation's details; a row with no operation clears the text.
        /// </summary>
        private void UpdateOutputWindow(DataGridViewRow selectedRow)
        {
            if (selectedRow is OtapGateway.OtapTracking.OtapSendOperationRow row &&
                row.SendOperation != null)
            {
                if (_operationTrackedInOutputWindow == null)
                {
                    _operationTrackedInOutputWindow = row.SendOperation;
                    _operationTrackedInOutputWindow.OperationUpdated += OperationTrackedInOutputWindowOnOperationUpdated;
                }
                else if (row.SendOperation != _operationTrackedInOutputWindow)
                {
                    _operationTrackedInOutputWindow.OperationUpdated -= OperationTrackedInOutputWindowOnOperationUpdated;
                    _operationTrackedInOutputWindow = row.SendOperation;
                    _operationTrackedInOutputWindow.OperationUpdated += OperationTrackedInOutputWindowOnOperationUpdated;
                }

                UpdateRequestDetailsTextBox(GenerateRequestDetails(row.SendOperation));
            }
            else
            {
                UpdateRequestDetailsTextBox(string.Empty);
            }
        }

        /// <summary>
        /// Raised by the operation, possibly off the UI thread; UpdateRequestDetailsTextBox moves
        /// the write onto it.
        /// </summary>
        private void OperationTrackedInOutputWindowOnOperationUpdated(object sender, EventArgs e)
        {
            if (sender is ISdsOtapSendOperation operation)
            {
                UpdateRequestDetailsTextBox(GenerateRequestDetails(operation));
            }
        }

        private void UpdateRequestDetailsTextBox(string aNewText)
        {
            if (RequestDetailsTextBox.InvokeRequired)
            {
                // When called off the UI thread the method reposts itself without blocking and
                // returns; the repost then runs the assignment on the UI thread.
                RequestDetailsTextBox.BeginInvoke((Action)(() => { UpdateRequestDetailsTextBox(aNewText); }));
                return;
            }

            RequestDetailsTextBox.Text = aNewText;
        }

        /// <summary>
        /// Builds the radio identification line, a separator and the status line; with a code
        /// present the status is suffixed, e.g. code 0x84 gives " (132: " plus the localised
        /// RejectedByUser text and ")", since the nullable int prints in decimal.
        /// </summary>
        private string GenerateRequestDetails(ISdsOtapSendOperation sendOperation)
        {
            var resource = ResourceServiceSingleton.LanguageResource();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{resource.GetString("__Functional_OTAPTracking_ColName_RadioIdentification")}: {sendOperation.Address}");
            sb.AppendLine($"--------------------");
            sb.Append($"{resource.GetString("__Functional_OTAPTracking_ColName_Status")}: {OtapGateway.OtapTracking.OtapSendOperationRow.GetStatusText(sendOperation.State)}");
            // Codes missing from the map take the Unknown resource key.
            if (sendOperation.DeliveryStatusCode != null)
            {
                if (!_statusCodeMapLazy.Value.TryGetValue(sendOperation.DeliveryStatusCode.Value, out string code))
                {
                    code = "__Functional_OTAPTracking_StatusCode_Unknown";
                }
                sb.Append($" ({sendOperation.DeliveryStatusCode}: {resource.GetString(code)})");
            }

            return sb.ToString();
        }

        private void OnNewSendOperation(object sender, SdsOtapGwOperationEventArgs e)
        {
            // If the workbench is not a Form, the row is added on whatever thread raised the
            // event.
            var workbenchForm = WorkbenchSingleton.Workbench as Form;
            if (workbenchForm != null && workbenchForm.InvokeRequired)
            {
                // The gateway raises this event on a worker thread. The call is marshalled to the
                // UI thread and re-entered there.
                workbenchForm.BeginInvoke((Action)(() => { OnNewSendOperation(sender, e); }));
                return;
            }

            lock (_updateRowLock)
            {
                // Rows.Add returns the new row's index, which is used to fetch that row back and
                // attach the operation.
                var id = OtapTrackingGridView.Rows.Add(new OtapGateway.OtapTracking.OtapSendOperationRow());
                (OtapTrackingGridView.Rows[id] as OtapGateway.OtapTracking.OtapSendOperationRow)
                    .AttachSendOperation(e.Operation);
            }
            // Each new operation brings the window up if it is hidden.
            Show();
        }

        /// <summary>
        /// Hides Form.Show; does nothing if the window is already visible or the workbench is not a
        /// Form, otherwise centres over the workbench and shows it owned by the workbench.
        /// </summary>
        public void Show()
        {
            var form = WorkbenchSingleton.Workbench as Form;
            if (!this.Visible)
            {
                if (form != null)
                {
                    // E.g. workbench Left 100, Width 1000 and this Width 784 give Left 100 + 500 -
                    // 392 = 208; the same is done vertically.
                    this.Location = new Point(form.Left + (form.Width / 2) - (this.Width / 2),
                        form.Top + (form.Height / 2) - (this.Height / 2));

                    if (form.InvokeRequired)
                    {
                        // Location is already set on the calling thread; only the Show call is
                        // moved to the UI thread.
                        form.BeginInvoke((Action)(() =>
                        {
                            base.Show(form);
                        }));
                        return;
                    }

                    base.Show(form);
                }
            }
        }

        public void ToggleVisible()
        {
            if (!this.Visible)
            {
                this.Show();
            }
            else
            {
                // Close goes through OtapTrackingWindow_FormClosing, which turns a user close into
                // a hide.
                this.Close();
            }
        }

        /// <summary>
        /// Rows that are not send-operation rows are ignored; for others the gateway entry is
        /// removed only when the operation has a non-empty Id, and the row is detached before it
        /// leaves the grid.
        /// </summary>
        public void DeleteOtapRow(DataGridViewRow row)
        {
            if (row is OtapGateway.OtapTracking.OtapSendOperationRow sendOperationRow)
            {
                // make sure to remove stored operation information and detach from the owned SdsOtapSendOperation object
                if (!string.IsNullOrEmpty(sendOperationRow.SendOperation.Id))
                {
                    SdsOtapGwManagerSingleton.Instance.RemoveOperation(sendOperationRow.SendOperation.Id);
                }
                sendOperationRow.DetachSendOperation();

                lock (_updateRowLock)
                {
                    OtapTrackingGridView.Rows.Remove(row);
                }
            }
        }

        public void DeleteAllOtapRowsWithCompletedOperation()
        {
            // Rows are collected first and removed afterwards, because removing from Rows while
            // enumerating it would break the foreach.
            var rowsToDelete = new List<DataGridViewRow>();

            foreach (DataGridViewRow row in OtapTrackingGridView.Rows)
            {
                if (row is OtapGateway.OtapTracking.OtapSendOperationRow sendOperationRow &&
                    sendOperationRow.SendOperation.IsCompleted)
                {
                    rowsToDelete.Add(row);
                }
            }

            foreach (var row in rowsToDelete)
            {
                DeleteOtapRow(row);
            }
        }

        private void OtapTrackingWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are turned into a hide; any other close reason lets the form close
            // normally.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            // hide instead of close
            e.Cancel = true;
            // Hiding keeps the form alive, so the shared instance from OtapTrackingSingleton can
            // be shown again.
            this.Hide();

            ((Form)WorkbenchSingleton.Workbench).Activate();
        }

        /// <summary>
        /// Set on the first Dispose so later calls do nothing.
        /// </summary>
        private bool _disposed;
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;

                if (disposing)
                {
                    OtapTrackingGridView.SelectionChanged -= OtapTrackingGridViewOnSelectionChanged;
                    OtapTrackingGridView.CellMouseDown -= OtapTrackingGridViewOnCellMouseDown;
                    OtapTrackingGridView.MouseDown -= OtapTrackingGridViewOnMouseDown;
                    
                    // Without this the gateway manager singleton would keep referencing this form
                    // and keep calling OnNewSendOperation on it.
                    SdsOtapGwManagerSingleton.Instance.NewSendOperationEventHandler -= OnNewSendOperation;

                    if (_operationTrackedInOutputWindow != null)
                    {
                        _operationTrackedInOutputWindow.OperationUpdated -= OperationTrackedInOutputWindowOnOperationUpdated;
                    }

                    components?.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        private IContainer components;
        private DataGridView OtapTrackingGridView;
        private DataGridViewTextBoxColumn RadioIdColumn;
        private DataGridViewTextBoxColumn OtapIdColumn;
        private DataGridViewTextBoxColumn StatusColumn;
        private DataGridViewTextBoxColumn TimeColumn;
        private TextBox RequestDetailsTextBox;
        private SplitContainer SplitContainer;

        /// <summary>
        /// Grid in the upper split panel and details text box in the lower one, with the splitter
        /// at 300 of the 431-pixel client height.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle radioIdStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle otapIdStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle statusStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle timeStyle = new DataGridViewCellStyle();
            this.OtapTrackingGridView = new DataGridView();
            this.RadioIdColumn = new DataGridViewTextBoxColumn();
            this.OtapIdColumn = new DataGridViewTextBoxColumn();
            this.StatusColumn = new DataGridViewTextBoxColumn();
            this.TimeColumn = new DataGridViewTextBoxColumn();
            this.RequestDetailsTextBox = new TextBox();
            this.SplitContainer = new SplitContainer();
            ((ISupportInitialize)(this.OtapTrackingGridView)).BeginInit();
            ((ISupportInitialize)(this.SplitContainer)).BeginInit();
            this.SplitContainer.Panel1.SuspendLayout();
            this.SplitContainer.Panel2.SuspendLayout();
            this.SplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // OtapTrackingGridView
            // 
            this.OtapTrackingGridView.AllowUserToAddRows = false;
            this.OtapTrackingGridView.AllowUserToDeleteRows = false;
            this.OtapTrackingGridView.AllowUserToResizeRows = false;
            this.OtapTrackingGridView.BorderStyle = BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.75F, FontStyle.Bold);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.OtapTrackingGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.OtapTrackingGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.OtapTrackingGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.RadioIdColumn,
                this.OtapIdColumn,
                this.StatusColumn,
                this.TimeColumn});
            this.OtapTrackingGridView.Dock = DockStyle.Fill;
            this.OtapTrackingGridView.Location = new Point(0, 0);
            this.OtapTrackingGridView.MultiSelect = false;
            this.OtapTrackingGridView.Name = "OtapTrackingGridView";
            this.OtapTrackingGridView.ReadOnly = true;
            this.OtapTrackingGridView.RowHeadersVisible = false;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.OtapTrackingGridView.RowsDefaultCellStyle = rowsStyle;
            this.OtapTrackingGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.OtapTrackingGridView.Size = new Size(784, 300);
            this.OtapTrackingGridView.TabIndex = 0;
            // 
            // RadioIdColumn
            // 
            this.RadioIdColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            radioIdStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.RadioIdColumn.DefaultCellStyle = radioIdStyle;
            this.RadioIdColumn.HeaderText = "Radio Identification";
            this.RadioIdColumn.Name = "RadioIdColumn";
            this.RadioIdColumn.ReadOnly = true;
            // 
            // OtapIdColumn
            // 
            this.OtapIdColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            otapIdStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.OtapIdColumn.DefaultCellStyle = otapIdStyle;
            this.OtapIdColumn.HeaderText = "OTAP ID";
            this.OtapIdColumn.Name = "OtapIdColumn";
            this.OtapIdColumn.ReadOnly = true;
            // 
            // StatusColumn
            // 
            this.StatusColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            statusStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.StatusColumn.DefaultCellStyle = statusStyle;
            this.StatusColumn.HeaderText = "Status";
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.ReadOnly = true;
            // 
            // TimeColumn
            // 
            this.TimeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            timeStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.TimeColumn.DefaultCellStyle = timeStyle;
            this.TimeColumn.HeaderText = "Time of last update";
            this.TimeColumn.Name = "TimeColumn";
            this.TimeColumn.ReadOnly = true;
            // 
            // RequestDetailsTextBox
            // 
            this.RequestDetailsTextBox.Dock = DockStyle.Fill;
            this.RequestDetailsTextBox.Location = new Point(0, 0);
            this.RequestDetailsTextBox.Margin = new Padding(3, 8, 3, 3);
            this.RequestDetailsTextBox.Multiline = true;
            this.RequestDetailsTextBox.Name = "RequestDetailsTextBox";
            this.RequestDetailsTextBox.ReadOnly = true;
            this.RequestDetailsTextBox.ScrollBars = ScrollBars.Both;
            this.RequestDetailsTextBox.Size = new Size(784, 127);
            this.RequestDetailsTextBox.TabIndex = 2;
            this.RequestDetailsTextBox.ShortcutsEnabled = false;
            // 
            // SplitContainer
            // 
            this.SplitContainer.Dock = DockStyle.Fill;
            this.SplitContainer.Location = new Point(0, 0);
            this.SplitContainer.Name = "SplitContainer";
            this.SplitContainer.Orientation = Orientation.Horizontal;
            this.SplitContainer.Panel1.Controls.Add(this.OtapTrackingGridView);
            this.SplitContainer.Panel2.Controls.Add(this.RequestDetailsTextBox);
            this.SplitContainer.Size = new Size(784, 431);
            this.SplitContainer.SplitterDistance = 300;
            this.SplitContainer.TabIndex = 2;
            // 
            // OtapTrackingFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 431);
            this.Controls.Add(this.SplitContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OtapTrackingFrm";
            this.ShowIcon = false;
            this.Text = "OTAPTrackingFrm";
            ((ISupportInitialize)(this.OtapTrackingGridView)).EndInit();
            this.SplitContainer.Panel1.ResumeLayout(false);
            this.SplitContainer.Panel2.ResumeLayout(false);
            this.SplitContainer.Panel2.PerformLayout();
            ((ISupportInitialize)(this.SplitContainer)).EndInit();
            this.SplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
