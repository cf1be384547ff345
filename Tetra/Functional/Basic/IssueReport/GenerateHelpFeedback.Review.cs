using System;
using System.Net.Mail;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic.IssueReport
{
    /// <summary>
    /// The "review before sending" path of the help-content feedback.
    /// </summary>
    public partial class GenerateHelpFeedback
    {
        /// <summary>
        /// Builds the feedback archive at <paramref name="fileFullName"/> and opens a mail to the
        /// feedback recipients with the archive attached in the user's mail program, to be
        /// reviewed and sent from there. Throws when no mail program can open it; the caller then
        /// offers to save the archive instead.
        /// </summary>
        public void ReviewFeadback(string fileFullName, string featureOrFieldNameText, string descriptionText, bool cpsRunInfoChecked, bool checkBoxOpenedCP)
        {
            GenerateFeedbackArchiveFiles(fileFullName, featureOrFieldNameText, descriptionText, cpsRunInfoChecked, checkBoxOpenedCP, false);

            using (MailMessage message = new MailMessage())
            {
                string[] sendToUsers = (OptionsDatabaseSingleton.Instance.GetValue(OPTIONS_GENERAL_FEEDBACK_SECTION, OPT_ERRORLOG_MAIL_SEND_TO) ?? string.Empty)
                    .Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (sendToUsers.Length == 0)
                {
                    message.To.Add(ErrorHelpContentEmailAddress);
                }
                foreach (string userMail in sendToUsers)
                {
                    message.To.Add(userMail);
                }
                message.From = new MailAddress(ErrorHelpContentEmailAddress, Environment.UserName + " on " + Environment.MachineName);
                message.IsBodyHtml = true;
                message.Subject = rs.GetString("Help file Issue Reporting: [ " + featureOrFieldNameText + " ]");
                message.Body = string.IsNullOrWhiteSpace(descriptionText) ? string.Empty : "Description: [ " + descriptionText + " ]" + Environment.NewLine;
                message.Attachments.Add(new Attachment(fileFullName));

                Basic.MailDraft.Open(message);
            }
        }
    }
}
