/*
 * Lets the user pick radios in a dialog and starts an asynchronous authentication task for each
 * picked radio. Run calls SelectRadio first, and if the dialog is not confirmed it gets null and
 * starts nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Gui;
using BELVEVEX.TaskManager;
using Pritatro.CommonTool.GUI.Controls;

namespace Tetra.RadioOperation
{
    public class AuthenticateRadioCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            List<UnknownRadioInfoBase> result = SelectRadio();
            if (result == null)
                return;

            foreach (UnknownRadioInfoBase unknownRadioInfoItem in result)
            {
                ITask authenticateRadioTask = TaskManagerSingleton.TaskManager.CreateTask("authenticate_radio_task", unknownRadioInfoItem.CPUID);
                // Each task is created with the radio's CPUID and receives the user password as
                // its only init argument.
                authenticateRadioTask.Init(new object[] { unknownRadioInfoItem.UserPassword });
                // Returns without waiting, so tasks for several radios may run at the same time.
                TaskManagerSingleton.TaskManager.RunTaskAsync(authenticateRadioTask);
            }
        }

        public override bool IsEnabled
        {
            get
            {
                return true;
            }
        }

        public virtual List<UnknownRadioInfoBase> SelectRadio()
        {
            List<UnknownRadioInfoBase> result = null;

            using (AuthenticateSelectRadioDlg dlg = new AuthenticateSelectRadioDlg())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only rows with IsSelected set are kept, so confirming with none ticked gives
                    // an empty list and Run starts no task.
                    result = new List<UnknownRadioInfoBase>(dlg.SelectedResultList).FindAll(it => it.IsSelected);
                    return result;
                }
                else
                {
                    return null;
                }
            }
            
        }
    }
}
