/*
 * Shows a borderless modal lock that blocks the workbench after license expiry and offers only a
 * way to quit. The Exit button is enabled only while the task manager is not busy, tracked through
 * task start and completion events that are subscribed in Load and removed in FormClosed. Closes
 * started by the user are canceled unless Exit was pressed, while application exit, owner closing
 * and system shutdown pass through. IsUserExitCps tells the caller whether to stop showing the
 * lock again.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;

namespace Tetra.SellingFeature
{
    public partial class LicenseExpireLockForm : Form
    {
        private BELVEVEXHelpProviderCps helpProvider;

        /// <summary>
        /// Set only by the Exit button; LockCPSUI reads it after ShowDialog returns.
        /// </summary>
        public bool IsUserExitCps { get; private set; }
 
        public LicenseExpireLockForm()
        {
            InitializeComponent();
            IsUserExitCps = false;
            label1.Text = ResourceServiceSingleton.LanguageResource().GetString(
                      "__Functional_LicenseExpire_WarnText");

            if (helpProvider == null)
            {
                helpProvider = new BELVEVEXHelpProviderCps();
                helpProvider.SetHelpKeyword(this, "app0037003");
            }

            var icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            Icon = icon;

        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            // Set first so FormClosing does not cancel this form's close when the exit that
            // follows reaches it.
            IsUserExitCps = true;
            //if no window opened, just exit application
            if (WorkbenchSingleton.Workbench.ChildWindows.Length == 0)
            {
                Application.Exit();
            }
            else //switch to main window. Then the main window will process the exit procedure
            {
                var mainWindow = WorkbenchSingleton.Workbench as Form;
                mainWindow.Close();
            }
        }

        private void LicenseExpireLockForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Matches the subscriptions made in Load, so the task manager singleton stops calling
            // into a closed form.
            TaskManagerSingleton.TaskManager.TaskCompleted -= TaskManager_TaskCompleted;
            TaskManagerSingleton.TaskManager.TaskStarted -= TaskManager_TaskStarted;
        }

        private void LicenseExpireLockForm_Load(object sender, EventArgs e)
        {
            TaskManagerSingleton.TaskManager.TaskCompleted += TaskManager_TaskCompleted;
            TaskManagerSingleton.TaskManager.TaskStarted += TaskManager_TaskStarted;
            SetExitButtonState();
        }

        private void LicenseExpireLockForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes from None, UserClosing and MdiFormClosing are canceled unless Exit was
            // pressed; the other listed reasons and any unlisted ones are not canceled.
            switch (e.CloseReason)
            {
                case CloseReason.None:
                case CloseReason.UserClosing:
                case CloseReason.MdiFormClosing:
                    if (IsUserExitCps == false)
                    {
                        e.Cancel = true;
                    }
                    break;
                case CloseReason.ApplicationExitCall:
                case CloseReason.FormOwnerClosing:
                case CloseReason.TaskManagerClosing:
                case CloseReason.WindowsShutDown:
                    break;
            }
            base.OnClosing(e);
        }

        void TaskManager_TaskStarted(ITask task)
        {
            SetExitButtonState();
        }

        void TaskManager_TaskCompleted(ITask task)
        {
            SetExitButtonState();
        }

        private void SetExitButtonState()
        {
            // Busy means disabled, so the user cannot exit while a task runs; this is rechecked at
            // load and on every task start and completion.
            exitButton.Enabled = !TaskManagerSingleton.TaskManager.IsBusy;
        }

    }
}
