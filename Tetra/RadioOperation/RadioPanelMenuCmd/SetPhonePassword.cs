/*
 * Menu command that sets a password on the panel's radio. Run refuses while any workbench child
 * window is open. Otherwise it shows a password form and, on OK, queues "set_radio_password_task"
 * with the form's values. The item is shown only for programmable radios that are not bad, whose
 * home MCC is not encrypted and which are not Locked, and only outside VehicleMode protection.
 * IsEnabled adds the panel's menu, read and partner-task checks.
 */
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Constants;
using Tetra.RadioOperation.SetRadioPassword;
using Tetra.UserOptions;
using BELVEVEX.ResourceManager;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation.RadioPanelMenuCmd
{
    using Tetra.RadioOperation;

    /// <summary>
    /// Menu item for 'Set Phone Password' - Used by RSC to protect a radio CPS with a password
    /// </summary>
    public class SetPhonePassword : AbstractMenuCommand
    {
        #region Overidden Methods
        public override void Run()
        {
            RadioPanel radpanel = Owner as RadioPanel;
            if (radpanel == null || radpanel.RadInfo == null) return;

            // An open document window blocks the command: a localized warning asks the user to
            // close it, and Run returns without showing the form.
            if (BELVEVEX.Base.WorkbenchSingleton.Workbench.ChildWindows.Length > 0)
            {
                new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Authenticate_Radio_Warning_Close_Active_Document")).    
                Show(BELVEVEX.Base.WorkbenchSingleton.Workbench as System.Windows.Forms.Form, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            
            ResourceServiceSingleton.LanguageResource().GetString("__Functional_ProtectRadio_TextDisplayForRadio");


            // The using block disposes the form after the dialog closes, whatever the result.
            using (SetRadioPasswordSingleForm SetRadioPasswordForm = new SetRadioPasswordSingleForm())
            {
                if (SetRadioPasswordForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The task starts when a new password is entered, or when the new and confirm
                    // fields are both blank. A blank new password with text only in the confirm
                    // field creates no task.
                    if ((!string.IsNullOrEmpty(SetRadioPasswordForm.TextBoxNewPassword)) ||
                        (string.IsNullOrEmpty(SetRadioPasswordForm.TextBoxNewPassword) &&
                        string.IsNullOrEmpty(SetRadioPasswordForm.TextBoxConfirmNewPassword)))
                    {
                        ITask newTask = TaskManagerSingleton.TaskManager.CreateTask("set_radio_password_task", radpanel.RadInfo.CPUID);
                        // Init gets, in order, the new password, the old codeplug password, pFlag,
                        // a fixed false and the mixed protection mode, all before the task is run.
                        newTask.Init
                            (SetRadioPasswordForm.TextBoxNewPassword,
                             SetRadioPasswordForm.OldCodeplugPassword,
                             SetRadioPasswordForm.pFlag,
                             false,
                                 SetRadioPasswordForm.MixedProtectionMode);
                        TaskManagerSingleton.TaskManager.RunTaskAsync(newTask);
                    }
                }
            }
        }

        public override bool IsVisible
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;
                if (radpanel == null) return false;
                if (!radpanel.RadInfo.IsProgrammable) return false;
                // A VehicleMode setting from the user's security options hides the item even for
                // an otherwise suitable radio.
                return ((!MCCConverter.IsHomeMccEncrypted((int)radpanel.RadInfo.HomeMcc)) && (radpanel.RadInfo.PwdAuthState != RadioPwdAuthState.Locked) && !radpanel.IsBadRadio && (SecurityOptions.RetrieveProtectionMode() != ProtectionMode.VehicleMode));
            }
        }

        public override bool IsEnabled
        {
            get
            {
                RadioPanel radpanel = Owner as RadioPanel;
                if (radpanel == null) return false;

                // The radio conditions from IsVisible are checked again here, so the item stays
                // disabled even when only IsEnabled is queried.
                if ((MCCConverter.IsHomeMccEncrypted((int)radpanel.RadInfo.HomeMcc) || 
                    radpanel.RadInfo.PwdAuthState == RadioPwdAuthState.Locked || 
                    radpanel.IsBadRadio)) return false;

                return (radpanel.CanMenuEnable && !radpanel.IsBadRadio && radpanel.CanRadioRead() && !NewUtil.HavePartnerRunningTask(radpanel.RadInfo.CPUID, radpanel.RadInfo.UniqueLocation));
            }
        }
    }
    #endregion Overidden Methods
}
