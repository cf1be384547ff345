/*
 * Shows the radios held by a RadioInfoProvider<FdtCmdInfo> in a grid bound through
 * _selectedBindSource, where each row picks an FDT command and unit and may force a model type,
 * unit version and CP version. The constructor must run InitializeComponent before linking the
 * provider to the binding source, then hooks the grid events. Checkbox and combo edits commit at
 * once, and each value change or completed binding reruns SetButtonStatus to enable the buttons.
 * Start creates a TestFdtTask for each checked row through the TaskManager singleton. Each task's
 * completion handler writes _strResult into the CmdResult of every row with the task's CPUID and
 * repaints that cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using BELVEVEX.Controls;

namespace Tetra.RadioOperation.TestFDT
{
    /// <summary>
    /// Service dialog that lists connected radios through _infoProvider and starts one TestFdtTask
    /// for each selected row.
    /// </summary>
    public class TestFdtDlg : BugFreeAutoSizeForm
    {
        /// <summary>
        /// Only the designer container is disposed here and _infoProvider is left alone, which is
        /// what the CA2213 suppression covers.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_infoProvider")]
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent always assigns components, so the null check only matters if
            // disposal runs before construction has finished.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._dataGridView = new System.Windows.Forms.DataGridView();
            this._selectedBindSource = new System.Windows.Forms.BindingSource(this.components);
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnSelAll = new System.Windows.Forms.Button();
            this._btnUnselAll = new System.Windows.Forms.Button();
            this._btnStart = new System.Windows.Forms.Button();
            this._selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._usbNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._modelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._FdtCmd = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._FdtUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ModelType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FDT_Unit_Version = new BELVEVEX.Controls.DataGridViewHexEditBoxColumn();
            this.CPVersion = new BELVEVEX.Controls.DataGridViewHexEditBoxColumn();
            this.CmdResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedBindSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AllowUserToResizeColumns = false;
            this._dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this._dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this._dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._selected,
            this._usbNumber,
            this._modelName,
            this._FdtCmd,
            this._FdtUnit,
            this.ModelType,
            this.FDT_Unit_Version,
            this.CPVersion,
            this.CmdResult});
            this._dataGridView.DataSource = this._selectedBindSource;
            this._dataGridView.Location = new System.Drawing.Point(3, 3);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.RowTemplate.Height = 24;
            this._dataGridView.Size = new System.Drawing.Size(1105, 423);
            this._dataGridView.TabIndex = 0;
            // 
            // _btnCancel
            // 
            this._btnCancel.Location = new System.Drawing.Point(771, 447);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(120, 23);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnSelAll
            // 
            this._btnSelAll.Location = new System.Drawing.Point(45, 447);
            this._btnSelAll.Name = "_btnSelAll";
            this._btnSelAll.Size = new System.Drawing.Size(116, 23);
            this._btnSelAll.TabIndex = 2;
            this._btnSelAll.Text = "Select All";
            this._btnSelAll.Click += new System.EventHandler(this._btnSelAll_Click);
            // 
            // _btnUnselAll
            // 
            this._btnUnselAll.Location = new System.Drawing.Point(281, 447);
            this._btnUnselAll.Name = "_btnUnselAll";
            this._btnUnselAll.Size = new System.Drawing.Size(114, 23);
            this._btnUnselAll.TabIndex = 1;
            this._btnUnselAll.Text = "Unselect All";
            this._btnUnselAll.Click += new System.EventHandler(this._btnUnselAll_Click);
            // 
            // _btnStart
            // 
            this._btnStart.Location = new System.Drawing.Point(528, 447);
            this._btnStart.Name = "_btnStart";
            this._btnStart.Size = new System.Drawing.Size(124, 23);
            this._btnStart.TabIndex = 0;
            this._btnStart.Text = "Start Operation";
            this._btnStart.Click += new System.EventHandler(this._btnStart_Click);
            // 
            // _selected
            // 
            this._selected.DataPropertyName = "IsSelected";
            this._selected.HeaderText = "_selected";
            this._selected.Name = "_selected";
            // 
            // _usbNumber
            // 
            this._usbNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._usbNumber.DataPropertyName = "RadioDisplayName";
            this._usbNumber.FillWeight = 106.803F;
            this._usbNumber.HeaderText = "Port";
            this._usbNumber.Name = "_usbNumber";
            this._usbNumber.ReadOnly = true;
            this._usbNumber.Width = 51;
            // 
            // _modelName
            // 
            this._modelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._modelName.DataPropertyName = "ModelName";
            this._modelName.FillWeight = 78.24787F;
            this._modelName.HeaderText = "Model Name";
            this._modelName.Name = "_modelName";
            this._modelName.ReadOnly = true;
            this._modelName.Width = 92;
            // 
            // _FdtCmd
            // 
            this._FdtCmd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._FdtCmd.DataPropertyName = "strFdtCmd";
            this._FdtCmd.FillWeight = 68.83723F;
            this._FdtCmd.HeaderText = "Select FDT CMD";
            this._FdtCmd.Items.AddRange(new object[] {
            "Read FDT",
            "Write Updated State",
            "Write Ready State",
            "Initialize FDT"});
            this._FdtCmd.Name = "_FdtCmd";
            this._FdtCmd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._FdtCmd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this._FdtCmd.Width = 82;
            // 
            // _FdtUnit
            // 
            this._FdtUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._FdtUnit.DataPropertyName = "strFdtUnit";
            this._FdtUnit.FillWeight = 86.11983F;
            this._FdtUnit.HeaderText = "Select FDT Unit";
            this._FdtUnit.Items.AddRange(new object[] {
            "FDT",
            "Codeplug",
            "Software",
            "Flash Pack",
            "Flashstrap",
            "LoggingData"});
            this._FdtUnit.Name = "_FdtUnit";
            this._FdtUnit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._FdtUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this._FdtUnit.Width = 82;
            // 
            // ModelType
            // 
            this.ModelType.DataPropertyName = "modelType";
            dataGridViewCellStyle2.Format = "N0";
            this.ModelType.DefaultCellStyle = dataGridViewCellStyle2;
            this.ModelType.HeaderText = "Force Model Type";
            this.ModelType.MaxInputLength = 5;
            this.ModelType.Name = "ModelType";
            this.ModelType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ModelType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FDT_Unit_Version
            // 
            this.FDT_Unit_Version.CurrentEditDataType = BELVEVEX.Controls.NumberDataType.UInt32;
            this.FDT_Unit_Version.CurrentMaxValue = ((long)(4294967295));
            this.FDT_Unit_Version.DataPropertyName = "unitVersion";
            this.FDT_Unit_Version.HeaderText = "FDT Unit Version";
            this.FDT_Unit_Version.Name = "FDT_Unit_Version";
            this.FDT_Unit_Version.NumberBaseType = BELVEVEX.Controls.NumberBaseType.Dec;
            // 
            // CPVersion
            // 
            this.CPVersion.CurrentEditDataType = BELVEVEX.Controls.NumberDataType.UInt32;
            this.CPVersion.CurrentMaxValue = ((long)(4294967295));
            this.CPVersion.DataPropertyName = "forceCPVer";
            this.CPVersion.HeaderText = "Force CP Version";
            this.CPVersion.Name = "CPVersion";
            this.CPVersion.NumberBaseType = BELVEVEX.Controls.NumberBaseType.Dec;
            this.CPVersion.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CPVersion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CmdResult
            // 
            this.CmdResult.DataPropertyName = "CmdResult";
            this.CmdResult.HeaderText = "Result";
            this.CmdResult.Name = "CmdResult";
            this.CmdResult.ReadOnly = true;
            this.CmdResult.Width = 845;
            // 
            // TestFdtDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 495);
            this.Controls.Add(this._btnStart);
            this.Controls.Add(this._btnUnselAll);
            this.Controls.Add(this._btnSelAll);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._dataGridView);
            this.Name = "TestFdtDlg";
            this.Text = "TestFdtDlg";
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedBindSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private System.ComponentModel.IContainer components;
        private DataGridView _dataGridView;
        private BindingSource _selectedBindSource;
        private Button _btnCancel;
        private Button _btnSelAll;
        private Button _btnUnselAll;
        private Button _btnStart;
        /// <summary>
        /// A field initializer creates the provider before the constructor body runs, so it already
        /// exists when the constructor assigns its BindingSource.
        /// </summary>
        private RadioInfoProvider<FdtCmdInfo> _infoProvider = new RadioInfoProvider<FdtCmdInfo>();
        private DataGridViewCheckBoxColumn _selected;
        private DataGridViewTextBoxColumn _usbNumber;
        private DataGridViewTextBoxColumn _modelName;
        private DataGridViewComboBoxColumn _FdtCmd;
        private DataGridViewComboBoxColumn _FdtUnit;
        /// <summary>
        /// Displays with the N0 format and accepts at most 5 typed characters, bound to modelType.
        /// </summary>
        private DataGridViewTextBoxColumn ModelType;
        /// <summary>
        /// Edited in decimal up to the UInt32 maximum, 4294967295, and bound to unitVersion. Its
        /// value decides whether a write command may enable Start.
        /// </summary>
        private DataGridViewHexEditBoxColumn FDT_Unit_Version;
        private DataGridViewHexEditBoxColumn CPVersion;
        /// <summary>
        /// Must equal the position of CmdResult in the Columns.AddRange list, which is the ninth
        /// entry and so index 8. Reordering the columns without changing this refreshes the wrong
        /// cell.
        /// </summary>
        private const int RESULT_COLUMN_INDEX = 8;
        /// <summary>
        /// Read-only in the grid. Only the completion handler writes it, through the row's
        /// CmdResult property.
        /// </summary>
        private DataGridViewTextBoxColumn CmdResult;
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        public TestFdtDlg()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because _selectedBindSource is created there and
            // would still be null before it.
            this._infoProvider.BindingSource = this._selectedBindSource;
            // The instance is not stored, which is why CA1806 is suppressed. Only constructing it
            // against the provider and the grid matters here.
            new DataBindingGuiUpdateRegister<FdtCmdInfo>(
                this._infoProvider, this._dataGridView);
            this._dataGridView.CellValueChanged
                += this._dataGridView_CellValueChanged;
            this._dataGridView.DataBindingComplete
                += this._dataGridView_DataBindingComplete;
            this._dataGridView.CurrentCellDirtyStateChanged
                += this._dataGridView_CurrentCellDirtyStateChanged;
        }

        /// <summary>
        /// Start is decided by every selected radio. A write command on any of them needs
        /// a nonzero unitVersion; any other command enables Start. All buttons stay disabled while
        /// the provider is updating.
        /// </summary>
        private void SetButtonStatus()
        {
            // Starts false, so with no selected radio Start stays disabled. For example, if the
            // first selected radio has Read FDT, the flag is true; if the next selected radio has
            // a write command with unitVersion 0, the flag becomes false and the loop stops. The
            // reverse order ends false at once.
            bool isSelectedRadioExisted = false;
            foreach (FdtCmdInfo radio in this._infoProvider.RadioInfoList)
            {
                if(radio.IsSelected)
                {
                    switch (radio.FdtCmd)
                    {
                        case Pritatro.Common.Communication.CommonUtil.FDT_CMD.WRITE_FACTORY_FDT_READY_STATE:
                        case Pritatro.Common.Communication.CommonUtil.FDT_CMD.WRITE_FACTORY_FDT_UPDATED_STATE:
                        case Pritatro.Common.Communication.CommonUtil.FDT_CMD.WRITE_CP_UPD_PRE_FWUPDATE:
                            {
                                //if unit version ==0, no radio should be selected
                                isSelectedRadioExisted = radio.unitVersion != 0;
                                break;
                            }
                        default:
                            isSelectedRadioExisted = true;
                            break;
                    }
                    // Stops at the first selected radio that cannot start, which keeps Start disabled.
                    if (!isSelectedRadioExisted)
                        break;
                }
            }
            // Select All and Unselect All only need a non-empty list and an idle provider; the
            // selection does not matter to them.
            this._btnSelAll.Enabled = this._infoProvider.RadioInfoList.Count > 0 &&
                                      !this._infoProvider.IsUpdating;
            this._btnUnselAll.Enabled = this._infoProvider.RadioInfoList.Count > 0 &&
                                        !this._infoProvider.IsUpdating;
            this._btnStart.Enabled = isSelectedRadioExisted &&
                                     !this._infoProvider.IsUpdating;
        }

        private void _btnSelAll_Click(object sender, EventArgs e)
        {
            // SetButtonStatus runs straight after the provider changes the selection, so Start
            // reflects it without waiting for a grid event.
            this._infoProvider.SelectAllRadios();
            this.SetButtonStatus();
        }

        private void _btnUnselAll_Click(object sender, EventArgs e)
        {
            this._infoProvider.UnselectAllRadios();
            this.SetButtonStatus();
        }

        private void _dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.SetButtonStatus();
        }

        private void _btnStart_Click(object sender, EventArgs e)
        {
            // Tasks run asynchronously, one per selected radio and keyed by its CPUID, so results
            // can come back in any order.
            for (int i = 0; i < _infoProvider.RadioInfoList.Count; i++)
            {
                // Unchecked rows are skipped, so an empty selection starts nothing.
                if (_infoProvider.RadioInfoList[i].IsSelected )
                {
                    // The task is looked up by the name "TestFdtTask" and tied to the row's CPUID,
                    // which the completion handler later uses to find the row.
                    var task = BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.CreateTask(
                            "TestFdtTask", _infoProvider.RadioInfoList[i].CPUID);
                    // Passes the whole row object, so the task receives the command, unit and
                    // forced values chosen in that row.
                    task.Init(_infoProvider.RadioInfoList[i]);
                    // The handler is attached before RunTaskAsync so that a task finishing quickly
                    // still reports its result.
                    RegisterCompletedHandler(task);
                    BELVEVEX.TaskManager.TaskManagerSingleton.TaskManager.RunTaskAsync(task);
                }
            }
        }
    
        private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            
            // Commits checkbox and combo edits at once. Otherwise CellValueChanged, and with it
            // SetButtonStatus, would wait until the user leaves the cell.
            if(this._dataGridView.IsCurrentCellDirty)
                this._dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.SetButtonStatus();
        }
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        private void RegisterCompletedHandler(BELVEVEX.TaskManager.ITask task)
        {
            // Rows are matched by CPUID rather than by the index used at start. Every row with
            // that CPUID gets the result. Any failure is shown in a message box instead of
            // propagating.
            task.RunWorkerCompleted +=
                (sender, e) =>
                {
                    try
                    {
                        for (int i = 0; i < _infoProvider.RadioInfoList.Count; i++)
                        {
                            // The type test comes before the cast below it, so any other task type
                            // with a matching CPUID is ignored instead of throwing.
                            if (_infoProvider.RadioInfoList[i].CPUID == task.CpuId &&
                                task is Tetra.RadioOperation.ExperimentTasks.TestFdtTask)
                            {
                                        _infoProvider.RadioInfoList[i].CmdResult
                                        = ((Tetra.RadioOperation.ExperimentTasks.TestFdtTask)task)._strResult;
                                // Repaints only the result cell of row i.
                                _dataGridView.UpdateCellValue(
                                RESULT_COLUMN_INDEX, i);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Shows the full exception text, including its stack trace, under an empty
                        // caption.
                        MessageBox.Show(ex.ToString(), "",
                                                        System.Windows.Forms.MessageBoxButtons.OK);
                    }
                };
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // Closing the dialog does nothing with tasks that are already running; their handlers
            // stay attached to them.
            this.Close();
        }
    }
}
