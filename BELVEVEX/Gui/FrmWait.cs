using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// "Please wait" window. <see cref="ShowDialogEx"/> runs the DoWork handlers on a worker thread
    /// while the window blocks the UI, then the RunWorkerCompleted handlers on the UI thread;
    /// <see cref="Form.Show()"/> and <see cref="Form.ShowDialog()"/> run the process handlers on the
    /// UI thread while the window shows.
    /// </summary>
    public class FrmWait : Form
    {
        #region Fields

        private readonly BackgroundWorker worker = new BackgroundWorker();
        private readonly Label messageLabel;
        private bool runProcessOnShown = true;
        private object pendingArgument;

        #endregion

        #region Constructors

        public FrmWait(Form owner)
        {
            Owner = owner;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 90);
            Text = ResourceServiceSingleton.LanguageResource().GetString("__CPS_Title");
            messageLabel = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = ResourceServiceSingleton.LanguageResource().GetString("__FrmWait_PleaseWait")
            };
            ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom, Style = ProgressBarStyle.Marquee, Height = 18 };
            Controls.Add(messageLabel);
            Controls.Add(bar);
            worker.DoWork += OnWorkerDoWork;
            worker.RunWorkerCompleted += OnWorkerCompleted;
        }

        #endregion

        #region Events

        /// <summary>The work, run on a worker thread by <see cref="ShowDialogEx"/>.</summary>
        public event DoWorkEventHandler DoWork;

        /// <summary>Raised on the UI thread when the work is done (with its error or result).</summary>
        public event RunWorkerCompletedEventHandler RunWorkerCompleted;

        /// <summary>Work run on the UI thread once the window shows through <see cref="Form.Show()"/> or <see cref="Form.ShowDialog()"/>.</summary>
        public event EventHandler process;

        #endregion

        #region Methods

        /// <summary>
        /// Shows the window modally while the DoWork handlers run with the argument, and returns
        /// once the work and the RunWorkerCompleted handlers are done.
        /// </summary>
        public DialogResult ShowDialogEx(IWin32Window owner = null, object argument = null)
        {
            runProcessOnShown = false;
            Shown += StartWorker;
            try
            {
                pendingArgument = argument;
                return owner != null ? ShowDialog(owner) : ShowDialog();
            }
            finally
            {
                Shown -= StartWorker;
                runProcessOnShown = true;
            }
        }

        /// <summary>Shows the window and runs the process handlers on the UI thread, then closes it.</summary>
        public new void Show()
        {
            runProcessOnShown = true;
            if (Owner != null)
            {
                base.Show(Owner);
            }
            else
            {
                base.Show();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!runProcessOnShown)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                Refresh();
                EventHandler handler = process;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                Close();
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

        private void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            ResourceServiceSingleton.ResetCurrentThreadCulture();
            DoWorkEventHandler handler = DoWork;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                // Mono posts the completion to its first UI thread, which need not be the thread
                // showing this window (the licence check shows it on a task); it is passed on.
                BeginInvoke(new RunWorkerCompletedEventHandler(OnWorkerCompleted), sender, e);
                return;
            }
            try
            {
                RunWorkerCompletedEventHandler handler = RunWorkerCompleted;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            finally
            {
                DialogResult = e.Error == null && !e.Cancelled ? DialogResult.OK : DialogResult.Abort;
                Close();
            }
        }

        #endregion
    }
}
