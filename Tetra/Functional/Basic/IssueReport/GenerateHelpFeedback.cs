/*
 * Packs a help-file issue report into a zip archive and then either mails it or saves it where the
 * user chooses. GenerateFeedbackEmail and NoOutlookExceptionHandlerForFeedback both go through
 * GenerateFeedbackArchiveFiles. That method runs CreatFeedbackArchiveFile on a wait form's
 * background worker. CreatFeedbackArchiveFile fills a temporary folder with the description and,
 * when requested, running information and open CP data, zips it to the target path, and removes
 * the folder. Archive errors reach the caller as InvalidOperationException, which the mail path
 * turns into an error dialog.
 */
using BELVEVEX.Base;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace Tetra.Functional.Basic.IssueReport
{
    public partial class GenerateHelpFeedback
    {
        /// <summary>
        /// Language resource service used to look up localized texts.
        /// </summary>
        private IResourceService rs = ResourceServiceSingleton.LanguageResource();

        /// <summary>
        /// Section and key under which the options database stores the recipient list.
        /// </summary>
        private const string OPTIONS_GENERAL_FEEDBACK_SECTION = "OPTIONS_GENERAL_SECTION";
        private const string OPT_ERRORLOG_MAIL_SEND_TO = "OPT_ERRORLOG_MAIL_SEND_TO";
        /// <summary>
        /// Fallback recipient, which is also used as the sender address.
        /// </summary>
        private const string ErrorHelpContentEmailAddress = "helpfeedback@mail.example";

        /// <summary>
        /// Returns false only when the user cancels the failure dialog. Success, or any other
        /// answer to that dialog, returns true.
        /// </summary>
        public bool GenerateFeedbackEmail(string fileFullName, string featureOrFieldNameText, string descriptionText, bool cpsRunInfoChecked, bool checkBoxOpenedCP)
        {
            using (MailMessage message = new MailMessage())
            {
                try
                {
                    // The stored list is split on ';' with empty parts dropped, so "a;;b;" gives
                    // two recipients and an empty value gives none.
                    string[] sendToUsers = Pritatro.Common.Communication.TetraUtility.OptionsDatabaseSingleton.Instance.GetValue(OPTIONS_GENERAL_FEEDBACK_SECTION, OPT_ERRORLOG_MAIL_SEND_TO).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // With no configured recipient, the default address is used.
                    if (sendToUsers.Length == 0)
                    {
                        message.To.Add(ErrorHelpContentEmailAddress);
                    }
                    else
                    {
                        foreach (string userMail in sendToUsers)
                        {
                            message.To.Add(userMail);
                        }
                    }

                    //Default, we use the CPS user.
                    message.From = new MailAddress(ErrorHelpContentEmailAddress, System.Environment.UserName + " on " + System.Environment.MachineName);
                    message.IsBodyHtml = true;

                    message.Subject = rs.GetString("Help file Issue Reporting: [ " + featureOrFieldNameText + " ]");

                    //Body Part
                    StringBuilder sb = new StringBuilder();
                    // The body stays empty when the description is blank or only whitespace.
                    if (!string.IsNullOrWhiteSpace(descriptionText))
                    {
                        sb.AppendLine("Description: [ " + descriptionText + " ]");
                    }

                    message.Body = sb.ToString();

                    // The archive is built before the attachment is added. showDialogInfo is
                    // false, so no archive tip appears while mailing.
                    GenerateFeedbackArchiveFiles(fileFullName, featureOrFieldNameText, descriptionText, cpsRunInfoChecked, checkBoxOpenedCP, false);
                    message.Attachments.Add(new Attachment(fileFullName));

                    // The parameterless SmtpClient takes its host and port from the application
                    // configuration.
                    using (SmtpClient smtpClient = new SmtpClient())
                    {
                        smtpClient.Send(message);
                        CMsgDialog feedbackSendSuccessful = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__IssueReport_SendMailSuccessful"));
                        feedbackSendSuccessful.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                    // Any failure in building, attaching or sending ends up here, including an
                    // archive error. The dialog receives the file path and the unsent message.
                    using (ExceptionMessageBox feedbackFailed = new ExceptionMessageBox(ResourceServiceSingleton.LanguageResource().GetString("__IssueReport_SendMailException_NetworkError"), fileFullName, message))
                    {
                        if (feedbackFailed.ShowDialog() == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Saves the archive to a zip path the user chooses instead of mailing it. Cancelling the
        /// dialog does nothing, and archive errors propagate to the caller.
        /// </summary>
        public void NoOutlookExceptionHandlerForFeedback(string featureOrFieldNameText, string descriptionText, bool cpsRunInfoChecked, bool checkBoxOpenedCP)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                string saveFileWithFullPath = null;

                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "zip";
                saveFileDialog.Filter = "Extension Files (*.zip)|*.zip";

                if (saveFileDialog.ShowDialog().Equals(DialogResult.OK))
                {
                    saveFileWithFullPath = saveFileDialog.FileName;
                    // An existing file at the chosen path is deleted first.
                    if (File.Exists(saveFileWithFullPath))
                    {
                        File.Delete(saveFileWithFullPath);
                    }
                    // showDialogInfo is false because this method shows its own tip with the path
                    // afterwards.
                    GenerateFeedbackArchiveFiles(saveFileWithFullPath, featureOrFieldNameText, descriptionText, cpsRunInfoChecked, checkBoxOpenedCP, false);
                    var infoDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__IssueFeedback_FeedbackArchiveTips") + ": " + saveFileWithFullPath);
                    infoDialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Create the result archive files by doing packing operation.
        /// </summary>
        /// <param name="showDialogInfo">whether show the pop-up window to give the check information</param>
        public void GenerateFeedbackArchiveFiles(string fileFullName, string featureOrFieldNameText, string descriptionText, bool cpsRunInfoChecked, bool checkBoxOpenedCP, bool showDialogInfo)
        {
            try
            {
                // With an empty path, the user is asked for one. If they cancel, the method
                // returns without creating anything.
                if (string.IsNullOrEmpty(fileFullName))
                {
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.AddExtension = true;
                        saveFileDialog.DefaultExt = "zip";
                        saveFileDialog.Filter = "Extension Files (*.zip)|*.zip";

                        if (saveFileDialog.ShowDialog().Equals(DialogResult.OK))
                        {
                            fileFullName = saveFileDialog.FileName;
                        }
                    }

                }
                if (!string.IsNullOrEmpty(fileFullName))
                {
                    // Any previous file at the target is removed before archiving starts.
                    if (File.Exists(fileFullName))
                    {
                        File.Delete(fileFullName);
                    }
                    // Archiving runs inside the wait form's background worker, and the completion
                    // handler shows the tip only when showDialogInfo is true and the archive was made.
                    Exception archiveError = null;
                    using (FrmWait frmWait = new FrmWait(WorkbenchSingleton.Workbench as Form))
                    {
                        frmWait.DoWork += (sender, e) =>
                         {
                             CreatFeedbackArchiveFile(fileFullName, featureOrFieldNameText, descriptionText, cpsRunInfoChecked, checkBoxOpenedCP);
                         };
                        frmWait.RunWorkerCompleted += (sender, e) =>
                        {
                            // The error is kept in a local so it can be rethrown after the wait
                            // form closes, outside the completion handler.
                            archiveError = e.Error;
                            if (showDialogInfo && archiveError == null)
                            {
                                CMsgDialog feedbackArchiveTips = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__IssueFeedback_FeedbackArchiveTips") + ": " + fileFullName);
                                feedbackArchiveTips.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        };
                        frmWait.ShowDialogEx(null, null);

                    }

                    // An archiving failure comes back in e.Error and is passed on to the caller.
                    if (archiveError != null)
                    {
                        throw new InvalidOperationException(archiveError.Message, archiveError);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and rethrown unchanged, so callers see the same
                // exception.
                LogManager.GetLogger("Exp_Logger").Error(ex, "Failed in GenerateFeedbackArchiveFiles");
                throw;
            }
        }

        /// <summary>
        /// Creat feedbackArchiveFile to the "fileFullName".
        /// </summary>
        private void CreatFeedbackArchiveFile(string fileFullName, string featureOrFieldName, string descriptionText, bool cpsRunInfoChecked, bool checkBoxOpenedCP)
        {
            string saveDirectory = Path.GetDirectoryName(fileFullName);
            string fileShortName = Path.GetFileNameWithoutExtension(fileFullName);

            //-------------------------------------------------
            //generate the  temp folder
            string tempFolderPath = Path.Combine(saveDirectory, "__" + fileShortName + "___");
            // A leftover temp folder is wiped so that files from an earlier run do not end up in
            // the archive. For a target of C:\out\fb.zip, the folder is C:\out\__fb___.
            if (Directory.Exists(tempFolderPath))
            {
                Directory.Delete(tempFolderPath, true);
            }
            DirectoryInfo tempFolderInfo = Directory.CreateDirectory(tempFolderPath);

            // The description file is always written. Running information and open CP data are
            // written only when their flags are set.
            GetAllInfoHelper getAllInfoHelper = new GetAllInfoHelper();
            getAllInfoHelper.Description(tempFolderInfo.FullName, featureOrFieldName, descriptionText);
            if (cpsRunInfoChecked)
            {
                getAllInfoHelper.creatFileCPSRunningInfomration(tempFolderInfo.FullName);
            }
            if (checkBoxOpenedCP)
            {
                getAllInfoHelper.getAllCurrentOpenCp(tempFolderInfo.FullName);
            }

            //-------------------------------------------------
            //generate the archived file for present.
            FileStream stream = null;
            try
            {
                stream = new FileStream(fileFullName, FileMode.Create, FileAccess.Write);
                using (ZipFlie zipFile = new ZipFlie(tempFolderPath, stream))
                {
                    // Ownership of the stream passes to the zip object here, so the finally block
                    // disposes the stream only when the ZipFlie constructor threw.
                    stream = null;
                    zipFile.AddFiles(tempFolderPath);
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }

            //-------------------------------------------------
            //delete the temp folder with full content.
            if (Directory.Exists(tempFolderPath))
            {
                // This is reached only after zipping succeeded; an exception above leaves the temp
                // folder on disk.
                Directory.Delete(tempFolderPath, true);
            }
        }
    }
}
