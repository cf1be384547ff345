/*
 * Shows the pack manager dialog and starts a flash-pack write task for each radio the user ticked.
 * The command is offered only to users in the lab role.
 */
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.CommonUtil;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tetra.RadioOperation
{
    class PackManagerCmd :AbstractMenuCommand
    {
        /// <summary>
        /// shows the pack dialog and runs a flash pack write task for each selected radio
        /// </summary>
        public override void Run()
        {
            using (PackManagerDlg dlg = new PackManagerDlg())
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Rows the user left unticked are dropped, so an empty selection creates no
                    // tasks.
                    List<PackManagerInfo> list = new List<PackManagerInfo>(dlg.SelectedResultList)
                                   .FindAll(it => it.IsSelected);
                    foreach (var radio in list)
                    {
                        // One task is created per radio and addressed by its CPUID.
                        var task = TaskManagerSingleton.TaskManager.CreateTask("write_flash_packs_task", radio.CPUID);
                        // Init receives a new list copied from that radio's chosen pack headers,
                        // together with the dialog's power-off choice.
                        task.Init(new List<PackHeader>(radio.SelectedPackInfo), dlg.PowerOff);
                        TaskManagerSingleton.TaskManager.RunTaskAsync(task);
                    }
                }
            }
        }

        /// <summary>
        /// visible only to users in the lab role
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                try
                {
                    return BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    // If the role lookup throws any exception, the command is hidden instead of
                    // the error propagating.
                    return false;
                }
            }
        }
    }
}
