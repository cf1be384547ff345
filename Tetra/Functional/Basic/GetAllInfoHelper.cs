/*
 * Collects the diagnostic content that goes into a report archive inside a given folder. It writes
 * small text files for the reporter, a description, operating-system data and running information.
 * It copies dated log folders one at a time, newest first. It also stores a copy of every document
 * open in the workbench window. Each public method logs its failure to "Exp_Logger" and throws a
 * new Exception with a fixed message and the original as inner exception. The class holds only
 * constants, so a new instance per report is enough.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;
using Pritatro.Common.LogUtility;
using System;
using System.Windows.Forms;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using Tetra.ProfileHandler;
using Exception=System.Exception;
using Tetra.Functional.Util;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Stateless helper whose methods all write into the folder path passed by the caller, normally
    /// the staging folder of CreatReportArchiveFile.
    /// </summary>
    class GetAllInfoHelper
    {
        /// <summary>
        /// Option key, under OPTION_LOGGING_SECTION, for the root folder that holds the dated log
        /// subfolders.
        /// </summary>
        private const string OPT_LOG_FOLDER_PATH = "log_folder_path";
        private const string OPTION_LOGGING_SECTION = "LoggingOptions";
        #region user information
        /// <summary>
        /// User Information
        /// </summary>
        public void UserInformation(string folderPath, string userNameText, string descriptionText)
        {
            // Writes UserInformation.txt. fs owns the stream only until the StreamWriter takes it;
            // setting fs to null then stops the finally block from disposing it a second time.
            Stream fs = null;
            try
            {
                StringBuilder featuredetails = new StringBuilder();
                if (!string.IsNullOrEmpty(userNameText))
                {
                    // The explicit "\n" added before AppendLine leaves a blank line between the
                    // reporter and description lines.
                    featuredetails.AppendLine("Reporter:" + userNameText + "\n");
                }
                if (!string.IsNullOrEmpty(descriptionText))
                {
                    featuredetails.AppendLine("Description:" + descriptionText);
                }
                // OpenWrite creates the file when it is absent, which is the normal case in a
                // freshly made staging folder.
                fs = System.IO.File.OpenWrite(System.IO.Path.Combine(folderPath, "UserInformation.txt"));
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    fs = null;
                    sw.Write(featuredetails.ToString());
                }
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Failed in UserInformationException");
                // The rethrow wraps the error with a fixed message. CreatReportArchiveFile does
                // not catch it, so it reaches GenerateReportArchiveFiles, which logs again and
                // rethrows.
                throw new Exception("UserInformationException", ex);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        #endregion

        #region Description
        /// <summary>
        /// Description
        /// </summary>
        public void Description(string folderPath, string featureOrFieldName, string descriptionText)
        {
            // Same ownership pattern as UserInformation, writing Description.txt with an optional
            // feature or field name and description.
            Stream fs = null;
            try
            {
                StringBuilder featuredetails = new StringBuilder();
                if (!string.IsNullOrEmpty(featureOrFieldName))
                {
                    featuredetails.AppendLine("Feature/Field Name:  " + featureOrFieldName);
                }

                if (!string.IsNullOrEmpty(descriptionText))
                {
                    // Bare LF line breaks become CRLF, so viewers that expect Windows line endings
                    // show the description on separate lines.
                    descriptionText = descriptionText.Replace("\n", "\r\n");
                    featuredetails.AppendLine("Description: " + descriptionText);
                }

                fs = System.IO.File.OpenWrite(System.IO.Path.Combine(folderPath, "Description.txt"));
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    fs = null;
                    sw.Write(featuredetails.ToString());
                }
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Failed in DescriptionException");
                throw new Exception("DescriptionException", ex);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        #endregion

        #region SystemOperatingInformation
        /// <summary>
        /// Operating System Information
        /// </summary>
        public void creatFileOperatingSystemInformation(string folderPath)
        {
            Stream fs = null;
            try
            {
                // The file is opened before the data is fetched. If GetOSInformation throws,
                // disposing the writer still closes the file, and the error is then wrapped.
                fs = System.IO.File.OpenWrite(System.IO.Path.Combine(folderPath, "OperatingSystemInformation.txt"));
                StringBuilder info = new StringBuilder();
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    fs = null;
                    // AppendLine adds a trailing line break after the provider's text.
                    info.AppendLine(RunningInforProvider.GetOSInformation());
                    sw.Write(info.ToString());
                }
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Failed in OperatingSystemInformationException");
                throw new Exception("OperatingSystemInformationException", ex);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        #endregion

        #region CPSRunningInfomration
        /// <summary>
        /// CPS Running Infomration
        /// </summary>
        public void creatFileCPSRunningInfomration(string folderPath)
        {
            Stream fs = null;
            try
            {
                // Same open-then-fetch order as the operating-system file. A throwing
                // GetCPSRunningInformation still closes the file before the error is wrapped.
                fs = System.IO.File.OpenWrite(System.IO.Path.Combine(folderPath, "CPSRunningInfomration.txt"));
                StringBuilder info = new StringBuilder();
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    fs = null;
                    info.AppendLine(RunningInforProvider.GetCPSRunningInformation());
                    sw.Write(info.ToString());
                }
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Failed in CPSRunningInfomrationException");
                throw new Exception("CPSRunningInfomrationException", ex);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Get next log folder, and copy its content to specified folder
        /// </summary>
        /// <param name="rootFolder">copy log folder content to this folder</param>
        /// <param name="lastLogFolderName">last log folder name, yyyy-mm-dd, may be null</param>
        /// <returns>copied log folder, may be null</returns>
        public string GetNextLogFileFolder(string rootFolder, string lastLogFolderName)
        {
            // Copies one dated log folder into rootFolder and returns the path of the copy, or
            // null when no folder qualifies. Called repeatedly, it walks the log folders from
            // newest to oldest.
            try
            {
                // When the option is absent, the default is the "log" folder beside the
                // application's start-up folder. An empty stored value falls back to
                // LogManager.LogDirectory.
                string logPath = OptionsDatabaseSingleton.Instance.GetValue(OPTION_LOGGING_SECTION, OPT_LOG_FOLDER_PATH,
                                                             Path.Combine(Application.StartupPath, @"..\log"));
                if (string.IsNullOrEmpty(logPath))
                {
                    logPath = LogManager.LogDirectory;
                }
                // First call: today's folder, named with the yyyy-MM-dd pattern, is used when it
                // exists. Otherwise lastLogFolderName stays set to today's name, so the search
                // below picks the newest folder before today.
                if (string.IsNullOrEmpty(lastLogFolderName))
                {
                    DateTime currentTime = DateTime.Now;
                    lastLogFolderName = currentTime.ToString("yyyy-MM-dd");
                    string currentDayLogPath = System.IO.Path.Combine(logPath, lastLogFolderName);
                    if (Directory.Exists(currentDayLogPath))
                    {
                        return CopyLogFiles(rootFolder, currentDayLogPath);
                    }
                }
                //before yyyy-mm-dd
                string dateTimeString = null;
                // Every subfolder name is a candidate, sorted ascending with the same ordinal
                // comparison used below.
                List<string> logFolderList = GetSortedLogFolderList(logPath);
                // Scanning from the end, the first name that sorts below lastLogFolderName is the
                // greatest such name, which is the next older log folder.
                for (int i = logFolderList.Count - 1; i >= 0; i--)
                {
                    if (CompareDateTimeString(lastLogFolderName, logFolderList[i]) > 0)
                    {
                        dateTimeString = logFolderList[i];
                        break;
                    }
                }

                if (!string.IsNullOrEmpty(dateTimeString))
                {
                    string lastDayLogPath = System.IO.Path.Combine(logPath, dateTimeString);
                    return CopyLogFiles(rootFolder, lastDayLogPath);
                }
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Failed in getCPSLogFilesException");
                throw new Exception("getCPSLogFilesException", ex);
            }

            // Null tells the caller's loop that no older folder is left.
            return null;
        }

        /// <summary>
        /// Creates rootFolder\&lt;log folder name&gt; and copies only the top-level files into it;
        /// subfolders are not copied. Returns the new folder, whose name the caller passes back as
        /// lastLogFolderName.
        /// </summary>
        private static string CopyLogFiles(string rootFolder, string currentDayLogPath)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(currentDayLogPath);
            string logFolder = Path.Combine(rootFolder, dirInfo.Name);
            Directory.CreateDirectory(logFolder);
            foreach (FileInfo fi in dirInfo.GetFiles())
            {
                // CopyTo without overwrite throws if a file with the same name already exists in
                // the target.
                fi.CopyTo(Path.Combine(rootFolder, dirInfo.Name, fi.Name));
            }
            return logFolder;
        }

        /// <summary>
        /// Returns the names only, not full paths, sorted ascending by ordinal comparison.
        /// </summary>
        private static List<string> GetSortedLogFolderList(string rootFolder)
        {
            List<string> fileList = new List<string>();
            foreach (string fileName in Directory.GetDirectories(rootFolder, "*.*"))
            {
                fileList.Add(Path.GetFileName(fileName));
            }
            fileList.Sort(CompareDateTimeString);
            return fileList;
        }

        /// <summary>
        /// format is YYYY-MM-DD
        /// </summary>
        private static int CompareDateTimeString(string dateTimeStrX, string dateTimeStrY)
        {
            // Ordinal comparison of fixed-width, zero-padded yyyy-MM-dd names gives the same order
            // as the dates themselves.
            return String.Compare(dateTimeStrX, dateTimeStrY, StringComparison.Ordinal);
        }

        /// <summary>
        /// Creat current open cp file path
        /// </summary>
        public void getAllCurrentOpenCp(string folderPath)
        {
            try
            {
                string cpsPath = System.IO.Path.Combine(new string[] { folderPath + "\\cps" });
                if (Directory.Exists(cpsPath))
                {
                    // The delete is not recursive, so it succeeds only on an empty folder.
                    Directory.Delete(cpsPath);
                }
                Directory.CreateDirectory(cpsPath);
                // Each open child window yields one file in the cps folder. The file is either a
                // disk copy or a fresh save of the document.
                foreach (var item in WorkbenchSingleton.Workbench.ChildWindows)
                {
                    BELVEVEX.DL.Interface.IDLDocument document = item.GetDocument();
                    IProfileDocument prl = document as IProfileDocument;
                    string filePath = null;
                    string name = null;
                    bool bArchiveSave = false;

                    // A title such as "plan.cpe" has a four-character extension and is named after
                    // the document's ArchFilePath. A title like "plan.cpe*" has the extension
                    // ".cpe*" and takes the else branch.
                    if (Path.GetExtension(item.Text).Length == 4)
                    {
                        bArchiveSave = true;
                        name = Path.GetFileName(document.ArchFilePath);
                    }
                    else
                    {
                        bArchiveSave = false;
                        // Names are built from the title plus ".prl" for profile documents or
                        // ".cpe" otherwise. For example, "New1*" becomes "New1*.cpe", and the star
                        // is stripped below to give "New1.cpe".
                        name = item.Text;

                        if (prl != null)
                        {
                            name = name + ".prl";
                        }
                        else
                        {
                            name = name + ".cpe";
                        }
                    }

                    filePath = Path.Combine(folderPath + @"\cps", name);
                    // A title ending in "*" never takes the copy branch, so it always goes on to
                    // the save path below.
                    if (item.Text.EndsWith("*", System.StringComparison.InvariantCulture))
                    {
                        if (bArchiveSave == false)
                            filePath = filePath.Replace("*", "");
                    }
                    else if (bArchiveSave == true)
                    {//copy original file path
                        // Name clashes get a "1" before the extension until the name is free, so
                        // "a.cpe" becomes "a1.cpe", then "a11.cpe".
                        while (File.Exists(filePath))
                        {
                            string extension = Path.GetExtension(filePath);
                            filePath = filePath.Remove(filePath.LastIndexOf('.')) + @"1" + extension;
                        }

                        // The file on disk is copied as it is, without saving the document, and
                        // the loop moves to the next window.
                        File.Copy(document.ArchFilePath, filePath);
                        continue;
                    }

                    // The report gets a copy: the open document keeps its own path and its
                    // unsaved state.
                    string ownPath = document.ArchFilePath;
                    // The modified state is read before the save, because it is needed afterwards
                    // to restore the flag.
                    bool dirty = document.IsDocumentDirty();
                    document.ArchFilePath = filePath;

                    if (prl != null)
                    {
                        // Profile documents are written through the CPE profile handler to the
                        // report path now held in ArchFilePath.
                        ProfileHandlerFactory.CreateHandler(ProfileType.CPE).SaveProfile(prl, document.ArchFilePath);
                    }
                    else
                    {
                        // Other documents are saved through FileSaveUtility while ArchFilePath
                        // points at the report copy.
                        FileSaveUtility.Run(document);
                    }
                    document.ArchFilePath = ownPath;
                    if (dirty)
                    {
                        document.SetModifyFlag();
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure for any window stops the whole loop, so later windows are not
                // stored.
                LogManager.GetLogger("Exp_Logger").Error(ex, "Failed in getAllCurrentOpenCpException");
                throw new Exception("getAllCurrentOpenCpException", ex);
            }
        }
    }

}
