using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BELVEVEX.Base;

namespace BELVEVEX.ResourceManager
{
    /// <summary>
    /// Splash window shown while the program starts; it closes itself once the workbench has
    /// loaded (WorkBenchLoadEvent) and then signals SplashClosedEvent.
    /// </summary>
    public class frmSplashScreen : Form
    {
        #region Fields

        private readonly Timer loadTimer = new Timer { Interval = 200 };

        #endregion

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
            loadTimer.Tick += OnLoadTimerTick;
        }

        #endregion

        #region Methods

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            loadTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            loadTimer.Stop();
            base.OnFormClosed(e);
            WorkbenchSingleton.SplashClosedEvent.Set();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                loadTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnLoadTimerTick(object sender, EventArgs e)
        {
            if (WorkbenchSingleton.WorkBenchLoadEvent.WaitOne(0))
            {
                Close();
            }
        }

        #endregion
    }
}
