using System;
using System.Net.Mail;
using System.Text;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// The "review before sending" path of the issue report.
    /// </summary>
    public partial class GenerateIssueReport
    {
        /// <summary>
        /// Builds the report archive at <paramref name="fileFullName"/> and opens a mail to the
        /// report recipients with the archive attached in the user's mail program, to be reviewed
        /// and sent from there. Throws when no mail program can open it; the caller then offers to
        /// save the archive instead.
        /// </summary>
        public void ReviewReport(string fileFullName, string userNameText, string descriptionText, bool operatingSysChecked, bool cpsRunInfoChecked,
            bool checkBoxLogFiles, bool checkBoxOpenedCP)
        {
            this.GenerateReportArchiveFiles(fileFullName, userNameText, descriptionText, operatingSysChecked, cpsRunInfoChecked,
                checkBoxLogFiles, checkBoxOpenedCP, false);

            using (MailMessage m = new MailMessage())
            {
                string[] addresses = (OptionsDatabaseSingleton.Instance.GetValue(OPTIONS_GENERAL_SECTION, OPT_ERRORLOG_MAIL_SEND_TO) ?? string.Empty)
                    .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (addresses.Length == 0)
                {
                    m.To.Add(ErrorLogEmailAddress);
                }
                foreach (string item in addresses)
                {
                    m.To.Add(item);
                }
                m.From = new MailAddress(ErrorLogEmailAddress, Environment.UserName + " on " + Environment.MachineName);
                m.IsBodyHtml = true;
                m.Subject = rs.GetString("GenerateIssueReport_CPSIssueReporting");

                StringBuilder body = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(userNameText))
                {
                    body.AppendLine(@"Reporter: [ " + userNameText + " ]");
                }
                if (!string.IsNullOrWhiteSpace(descriptionText))
                {
                    body.AppendLine(@"Description: [ " + descriptionText + " ]");
                }
                m.Body = body.ToString();
                m.Attachments.Add(new Attachment(fileFullName));

                MailDraft.Open(m);
            }
        }
    }
}
