/*
 * Builds a zip archive of diagnostic data for an issue report and either mails it or leaves it at
 * a path the user picks. GenerateReportEmail and NoOutlookExceptionHandler both call
 * GenerateReportArchiveFiles. That method settles the target path, deletes any existing file
 * there, and runs CreatReportArchiveFile behind a wait form. CreatReportArchiveFile fills a
 * temporary staging folder through GetAllInfoHelper, zips that folder plus the selected log
 * folders, and then deletes the staging folder. Both entry points pass showDialogInfo false, so
 * each shows its own result message once the archive exists.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Pritatro.Common.LogUtility;
using System.Net.Mail;
using Pritatro.Common.Communication.TetraUtility;
using System.ComponentModel;
using BELVEVEX.Controller;
using Tetra.ProfileHandler;
using Exception = System.Exception;
using Tetra.Functional.Util;
using BELVEVEX.DL.Interface;
using BELVEVEX.Base;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;

namespace Tetra.Functional.Basic
{
    public partial class GenerateIssueReport
    {
        /// <summary>
        /// Used only for the mail subject; the other strings in this class are looked up through
        /// LanguageResource() at the point of use.
        /// </summary>
        IResourceService rs = ResourceServiceSingleton.LanguageResource();
        private const string OPTIONS_GENERAL_SECTION = "OPTIONS_GENERAL_SECTION";
        /// <summary>
        /// Option key under OPTIONS_GENERAL_SECTION whose value lists the report recipients
        /// separated by semicolons.
        /// </summary>
        private const string OPT_ERRORLOG_MAIL_SEND_TO = "OPT_ERRORLOG_MAIL_SEND_TO";
        /// <summary>
        /// Sender address of every report mail, and the sole recipient when the option lists no
        /// address.
        /// </summary>
        private const string ErrorLogEmailAddress = "issue-report@mail.example";
        /// <summary>
        /// Returns false only when something in the try block throws and the user answers the
        /// exception dialog with Cancel. Success returns true, and so does a failure dismissed with
        /// any other result.
        /// </summary>
        public bool GenerateReportEmail(string fileFullName, string userNameText, string descriptionText, bool operatingSysChecked, bool cpsRunInfoChecked,
            bool checkBoxLogFiles, bool checkBoxOpenedCP)
        {
            using (var m = new MailMessage())
            {
                try
                {
                    // Empty entries are dropped, so "first;;second;" gives two recipients, and a
                    // value of ";" gives none and falls back to ErrorLogEmailAddress.
                    string[] addresses =
                        OptionsDatabaseSingleton.Instance.GetValue(OPTIONS_GENERAL_SECTION, OPT_ERRORLOG_MAIL_SEND_TO).
                            Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    if (addresses.Length == 0)
                    {
                        m.To.Add(ErrorLogEmailAddress);
                    }
                    else
                    {
                        foreach (string item in addresses)
                            m.To.Add(item);
                    }
                    // The display name reads as "<user> on <machine>", so replies and inbox lists
                    // show who sent the report, even though the address is always the fixed one.
                    m.From = new MailAddress(ErrorLogEmailAddress, Environment.UserName + " on " + Environment.MachineName);

                    m.IsBodyHtml = true;
                    m.Subject = rs.GetString("GenerateIssueReport_CPSIssueReporting");
                    var bodyBuilder = new StringBuilder();
                    // Reporter and description lines are added only when they hold non-whitespace
                    // text, so the body can be empty.
                    if (!string.IsNullOrWhiteSpace(userNameText))
                    {
                        bodyBuilder.AppendLine(@"Reporter: [ " + userNameText + " ]");
                    }

                    if (!string.IsNullOrWhiteSpace(descriptionText))
                    {
                        bodyBuilder.AppendLine(@"Description: [ " + descriptionText + " ]");
                    }

                    m.Body = bodyBuilder.ToString();
                    // The archive must be complete before the Attachment is built, because the
                    // Attachment reads the file at fileFullName. Passing false suppresses the
                    // archive tip, so the user sees only the mail result.
                    this.GenerateReportArchiveFiles(fileFullName, userNameText, descriptionText, operatingSysChecked, cpsRunInfoChecked,
                        checkBoxLogFiles, checkBoxOpenedCP, false);
                    m.Attachments.Add(new Attachment(fileFullName));

                    // The parameterless SmtpClient takes its host and credentials from the
                    // application's mail configuration, because none are set here.
                    using (SmtpClient smtp = new SmtpClient())
                    {
                        smtp.Send(m);

                        // Reached only after Send returns without throwing.
                        CMsgDialog dialog = new CMsgDialog(
                            ResourceServiceSingleton.LanguageResource().
                                GetString("__IssueReport_SendMailSuccessful"));
                        dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                    // This catch is reached by any failure in the try block: reading the option,
                    // an invalid address, building the archive, attaching or sending. The dialog
                    // receives the archive path and the prepared message.
                    using (
                        ExceptionMessageBox exMSgBox = new ExceptionMessageBox(
                            ResourceServiceSingleton.LanguageResource().
                                GetString("__IssueReport_SendMailException_NetworkError"), fileFullName, m))
                    {
                        // Only Cancel yields false. Any other result falls through to the final
                        // return true.
                        if (exMSgBox.ShowDialog() == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Saves the report archive to a zip path the user chooses instead of mailing it.
        /// Cancelling the save dialog leaves the method without doing anything.
        /// </summary>
        public void NoOutlookExceptionHandler(string userNameText, string descriptionText,
            bool operatingSysChecked, bool cpsRunInfoChecked, bool checkBoxLogFiles, bool checkBoxOpenedCP)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                string fileFullPath = null;
                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "zip";
                saveFileDialog.Filter = @"Extension Files (*.zip)|*.zip";
                if (saveFileDialog.ShowDialog().Equals(DialogResult.OK))
                {
                    fileFullPath = saveFileDialog.FileName;
                    // The archive step would also delete an existing file. Removing it here first
                    // means a file that cannot be deleted fails before any data is gathered.
                    if (File.Exists(fileFullPath))
                    {
                        File.Delete(fileFullPath);
                    }

                    // A fresh instance is enough, because the class keeps no per-report state.
                    // Passing false leaves the tip to this method, which shows it after the
                    // archive call returns.
                    GenerateIssueReport generateIssueReport = new GenerateIssueReport();
                    generateIssueReport.GenerateReportArchiveFiles(fileFullPath, userNameText,
                        descriptionText, operatingSysChecked, cpsRunInfoChecked, checkBoxLogFiles, checkBoxOpenedCP,
                        false);

                    CMsgDialog dialog = new CMsgDialog(
                        ResourceServiceSingleton.LanguageResource().GetString(
                            "__IssueReport_ReportArchiveTips") + ": " + fileFullPath);
                    dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }

        /// <summary>
        /// GenerateReportArchiveFiles
        /// </summary>
        /// <param name="showDialogInfo">true: archive tip; false: archive without ui</param>
        public void GenerateReportArchiveFiles(string fileFullName, string userNameText,
            string descriptionText, bool operatingSysChecked, bool cpsRunInfoChecked,
            bool checkBoxLogFiles, bool checkBoxOpenedCP, bool showDialogInfo)
        {
            // This try only logs and rethrows, so callers still receive the original exception.
            try
            {
                // select file name
                if (string.IsNullOrEmpty(fileFullName))
                {
                    // The save dialog appears only when no path was given. If it is cancelled,
                    // fileFullName stays empty and the method ends without creating anything.
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.AddExtension = true;
                        saveFileDialog.DefaultExt = "zip";
                        saveFileDialog.Filter = @"Extension Files (*.zip)|*.zip";
                        if (saveFileDialog.ShowDialog().Equals(DialogResult.OK))
                        {
                            fileFullName = saveFileDialog.FileName;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(fileFullName))
                {
                    // Removing the old file up front means that a failed run does not leave a
                    // stale archive at the chosen path.
                    if (File.Exists(fileFullName))
                    {
                        File.Delete(fileFullName);
                    }

                    // Both handlers are attached before ShowDialogEx so that they are in place
                    // when the wait form runs. The form is disposed when ShowDialogEx returns.
                    using (FrmWait _waitForm = new FrmWait(WorkbenchSingleton.Workbench as Form))
                    {
                        _waitForm.DoWork += (sender, e) =>
                        {
                            // The lambda captures fileFullName after any choice made in the save
                            // dialog, so the path the user picked is the one archived.
                            this.CreatReportArchiveFile(fileFullName, userNameText, descriptionText, operatingSysChecked,
                                                cpsRunInfoChecked, checkBoxLogFiles, checkBoxOpenedCP);
                        };
                        _waitForm.RunWorkerCompleted += (sender, e) =>
                        {
                            // The tip is skipped when showDialogInfo is false, which lets the mail
                            // and save entry points show their own message.
                            if (showDialogInfo)
                            {
                                CMsgDialog dialog = new CMsgDialog(
                                    ResourceServiceSingleton.LanguageResource().
                                        GetString("__IssueReport_ReportArchiveTips") + ": " + fileFullName);
                                dialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        };
                        _waitForm.ShowDialogEx((IWin32Window)null, (Form)null);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged before rethrowing; GetAllInfoHelper failures arrive here
                // already logged once and wrapped.
                LogManager.GetLogger("Exp_Logger").Error(ex, "Failed in GenerateArchiveFiles");
                throw;
            }
        }

        /// <summary>
        /// Stages the report files in a folder next to the zip, writes the zip, and removes the
        /// staging folder. Failures are not caught here; they propagate to
        /// GenerateReportArchiveFiles.
        /// </summary>
        private void CreatReportArchiveFile(string fileFullName, string userNameText,
                   string descriptionText, bool operatingSysChecked, bool cpsRunInfoChecked,
                   bool checkBoxLogFiles, bool checkBoxOpenedCP)
        {
            string filepath = Path.GetDirectoryName(fileFullName);
            string fileName = Path.GetFileNameWithoutExtension(fileFullName);
            // For "C:\r\report.zip" the staging folder is "C:\r\__report___". A leftover folder
            // with that name is deleted with its contents first, so no files from an earlier run
            // end up in the zip.
            string basicFolderPath = Path.Combine(filepath, "__" + fileName + "___");
            if (Directory.Exists(basicFolderPath))
            {
                Directory.Delete(basicFolderPath, true);
            }
            DirectoryInfo info = Directory.CreateDirectory(basicFolderPath);
            string folderPath = info.FullName;
            GetAllInfoHelper gah = new GetAllInfoHelper();
            // UserInformation.txt is always written. The operating-system, running-information and
            // open-document items depend on the flags.
            gah.UserInformation(folderPath, userNameText, descriptionText);
            if (operatingSysChecked)
            {
                gah.creatFileOperatingSystemInformation(folderPath);
            }
            if (cpsRunInfoChecked)
            {
                gah.creatFileCPSRunningInfomration(folderPath);
            }
            if (checkBoxOpenedCP)
            {
                gah.getAllCurrentOpenCp(folderPath);
            }

            //Create Zip file
            FileStream fs = null;
            // Ownership of fs passes to ZipFlie; fs is set to null once ZipFlie holds it. The
            // finally block therefore disposes fs only when the ZipFlie constructor throws.
            try
            {
                fs = new FileStream(fileFullName, FileMode.Create, FileAccess.Write);
                // new ZipFlie will dispose fs
                using (ZipFlie zz = new ZipFlie(basicFolderPath, fs))
                {
                    fs = null;
                    // The staged text files and the cps folder are added before any log folder is
                    // copied into the staging area.
                    zz.AddFiles(basicFolderPath);
                    if (checkBoxLogFiles)
                    {
                        // The first call, with null, returns today's log folder or else the newest
                        // older one. Each later call passes the name of the folder just added and
                        // gets the next older one. The loop ends when no folder is left or
                        // AddFiles returns false. Copied logs sit inside the staging folder, so
                        // the final delete removes them too.
                        string path = gah.GetNextLogFileFolder(basicFolderPath, null);
                        while (!string.IsNullOrEmpty(path))
                        {
                            if (zz.AddFiles(path) == false)
                            {
                                break;
                            }
                            path = gah.GetNextLogFileFolder(basicFolderPath, Path.GetFileName(path));
                        }
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }

            // The staging folder is deleted only after the zip is closed, and only when nothing
            // above threw.
            if (Directory.Exists(basicFolderPath))
            {
                Directory.Delete(basicFolderPath, true);
            }
        }
    }
}
