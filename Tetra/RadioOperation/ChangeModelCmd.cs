/*
 * Shows a radio-selection dialog and, on OK, starts one asynchronous model-change task for each
 * checked radio, keyed by the radio's CPUID. Cancelling the dialog starts nothing.
 */
using System.Collections.Generic;
using Tetra.Functional.Constants;
using Tetra.Comm.Interfaces;
using BELVEVEX.Base;
using BELVEVEX.TaskManager;

namespace Tetra.RadioOperation
{
    public class ChangeModelCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            using (ChangeModelDlg dlg = new ChangeModelDlg())
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                List<ChangeModelInfo> resultList = new List<ChangeModelInfo>(dlg.SelectedResultList).
                    FindAll(delegate(ChangeModelInfo it)
                    {
                        return it.IsSelected;
                    });
                foreach (ChangeModelInfo radioInfo in resultList)
                {
                    ITask changeModelTask = TaskManagerSingleton.TaskManager.CreateTask("change_model_task", radioInfo.CPUID);
                    // Argument order matters: the task's Init reads the target model first and the
                    // power-off flag second, and ignores any other count.
                    changeModelTask.Init(radioInfo.ConvertToModelType, dlg.PowerOff);
                    TaskManagerSingleton.TaskManager.RunTaskAsync(changeModelTask);
                }
            }
        }
    }
}
