using System;
using System.Threading;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Startup command that runs the environment checks in order and then, unless the options turn
    /// it off, shows the splash window on its own thread.
    /// </summary>
    public class SplashScreenCommand : ICommand
    {
        public void Run()
        {
            try
            {
                // Loading the language resources comes first because every later dialog looks up
                // its text by resource key.
                ResourceServiceSingleton.LanguageResource();
            }
            catch
            {
                CMsgDialog messageDialog = new CMsgDialog("__startup_resources_error_stop_warning");
                messageDialog.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Any failure to load resources ends the process with exit code 0, since no
                // localized message could be shown after it.
                Environment.Exit(0);
            }

            if (!CheckEnvironment.isWinXPSP2Above())
            {
                CMsgDialog messageDialog = new CMsgDialog("__startup_os_stop_warning");
                // Answering Yes lets startup go on under the unsupported OS; only No exits.
                if (messageDialog.Show(null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    Environment.Exit(0);
                }
            }

            if (!CheckEnvironment.IsCorrectRole())
            {
                CMsgDialog messageDialog = new CMsgDialog("__startup_account_stop_warning");
                messageDialog.Show(null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Environment.Exit(0);
            }

            //If the computer is using a DPI scaling value other than 96 (i.e. not using 100 percent), display this warning message
            //and then continue loading
            if (!CheckEnvironment.isDPI96() && DPIWarningDialog.NeedToShow())
            {
                using (DPIWarningDialog dpiWarning = new DPIWarningDialog("__startup_not96DPI_warning"))
                {
                    dpiWarning.ShowMsgBox(null);
                }
            }

            // The stored option is compared with the text "True", so any other stored form leaves
            // the splash shown.
            if (OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_DISPLAY_SECTION", "OPT_HIDE_SPLASH_WINDOW") == true.ToString())
            {
                return;
            }

            // Under Mono, WinForms posts the completions of the whole process (BackgroundWorker,
            // the synchronization context) to the first thread that uses them: that must be this
            // thread, which runs the workbench, not the splash thread, which ends.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            // The splash runs its own modal loop on a separate thread so startup can continue
            // while it is shown.
            new Thread(ShowSplash).Start();
        }

        private static void ShowSplash()
        {
            // The splash-closed event is reset before the form opens, so anything waiting on it
            // blocks until this splash closes.
            WorkbenchSingleton.SplashClosedEvent.Reset();
            using (frmSplashScreen frmSplash = new frmSplashScreen())
            {
                frmSplash.ShowDialog();
            }
        }
        #region ICommand Members

        public object Owner
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion
    }
}
