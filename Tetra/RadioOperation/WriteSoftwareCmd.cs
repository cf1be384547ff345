/*
 * Shows a radio selection dialog and, on OK, creates and starts one asynchronous software write
 * task for each ticked radio that has a software file chosen, passing the dialog's flashstrap and
 * power-off options to every task.
 */
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using Tetra.Functional.Util;
using Tetra.Functional.Constants;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.CommonTool.GUI;
using Tetra.Comm.Utility;

namespace Tetra.RadioOperation
{
	public class WriteSoftwareCmd : AbstractMenuCommand
	{
		 public override void Run()
		 {
			 using (WriteSWSelectRadioDlg dlg = new WriteSWSelectRadioDlg())
			 {
				 // Cancelling the dialog starts no task.
				 if (dlg.ShowDialog() == DialogResult.OK)
				 {
					 for (int i = 0; i < dlg.SelectedResultList.Count; i++)
					 {
						 // Radios without a chosen software file are skipped even when ticked.
						 if (dlg.SelectedResultList[i].IsSelected == true && !string.IsNullOrEmpty(dlg.SelectedResultList[i].GetSelectedSWFullPath()))
						 {
							 // A separate task is created for each radio and identified by its CPU
							 // id.
							 ITask writeSWTask = TaskManagerSingleton.TaskManager.CreateTask("write_software_task", dlg.SelectedResultList[i].CPUID);                            
							 // Argument order must match WriteSoftwareTask.Init: path, flashstrap
							 // flag, power-off flag.
							 writeSWTask.Init(dlg.SelectedResultList[i].GetSelectedSWFullPath(), dlg.FlashstrapSupport, dlg.PowerOff);

							 TaskManagerSingleton.TaskManager.RunTaskAsync(writeSWTask);
						 }
					 }                    
				 }
			 }
		}

		public override bool IsEnabled
		{
			get
			{
				// Enabled whatever document is open, unlike the codeplug write command.
				return true;
			}
		}
	}
}
