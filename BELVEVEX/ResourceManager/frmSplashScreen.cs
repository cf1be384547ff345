using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BELVEVEX.Base;

namespace BELVEVEX.ResourceManager
{
    /// <summary>
    /// Splash window shown while the program starts; it closes itself once the workbench has
    /// loaded (WorkBenchLoadEvent) and then signals SplashClosedEvent. The wait runs on a pool
    /// thread, not on a WinForms timer: under Mono, timers of the splash thread and the workbench's
    /// thread race in the shared timer table ("Key cannot be null") and end the program.
    /// </summary>
    public class frmSplashScreen : Form
    {
        #region Constructors

        public frmSplashScreen()
        {
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 180);
            BackColor = SystemColors.Window;
            BackgroundImage = resource.GetBitmap("Image_Splash");
            BackgroundImageLayout = ImageLayout.Stretch;
            Label title = new Label
            {
                Text = resource.GetString("__CPS_Title"),
                Font = new Font(Font.FontFamily, 16f, FontStyle.Bold),
                Location = new Point(20, 40),
                AutoSize = true,
                BackColor = Color.Transparent
            };
            Label version = new Label
            {
                Text = resource.GetString("__startup_splash_loading") + "  " + Assembly.GetExecutingAssembly().GetName().Version,
                Location = new Point(22, 120),
                AutoSize = true,
                BackColor = Color.Transparent
            };
            Controls.Add(title);
            Controls.Add(version);
        }

        #endregion

        #region Methods

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ThreadPool.QueueUserWorkItem(state =>
            {
                WorkbenchSingleton.WorkBenchLoadEvent.WaitOne();
                try
                {
                    // The result ends the modal splash even while a window of another thread is
                    // modal: under Mono that disables every form, and Close is then ignored.
                    BeginInvoke((MethodInvoker)(() => DialogResult = DialogResult.OK));
                }
                catch (InvalidOperationException)
                {
                    // The splash was closed and disposed meanwhile.
                }
            });
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            WorkbenchSingleton.SplashClosedEvent.Set();
        }

        #endregion
    }
}
