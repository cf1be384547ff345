/*
 * Menu command that starts the radio authentication task for the radio shown on the owning
 * RadioPanel. Run takes one of two paths. A caller in the "Lab" role working on a radio whose
 * PwdAuthState is not Locked queues the task directly, with no input. Every other case first asks
 * for a password in a modal dialog and hands it to the task through Init. IsVisible and IsEnabled
 * use the radio's home MCC encryption, its lock state and the panel's status to decide whether the
 * item shows and can be clicked.
 */
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Constants;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;

    public class AuthenticatePhoneCmd : AbstractMenuCommand
    {
        #region Overidden Methods
        public override void Run()
        {
            RadioPanel iPanel = Owner as RadioPanel;
            // Both the panel and its RadInfo are needed below for the CPUID and the dialog text,
            // so without them the command does nothing.
            if (iPanel == null || iPanel.RadInfo == null) return;

            if ((TetraCPSRolesManagerSingleton.IsInRole("Lab")) &&                 //Lab, but RSC-only radios can be authenticated
                    (iPanel.RadInfo.PwdAuthState != RadioPwdAuthState.Locked))  //Locked (encrypted And plain)
            {
                // plain radio, no dialog needed.  Authenticate it directly
                ITask task = TaskManagerSingleton.TaskManager.CreateTask("authenticate_radio_task", iPanel.RadInfo.CPUID);		
                // RunTaskAsync returns at once, so the click handler finishes before the radio is
                // authenticated.
                TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            }
            else    // Technician on any locked radios, lab on non-plain locked radio
            {
                // The localized format string is filled with the radio's TEI and serial number,
                // and the using block disposes the form once the dialog closes.
                using (AuthenticateRadioSingleDlg AuthenticateRadioForm = new AuthenticateRadioSingleDlg(string.Format(ResourceServiceSingleton.LanguageResource().GetString("__Functional_AuthenticateRadio_TextDisplayForRadio"), iPanel.RadInfo.TEI, iPanel.RadInfo.SerialNumber, iPanel.RadInfo.SerialNumber)))
                {
                    if (AuthenticateRadioForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Cancel or an empty password ends here and creates no task.
                        if (!string.IsNullOrEmpty(AuthenticateRadioForm.TextBoxUserPassword))
                        {
                            ITask task = TaskManagerSingleton.TaskManager.CreateTask("authenticate_radio_task", iPanel.RadInfo.CPUID);
                            // Init runs before RunTaskAsync so the task already holds the entered
                            // password when it starts.
                            task.Init(AuthenticateRadioForm.TextBoxUserPassword);
                            TaskManagerSingleton.TaskManager.RunTaskAsync(task);
                        }
                    }
                }
            }
        }

        public override bool IsVisible
        {
            get
            {
                RadioPanel iPanel = Owner as RadioPanel;
                if (iPanel == null) return false;
                // Shown only for programmable radios whose home MCC is encrypted or whose password
                // state is Locked.
                return (MCCConverter.IsHomeMccEncrypted((int)iPanel.RadInfo.HomeMcc) || 
                    (iPanel.RadInfo.PwdAuthState == RadioPwdAuthState.Locked)) &&  
                    (iPanel.RadInfo.IsProgrammable);
            }
        }

        public override bool IsEnabled
        {
            get
            {
                RadioPanel iPanel = Owner as RadioPanel;
                if (iPanel == null) return false;
                // A bad radio that is not busy bypasses the panel's CanMenuEnable. For it,
                // authentication stays available when its MCC is encrypted or it is Locked, while
                // every other panel follows CanMenuEnable.
                if (iPanel.IsBadRadio && !iPanel.IsBusy)
                {
                    return (MCCConverter.IsHomeMccEncrypted((int)iPanel.RadInfo.HomeMcc) ||
                        (iPanel.RadInfo.PwdAuthState == RadioPwdAuthState.Locked));
                }
                return iPanel.CanMenuEnable;
            }
        }
        #endregion Overidden Methods
    }
}
