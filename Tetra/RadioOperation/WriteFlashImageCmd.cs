/*
 * Lab-only menu command that lets the user pick radios and flash image files in a dialog. It then
 * starts one asynchronous write flash task for each checked entry whose file exists, passing the
 * dialog's power-off choice to each task. The command is always enabled; its visibility depends on
 * the Lab role, and any role lookup error hides it.
 */
using System.IO;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Write Flash Image Command
    /// </summary>
    public class WriteFlashImageCmd : AbstractMenuCommand
    {
        /// <summary>
        /// WriteFlashImageCmd
        /// </summary>
        public WriteFlashImageCmd()
        {
        }

        /// <summary>
        /// Whether Write Flash Image is visible
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                try
                {
                    // Write Flash Image only is in the lab mode
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Execute Write Command
        /// </summary>
        public override void Run()
        {
            using (WriteFlashSelectDlg dialog = new WriteFlashSelectDlg())
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    for (int i = 0; i < dialog.SelectedResultList.Count; i++)
                    {
                        if (dialog.SelectedResultList[i].IsSelected)
                        {
                            // A checked entry whose image file is missing is skipped silently,
                            // with no task and no message.
                            if (File.Exists(dialog.SelectedResultList[i].SelFlashImgFile))
                            {
                                ITask task = TaskManagerSingleton.TaskManager.CreateTask("write_flash_task",
                                    dialog.SelectedResultList[i].CPUID);
                                // The same PowerOff choice from the dialog applies to every task
                                // started in this loop.
                                task.Init(dialog.SelectedResultList[i].SelFlashImgFile, dialog.PowerOff);
                                TaskManagerSingleton.TaskManager.RunTaskAsync(task);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Whether command is enabled
        /// </summary>
        public override bool IsEnabled
        {
            get { return true; }
        }
    }
}
