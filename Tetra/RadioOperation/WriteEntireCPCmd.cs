/*
 * Menu command that writes the codeplug of the active pure codeplug window to one or more radios.
 * Run reads the document's cpu_id field and picks the target itself when exactly one programmable
 * radio is in normal state, initializes without a kept error and has no partner running a task.
 * Otherwise it asks the user through a selection dialog. After a Yes on a warning prompt it starts
 * one asynchronous write task per chosen radio. IsEnabled requires a pure codeplug window, and
 * IsVisible requires the Lab or Depot role.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.FileHandler;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util;
using Tetra.Functional.LabView;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Write Entire Codeplug Command
    /// </summary>
    public class WriteEntireCPCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Run Write Entire Codeplug
        /// </summary>
        public override void Run()
        {          
            // The CPU ID stays empty when no pure codeplug window is active or the field is not a
            // string field; it is only handed to the selection dialog.
            string selCpUid = string.Empty;
            if (WorkbenchSingleton.Workbench.ActiveChildWindow != null &&
                WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument)
            {
                IStrField cpuIdField = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().Root.GetField(
                    "/cp_all_t/cp_root_block/root_data/cpu_id") as IStrField;
                if (cpuIdField != null)
                {
                    selCpUid = cpuIdField.Value;
                }
            }

            List<CpsDeviceInfoEventArgs> terminalDeviceInfo = DeviceManagerSingleton.Instance.GetDeviceInfoList().
                FindAll(it => it.State == CpsRadioState.Normal && it.ProgrammableDevice);
            List<WriteEntireCPInfo> selectedInfoList = null;
            bool showDlg = false;
            // With zero or several eligible radios the automatic pick is skipped and the dialog is
            // always shown.
            if (terminalDeviceInfo.Count == 1)
            {
                using (WriteEntireCPInfo radioInfo = new WriteEntireCPInfo())
                {
                    radioInfo.CPUID = terminalDeviceInfo[0].CpuID;
                    radioInfo.IsSelected = true;
                    radioInfo.Initialize();
                    // WriteEntireCPInfo keeps only the memory loader change or update errors in
                    // InitException and drops all others. So only those errors, or a partner radio
                    // at the same location with a running task, send the user to the dialog.
                    if (radioInfo.InitException != null || radioInfo.HavePartnerRunningTask())
                    {
                        showDlg = true;
                    }

                    selectedInfoList = new List<WriteEntireCPInfo>();
                    selectedInfoList.Add(radioInfo);
                }
            }
            else
            {
                showDlg = true;
            }

            if (showDlg)
            {
                using (var dlg = new RWSelectRadioDlg<WriteEntireCPInfo>())
                {
                    dlg.CurrentDocCpuId = selCpUid;                    
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Only entries left checked in the dialog are kept; any other dialog
                        // result ends the command without writing anything.
                        selectedInfoList = new List<WriteEntireCPInfo>(dlg.SelectedResultList).FindAll(it => it.IsSelected);
                    }
                    else
                    {
                        return;
                    }
                }
            }

            DialogResult result = new CMsgDialog("__frmDefaultWorkbench_TopMenu_File_WriteEntireCP_Warning").
                Show(null, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Declining the warning ends the command before the document is packed or any task is
            // created.
            if (result == DialogResult.No || result == DialogResult.Cancel)
            {
                return;
            }

            // Called once, before the per-radio loop, so every task below is initialized from the
            // same active document.
            Util.EnsureActiveNormalDocumentPacked();
            foreach (var item in selectedInfoList)
            {
                // The save check runs again for each radio against the active document; a radio
                // whose check fails gets no task while the others still do.
                if (FileSaveUtility.CheckBeforeSaving(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(), true))
                {
                    ITask t = TaskManagerSingleton.TaskManager.CreateTask("write_EntrieCP_task", item.CPUID);
                    // Lab view windows also pass the codeplug image taken from the lab switch
                    // state of that window.
                    if (WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                    {
                        t.Init(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(),
                            LabSwitchStatusBag.GetCodeplugImage(WorkbenchSingleton.Workbench.ActiveChildWindow));
                    }
                    else
                    {
                        t.Init(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument()); 
                    }
                    
                    // Tasks start asynchronously, so Run returns without waiting for any write to
                    // finish.
                    TaskManagerSingleton.TaskManager.RunTaskAsync(t);
                }
            }
        }

        /// <summary>
        /// Whether WriteEntireCPCmd Is Enabled
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                return WorkbenchSingleton.Workbench.ActiveChildWindow != null && WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument;
            }
        }

        /// <summary>
        /// Whether WriteEntireCPCmd Is Visible
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                try
                {
                    // Write CP only is in the lab/depot mode
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab") ||
                           TetraCPSRolesManagerSingleton.IsInRole("Depot");
                }
                catch
                {
                    // Any exception from the role lookup hides the command instead of propagating.
                    return false;
                }
            }
        }
    }
}
