using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace BELVEVEX.Gui.FolderControl
{
    /// <summary>
    /// Window of a long task with a log: <see cref="ShowDialogEx"/> runs the DoWork handlers on a
    /// worker thread while the window shows the task's progress and log lines, and closes when the
    /// work is done. The task enables or disables Cancel through its commands; Cancel raises
    /// <see cref="cancelTask"/>.
    /// </summary>
    public class RunningForm : Form
    {
        #region Constants

        /// <summary>Task command: the task can be cancelled from now on.</summary>
        public const string EnableCancelCommand = "ENABLE_CANCEL";

        /// <summary>Task command: the task can't be cancelled from now on.</summary>
        public const string DisableCancelCommand = "DISABLE_CANCEL";

        /// <summary>Task command: the radio must now be connected by USB.</summary>
        public const string SwitchUsbCommand = "SWITCH_USB";

        #endregion

        #region Fields

        private readonly BackgroundWorker worker = new BackgroundWorker();
        private readonly TextBox logBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 18 };
        private readonly Button cancelButton = new Button { Text = "Cancel", Dock = DockStyle.Bottom, Enabled = false };
        private object pendingArgument;

        #endregion

        #region Constructors

        public RunningForm(Form owner)
        {
            Owner = owner;
            Text = ResourceServiceSingleton.LanguageResource().GetString("__CPS_Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 300);
            Controls.Add(logBox);
            Controls.Add(progressBar);
            Controls.Add(cancelButton);
            cancelButton.Click += (sender, e) =>
            {
                cancelButton.Enabled = false;
                EventHandler handler = cancelTask;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            };
            worker.DoWork += (sender, e) =>
            {
                DoWorkEventHandler handler = DoWork;
                if (handler != null)
                {
                    handler(this, e);
                }
            };
            worker.RunWorkerCompleted += (sender, e) =>
            {
                Error = e.Error;
                DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
                Close();
            };
        }

        #endregion

        #region Events

        /// <summary>The task's work, run on a worker thread.</summary>
        public event DoWorkEventHandler DoWork;

        /// <summary>Raised when the user cancels the task.</summary>
        public event EventHandler cancelTask;

        #endregion

        #region Properties

        /// <summary>The error the work ended with; null when it succeeded.</summary>
        public Exception Error { get; private set; }

        #endregion

        #region Methods

        /// <summary>Shows the window modally while the work runs with the argument; returns when it is done (Abort after an error).</summary>
        public DialogResult ShowDialogEx(IWin32Window owner, object argument)
        {
            pendingArgument = argument;
            Shown += StartWorker;
            try
            {
                return owner != null ? ShowDialog(owner) : ShowDialog();
            }
            finally
            {
                Shown -= StartWorker;
            }
        }

        /// <summary>Appends a log line of the task (from any thread).</summary>
        public void UTIL_log_INVOKE(string message)
        {
            OnUiThread(() => logBox.AppendText(message + Environment.NewLine));
        }

        /// <summary>Shows the task's progress (percentage, from any thread).</summary>
        public void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            OnUiThread(() => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, e.ProgressPercentage)));
        }

        /// <summary>Carries out a command of the task (its TaskCommand text): enable or disable Cancel, or ask for the USB cable.</summary>
        public void TaskHandler(object sender, EventArgs e)
        {
            string command = Convert.ToString(e.GetType().GetProperty("TaskCommand").GetValue(e, null));
            switch (command)
            {
                case EnableCancelCommand:
                    OnUiThread(() => cancelButton.Enabled = true);
                    break;
                case DisableCancelCommand:
                    OnUiThread(() => cancelButton.Enabled = false);
                    break;
                case SwitchUsbCommand:
                    UTIL_log_INVOKE(ResourceServiceSingleton.LanguageResource().GetString("__RunningForm_SwitchUsb"));
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                worker.Dispose();
            }
            base.Dispose(disposing);
        }

        private void StartWorker(object sender, EventArgs e)
        {
            worker.RunWorkerAsync(pendingArgument);
        }

        private void OnUiThread(MethodInvoker action)
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion
    }
}
