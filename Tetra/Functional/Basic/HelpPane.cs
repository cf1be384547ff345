/*
 * Shows context-sensitive help for the selected field or tree node in an embedded Chromium
 * browser, alongside a feedback button whose visibility depends on the user's role. Init must run
 * after construction because it localizes the button text, hides the pane in lab views and applies
 * the role checks. The base view routes each event through IsApplicableEvent, and HandleEvent then
 * picks the help ID from the right view for field selections or the left view for node selections.
 * ShowHelp converts that ID to a URL and loads it on a worker thread. HandleEvent also stores the
 * field or node path in featureOrFieldName, which the feedback button later hands to the report
 * form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Constant;
using BELVEVEX.Controller;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager.Repo.Util;
using CefSharp;
using CefSharp.WinForms;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Output view showing context-sensitive help for the selected
    /// field or node in an embedded browser.
    /// </summary>
    public class HelpPane : OutputView
    {
        private CefSharp.WinForms.ChromiumWebBrowser webBrowser;
        private System.Windows.Forms.Panel panel;
        private const string STR_HELP_PREFIX = "mk:@MSITStore:";
        /// <summary>
        /// Loaded instead of the help index whenever the converted URL is null or empty, which
        /// leaves the browser blank.
        /// </summary>
        private const string STR_DEFAULT_FILE = "about:blank";

        /// <summary>
        ///  Constructor.
        /// </summary>
        public HelpPane()
        {
            InitializeComponent();
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Button btnIssueFeedback;
        /// <summary>
        /// Holds the GUI path of the last selected field or the full path of the first selected
        /// node; it stays null until a selection arrives and is not updated while the restriction
        /// editor is active.
        /// </summary>
        string featureOrFieldName;

        /// <summary>
        /// Initialize from edi panel. Must call this method to initialize event handlers.
        /// </summary>
        /// <param name="parent"></param>
        public override void Init(IChildWindow parent)
        {
            base.Init(parent);
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            btnIssueFeedback.Text = resource.GetString("__HelpPane_btn_IssueFeedback");
            if (null != ParentView)
            {
                // Lab views hide the whole help pane; when there is no parent view the pane stays
                // visible.
                Visible = (!ParentView.IsLabView);
            }
            else
            {
                Visible = true;
            }
            // The button starts hidden and only the Depot or Lab check below turns it back on.
            // Because that check runs last, a user who is in Admin and also in Depot or Lab still
            // sees it.
            HidFeedbackBtn();
            //adacc,dacc and ladmin can't see feedback btn
            if (TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                HidFeedbackBtn();
            }
            //only depot and lab can see feedback btn
            if (TetraCPSRolesManagerSingleton.IsInRole("Depot") ||
                TetraCPSRolesManagerSingleton.IsInRole("Lab"))
            {
                ShowFeedbackBtn();
            }

        }

        /// <summary>
        /// Hid Feedback button
        /// </summary>
        private void HidFeedbackBtn()
        {
            this.btnIssueFeedback.Visible = false;
            // Collapsing column 0 to zero width lets the percent-sized browser column take the
            // whole row; hiding the button alone would leave an empty 90-pixel column.
            this.tableLayoutPanel1.ColumnStyles[0].Width = 0f;
        }
        /// <summary>
        /// Show feedback button
        /// </summary>
        private void ShowFeedbackBtn()
        {
            this.btnIssueFeedback.Visible = true;
            // Restores the same absolute width that InitializeComponent gives column 0.
            this.tableLayoutPanel1.ColumnStyles[0].Width = 90f;
        }

        /// <summary>
        /// Check if the event is applicable for the Help Pane. If yes, return true.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        protected override bool IsApplicableEvent(object sender, EventArgs e)
        {
            return ((e is FieldSelEventArgs) || (e is NodeSelEventArgs));
        }

        /// <summary>
        /// Handle event for this help panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void HandleEvent(object sender, EventArgs e)
        {
            try
            {
                if (e is FieldSelEventArgs)
                {
                    // The help ID comes from the right view for field selections; node selections
                    // below use the left view's ID instead.
                    ShowHelp(CPSWindow.RightView.CurrHelpID);
                    if (!RestrictionEditorUtil.IsEditor)
                    {
                        featureOrFieldName = WorkbenchSingleton
                            .Workbench.ActiveChildWindow.GetCurrentFieldGuiPath();
                    }
                }
                else if ((e is NodeSelEventArgs) && null != (NodeSelEventArgs)e)
                {
                    ShowHelp(CPSWindow.LeftView.CurrHelpID);
                    if (!RestrictionEditorUtil.IsEditor)
                    {
                        // Only the first selected node's path is kept for the feedback form.
                        featureOrFieldName = ((NodeSelEventArgs)e).CpsTreeNodes[0].FullPath;
                    }
                }
            }
            catch (CCustomException)
            {
                // A CCustomException is rethrown as is so it is not wrapped twice; any other
                // exception is wrapped with the FAIL_UPDATE_VIEW code.
                throw;
            }
            catch (Exception e1)
            {
                throw new CCustomException(BELVEVEXErrorCode.FAIL_UPDATE_VIEW.ToString(),
                    "Update Help Pane view Fail!", e1);
            }
        }

        /// <summary>
        /// Initialize the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.webBrowser = new ChromiumWebBrowser();
            this.btnIssueFeedback = new Button();

            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BorderStyle = BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(335, 204);
            this.panel.TabIndex = 0;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.webBrowser, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnIssueFeedback, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(331, 200);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.Name = "wbHelp";
            this.webBrowser.Size = new System.Drawing.Size(235, 194);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.TabStop = false;
            this.webBrowser.MenuHandler = new EmptyContextMenu();
            // 
            // btnIssueFeedback
            // 
            this.btnIssueFeedback.Location = new System.Drawing.Point(3, 3);
            this.btnIssueFeedback.Name = "btnIssueFeedback";
            this.btnIssueFeedback.Size = new System.Drawing.Size(84, 81);
            this.btnIssueFeedback.TabIndex = 1;
            this.btnIssueFeedback.Text = "Issue Feedback";
            this.btnIssueFeedback.UseVisualStyleBackColor = true;
            this.btnIssueFeedback.Click += new EventHandler(this.btnIssueFeedback_Click);
            // 
            // HelpPane
            // 
            this.Controls.Add(this.panel);
            this.Name = "HelpPane";
            this.Size = new System.Drawing.Size(335, 204);
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Show help according to help text.
        /// </summary>
        /// <param name="helpText"></param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void ShowHelp(String helpText)
        {
            //in order to avoid the time of show help for chromewebbrowser taking too long that CPS will hang , 
            //we use a worker to run the navigation asynchronously
            BackgroundWorker worker = new BackgroundWorker();
            // The lambda overwrites the captured helpText with the converted URL. Because this
            // runs on another thread, exceptions raised here do not reach the try/catch in
            // HandleEvent.
            worker.DoWork += (sender, e) =>
            {
                helpText = HelpUtilSingleTon.HelpUtilInstance.CvtHelpIDToUrL(helpText);
                NavigateToUrlSync(helpText);
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Sync method to navigate chrome web browser 
        /// </summary>
        /// <param name="url"></param>
        private void NavigateToUrlSync(string url)
        {
            string helpFile;
            if (!string.IsNullOrEmpty(url))
            {
                // The configured index file is used when it exists on disk; otherwise the default
                // index file is used.
                string file = HelpUtilSingleTon.RpkIndexFile;
                if (!File.Exists(file))
                {
                    file = HelpUtilSingleTon.DefaultRpkIndexFile;
                }
                // The converted URL is appended straight after the query flag, so an index path P
                // yields P?context-sensitive=true followed by the URL text.
                helpFile = file + "?context-sensitive=true" + url;
            }
            else
            {
                helpFile = STR_DEFAULT_FILE;
            }
            webBrowser.Load(helpFile);
        }

        /// <summary>
        ///  release resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Child controls are detached before the browser is disposed; any exception during
                // teardown is logged rather than propagated.
                Controls.Clear();
                webBrowser.Dispose();
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Help Panel Dispose");
            }
        }

        /// <summary>
        /// Show the form to report a help content issue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIssueFeedback_Click(object sender, EventArgs e)
        {
            try
            {
                // The report form is disposed once ShowMe returns, and any exception from it is
                // discarded, so the click handler never throws.
                using (ReportHelpContentIssueFrm reportHelpIssue = new ReportHelpContentIssueFrm())
                {
                    reportHelpIssue.ShowMe(this.featureOrFieldName);
                }
            }
            catch (Exception)
            {
            }

        }

    }
}
