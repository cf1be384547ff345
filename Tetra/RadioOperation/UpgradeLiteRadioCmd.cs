/*
 * Runs the lite up/downgrade flow with the same steps as the migration command, but with its own
 * dialog item type and the task ID "up_downgrade_lite_phone_task". Only rows marked selected are
 * scheduled. Each returned task is initialized and then started. Synchronizer tasks get only the
 * power-off choice, and the others also get their radio's target, model, software path, target
 * software and languages.
 */
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Forms;
using Tetra.MigrationHandler;

namespace Tetra.RadioOperation
{
    public class UpgradeLiteRadioCmd : MigrationRadioCmd
    {
        /// <summary>
        /// This override replaces the base Run entirely and never calls it, so this command never
        /// schedules "migration_phone_task".
        /// </summary>
        public override void Run()
        {
            using (MigrationPhoneDlg<UpgradeLitePhoneInfo> dlg = new MigrationPhoneDlg<UpgradeLitePhoneInfo>())
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    List<UpgradeLitePhoneInfo> list = new List<UpgradeLitePhoneInfo>(dlg.SelectedResultList)
                        .FindAll(it => it.IsSelected);

                    List<TaskRadioInfPair> lstTask;
                    Tetra.RadioOperation.NewUtil.ScheduleRefreshTask<UpgradeLitePhoneInfo>(list, "up_downgrade_lite_phone_task", out lstTask);

                    foreach (var info in lstTask)
                    {
                        // The case-insensitive match sends any casing of the synchronizer ID to
                        // the Init overload that takes only the power-off flag.
                        if (String.Equals(info.Task.TaskID, "ch_synchornizer_task", StringComparison.InvariantCultureIgnoreCase))
                        {
                            info.Task.Init(dlg.PowerOff);
                        }
                        else
                        {
                            info.Task.Init((info.RadioInfo as UpgradeLitePhoneInfo).TargetCP, (info.RadioInfo as UpgradeLitePhoneInfo).DstModelType
                                , (info.RadioInfo as UpgradeLitePhoneInfo).DstSwPathName
                                , (info.RadioInfo as UpgradeLitePhoneInfo).MigrationToSw
                                , (info.RadioInfo as UpgradeLitePhoneInfo).TrueLanguages, dlg.PowerOff);
                        }
                        // The task is started only after its Init; the returned value is not kept.
                        TaskManagerSingleton.TaskManager.RunTaskAsync(info.Task);
                    }
                }
            }
        }
    }
}
