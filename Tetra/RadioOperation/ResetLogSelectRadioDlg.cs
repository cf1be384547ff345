/*
 * Lists radios through a RadioInfoProvider bound to the grid's binding source. The user ticks
 * radios, picks an export file per row, and chooses either a flash report of the reset log or an
 * erase. Start Operation first checks the whole selection and aborts with a warning before any
 * task is created. It then queues one asynchronous task per selected radio and closes without
 * waiting for them. Paired handlers keep the two option buttons mutually exclusive.
 */
using Tetra.Comm.Utility;
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using Tetra.Comm.Interfaces;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication;
namespace Tetra.RadioOperation {
    /// <summary>
    /// To claim what we are going to do, only two options, generate flashReport of
    /// Resetlog or erase reset Log
    /// </summary>
    public partial class ResetLogSelectRadioDlg : BugFreeAutoSizeForm {
        /// <summary>
        /// Owns the radio info list shown in the grid; it is disposed together with the form.
        /// </summary>
        private RadioInfoProvider<ResetLogRadioInfo> _infoProvider = new RadioInfoProvider<ResetLogRadioInfo>();
        /// <summary>
        /// Constructor
        /// </summary>
        public ResetLogSelectRadioDlg() {
            this.InitializeComponent();
            this._exportTo.BtnClickHandler += btnClickHander;
            // Linking the provider to the designer's binding source is what fills the grid rows
            // from RadioInfoList.
            this._infoProvider.BindingSource = this._selectedBindSource;
        }

        private void btnClickHander() {
            using (SaveFileDialog dlgSave = new SaveFileDialog()) {
                dlgSave.Filter = FlashReportSelectRadioDlg.FlasReportFilter;
                dlgSave.RestoreDirectory = true;
                dlgSave.FilterIndex = 1;
                if (dlgSave.ShowDialog() != DialogResult.OK) {
                    return;
                }
                // The grid's current row index is used directly as the list index, so this relies
                // on grid rows staying in the same order as RadioInfoList.
                int cur = this._dataGridView.CurrentRow.Index;
                this._infoProvider.RadioInfoList[cur].FileNameToExport = dlgSave.FileName;
            }

        }

        private void _rbGenerate_CheckedChanged(object sender, EventArgs e) {
            // Acts only when both buttons agree. Setting the other button raises its handler,
            // which then sees differing states and stops, so the pair never recurses.
            if (_rbErase.Checked == this._rbGenerate.Checked) {
                _rbErase.Checked = !this._rbGenerate.Checked;
            }
        }

        private void _rbErase_CheckedChanged(object sender, EventArgs e) {
            if (_rbErase.Checked == _rbGenerate.Checked) {
                _rbGenerate.Checked = !this._rbErase.Checked;
            }
        }

        private void _btnOk_Click(object sender, EventArgs e) {
            if (this._rbGenerate.Checked) {
                foreach (ResetLogRadioInfo item in this._infoProvider.RadioInfoList) {
                    // Validation runs over the whole list before any task is created, so one
                    // missing path stops every radio.
                    if (item.IsSelected && string.IsNullOrWhiteSpace(item.FileNameToExport)) {
                        new CMsgDialog("Please specify the export flash report file path!").Show(this, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }
                }

                foreach (ResetLogRadioInfo info in this._infoProvider.RadioInfoList) {
                    if (info.IsSelected) {
                        ITask newTask = TaskManagerSingleton.TaskManager.CreateTask("flash_report_task", info.CPUID);
                        uint startAddr = 0;
                        uint endAddr = 0;
                        try {
                            // Base-16 parsing accepts the "0X" prefix. If either parse fails, both
                            // bounds become 0, and the report task is still queued with that
                            // range.
                            startAddr = Convert.ToUInt32(info.StartAddress, 16);
                            endAddr = Convert.ToUInt32(info.EndAddress, 16);
                        } catch (Exception) {
                            startAddr = 0;
                            endAddr = 0;
                        }

                        // The arguments are passed positionally in this order: region kind, target
                        // file, start, end, the uint 32, then false.
                        newTask.Init(new object[] { CommConstants.MEM_REGION_FLASH_RANGE,
                                                    info.FileNameToExport, 
                                                    startAddr, 
                                                    endAddr,
                                                    (uint)32,
                                                    false} );
                        TaskManagerSingleton.TaskManager.RunTaskAsync(newTask);
                    }
                }
            } else {
                foreach (ResetLogRadioInfo info in this._infoProvider.RadioInfoList) {
                    // A single selected Gemstone radio aborts the entire erase before any task is
                    // created.
                    if (info.IsSelected && info.IsGemstoneRadio) {
                        new CMsgDialog("Could not erase log for Freon radio").Show(this, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }
                }

                foreach (ResetLogRadioInfo info in this._infoProvider.RadioInfoList) {
                    if (info.IsSelected) {
                        ITask newTask = TaskManagerSingleton.TaskManager.CreateTask("erase_task", info.CPUID);
                        string startAddress2 = info.StartAddress;
                        string endAddress2 = info.EndAddress;
                        uint startLong = 0;
                        uint endLong = 0;
                        try {
                            startLong = Convert.ToUInt32(startAddress2, 16);
                            endLong = Convert.ToUInt32(endAddress2, 16);
                        } catch (Exception) {
                            startLong = 0;
                            endLong = 0;
                        } finally {
                            // Runs even after a parse failure, but erasing only starts when both
                            // bounds are nonzero; otherwise the created task is never run. Bounds
                            // go in as decimal strings, e.g. "0X100000" becomes "1048576".
                            if (startLong != 0 && endLong != 0) {
                                newTask.Init(new object[] { CommConstants.MEM_REGION_FLASH_RANGE, startLong.ToString(), endLong.ToString() });
                                TaskManagerSingleton.TaskManager.RunTaskAsync(newTask);
                            }
                        }
                    }
                }
            }
            // Reached only when every check passed, whether or not any radio was selected.
            this.Close();
        }

        private void _btnSelAll_Click(object sender, EventArgs e) {
            this._infoProvider.SelectAllRadios();
        }

        private void _btnUnselAll_Click(object sender, EventArgs e) {
            this._infoProvider.UnselectAllRadios();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The provider is disposed after the form's own disposal.
            this._infoProvider.Dispose();
        }

    }
}
