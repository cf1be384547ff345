/*
 * Menu command that writes the active codeplug document to radios. When the document carries a CPU
 * id, Run tries to match that radio automatically; with no id, or when the matched radio cannot be
 * used directly, it shows the selection dialog. Both helpers return the chosen radios and a flag
 * that ends Run early on cancel or warning. For each chosen radio the document is checked before
 * saving, and a "write_task" is created, initialized with the document (plus the codeplug image
 * for lab views) and started asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using Tetra.Comm.Interfaces;
using BELVEVEX.DL.Interface;
using Pritatro.CommonTool.GUI;
using Tetra.Functional.Util;
using System.Diagnostics.CodeAnalysis;
using Tetra.Functional.LabView;
using Tetra.Comm.FlashPack.FPHelper;
using Tetra.Functional.Constants;

namespace Tetra.RadioOperation
{
    public class WriteRadioCmd : AbstractMenuCommand
    {
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public override void Run()
        {
            string docCpuId = string.Empty;
            // CPU id is read only for pure codeplug documents; otherwise it stays empty and the
            // dialog is used.
            if (WorkbenchSingleton.Workbench.ActiveChildWindow != null 
                && WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument)
            {
                docCpuId = GetDocCpuId();
            }
            List<WriteCPRadioInfo> selRadioInfoList = new List<WriteCPRadioInfo>();
            bool returnDirectly = false;
            if (string.IsNullOrEmpty(docCpuId))
            {
                ShowDialogue(docCpuId, out selRadioInfoList, out returnDirectly);
            }
            else
            {
                AutoMatchRadio(docCpuId, out selRadioInfoList, out returnDirectly);
            }
            // Set when the dialog is cancelled or a warning was shown, so nothing is packed or
            // written.
            if (returnDirectly)
            {
                return;
            }

            //for chinese direct access feature
            Util.EnsureActiveNormalDocumentPacked();

            foreach (RadioInfoBase item in selRadioInfoList)
            {
                // Checked once per radio; a failed check skips only that radio's task.
                if (FileSaveUtility.CheckBeforeSaving(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument()))
                {
                    // One task per radio, keyed by that radio's CPU id.
                    ITask writeCPTask = TaskManagerSingleton.TaskManager.CreateTask("write_task", item.CPUID);
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                    {
                        writeCPTask.Init(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(),
                                         LabSwitchStatusBag.GetCodeplugImage(WorkbenchSingleton.Workbench.ActiveChildWindow));
                    }
                    else
                    {
                        writeCPTask.Init(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument());
                    }

                    // Runs asynchronously; Run returns before the write finishes.
                    TaskManagerSingleton.TaskManager.RunTaskAsync(writeCPTask);
                }
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // Same condition as Run's CPU id lookup, so the command is disabled without an
                // active pure codeplug document.
                return WorkbenchSingleton.Workbench.ActiveChildWindow != null && WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument;               
            }
        }

        private String GetDocCpuId()
        {
            string cpuId = string.Empty;
            // Returns empty when the field is missing or is not a string field, which sends Run to
            // the dialog.
            IStrField cpuIdField = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().Root.GetField(@"/cp_all_t/cp_root_block/root_data/cpu_id") as IStrField;
            if (cpuIdField != null)
            {
                cpuId = cpuIdField.Value;
            }
            return cpuId;
        }

        private void ShowDialogue(string docCpuId, out List<WriteCPRadioInfo> selRadioInfoList, out bool returnDirectly)
        {
            selRadioInfoList = new List<WriteCPRadioInfo>();
            returnDirectly = false;
            
            using (RWSelectRadioDlg<WriteCPRadioInfo> dlg = new RWSelectRadioDlg<WriteCPRadioInfo>())
            {
                // Lets the dialog know the document's CPU id; empty when the document has none.
                dlg.CurrentDocCpuId = docCpuId;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only items marked IsSelected are kept; OK with nothing ticked yields an
                    // empty list and no writes.
                    selRadioInfoList = new List<WriteCPRadioInfo>(dlg.SelectedResultList).FindAll(it => it.IsSelected == true);                
                }
                else
                {
                    returnDirectly = true;
                }
            }            
        }

        private void AutoMatchRadio(string docCpuId, out List<WriteCPRadioInfo> selRadioInfoList, out bool returnDirectly)
        {
            returnDirectly = false;
            selRadioInfoList = new List<WriteCPRadioInfo>();
            
            // First device whose CPU id matches and that is programmable.
            CpsDeviceInfoEventArgs e = DeviceManagerSingleton.Instance.GetDeviceInfoList().Find(it => { 
                return it.CpuID == docCpuId && it.ProgrammableDevice;
            });
            if (e != null)
            {
                // A radio in any state other than Normal gets a warning instead of a write.
                if (e.State == CpsRadioState.Normal)
                {
                    using (WriteCPRadioInfo radio = new WriteCPRadioInfo())
                    {
                        radio.CPUID = e.CpuID;
                        radio.IsSelected = true;
                        // Initialized as selected so it can be added to the list as-is when no
                        // fallback is needed.
                        radio.Initialize();
                        bool needShowDialogue = false;
                        if (radio.InitException != null)
                        {
                            CCustomException inner = radio.InitException as CCustomException;
                            // An unsupported-codeplug error falls back to the dialog; any other
                            // init error is rethrown as a CPU id mismatch wrapping the original.
                            if (inner != null && inner.ErrorID == ROErrorCode.ERROR_NOT_SUPPORT_CODEPLUG.ToString())
                            {
                                //The com port will be freed after init failure. So it's OK to nest the using cause without concurrent resources queue up.
                                needShowDialogue = true;
                            }
                            else
                            {
                                throw new CCustomException(ROErrorCode.ERROR_OP_CPUID_NOT_CONSISTENT.ToString(), string.Empty, radio.InitException);
                            }
                        }
                        else if (radio.HavePartnerRunningTask())
                        {
                            // A partner task already running on this radio also falls back to the
                            // dialog.
                            needShowDialogue = true;
                        }
                        if (needShowDialogue)
                        {
                            ShowDialogue(docCpuId, out selRadioInfoList, out returnDirectly);
                        }
                        else
                        {
                            selRadioInfoList.Add(radio);
                        }
                    }
                }
                else
                {
                    new CMsgDialog(ROErrorCode.ERROR_OTHER_OPERATION_STARTED_BY_ANOTHER_USER.ToString()).Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    returnDirectly = true;
                    return;
                }
            }
            else
            {
                // No programmable device has the document's CPU id.
                new CMsgDialog(ROErrorCode.ERROR_OP_CPUID_NOT_CONSISTENT.ToString()).Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                returnDirectly = true;
            }   
        }
    }
}
