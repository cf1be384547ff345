/*
 * Lets the user pick radios in a migration dialog and starts one task for each pair that
 * scheduling returns. Run keeps only the rows marked selected and passes them to
 * NewUtil.ScheduleRefreshTask under the ID "migration_phone_task", which returns task/radio pairs.
 * Each task is initialized before it is started: a synchronizer task gets only the power-off
 * choice, and any other task gets its radio's target, model, software and language settings plus
 * that choice.
 */
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Tetra.MigrationHandler;

namespace Tetra.RadioOperation
{
    public class MigrationRadioCmd : AbstractMenuCommand
    {
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public override void Run()
        {
            using (MigrationPhoneDlg<MigrationPhoneInfo> dlg = new MigrationPhoneDlg<MigrationPhoneInfo>())
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The dialog's result list is copied so that FindAll can drop rows whose
                    // IsSelected flag is false; an empty selection is still passed on to
                    // scheduling.
                    List<MigrationPhoneInfo> list = new List<MigrationPhoneInfo>(dlg.SelectedResultList)
                        .FindAll(it => it.IsSelected);

                    List<TaskRadioInfPair> lstTask;
                    Tetra.RadioOperation.NewUtil.ScheduleRefreshTask<MigrationPhoneInfo>(list, "migration_phone_task", out lstTask);
                    foreach (var info in lstTask)
                    {
                        // Because the comparison ignores case, any casing of the synchronizer ID
                        // takes the short Init path.
                        if (String.Equals(info.Task.TaskID, "ch_synchornizer_task", StringComparison.InvariantCultureIgnoreCase))
                        {
                            info.Task.Init(dlg.PowerOff);
                        }
                        else
                        {
                            info.Task.Init((info.RadioInfo as MigrationPhoneInfo).TargetCP, (info.RadioInfo as MigrationPhoneInfo).DstModelType
                                , (info.RadioInfo as MigrationPhoneInfo).DstSwPathName
                                , (info.RadioInfo as MigrationPhoneInfo).MigrationToSw
                                ,(info.RadioInfo as MigrationPhoneInfo).TrueLanguages, dlg.PowerOff);
                        }
                        // Init must run before this call; RunTaskAsync's return value is neither
                        // kept nor awaited.
                        TaskManagerSingleton.TaskManager.RunTaskAsync(info.Task);
                    }
                }
            }
        }
    }
}
