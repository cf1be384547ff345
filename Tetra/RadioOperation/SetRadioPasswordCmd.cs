/*
 * Runs the menu command that sets a radio password. It refuses when the protection mode is
 * Automatic and when any document window is open. Otherwise it shows SetRadioPasswordDlg, copies
 * the dialog's inputs into fields, and starts one asynchronous task for each ticked radio.
 * SelectRadio must fill the fields before the task loop in Run reads them.
 */
using System.Collections.Generic;
using Tetra.UserOptions;
using BELVEVEX.Base;
using BELVEVEX.TaskManager;
using BELVEVEX.ResourceManager;
using BELVEVEX.DL;


namespace Tetra.RadioOperation
    {
    internal  class SetRadioPasswordCmd : AbstractMenuCommand
        {
        /// <summary>
        /// These fields are written only by SelectRadio after OK, and read by Run when it builds
        /// each task's arguments.
        /// </summary>
        string radioPasswordToSet;
        string oldCodeplugPassword;
        int pFlag;
        bool powerOffCheck;
        MixedProtectionMode mixedProtectionMode;

        public override void Run()
            {
            if (SecurityOptions.RetrieveProtectionMode() == ProtectionMode.Automatic)
            {
                new CMsgDialog(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__Functional_SetPassword_Not_Allowed_For_Automatic_Mode")).Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

                // The command is refused when any child window is open, before the selection
                // dialog is shown.
                if (BELVEVEX.Base.WorkbenchSingleton.Workbench.ChildWindows.Length != 0)
                {                    
                    CMsgDialog msg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Authenticate_Radio_Warning_Close_Active_Document"));
                    msg.Show((BELVEVEX.Base.WorkbenchSingleton.Workbench as System.Windows.Forms.Form), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            

            List<RadioInfoBase> list = SelectRadio();
            // A null result means the dialog was cancelled. An empty list means nothing was
            // ticked, and then the loop starts no tasks.
            if (list == null)
            {
                return;
            }
            foreach (RadioInfoBase radioInfo in list)
            {
                    // Each task is tied to one radio by its CPUID. All tasks run asynchronously,
                    // so Run returns without waiting for them.
                    ITask task = TaskManagerSingleton.TaskManager.CreateTask("set_radio_password_task", radioInfo.CPUID);
                    // The arguments are passed by position, so their order must match what the
                    // "set_radio_password_task" Init reads.
                    task.Init(new object[] { radioPasswordToSet, oldCodeplugPassword, pFlag, powerOffCheck, mixedProtectionMode});
                    TaskManagerSingleton.TaskManager.RunTaskAsync(task);                    
            }
            }

        public List<RadioInfoBase> SelectRadio()
            {
            using (SetRadioPasswordDlg dlg = new SetRadioPasswordDlg())
                {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.radioPasswordToSet = dlg.TextBoxNewRadioPassword;
                        this.oldCodeplugPassword = dlg.OldCodeplugPassword;
                        this.pFlag = dlg.pFlag;
                        this.powerOffCheck = dlg.PowerOff;
                        this.mixedProtectionMode = dlg.MixedProtectionMode;
                        List<RadioInfoBase> resultRadioList = new List<RadioInfoBase>(dlg.SelectedResultList);
                        // Only the ticked radios are kept from the dialog's whole list.
                        return resultRadioList.FindAll(delegate(RadioInfoBase it) { return it.IsSelected; });
                    }
                }
            return null;
            }

        public override bool IsEnabled
            {
            get
                {
                // The entry is always enabled, and Run does the mode and open-document checks when
                // it is invoked.
                return true;
            }
            }
        }
    }
