/*
 * Gates startup on a hardware dongle and its activation window, then watches for expiry while the
 * program runs. isDeopotDongleReady drives the sequence: it rejects any ACL other than Depot or
 * Lab, settles activation, runs the dongle password login, starts a background wait for the
 * workbench, and subscribes to the monitor's events. Expiry and reactivation events are passed to
 * the workbench form's UI thread to show or close a modal lock dialog. The monitor can fire before
 * the workbench exists, so _syncObject guards _workbenchForm and a pending flag, and an early
 * expiry is replayed once the form is known.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using Tetra.Huts;
using Tetra.Security;

namespace Tetra.Depot.Security
{
    public class DepotDongleChecker : IDisposable
    {
        /// <summary>
        /// Days an activation stays valid, counted from the date Xad returns.
        /// </summary>
        public const int DAY_SPAN_TO_ACTIVATE = 60;
        /// <summary>
        /// Length of the emergency window in days; CheckActivation also uses it as the threshold
        /// below which it starts reminding.
        /// </summary>
        private const int EMERGENCY_EXTEND_DAYS = 7;
        private const int DAY_TO_REMAIND = 7;

        /// <summary>
        /// Guards _workbenchForm and _isLockDialogPendingToShow, which the task started by
        /// LoginSucessed and the monitor event handlers both read and write.
        /// </summary>
        private readonly object _syncObject = new object();
        private Form _workbenchForm;
        /// <summary>
        /// The lock dialog LockCPSUI is currently showing, or null when none is up; UnlockCPSUI
        /// closes it and Dispose releases it.
        /// </summary>
        private DepotDongleLockForm _lockForm;
        private DepotHaspHLMaxSecureMonitor _monitor;
        /// <summary>
        /// Set when an expiry arrives before the workbench form is known, so the task in
        /// LoginSucessed can raise the lock later; reactivation clears it.
        /// </summary>
        private bool _isLockDialogPendingToShow;

        /// <summary>
        /// Acts on the result of GetLeftDateToReactivate. With 0 to 6 days left it offers optional
        /// reactivation, for example at 3 days, and on success refreshes the dongle through Rh.
        /// Below zero reactivation is mandatory: every outcome except the emergency extension or a
        /// successful activation ends the application. With 7 or more days left nothing is shown.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public void CheckActivation()
        {
            try
            {
                IHut hut = HutCreator.GetHut(Hv.Localhost);
                int dayLeft = GetLeftDateToReactivate();
                if (dayLeft >= 0 && dayLeft < EMERGENCY_EXTEND_DAYS)
                {
                    string message = string.Format(ResourceServiceSingleton.LanguageResource().GetString("_Functional_Security_Activate_Remind_Text_Format"), dayLeft);
                    string title = ResourceServiceSingleton.LanguageResource().GetString("_Functional_Security_Activate_Remind_Title");
                    DialogResult dr = MessageBox.Show(message, title, MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        using (var form = new DepotActivationForm(false))
                        {
                            form.ExitOnCancel = false;
                            // Inside isDeopotDongleReady this runs before LoginSucessed assigns
                            // _workbenchForm, so at startup the dialog has no owner.
                            DialogResult result = form.ShowDialog(_workbenchForm);                            
                            if (result == DialogResult.OK && form.IsAccountActivated)
                            {
                                DepotSecurityUtil.Rh();
                            }
                        }
                    }
                }
                else if (dayLeft < 0)
                {
                    // asks the user to reactivate
                    using (var form = new DepotActivationForm(false))
                    {
                        // The emergency option is disabled when Ieea returns false, the same case
                        // in which GetLeftDateToReactivate has already counted down the emergency
                        // window.
                        form.DisableEmergencyExtension = !hut.Ieea();
                        DialogResult dr = form.ShowDialog(_workbenchForm);
                        if (dr == DialogResult.OK)
                        {
                            // The extension is checked first; on that path only Keed runs, not Rh.
                            if (form.UseEmergencyExtension)
                            {
                                EnableEmergencyExtension();
                            }
                            else if (form.IsAccountActivated)
                            {
                                DepotSecurityUtil.Rh();
                            }
                            else
                            {
                                // OK with neither extension nor activation is treated like cancel.
                                Application.Exit();
                            }
                        }
                        else
                        {
                            Application.Exit();
                        }
                    }
                }
            }
            catch (HaspException)
            {
                // Dongle errors reach the caller; isDeopotDongleReady turns them into false.
                throw;
            }
        }

        /// <summary>
        /// Adds both handlers to the monitor GetSecureMonitor returns. isDeopotDongleReady calls it
        /// last, after the workbench wait has started, so an expiry raised before the form is known
        /// only sets the pending flag.
        /// </summary>
        public void registerSecurityMoniter()
        {
            // registers to be informed when the account expires and reactivation
            _monitor = DepotHaspHLMaxSecureMonitor.GetSecureMonitor();
            _monitor.AccountExpired += SecureMonitor_AccountExpired;
            _monitor.AccountReactivated += SecureMonitor_AccountReactivated;
        }


        /// <summary>
        /// Returns at once. A long-running task blocks until WorkBenchLoadEvent is signalled, then
        /// records the workbench form under the lock and replays any expiry that arrived earlier.
        /// Any failure in the task is traced and ends the process with exit code 0.
        /// </summary>
        public void LoginSucessed()
        {
            
            // handles the situation that the activation expires (either voluntarily closes the lock dialog or closes CPS)
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // waits for the workbench to be ready in case lock dialog needs to be displayed
                    WorkbenchSingleton.WorkBenchLoadEvent.WaitOne();
                    lock (_syncObject)
                    {
                        _workbenchForm = (Form)WorkbenchSingleton.Workbench;
                        if (_isLockDialogPendingToShow)
                        {
                            // The handler takes _syncObject again, which is allowed because a C#
                            // lock is reentrant on the same thread. With _workbenchForm now set,
                            // it posts LockCPSUI instead of setting the flag.
                            SecureMonitor_AccountExpired(this, new EventArgs());
                        }
                    }
                }
                catch (Exception exception)
                {
                    System.Diagnostics.Trace.TraceError(exception.GetType().Name + ":" + exception.Message);
                    Environment.Exit(0);
                }

            }, TaskCreationOptions.PreferFairness | TaskCreationOptions.LongRunning
            );
        }

        /// <summary>
        /// Returns whole days left: 60 minus the days elapsed since the date from Xad, so 45 days
        /// later it gives 15. A failure other than HaspException while reading that date gives -1.
        /// When the result is negative and Ieea is false, the count restarts from the date Xeed
        /// gives: 7 minus the elapsed days, so 2 days later it gives 5.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public int GetLeftDateToReactivate()
        {
            DateTime now = DateTime.Now;
            int dayLeft = -1;
            IHut hut = null;
            DateTime activateDate = now;
            TimeSpan daysPass = new TimeSpan();
            try
            {
                hut = HutCreator.GetHut(Hv.Localhost);
                activateDate = hut.Xad();
                // TimeSpan.Days truncates partial days, so 59.9 elapsed days still leaves 1.
                daysPass = now.Subtract(activateDate);
                dayLeft = DAY_SPAN_TO_ACTIVATE - daysPass.Days;
            }
            catch (HaspException)
            {
                throw;
            }
            catch (Exception)
            {
                dayLeft = -1;
            }


            try
            {
                if (dayLeft < 0 && (!hut.Ieea()))
                {
                    activateDate = hut.Xeed();
                    daysPass = now.Subtract(activateDate);
                    dayLeft = EMERGENCY_EXTEND_DAYS - daysPass.Days;
                }
            }
            catch (HaspException)
            {
                throw;
            }
            return dayLeft;
        }

        /// <summary>
        /// Passes the current time to Keed and lets dongle errors reach the caller.
        /// </summary>
        public void EnableEmergencyExtension()
        {
            try
            {
                IHut hut = HutCreator.GetHut(Hv.Localhost);
                hut.Keed(DateTime.Now);

            }
            catch (HaspException)
            {
                throw;
            }

        }

        /// <summary>
        /// Runs the password gate before the workbench starts. While the dongle still accepts the
        /// built-in initial password, the user must set a new one, and cancelling ends the process.
        /// Otherwise the login dialog appears only when the remembered hash in options does not
        /// match the dongle, and cancelling it also ends the process. Constructing the form reads
        /// the retry count from the dongle, so a dongle error can throw from here.
        /// </summary>
        public void DongleLogin()
        {
            using (DongleLoginFrm frmDongleLogin = new DongleLoginFrm())
            {
                if (!frmDongleLogin.IsDisposed)
                {
                    bool isFirstLogin = frmDongleLogin.IsFirstLogin();
                    if (isFirstLogin)
                    {
                        DialogResult changeDialogResult = frmDongleLogin.ShowChangeDonglePasswordFrm();
                        if (changeDialogResult == DialogResult.Cancel)
                        {
                            System.Environment.Exit(0);
                        }

                    }
                    else
                    {
                        bool isRememeberPwd = frmDongleLogin.IsRememeberPwd();
                        if (!isRememeberPwd)
                        {
                            DialogResult loginDialogResult = frmDongleLogin.ShowDialog();
                            if(loginDialogResult ==DialogResult.Cancel)
                            {
                                System.Environment.Exit(0);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Clears any pending lock. If the workbench is known, it posts UnlockCPSUI with
        /// BeginInvoke so the lock form is only touched on the UI thread.
        /// </summary>
        void SecureMonitor_AccountReactivated(object sender, EventArgs e)
        {
            lock (_syncObject)
            {
                _isLockDialogPendingToShow = false;
                if (_workbenchForm != null)
                {
                    Action unlock = UnlockCPSUI;
                    _workbenchForm.BeginInvoke(unlock);
                }
            }
        }

        /// <summary>
        /// Posts LockCPSUI to the workbench UI thread when the form is known. Until then it only
        /// records the expiry, which LoginSucessed replays.
        /// </summary>
        void SecureMonitor_AccountExpired(object sender, EventArgs e)
        {
            lock (_syncObject)
            {
                if (_workbenchForm != null)
                {
                    Action lockCpsUI = LockCPSUI;
                    _workbenchForm.BeginInvoke(lockCpsUI);
                }
                else
                {
                    // just to be sure that we do not miss to launch CPS
                    // DO NOT show dialog for it will cause exception
                    // WaitHandle too intensively at the start of CPS  
                    _isLockDialogPendingToShow = true;

                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. ShowDialog pumps messages, so another posted expiry can re-enter
        /// here while a dialog is open; the null check stops it from stacking a second dialog. The
        /// loop shows a fresh lock form each time one closes without IsDepotUnlock, and exits only
        /// once a form reports unlocked.
        /// </summary>
        private void LockCPSUI()
        {
            if (_lockForm == null)
            {
                _lockForm = new DepotDongleLockForm();

                while (true)
                {

                    _lockForm.ShowDialog();

                    if (_lockForm.IsDepotUnlock == true)
                    {
                        break;
                    }
                    else
                    {
                        _lockForm = new DepotDongleLockForm();
                    }

                }
                _lockForm = null;
            }
        }

        /// <summary>
        /// Does nothing when no lock dialog is open; otherwise it asks the dialog to close, and
        /// LockCPSUI then checks IsDepotUnlock to decide whether to show it again.
        /// </summary>
        private void UnlockCPSUI()
        {
            if (_lockForm != null)
            {
                _lockForm.UnlockClose();
            }
        }

        /// <summary>
        /// The order matters: activation is settled before the password login, and the monitor is
        /// subscribed only after the workbench wait has started. Any exception in these steps
        /// yields false. Exits requested inside them end the application instead of returning.
        /// </summary>
        public bool isDeopotDongleReady()
        {
            try
            {
                if (DepotHaspHLMaxSecureMonitor.GetSecureMonitor().ACL != DepotACL.Depot
                    && DepotHaspHLMaxSecureMonitor.GetSecureMonitor().ACL != DepotACL.Lab)
                {
                    return false;
                }

                CheckActivation();
                DongleLogin();
                LoginSucessed();
                registerSecurityMoniter();

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the lock form is disposed here; the workbench form is not, and the monitor handlers
        /// stay attached.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_lockForm != null)
                {
                    _lockForm.Dispose();
                    _lockForm = null;
                }
            }
        }

    }

}
