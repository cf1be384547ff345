/*
 * Runs a license check at startup for users in the Admin or Guest role and, for Admins whose
 * activated license reports an expiration time, keeps watching for expiry and locks the UI once it
 * passes. Run starts a long-running task that waits for the workbench to load, runs the startup
 * check on the workbench's UI thread, then enters the expiry watch loop on the task thread. The
 * startup check queries activation on a wait form's background worker. If activated, it may warn
 * of near expiry; if not, it may show the activation window. Either way it stores the result in
 * the options database. Two stored values carry over between runs: the last activation status and
 * a flag that asks for the activation dialog, which counts as true when absent and is cleared
 * after every startup check.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Pritatro.CommonTool.GUI.Controls;
using System.Threading;
using BELVEVEX.Gui;
using BELVEVEX.Base;
using Tetra.FeatureRepository;
using Pritatro.Common.LogUtility;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;
using System.Threading.Tasks;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.SellingFeature
{
    public class ActivationChecker : ICommand, IDisposable
    {
        /// <summary>
        /// The lock dialog while LockCPSUI is running; non-null acts as a guard so later watch-loop
        /// ticks return at once instead of stacking a second lock.
        /// </summary>
        private LicenseExpireLockForm _lockForm;
        /// <summary>
        /// Compared against the remaining days rounded up: 29.2 days becomes 30 and gives no
        /// warning, while 28.5 days becomes 29 and warns.
        /// </summary>
        private const int licenseExpirationNoticeTimeFrame = 30;

        #region Last time activation result store in options.db
        public const string SECTION_NAME = "LicenseOptions"; /*Options file section name */
        /// <summary>
        /// Stored as bool.ToString(), so "True" or "False"; read back through
        /// CPSNeedActivateDialogue and written through SetCPSNeedActivateDialogueFlag.
        /// </summary>
        public const string OPT_CPS_NEED_ACTIVATION_DIALOGUE = "CPSNeedActivateDialogue"; /*Do not change this value*/
        public const string OPT_CPS_LAST_ACTIVATION_STATUS = "LastActivationStatus"; /*Do not change this value*/
        #endregion
        
        #region ICommand Members

        /// <summary>
        /// Not supported; any get or set throws.
        /// </summary>
        public object Owner
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns straight away and does the work on a task; LongRunning is used because
        /// LicenseExpireChecker can hold that thread in an endless sleep loop.
        /// </summary>
        public void Run()
        {
            if (!TetraCPSRolesManagerSingleton.IsInRole("Admin") &&
                !TetraCPSRolesManagerSingleton.IsInRole("Guest"))
            {
                return;
            }

            Task.Factory.StartNew(()=>{
                try
                {
                    // Blocks until the workbench signals it has loaded, so the Workbench reference
                    // checked below is set when one exists.
                    WorkbenchSingleton.WorkBenchLoadEvent.WaitOne();
                    // Under Mono a message loop of a second thread races the workbench's on the X11
                    // driver's one hover timer (KillTimer fails), so the check's windows use its thread.
                    Form workbench = WorkbenchSingleton.Workbench as Form;
                    if (workbench != null)
                    {
                        // Invoke is synchronous, so the expiry watch below starts only after the
                        // startup check and all its dialogs have returned.
                        workbench.Invoke((Action)CheckApplicationAtStart);
                    }
                    else
                    {
                        // No workbench yet (a failed pack start sets the event early): the check runs here.
                        CheckApplicationAtStart();
                    }
                    // Runs on the task thread rather than the UI thread, because it sleeps between
                    // checks.
                    LicenseExpireChecker();
                }
                catch (Exception exp)
                {
                    // An exception from either step ends the task and is only logged; the user
                    // sees nothing.
                    LogManager.GetLogger(TetraLoggingCategory.Exp_Logger.ToString()).WriteEventEntry(exp);
                }

            },TaskCreationOptions.LongRunning);
        }
        #endregion

        /// <summary>
        /// Only Admins with an activated license are watched. The status tuple's first item true
        /// means nothing to watch; otherwise its second item is the expiration time. Once the time
        /// has passed, every tick invokes LockCPSUI on the UI thread, and the loop has no exit.
        /// </summary>
        private void LicenseExpireChecker()
        {
            if (TetraCPSRolesManagerSingleton.IsInRole("Admin")
                && TetraLicenseAdapter.IsCPSActivated())
            {
                var cpsLicenseStatus = TetraLicenseAdapter.GetCPSLicenseStatus();
                if (cpsLicenseStatus.Item1)
                {
                    return;
                }

                DateTime expirationTime = cpsLicenseStatus.Item2;
                while (true)
                {
                    // 300000 ms is five minutes, so expiry is noticed up to five minutes late.
                    Thread.Sleep(300000);
                    if (DateTime.Now > expirationTime)
                    {
                        Action action = LockCPSUI;
                        (WorkbenchSingleton.Workbench as Form).Invoke(action);
                    }

                }
            }
        }

        /// <summary>
        /// Shows the lock modally over the workbench. If it closes without the user choosing Exit,
        /// a fresh instance is shown again, so the UI stays blocked until IsUserExitCps is true.
        /// Clearing _lockForm afterwards lets a later tick lock again.
        /// </summary>
        private void LockCPSUI()
        {
            if (_lockForm == null)
            {
                _lockForm = new LicenseExpireLockForm();
            }
            else
            {
                return;
            }

            while (true)
            {
                _lockForm.ShowDialog(WorkbenchSingleton.Workbench as IWin32Window);
                if (_lockForm.IsUserExitCps)
                {
                    break;
                }
                _lockForm = new LicenseExpireLockForm();
            }
            _lockForm = null;
        }

        /// <summary>
        /// Activate license checker when application start.
        /// </summary>
        private void CheckApplicationAtStart()
        {
            if (!TetraCPSRolesManagerSingleton.IsInRole("Admin") &&
                !TetraCPSRolesManagerSingleton.IsInRole("Guest"))
            {
                return;
            }

            // Loads stored options so LastActivationStatus and CPSNeedActivateDialogue read
            // current values.
            OptionsDatabaseSingleton.Instance.Load();

            using (var frmWait = new FrmWait(WorkbenchSingleton.Workbench as Form))
            {
                // Runs on the wait form's worker, so the activation query does not run on the UI
                // thread.
                frmWait.DoWork += (senderTmp, eventArgs) =>
                {
                    eventArgs.Result = TetraLicenseAdapter.IsCPSActivated();
                };

                // Exceptions raised in this handler, including ones from reading the result, are
                // caught below and reported with a restart message.
                frmWait.RunWorkerCompleted += (senderTmp, eventArgs) =>
                {
                    try
                    {
                        if ((bool)eventArgs.Result)
                        {
                            frmWait.Hide();
                            //Show CPS expiration warning if needed
                            CheckTimeBasedLicenseWarning();
                            //Save last activation result
                            OptionsDatabaseSingleton.Instance.SetValue(SECTION_NAME, OPT_CPS_LAST_ACTIVATION_STATUS,
                                                                            true.ToString());
                            OptionsDatabaseSingleton.Instance.Save();
                        }
                        else
                        {
                            //Re-activate if the last activation was successful and current check failed

                            if (LastActivationStatus)
                            {
                                // A change from activated at the last start to not activated now
                                // forces the flag on, so CheckAndPopActivationWindow below shows
                                // the window even if an earlier start cleared it.
                                SetCPSNeedActivateDialogueFlag(true);
                            }

                            //Save last activation result
                            OptionsDatabaseSingleton.Instance.SetValue(SECTION_NAME, OPT_CPS_LAST_ACTIVATION_STATUS,
                                                                            false.ToString());
                            OptionsDatabaseSingleton.Instance.Save();

                            frmWait.Hide();
                            // Shows the activation window only if the flag is set: when nothing is
                            // stored yet, or when it was set just above.
                            CheckAndPopActivationWindow();
                        }
                    }
                    catch (Exception exp)
                    {
                        LogManager.GetLogger(TetraLoggingCategory.Feature_Logger.ToString()).Error(exp, "Check Application Start encounter an exception!");
                        var errorMsg = new StringBuilder();
                        errorMsg.AppendLine(ResourceServiceSingleton.LanguageResource().GetString(
                            "__Functional_SellingFeature_ActiveCPSForm_FailedToGetLicenseStatus"));
                        errorMsg.AppendLine(ResourceServiceSingleton.LanguageResource().GetString(
                                "__Functional_SellingFeature_ActiveCPSForm_Please_Restart_To_Verify_License"));
                        ResourceServiceSingleton.ResetCurrentThreadCulture();
                        var dialog = new CMsgDialog(errorMsg.ToString());
                        dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    }

                };
                frmWait.ShowDialogEx(WorkbenchSingleton.Workbench as IWin32Window);
            }
            //Now remove the activation tag so that next time CPS start, license checking will not happen until it's needed
            SetCPSNeedActivateDialogueFlag(false);
        }

        /// <summary>
        /// Writes and saves at once. Passing true makes the next unactivated startup show the
        /// activation window.
        /// </summary>
        public static void SetCPSNeedActivateDialogueFlag(bool firstTimeStart)
        {
            OptionsDatabaseSingleton.Instance.SetValue(SECTION_NAME, OPT_CPS_NEED_ACTIVATION_DIALOGUE, firstTimeStart.ToString());
            OptionsDatabaseSingleton.Instance.Save();
        }

        private void CheckTimeBasedLicenseWarning()
        {
            // popup warning when the license is about to expire.
            var cpsLicenseStatus = TetraLicenseAdapter.GetCPSLicenseStatus();
            // Same test as in LicenseExpireChecker; true means no expiration warning applies.
            if (cpsLicenseStatus.Item1)
            {
                return;
            }

            TimeSpan span = cpsLicenseStatus.Item2 - DateTime.Now;
            // Rounded up: 10.2 days left gives 11. An already passed time gives zero or less, e.g.
            // -1.5 gives -1, which is still below the threshold, so the warning shows.
            var nDays = (int)Math.Ceiling(span.TotalDays);
            if (nDays < licenseExpirationNoticeTimeFrame)
            {
                ResourceServiceSingleton.ResetCurrentThreadCulture();
                // The day count is passed as an argument to the localized notice text.
                var dialog = new CMsgDialog("_FlexeraLicense_Expiring_Notice", nDays.ToString());
                var ret = dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Warning);
                // Yes opens the activation window directly, without regard to the need-activation
                // flag.
                if (ret == DialogResult.Yes)
                {
                    ShowActivationWindow(WorkbenchSingleton.Workbench as IWin32Window);
                }
            }
        }

        /// <summary>
        /// Clears the flag before showing, so one setting of the flag yields one showing of the
        /// window.
        /// </summary>
        private void CheckAndPopActivationWindow()
        {
            if (CPSNeedActivateDialogue)
            {
                SetCPSNeedActivateDialogueFlag(false);
                ShowActivationWindow(WorkbenchSingleton.Workbench as IWin32Window);
            }
        }

        /// <summary>
        /// Centers on the parent when one is given, else on the screen. If the parent is a Control
        /// owned by another thread, ShowDialog is marshaled onto that thread through Invoke and its
        /// DialogResult is returned. The using block disposes the form after the dialog closes on
        /// either path.
        /// </summary>
        private DialogResult ShowActivationWindow(IWin32Window parent)
        {
            using (var activationWindow = new ActivateCPSForm())
            {
                if (parent != null)
                {
                    activationWindow.StartPosition = FormStartPosition.CenterParent;

                }
                else
                {
                    activationWindow.StartPosition = FormStartPosition.CenterScreen;

                }

                var parentControl = parent as Control; ;
                if (parent != null && parentControl != null && parentControl.InvokeRequired)
                {
                    _SafeShowDialog d = parentToCheck => activationWindow.ShowDialog(parentToCheck);
                    return (DialogResult)((Control)parent).Invoke(d, parent);
                }
                else
                {
                    return activationWindow.ShowDialog((IWin32Window)parent);
                }

            }

        }

        /// <summary>
        /// Gives Control.Invoke a concrete delegate type for the marshaled ShowDialog call.
        /// </summary>
        private delegate DialogResult _SafeShowDialog(IWin32Window parent);

        /// <summary>
        /// Missing or empty means false. Only the exact text of true.ToString() counts as true.
        /// </summary>
        private bool LastActivationStatus
        {
            get
            {
                string status = OptionsDatabaseSingleton.Instance.GetValue(SECTION_NAME, OPT_CPS_LAST_ACTIVATION_STATUS);

                if (string.IsNullOrEmpty(status))
                {
                    status = false.ToString();
                }
                return status == true.ToString();
            }
        }

        /// <summary>
        /// Missing or empty means true, so a first start with nothing stored shows the activation
        /// window when not activated.
        /// </summary>
        private bool CPSNeedActivateDialogue
        {
            get
            {
                string status = OptionsDatabaseSingleton.Instance.GetValue(SECTION_NAME, OPT_CPS_NEED_ACTIVATION_DIALOGUE);

                if (string.IsNullOrEmpty(status))
                {
                    status = true.ToString();
                }
                return status == true.ToString();
            }
        }
        #region Dispose-related
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases only the lock form, and only on an explicit Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_lockForm == null) return;
            _lockForm.Dispose();
            _lockForm = null;
        }
        #endregion

    }
}
