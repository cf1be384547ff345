/*
 * Runs a modal feedback dialog for a feature or field name passed in by the caller. The
 * constructor sets the localized texts and then InitDefaultValue restores the three checkbox
 * states from the options database, with defaults that depend on the user's role. ShowMe fills the
 * read-only name and opens the dialog, and the TextChanged handlers keep the two action buttons in
 * step with the text fields. Send and archive pass the texts and two of the checkbox flags to
 * GenerateHelpFeedback. Every close writes all three checkbox states back to the same section.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.ResourceManager;
using BELVEVEX.Base;
using Tetra.Functional.Basic.IssueReport;
using Tetra.Functional.Constants;
using Tetra.RadioOperation;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Feedback dialog for help content. Send and archive stay disabled until both the feature name
    /// and the description are non-empty. The three attachment choices are stored in the options
    /// database and restored next time.
    /// </summary>
    public class ReportHelpContentIssueFrm : Form
    {
        /// <summary>
        /// Key names for the three checkbox states. rememberLastTimeCheckedStatus writes them and
        /// InitDefaultValue reads them, with a default chosen per role when a value is missing.
        /// </summary>
        const string CPS_RUNNING_INFO_STATUS= "CPS_RUNNING_INFO_STATUS";
        const string OPENED_CP_STATUS = "OPENED_CP_STATUS";
        const string OPEN_MAIL_TO_REVIEW_BEFORE_SENDING_STATUS = "OPEN_MAIL_TO_REVIEW_BEFORE_SENDING_STATUS";
        /// <summary>
        /// All three keys live in this section. They are stored as booleans and read back through
        /// getValueFromOptionsDatabase.
        /// </summary>
        const string OPTIONS_ISSUEFEEDBACK_SECTION = "OPTIONS_ISSUEFEEDBACK_SECTION";

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblFeatureOrFieldName;
        private Label lblIssueDescription;
        private TextBox txtFeatureOrFieldName;
        private RichTextBox txtDescription;
        private Label lblAttachFollowingInformation;
        private CheckBox checkBoxReviewReport;
        private Button btnSendReport;
        private Button btnCreateReportArchive;
        private Button btnCancel;
        /// <summary>
        /// checkBoxRunInfo is loaded for every role. checkBoxOpenedCP gets a stored value only for
        /// Admin, Depot or Lab, and otherwise stays unchecked.
        /// </summary>
        private CheckBox checkBoxRunInfo;
        private CheckBox checkBoxOpenedCP;

        /// <summary>
        /// InitializeComponent must run first because it creates the controls whose texts are set
        /// below. InitDefaultValue comes last so its Visible and Enabled settings override the
        /// designer values.
        /// </summary>
        public ReportHelpContentIssueFrm()
        {
            InitializeComponent();
            IResourceService rs = ResourceServiceSingleton.LanguageResource();
            Text = rs.GetString("__ReportHelpContentIssueFrm_Text_FeedbackIssue");
            btnSendReport.Text = rs.GetString("__ReportHelpContentIssueFrm_btn_SendReport");
            btnCancel.Text = rs.GetString("__Functional_MigrationCPFrm_BtnCancel_Text");
            btnCreateReportArchive.Text = rs.GetString("__ReportHelpContentIssueFrm_btn_CreateReportArchive");
            checkBoxRunInfo.Text = rs.GetString("__ReportHelpContentIssueFrm_checkboxText_CPSRunningInformation");
            checkBoxOpenedCP.Text = rs.GetString("__ReportHelpContentIssueFrm_checkboxText_OpenedCodeplugs_Profiles");
            checkBoxReviewReport.Text = rs.GetString("__ReportHelpContentIssueFrm_checkboxText_OpenMailApplicationToReviewReportBeforeSending");
            // Each label gets a colon appended to its localized string, so the resource texts
            // themselves hold no colon.
            lblAttachFollowingInformation.Text = rs.GetString("__ReportHelpContentIssueFrm_lable_AttachFollowingInformation") + ":";
            lblIssueDescription.Text = rs.GetString("__ReportHelpContentIssueFrm_lable_IssueDescription") + ":";
            lblFeatureOrFieldName.Text = rs.GetString("__ReportHelpContentIssueFrm_lable_FeatureOrFieldName") + ":";
            InitDefaultValue();
        }

        private void InitDefaultValue()
        {
            // A failure in any lookup skips every step after it, including making the name box
            // read-only. A message is shown instead of letting the constructor throw.
            try
            {
                // Running information defaults to checked for every role when nothing valid is
                // stored.
                checkBoxRunInfo.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEFEEDBACK_SECTION, CPS_RUNNING_INFO_STATUS, true);
                // Defaults depend on role. The Depot or Lab block runs second, so a user in both
                // roles gets its defaults. Any other role keeps the opened-configuration box
                // unchecked and the send button hidden, which leaves only the archive.
                if(TetraCPSRolesManagerSingleton.IsInRole("Admin"))
                {
                    // For Admin the opened-configuration box defaults to unchecked. This differs
                    // from the Depot or Lab default below.
                    checkBoxOpenedCP.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEFEEDBACK_SECTION, OPENED_CP_STATUS, false);
                }

                if(TetraCPSRolesManagerSingleton.IsInRole("Depot") || TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                {
                    checkBoxOpenedCP.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEFEEDBACK_SECTION, OPENED_CP_STATUS, true);
                    checkBoxReviewReport.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEFEEDBACK_SECTION, OPEN_MAIL_TO_REVIEW_BEFORE_SENDING_STATUS, false);
                    // The review box and send button start hidden in the designer, so only these
                    // roles see them.
                    checkBoxReviewReport.Visible = btnSendReport.Visible = true;
                }
                
                // Both texts are still empty here. CheckIfEnablebtnSendReport enables the buttons
                // once both are filled.
                btnSendReport.Enabled = false;
                btnCreateReportArchive.Enabled = false;
                txtFeatureOrFieldName.TextAlign = HorizontalAlignment.Right;
                // This field is filled only through ShowMe.
                txtFeatureOrFieldName.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // The message text is looked up with the error code's name used as the resource
                // key.
                string msg = ResourceServiceSingleton.LanguageResource().GetString( ROErrorCode.E_INIT_FRONTEND_EXCEPTION.ToString() );
                CMsgDialog md = new CMsgDialog(msg);
                md.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// A missing, empty or unparseable value gives defaultValue. For example, "True" and
        /// "false" parse with case ignored, while "yes" returns the default.
        /// </summary>
        private bool getValueFromOptionsDatabase(string sectionName,string valueName,bool defaultValue)
        {
            bool result = false;
            // A null or empty result means nothing is stored yet, as on first use.
            string str_value = OptionsDatabaseSingleton.Instance.GetValue(sectionName, valueName);
            if (String.IsNullOrEmpty(str_value))
            {
                return defaultValue;
            }

            if (Boolean.TryParse(str_value, out result))
                return result;
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Remember last time status.
        /// </summary>
        private void rememberLastTimeCheckedStatus()
        {
            // All three are written whatever the role, including boxes that were hidden or left
            // unloaded for it.
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_ISSUEFEEDBACK_SECTION, CPS_RUNNING_INFO_STATUS, checkBoxRunInfo.Checked);
            // The opened-configuration state is stored even for roles that never loaded it, so an
            // unchecked box overwrites what an earlier session saved.
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_ISSUEFEEDBACK_SECTION, OPENED_CP_STATUS, checkBoxOpenedCP.Checked);
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_ISSUEFEEDBACK_SECTION, OPEN_MAIL_TO_REVIEW_BEFORE_SENDING_STATUS, checkBoxReviewReport.Checked);
            // Save persists all three values together. It runs on every call, so a single session
            // can save two or three times.
            OptionsDatabaseSingleton.Instance.Save();
        }

        /// <summary>
        /// Handler for the Cancel button.
        /// </summary>
        private void closeFromClick(object sender, EventArgs e)
        {
            // Close then raises FormClosing, which saves once more with the same values.
            rememberLastTimeCheckedStatus();
            Close();
        }

        private void sendFeedbackClick(object sender, EventArgs e)
        {
            try
            {
                // The report is built as report.zip under FileSystem.BinDir.
                string sFilePath = Path.Combine(FileSystem.BinDir, "report.zip");
                // A new generator is made for each click, so no state carries over between
                // attempts.
                GenerateHelpFeedback issueFeadback = new GenerateHelpFeedback();
                // For roles other than Depot or Lab this box is hidden and unchecked, but the send
                // button is hidden for them as well.
                if (checkBoxReviewReport.Checked)
                {
                    try
                    {
                        // A failure here is taken to mean no mail application is available. The
                        // user may accept the alternative handler, and the dialog closes either
                        // way.
                        issueFeadback.ReviewFeadback(sFilePath, txtFeatureOrFieldName.Text, txtDescription.Text, checkBoxRunInfo.Checked, checkBoxOpenedCP.Checked);
                    }
                    catch (Exception)
                    {
                        CMsgDialog md = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__IssueFeedback_SendMailException_NoOutLook"));
                        // Only a Yes answer runs the alternative handler. No just falls through to
                        // save and close.
                        if (md.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Unlike the other generator calls, this one gets no file path.
                            issueFeadback.NoOutlookExceptionHandlerForFeedback(txtFeatureOrFieldName.Text, txtDescription.Text, checkBoxRunInfo.Checked, checkBoxOpenedCP.Checked);
                        }
                    }
                }
                else
                {
                    // An exception from here skips the save and close below and lands in the outer
                    // catch.
                    issueFeadback.GenerateFeedbackEmail(sFilePath, txtFeatureOrFieldName.Text, txtDescription.Text, checkBoxRunInfo.Checked, checkBoxOpenedCP.Checked);
                }
                // Reached only when the feedback call returned or its failure was handled above.
                // An error from the non-review path skips this and leaves the dialog open.
                rememberLastTimeCheckedStatus();
                Close();
            }
            catch (Exception ex)
            {
                // The dialog stays open so the user can retry, and the exception is logged.
                CMsgDialog md = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(ROErrorCode.E_INIT_FRONTEND_EXCEPTION.ToString()));
                md.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Logged under the DataEngine_Logger name with its own message key, separate from
                // the archive path's key.
                LogManager.GetLogger("DataEngine_Logger").Error(ex, "FeadbackIssueErrorSendFeadback");
            }
            
        }

        private void createFeadbackArchiveClick(object sender, EventArgs e)
        {
            try
            {
                GenerateHelpFeedback feadback = new GenerateHelpFeedback();
                // Passes null where the send path passes sFilePath, plus a final true argument.
                // The texts and flags are the same as for sending.
                feadback.GenerateFeedbackArchiveFiles(null, txtFeatureOrFieldName.Text, txtDescription.Text, checkBoxRunInfo.Checked, checkBoxOpenedCP.Checked,true);
                // Saved only after the archive is made. On failure the dialog stays open.
                rememberLastTimeCheckedStatus();
                Close();
            }
            catch (Exception ex)
            {
                CMsgDialog md = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(ROErrorCode.E_INIT_FRONTEND_EXCEPTION.ToString()));
                md.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LogManager.GetLogger("DataEngine_Logger").Error(ex, "FeedbackIssueErrorCreateFeedbackArchive");
            }
        }

        /// <summary>
        /// Callers should use this rather than ShowDialog directly. Otherwise the read-only name
        /// box stays empty and both buttons stay disabled.
        /// </summary>
        public void ShowMe(string featureOrFieldName)
        {
            // Setting the text raises TextChanged, so the buttons reflect the given name before
            // the dialog shows.
            txtFeatureOrFieldName.Text =featureOrFieldName;
            // Blocks until the dialog is closed.
            this.ShowDialog();
        }

        /// <summary>
        /// Both text handlers run the same check, so the buttons follow whichever field changed
        /// last.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            CheckIfEnablebtnSendReport();
        }

        private void txtFeatureOrFieldName_TextChanged(object sender, EventArgs e)
        {
            CheckIfEnablebtnSendReport();
        }

        /// <summary>
        /// Checks if enableSend button.
        /// </summary>
        private void CheckIfEnablebtnSendReport()
        {
            // Whitespace counts as text. Only empty strings disable the buttons.
            if (String.IsNullOrEmpty(txtFeatureOrFieldName.Text) || String.IsNullOrEmpty(txtDescription.Text))
            {
                // For example, with name "Zone" and an empty description both buttons are off.
                // Typing "a" into the description turns both on, and deleting it turns both off
                // again.
                if (btnSendReport.Enabled) btnSendReport.Enabled = false;
                if (btnCreateReportArchive.Enabled) btnCreateReportArchive.Enabled = false;
            }
            else
            {
                if (!btnSendReport.Enabled) btnSendReport.Enabled = true;
                if (!btnCreateReportArchive.Enabled) btnCreateReportArchive.Enabled = true;
            } 
        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent. A button click that already saved leads
        /// here and saves the same values a second time.
        /// </summary>
        private void ReportHelpContentIssueFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, including the title-bar button, so the choices persist even
            // without a button click.
            rememberLastTimeCheckedStatus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table with 5 columns and 8 rows that fills the form. Only row 1 is sized by
        /// percent, so the description box takes the height left over. For example, 386 minus the
        /// 269 of the fixed rows (32+28+28+34+39+33+75) gives 117. The send button and the review
        /// box start hidden until InitDefaultValue shows them for Depot or Lab. The text, button
        /// and FormClosing handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblFeatureOrFieldName = new Label();
            this.lblIssueDescription = new Label();
            this.txtFeatureOrFieldName = new TextBox();
            this.txtDescription = new RichTextBox();
            this.lblAttachFollowingInformation = new Label();
            this.checkBoxRunInfo = new CheckBox();
            this.checkBoxOpenedCP = new CheckBox();
            this.checkBoxReviewReport = new CheckBox();
            this.btnSendReport = new Button();
            this.btnCreateReportArchive = new Button();
            this.btnCancel = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Controls.Add(this.lblFeatureOrFieldName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIssueDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtFeatureOrFieldName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAttachFollowingInformation, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxRunInfo, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxOpenedCP, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxReviewReport, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnSendReport, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnCreateReportArchive, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel1.Size = new Size(583, 386);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblFeatureOrFieldName
            // 
            this.lblFeatureOrFieldName.AutoSize = true;
            this.lblFeatureOrFieldName.Dock = DockStyle.Fill;
            this.lblFeatureOrFieldName.Location = new Point(10, 0);
            this.lblFeatureOrFieldName.Margin = new Padding(10, 0, 3, 0);
            this.lblFeatureOrFieldName.Name = "lblFeatureOrFieldName";
            this.lblFeatureOrFieldName.Size = new Size(107, 32);
            this.lblFeatureOrFieldName.TabIndex = 0;
            this.lblFeatureOrFieldName.Text = "Feature/Field Name";
            this.lblFeatureOrFieldName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblIssueDescription
            // 
            this.lblIssueDescription.AutoSize = true;
            this.lblIssueDescription.Dock = DockStyle.Fill;
            this.lblIssueDescription.Location = new Point(10, 32);
            this.lblIssueDescription.Margin = new Padding(10, 0, 3, 0);
            this.lblIssueDescription.Name = "lblIssueDescription";
            this.lblIssueDescription.Size = new Size(107, 117);
            this.lblIssueDescription.TabIndex = 1;
            this.lblIssueDescription.Text = "Issue Description";
            // 
            // txtFeatureOrFieldName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtFeatureOrFieldName, 2);
            this.txtFeatureOrFieldName.Dock = DockStyle.Fill;
            this.txtFeatureOrFieldName.Location = new Point(123, 3);
            this.txtFeatureOrFieldName.Name = "txtFeatureOrFieldName";
            this.txtFeatureOrFieldName.Size = new Size(342, 20);
            this.txtFeatureOrFieldName.TabIndex = 2;
            this.txtFeatureOrFieldName.TextChanged += new EventHandler(this.txtFeatureOrFieldName_TextChanged);
            // 
            // txtDescription
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtDescription, 2);
            this.txtDescription.Dock = DockStyle.Fill;
            this.txtDescription.Location = new Point(123, 35);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(342, 111);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.Text = "";
            this.txtDescription.TextChanged += new EventHandler(this.txtDescription_TextChanged);
            // 
            // lblAttachFollowingInformation
            // 
            this.lblAttachFollowingInformation.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblAttachFollowingInformation, 2);
            this.lblAttachFollowingInformation.Dock = DockStyle.Fill;
            this.lblAttachFollowingInformation.Location = new Point(3, 149);
            this.lblAttachFollowingInformation.Name = "lblAttachFollowingInformation";
            this.lblAttachFollowingInformation.RightToLeft = RightToLeft.No;
            this.lblAttachFollowingInformation.Size = new Size(288, 28);
            this.lblAttachFollowingInformation.TabIndex = 4;
            this.lblAttachFollowingInformation.Text = "Attach Following Information:";
            this.lblAttachFollowingInformation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkBoxRunInfo
            // 
            this.checkBoxRunInfo.AutoSize = true;
            this.checkBoxRunInfo.Dock = DockStyle.Fill;
            this.checkBoxRunInfo.Location = new Point(123, 180);
            this.checkBoxRunInfo.Name = "checkBoxRunInfo";
            this.checkBoxRunInfo.Size = new Size(168, 22);
            this.checkBoxRunInfo.TabIndex = 5;
            this.checkBoxRunInfo.Text = "CPS Running Information";
            this.checkBoxRunInfo.UseVisualStyleBackColor = true;
            // 
            // checkBoxOpenedCP
            // 
            this.checkBoxOpenedCP.AutoSize = true;
            this.checkBoxOpenedCP.Dock = DockStyle.Fill;
            this.checkBoxOpenedCP.Location = new Point(123, 208);
            this.checkBoxOpenedCP.Name = "checkBoxOpenedCP";
            this.checkBoxOpenedCP.Size = new Size(168, 28);
            this.checkBoxOpenedCP.TabIndex = 6;
            this.checkBoxOpenedCP.Text = "Opened Codeplugs/Profiles";
            this.checkBoxOpenedCP.UseVisualStyleBackColor = true;
            // 
            // checkBoxReviewReport
            // 
            this.checkBoxReviewReport.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxReviewReport, 3);
            this.checkBoxReviewReport.Dock = DockStyle.Fill;
            this.checkBoxReviewReport.Location = new Point(3, 242);
            this.checkBoxReviewReport.Name = "checkBoxReviewReport";
            this.checkBoxReviewReport.Size = new Size(462, 33);
            this.checkBoxReviewReport.TabIndex = 7;
            this.checkBoxReviewReport.Text = "Open Mail Application to Review Report Before Sending";
            this.checkBoxReviewReport.UseVisualStyleBackColor = true;
            this.checkBoxReviewReport.Visible = false;
            // 
            // btnSendReport
            // 
            this.btnSendReport.Dock = DockStyle.Right;
            this.btnSendReport.Location = new Point(186, 281);
            this.btnSendReport.Margin = new Padding(3, 3, 13, 3);
            this.btnSendReport.Name = "btnSendReport";
            this.btnSendReport.Size = new Size(95, 27);
            this.btnSendReport.TabIndex = 8;
            this.btnSendReport.Text = "Send Report";
            this.btnSendReport.UseVisualStyleBackColor = true;
            this.btnSendReport.Visible = false;
            this.btnSendReport.Click += new EventHandler(this.sendFeedbackClick);
            // 
            // btnCreateReportArchive
            // 
            this.btnCreateReportArchive.Dock = DockStyle.Fill;
            this.btnCreateReportArchive.Location = new Point(307, 281);
            this.btnCreateReportArchive.Margin = new Padding(13, 3, 13, 3);
            this.btnCreateReportArchive.Name = "btnCreateReportArchive";
            this.btnCreateReportArchive.Size = new Size(148, 27);
            this.btnCreateReportArchive.TabIndex = 9;
            this.btnCreateReportArchive.Text = "Create Report Archive";
            this.btnCreateReportArchive.UseVisualStyleBackColor = true;
            this.btnCreateReportArchive.Click += new EventHandler(this.createFeadbackArchiveClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Location = new Point(481, 281);
            this.btnCancel.Margin = new Padding(13, 3, 33, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(92, 27);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.closeFromClick);
            // 
            // ReportHelpContentIssueFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(583, 386);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ReportHelpContentIssueFrm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Help Content Issue";
            this.FormClosing += new FormClosingEventHandler(this.ReportHelpContentIssueFrm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
