/*
 * A localized dialog gathers a user name, an issue description and four attachment flags, then
 * hands them to GenerateIssueReport to send a mail report or build an archive. The constructor
 * replaces the designer's English text with resource strings, then reads the saved checkbox states
 * from the options database. Role checks decide whether the mail path (Send button and review
 * option) is shown at all. After a report step returns without an exception, the same five keys
 * are written back and the dialog closes. On any failure a generic error is shown, the exception
 * is logged, and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using BELVEVEX.Base;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using BELVEVEX.ResourceManager;
using Tetra.Functional.Constants;
using Tetra.RadioOperation;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Dialog that collects a user name, a description and attachment choices, then mails the
    /// report or writes an archive. The choices are stored in the options database only after a
    /// report succeeds.
    /// </summary>
    public class ReportIssueFrm : Form
    {
        /// <summary>
        /// InitDefaultValue reads and rememberLastTimeCheckedStatus writes these five value names
        /// under this one section. Renaming a value orphans the stored state, so the next load
        /// falls back to the hard-coded default.
        /// </summary>
        const string OPERATING_SYSTEM_INFO_STATUS = "OPERATING_SYSTEM_INFO_STATUS";
        const string CPS_RUNNING_INFO_STATUS = "CPS_RUNNING_INFO_STATUS";
        const string CPS_LOG_FILES_STATUS = "CPS_LOG_FILES_STATUS";
        const string OPENED_CP_STATUS = "OPENED_CP_STATUS";
        const string OPEN_MAIL_TO_REVIEW_BEFORE_SENDING_STATUS = "OPEN_MAIL_TO_REVIEW_BEFORE_SENDING_STATUS";
        const string OPTIONS_ISSUEREPORT_SECTION = "OPTIONS_ISSUEREPORT_SECTION";

        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private Label lblUserName;
        private Label lblIssueDescription;
        private TextBox txtUserName;
        private RichTextBox txtDescription;
        private CheckBox checkBoxOPS;
        private CheckBox checkBoxRunInfo;
        private CheckBox checkBoxLogFiles;
        private CheckBox checkBoxOpenedCP;
        private CheckBox checkBoxReviewReport;
        private Button btnSendReport;
        private Button btnCreateReportArchive;
        private Button btnCancel;
        private Label lblOption;
        /// <summary>
        /// Sits beside the description box and gets the same "optional" text as lblOption.
        /// </summary>
        private Label label5;
        private Label lblAttachFollowingInformation;
        
        public ReportIssueFrm()
        {
            this.InitializeComponent();

            // One resource service supplies every caption, so the designer's English strings are
            // visible only if a lookup returns them unchanged.
            IResourceService resourceService = ResourceServiceSingleton.LanguageResource();
            this.Text = resourceService.GetString("__ReportIssueFrm_Text_ReportIssue");
            this.btnSendReport.Text = resourceService.GetString("__ReportIssueFrm_btn_SendReport");
            this.btnCancel.Text = resourceService.GetString("__Functional_MigrationCPFrm_BtnCancel_Text");
            this.btnCreateReportArchive.Text = resourceService.GetString("__ReportIssueFrm_btn_CreateReportArchive");
            this.checkBoxOPS.Text = resourceService.GetString("__ReportIssueFrm_checkboxText_OperationSystemInformation");
            this.checkBoxRunInfo.Text = resourceService.GetString("__ReportIssueFrm_checkboxText_CPSRunningInformation");
            this.checkBoxLogFiles.Text = resourceService.GetString("__ReportIssueFrm_checkboxText_CPSLogFiles");
            this.checkBoxOpenedCP.Text = resourceService.GetString("__ReportIssueFrm_checkboxText_OpenedCodeplugs_Profiles");
            this.checkBoxReviewReport.Text = resourceService.GetString("__ReportIssueFrm_checkboxText_OpenMailApplicationToReviewReportBeforeSending");
            // The colon is appended in code, so the resource strings for these three labels must
            // not contain one.
            this.lblAttachFollowingInformation.Text = resourceService.GetString("__ReportIssueFrm_lable_AttachFollowingInformation") + ":";
            this.lblIssueDescription.Text = resourceService.GetString("__ReportIssueFrm_lable_IssueDescription") + ":";
            this.lblUserName.Text = resourceService.GetString("__ReportIssueFrm_lable_UserName") + ":";            
            // Both "optional" labels share one resource string, and ":" is added only to the field
            // labels.
            this.lblOption.Text = this.label5.Text = resourceService.GetString("__ReportIssueFrm_lable_Option");
            // Runs after localization so that an error message shown by the defaults step appears
            // in the user's language.
            InitDefaultValue();
        }

        /// <summary>
        /// Loads the saved checkbox states. Any failure leaves the designer defaults in place and
        /// shows a generic error instead of blocking the dialog.
        /// </summary>
        private void InitDefaultValue()
        {
            try
            {
                // These three attachments default to checked for every role when nothing valid is
                // stored.
                checkBoxOPS.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEREPORT_SECTION, OPERATING_SYSTEM_INFO_STATUS, true);
                checkBoxRunInfo.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEREPORT_SECTION, CPS_RUNNING_INFO_STATUS, true);
                checkBoxLogFiles.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEREPORT_SECTION, CPS_LOG_FILES_STATUS, true);

                // Admins get the opened-configuration attachment off by default. Other roles not
                // listed below keep it unchecked.
                if (TetraCPSRolesManagerSingleton.IsInRole("Admin"))
                {
                    checkBoxOpenedCP.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEREPORT_SECTION, OPENED_CP_STATUS, false);
                }

                // Runs after the Admin branch, so a user in both roles gets the Depot/Lab default
                // of true. The review option and Send button stay hidden for every other role.
                if (TetraCPSRolesManagerSingleton.IsInRole("Depot") || TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                {
                    checkBoxOpenedCP.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEREPORT_SECTION, OPENED_CP_STATUS, true);
                    checkBoxReviewReport.Checked = getValueFromOptionsDatabase(OPTIONS_ISSUEREPORT_SECTION, OPEN_MAIL_TO_REVIEW_BEFORE_SENDING_STATUS, false);
                    // The designer starts both controls with Visible = false. This is their only
                    // path to visibility, so other roles see only Create Report Archive and
                    // Cancel.
                    checkBoxReviewReport.Visible = btnSendReport.Visible = true;
                }
            }
            catch (Exception)
            {
                // A throw midway leaves earlier checkboxes with their loaded values and later ones
                // at the designer defaults (unchecked, and for the role-based controls hidden).
                CMsgDialog dlg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(ROErrorCode.UnknowError.ToString()));
                dlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns defaultValue when the stored text is missing, empty or not a boolean. For
        /// example, "yes" falls back to the default, while "False" parses as false.
        /// </summary>
        bool getValueFromOptionsDatabase(string sectionName, string valueName, bool defaultValue)
        {
            bool isChecked = false;
            // Text stored as " True " still yields true, because bool.TryParse ignores case and
            // surrounding whitespace. Null and "" both take the default branch.
            string value = OptionsDatabaseSingleton.Instance.GetValue(sectionName, valueName);
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            else
            {
                if (bool.TryParse(value, out isChecked))
                {
                    return isChecked;
                }
                else
                {
                    return defaultValue;
                }
            }
        }

        /// <summary>
        /// Save options status by request.
        /// </summary>
        private void rememberLastTimeCheckedStatus()
        {
            // All five states are written, including those for controls hidden from this user's
            // role.
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_ISSUEREPORT_SECTION, OPERATING_SYSTEM_INFO_STATUS, checkBoxOPS.Checked);
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_ISSUEREPORT_SECTION, CPS_RUNNING_INFO_STATUS, checkBoxRunInfo.Checked);
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_ISSUEREPORT_SECTION, CPS_LOG_FILES_STATUS, checkBoxLogFiles.Checked);
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_ISSUEREPORT_SECTION, OPENED_CP_STATUS, checkBoxOpenedCP.Checked);
            OptionsDatabaseSingleton.Instance.SetValue(OPTIONS_ISSUEREPORT_SECTION, OPEN_MAIL_TO_REVIEW_BEFORE_SENDING_STATUS, checkBoxReviewReport.Checked);
            // Called once after all five SetValue calls. If it throws, the exception reaches the
            // caller's catch, which reports an error even though the report step already finished.
            OptionsDatabaseSingleton.Instance.Save();
        }

        /// <summary>
        /// Cancel closes without calling rememberLastTimeCheckedStatus, so changed checkbox states
        /// are not saved.
        /// </summary>
        private void closeFromClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sendReportClick(object sender, EventArgs e)
        {
            try
            {
                // The archive path is fixed, so each send reuses the same file in the application
                // folder.
                string reportArchiveFile = Path.Combine(FileSystem.BinDir, "report.zip");
                // A fresh GenerateIssueReport is built on each click, so the form keeps no report
                // state between attempts.
                GenerateIssueReport generateIssueReport = new GenerateIssueReport();

                // Only Depot/Lab users can see this checkbox. For them its starting state is the
                // saved value, which defaults to false.
                if (checkBoxReviewReport.Checked)
                {
                    try
                    {
                        // Every report call receives the four flags in the same order: OS info,
                        // running info, log files, opened configuration. Reordering them here
                        // would attach the wrong items.
                        generateIssueReport.ReviewReport(reportArchiveFile, txtUserName.Text, txtDescription.Text,
                                                     checkBoxOPS.Checked, checkBoxRunInfo.Checked, checkBoxLogFiles.Checked, checkBoxOpenedCP.Checked);
                    }
                    catch (Exception) // Outlook might not have been configured yet.
                    {
                        CMsgDialog dlg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__IssueReport_SendMailException_NoOutLook"));
                        // If the user answers No, nothing is sent, yet control falls through to
                        // saving the choices and closing the dialog. If the fallback handler
                        // throws, the outer catch handles it.
                        if (dlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            generateIssueReport.NoOutlookExceptionHandler(txtUserName.Text, txtDescription.Text,
                                                     checkBoxOPS.Checked, checkBoxRunInfo.Checked, checkBoxLogFiles.Checked, checkBoxOpenedCP.Checked);
                        }
                    }
                }
                else
                {                
                    // With review off, the mail report is generated directly with the fixed
                    // archive path. An exception here goes straight to the outer catch.
                    generateIssueReport.GenerateReportEmail(reportArchiveFile, txtUserName.Text, txtDescription.Text,
                                                    checkBoxOPS.Checked, checkBoxRunInfo.Checked, checkBoxLogFiles.Checked, checkBoxOpenedCP.Checked);
                }
                
                // Reached only when no exception escaped, so a failed report leaves both the saved
                // choices and the open dialog untouched.
                rememberLastTimeCheckedStatus();
                this.Close();
            }
            catch (Exception ex)
            {
                // The outer catch covers report generation, saving and closing. It shows the
                // generic unknown-error text with a warning icon, then logs the exception under a
                // send-specific message key.
                CMsgDialog dlg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(ROErrorCode.UnknowError.ToString()));
                dlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LogManager.GetLogger("DataEngine_Logger").Error(ex, "ReportIssueErrorSendReport");
            }
        }

        private void createReportArchiveClick(object sender, EventArgs e)
        {
            try
            {
                GenerateIssueReport generateIssueReport = new GenerateIssueReport();
                // Unlike the send path, this call passes null for the path argument instead of
                // report.zip, plus a trailing true flag.
                generateIssueReport.GenerateReportArchiveFiles(null, txtUserName.Text, txtDescription.Text,
                                                     checkBoxOPS.Checked, checkBoxRunInfo.Checked, checkBoxLogFiles.Checked, checkBoxOpenedCP.Checked, true);
                // Uses the same save-then-close order as sending, so a failed archive leaves the
                // saved states and the open dialog unchanged.
                rememberLastTimeCheckedStatus();
                this.Close();
            }
            catch (Exception ex)
            {
                CMsgDialog dlg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(ROErrorCode.UnknowError.ToString()));
                dlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The log message key differs from the send path, so the two failures can be told
                // apart in the log.
                LogManager.GetLogger("DataEngine_Logger").Error(ex, "ReportIssueErrorCreateReportArchive");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check keeps Dispose from
            // dereferencing null. Child controls are still released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblIssueDescription = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.RichTextBox();
            this.lblAttachFollowingInformation = new System.Windows.Forms.Label();
            this.checkBoxOPS = new System.Windows.Forms.CheckBox();
            this.checkBoxRunInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxLogFiles = new System.Windows.Forms.CheckBox();
            this.checkBoxOpenedCP = new System.Windows.Forms.CheckBox();
            this.checkBoxReviewReport = new System.Windows.Forms.CheckBox();
            this.btnSendReport = new System.Windows.Forms.Button();
            this.btnCreateReportArchive = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblOption = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 183F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Controls.Add(this.lblUserName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIssueDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtUserName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAttachFollowingInformation, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxOPS, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxRunInfo, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxLogFiles, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxOpenedCP, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxReviewReport, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnSendReport, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnCreateReportArchive, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblOption, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(583, 386);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUserName.Location = new System.Drawing.Point(10, 0);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(107, 32);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssueDescription
            // 
            this.lblIssueDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIssueDescription.Location = new System.Drawing.Point(10, 32);
            this.lblIssueDescription.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lblIssueDescription.Name = "lblIssueDescription";
            this.lblIssueDescription.Size = new System.Drawing.Size(107, 64);
            this.lblIssueDescription.TabIndex = 1;
            this.lblIssueDescription.Text = "Issue Description";
            // 
            // txtUserName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtUserName, 2);
            this.txtUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUserName.Location = new System.Drawing.Point(123, 3);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(320, 20);
            this.txtUserName.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtDescription, 2);
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Location = new System.Drawing.Point(123, 35);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(320, 58);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.Text = "";
            // 
            // lblAttachFollowingInformation
            // 
            this.lblAttachFollowingInformation.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblAttachFollowingInformation, 2);
            this.lblAttachFollowingInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAttachFollowingInformation.Location = new System.Drawing.Point(3, 96);
            this.lblAttachFollowingInformation.Name = "lblAttachFollowingInformation";
            this.lblAttachFollowingInformation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAttachFollowingInformation.Size = new System.Drawing.Size(257, 28);
            this.lblAttachFollowingInformation.TabIndex = 4;
            this.lblAttachFollowingInformation.Text = "Attach Following Information:";
            this.lblAttachFollowingInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxOPS
            // 
            this.checkBoxOPS.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxOPS, 2);
            this.checkBoxOPS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxOPS.Location = new System.Drawing.Point(123, 127);
            this.checkBoxOPS.Name = "checkBoxOPS";
            this.checkBoxOPS.Size = new System.Drawing.Size(320, 22);
            this.checkBoxOPS.TabIndex = 5;
            this.checkBoxOPS.Text = "Operation System Information";
            this.checkBoxOPS.UseVisualStyleBackColor = true;
            // 
            // checkBoxRunInfo
            // 
            this.checkBoxRunInfo.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxRunInfo, 2);
            this.checkBoxRunInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxRunInfo.Location = new System.Drawing.Point(123, 155);
            this.checkBoxRunInfo.Name = "checkBoxRunInfo";
            this.checkBoxRunInfo.Size = new System.Drawing.Size(320, 20);
            this.checkBoxRunInfo.TabIndex = 6;
            this.checkBoxRunInfo.Text = "CPS Running Information";
            this.checkBoxRunInfo.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogFiles
            // 
            this.checkBoxLogFiles.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxLogFiles, 2);
            this.checkBoxLogFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxLogFiles.Location = new System.Drawing.Point(123, 181);
            this.checkBoxLogFiles.Name = "checkBoxLogFiles";
            this.checkBoxLogFiles.Size = new System.Drawing.Size(320, 21);
            this.checkBoxLogFiles.TabIndex = 7;
            this.checkBoxLogFiles.Text = "CPS Log Files";
            this.checkBoxLogFiles.UseVisualStyleBackColor = true;
            // 
            // checkBoxOpenedCP
            // 
            this.checkBoxOpenedCP.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxOpenedCP, 2);
            this.checkBoxOpenedCP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxOpenedCP.Location = new System.Drawing.Point(123, 208);
            this.checkBoxOpenedCP.Name = "checkBoxOpenedCP";
            this.checkBoxOpenedCP.Size = new System.Drawing.Size(320, 28);
            this.checkBoxOpenedCP.TabIndex = 8;
            this.checkBoxOpenedCP.Text = "Opened Codeplugs/Profiles";
            this.checkBoxOpenedCP.UseVisualStyleBackColor = true;
            // 
            // checkBoxReviewReport
            // 
            this.checkBoxReviewReport.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxReviewReport, 3);
            this.checkBoxReviewReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxReviewReport.Location = new System.Drawing.Point(3, 242);
            this.checkBoxReviewReport.Name = "checkBoxReviewReport";
            this.checkBoxReviewReport.Size = new System.Drawing.Size(440, 33);
            this.checkBoxReviewReport.TabIndex = 9;
            this.checkBoxReviewReport.Text = "Open Mail Application to Review Report Before Sending";
            this.checkBoxReviewReport.UseVisualStyleBackColor = true;
            this.checkBoxReviewReport.Visible = false;
            // 
            // btnSendReport
            // 
            this.btnSendReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSendReport.AutoSize = true;
            this.btnSendReport.Location = new System.Drawing.Point(155, 281);
            this.btnSendReport.Margin = new System.Windows.Forms.Padding(3, 3, 13, 3);
            this.btnSendReport.Name = "btnSendReport";
            this.btnSendReport.Size = new System.Drawing.Size(95, 27);
            this.btnSendReport.TabIndex = 10;
            this.btnSendReport.Text = "Send Report";
            this.btnSendReport.UseVisualStyleBackColor = true;
            this.btnSendReport.Visible = false;
            this.btnSendReport.Click += new System.EventHandler(this.sendReportClick);
            // 
            // btnCreateReportArchive
            // 
            this.btnCreateReportArchive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCreateReportArchive.AutoSize = true;
            this.btnCreateReportArchive.Location = new System.Drawing.Point(307, 281);
            this.btnCreateReportArchive.Margin = new System.Windows.Forms.Padding(13, 3, 13, 3);
            this.btnCreateReportArchive.Name = "btnCreateReportArchive";
            this.btnCreateReportArchive.Size = new System.Drawing.Size(126, 27);
            this.btnCreateReportArchive.TabIndex = 11;
            this.btnCreateReportArchive.Text = "Create Report Archive";
            this.btnCreateReportArchive.UseVisualStyleBackColor = true;
            this.btnCreateReportArchive.Click += new System.EventHandler(this.createReportArchiveClick);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(459, 281);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(13, 3, 33, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 27);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.closeFromClick);
            // 
            // lblOption
            // 
            this.lblOption.AutoSize = true;
            this.lblOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOption.Location = new System.Drawing.Point(456, 0);
            this.lblOption.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lblOption.Name = "lblOption";
            this.lblOption.Size = new System.Drawing.Size(125, 32);
            this.lblOption.TabIndex = 13;
            this.lblOption.Text = "(Optional)";
            this.lblOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(456, 32);
            this.label5.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 64);
            this.label5.TabIndex = 14;
            this.label5.Text = "(Optional)";
            // 
            // ReportIssueFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 386);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ReportIssueFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Issue";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
