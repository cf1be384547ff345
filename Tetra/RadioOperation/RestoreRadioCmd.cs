/*
 * Shows the restore dialog and, only on OK, collects the ticked radios. It then lets
 * NewUtil.ScheduleRefreshTask produce task/radio pairs for them. Each task is initialized
 * according to its ID and then run asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tetra.Comm.Utility;
using Tetra.Functional.Util;
using BELVEVEX.Base;
using Tetra.Comm.Interfaces;

using BELVEVEX.TaskManager;

using Tetra.Functional.Constants;

namespace Tetra.RadioOperation {
	internal class RestoreRadioCmd : AbstractMenuCommand {
		public override void Run() {
			using (RestoreSelectRadioDlg dlg = new RestoreSelectRadioDlg()) {
				if (dlg.ShowDialog() != DialogResult.OK) {
					return;
				}
                var selectedList = new List<RestoreRadioInfo>(dlg.SelectedResultList).FindAll(it=>it.IsSelected);
                List<TaskRadioInfPair> tasks;
                NewUtil.ScheduleRefreshTask(selectedList, "restore_radio_task", out tasks);
                foreach (var pair in tasks) {
                    // The synchronizer task, matched case-insensitively, gets only the power-off
                    // choice. Every other task is initialized as a restore with file paths, model
                    // type and CP version from its paired RestoreRadioInfo.
                    if (string.Equals(pair.Task.TaskID, "ch_synchornizer_task", StringComparison.InvariantCultureIgnoreCase)) {
                        pair.Task.Init(dlg.PowerOff);
                    } else {
                        var info = pair.RadioInfo as RestoreRadioInfo;

                        pair.Task.Init(info.RestoreToCpFilePath, info.RestoreToSwFilePath, info.DestModelType, info.RestoreToCP.CPVer, dlg.PowerOff);                        
                    }

                    TaskManagerSingleton.TaskManager.RunTaskAsync(pair.Task);
                }
			}

		}
	}
}
