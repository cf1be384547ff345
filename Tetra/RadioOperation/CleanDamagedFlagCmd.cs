/*
 * Adds a menu command, shown only to users in the Depot role, that starts a damaged-flag cleanup
 * task for every radio checked in a selection dialog.
 */
using Tetra.Functional.Constants;
using Tetra.Comm.Interfaces;
using BELVEVEX.TaskManager;
using BELVEVEX.Base;
namespace Tetra.RadioOperation
{
    public class CleanDamagedFlagCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Any exception from the role check hides the command instead of propagating.
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Depot");
                }
                catch
                {
                    return false;
                }
            }
        }
        public override void Run()
        {
            using (CleanSelectRadioDlg dlg = new CleanSelectRadioDlg())
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    for (int i = 0; i < dlg.SelectedResultList.Count; i++)
                    {
                        if (dlg.SelectedResultList[i].IsSelected)
                        {
                            // The task is created by name for the radio's CPUID and queued without
                            // an Init call; nothing runs unless the dialog is closed with OK.
                            ITask clearDamageFlagTask = TaskManagerSingleton.TaskManager.CreateTask("clean_damaged_flag_task", dlg.SelectedResultList[i].CPUID);
                            TaskManagerSingleton.TaskManager.RunTaskAsync(clearDamageFlagTask);
                        }
                    }
                }
            }
        }
    }
}
