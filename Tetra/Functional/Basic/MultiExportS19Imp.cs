/*
 * Batch-converts every CP file (.s19 or .dbf) found under an input folder into S3-format .s19
 * files under an output folder, optionally reporting to a background worker. Start first calls
 * InitCPFiles, which gathers the files, sets directMode and pre-creates the output folders. For
 * each file, Start then opens the document, builds Cp_INFO through ExportS19Cmd and exports once
 * per block size (64KB, then 128KB). Gemstone-platform models are the exception and get one export
 * without a block suffix. Failures go through ErrHandle and successes into successFilesList, and
 * WriteDownLog appends both to one report file.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.CommonUtil;
using BELVEVEX.Tetra.PackManager;
using Tetra.Comm.Utility;
using Tetra.Functional.Util;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// This class implements the function of exporting CP in batch to S19 files,
    /// for one or several block sizes depending on the radio platform.
    /// </summary>
    public class MultiExportS19Imp
    {
        // Inputs passed from BELVEVEX console
        private bool silence;
        /// <summary>
        /// Input root folder. GetGroupName also strips it from file paths to find the relative
        /// group folders.
        /// </summary>
        private string inputStr = string.Empty;
        private string outStr = string.Empty;
        /// <summary>
        /// Optional. Every use is null-checked, so the class also runs without a worker.
        /// </summary>
        private CultureSafeBackGroundWorker worker;       
        private CPFormat cpFormat;

        // cp file list map
        // Key: cp group name relatively.
        // Value: the list of cp files.
        private Dictionary<string, List<string>> fileListMap = new Dictionary<string, List<string>>();
        // file block size
        private readonly int[] blockSizeType = new int[] { 0x10000, 0x20000 };
        private readonly String[] nameType = new String[] { "64", "128" };
        private readonly string prefixStr = "FDI_S3_FORMAT_FOR";
        private readonly string splitter = "_";
        private readonly string formatter = ".s19";
        private readonly string[] blockSizeStr = new string[] { "_FOR_64KB", "_FOR_128KB" };
        /// <summary>
        /// Matched case-insensitively as substrings anywhere in a path, and only when directMode is
        /// false.
        /// </summary>
        private readonly string[] excludePath = new string[] {"FDI_S3_FORMAT_FOR","_all_models","_cps_structure","_cpv_file","_old_names"};
        /// <summary>
        /// True when the input root itself holds CP files. In that mode IsExcludePath never
        /// excludes anything.
        /// </summary>
        private bool directMode;
        private bool hasValidSubFolder;

        // success files list
        private List<string> successFilesList = new List<string>();
        // log index
        private int logIndex = 1;

        // Constructor.
        public MultiExportS19Imp(string inputStr, string outputStr, CultureSafeBackGroundWorker worker, CPFormat cpFormat, bool silence)
        {
            this.inputStr = inputStr;
            this.outStr = outputStr;
            this.worker = worker;
            this.silence = silence;
            this.cpFormat = cpFormat;
        }

        // Entry Func.
        public void Start()
        {
            InitCPFiles();

            // all source cp file count
            int total = fileListMap.Count;
            // This counts groups, not files. InitCPFiles adds at most one group, so total is 0 or
            // 1, and 0 means the input folder is missing or has no matching file.
            if (total == 0)
            {
                throw new Exception(string.Format("No {0} file is found! Please check!", this.cpFormat.ToString()));
            }

            int fileIndex = 0;
            // traverse the cp map
            foreach (KeyValuePair<string, List<string>> dictionaryItem in this.fileListMap)
            {
                int index = 0;
                int fileCount = dictionaryItem.Value.Count;
                string groupName = Path.Combine(this.outStr, dictionaryItem.Key);

                // traverse the cp file list
                foreach (string metaFileName in dictionaryItem.Value)
                {
                    // Holds NeedMultiKindOfBlockSizeS19's result: true lets the loop go on to the
                    // second block size, false stops it after one pass. It starts true so the
                    // first pass always runs.
                    bool noNeedMultiBlockSize = true;
                    for (int blockIndex = 0; blockIndex < nameType.Length && noNeedMultiBlockSize; blockIndex++)
                    {
                        // Cancellation is checked before every export. Returning here skips the
                        // "Finish" report entry and the final 100% progress.
                        if (this.worker != null && this.worker.CancellationPending)
                        {
                            return;
                        }
                        // if the file contains the excluded key words.
                        if (IsExcludePath(metaFileName))
                        {
                            continue;
                        }
                        IDLDocument cpDoc = null;
                        Cp_INFO info = null;
                        try
                        {
                            // initial the CP doc and Cp_INFO
                            FileOpenUtility.OpenDoc(metaFileName, out cpDoc);
                            info = ExportS19Cmd.InitCPInfo(cpDoc, true);
                            if (noNeedMultiBlockSize = NeedMultiKindOfBlockSizeS19(cpDoc))
                            {
                                // update the Cp_INFO
                                InitCPInfo(ref info, cpDoc, (BlockSize)blockIndex);
                            }
                        }
                        catch (System.Exception e)
                        {
                            // error handle
                            ErrHandle(metaFileName, ((BlockSize)blockIndex).ToString() + ":" + e.Message.ToString());
                            continue;
                        }
                        // get the relative path of S19 files
                        string s19Name = Path.GetFileNameWithoutExtension(metaFileName);
                        string s19GroupName = string.Empty;
                        if (noNeedMultiBlockSize)
                        {
                            // Fp34F_Tetra handle
                            s19Name = s19Name + splitter + prefixStr + splitter + nameType[blockIndex] + formatter;
                            s19GroupName = GetGroupName(metaFileName, blockSizeStr[blockIndex]);
                        }
                        else  // normal handle
                        {
                            s19Name = s19Name + splitter + prefixStr + formatter;
                            s19GroupName = GetGroupName(metaFileName, string.Empty);
                        }
                        // if the dir does not exist, then create it.
                        if (!Directory.Exists(s19GroupName))
                        {
                            // Folders are made on demand, since CreateCorrespondingSubFolders only
                            // prepares child folders whose names start with "_". CreateDirectory
                            // also creates any missing parents.
                            Directory.CreateDirectory(s19GroupName);
                        }
                        s19Name = Path.Combine(s19GroupName, s19Name);

                        // run the ExportS19Cmd
                        ExportS19Cmd s19Command = new ExportS19Cmd();
                        try
                        {
                            s19Command.RunWithParameters(cpDoc, info, s19Name);
                        }
                        catch (Exception e)
                        {
                            ErrHandle(metaFileName, e.Message.ToString());
                            continue;
                        }
                        // Only exports whose RunWithParameters call returned normally are listed
                        // as successful.
                        successFilesList.Add(s19Name);
                        if (this.worker != null)
                        {
                            // Integer arithmetic. With total 1, fileIndex 0, 5 files and 2 block
                            // sizes, each export adds 100/1/5/2 = 10, reaching 100 after 10
                            // exports. Gemstone files export only once, so they fill only half of
                            // their share.
                            worker.ReportProgress(100 * fileIndex / total + ((++index) * 100) / total / fileCount / (nameType.Length), "To S3...");
                        }
                    }
                }
                fileIndex++;
            }

            this.WriteDownLog("Finish");
            if (this.worker != null)
            {
                this.worker.ReportProgress(100, "Finish");
            }
        }

        // if the cp file path contains exclude key word
        private bool IsExcludePath(string fileFullPath)
        {
            foreach (string exclude in this.excludePath)
            {
                // Paths are lower-cased on both sides, so "_ALL_MODELS" matches "_all_models".
                if(fileFullPath.ToLowerInvariant().Contains(exclude.ToLowerInvariant()) && !this.directMode)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// To Get the s19File relative path
        /// </summary>
        /// <param name="metaFileName">get the s19 path according to the fileName</param>
        /// <param name="blockSize">"": normal; "_FOR_64KB": for 64; "_FOR_128KB": for 128</param>
        /// <returns>the path of s19</returns>
        private string GetGroupName(string metaFileName, string blockSize)
        {
            // The output root is the default group, kept for other formats and for files that sit
            // directly in the input root.
            string groupName = this.outStr;
            string tempFilePath = metaFileName;
            if (this.cpFormat == CPFormat.S2_FILE)
            {
                tempFilePath = tempFilePath.Replace(this.inputStr,string.Empty);
                tempFilePath = tempFilePath.Replace(Path.GetFileName(tempFilePath), string.Empty);
                string[] pathSections = tempFilePath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // hasValidSubFolder is reset to false in InitCPFiles, so only the else branch runs
                // here. That branch indexes pathSections[0], so a file directly in the input root
                // with no subfolder keeps the output root as its group.
                if(this.hasValidSubFolder && pathSections.Length > 1)
                {
                    groupName = Path.Combine(groupName,pathSections[0]);
                    groupName = Path.Combine(groupName, pathSections[1] + "_FDI_S3_FORMAT");
                    groupName = Path.Combine(groupName, pathSections[1] + "_FDI_S3_FORMAT" + blockSize);
                }
                else if (pathSections.Length > 0)
                {
                    groupName = Path.Combine(groupName, pathSections[0] + "_FDI_S3_FORMAT");
                    groupName = Path.Combine(groupName, pathSections[0] + "_FDI_S3_FORMAT" + blockSize);
                }
            }
            else if (this.cpFormat == CPFormat.DBF_FILE)
            {
                // DBF files are grouped by a version folder and then group folders, all derived by
                // ExportUtil from the file name alone, not its location.
                groupName = Path.Combine(groupName, ExportUtil.GetCPVersion(Path.GetFileName(metaFileName)));
                groupName = Path.Combine(groupName, ExportUtil.GetGroupName(Path.GetFileName(metaFileName)) + "_FDI_S3_FORMAT");
                groupName = Path.Combine(groupName, ExportUtil.GetGroupName(Path.GetFileName(metaFileName)) + "_FDI_S3_FORMAT" + blockSize);
            }
            return groupName;
        }

        // Init CP files
        private void InitCPFiles()
        {
            // All run state except logIndex is reset, so calling Start again rescans the input and
            // rebuilds the success list.
            this.hasValidSubFolder = false;
            this.fileListMap.Clear();
            this.successFilesList.Clear();
            if (false == Directory.Exists(this.outStr))
            {
                Directory.CreateDirectory(this.outStr);
            }

            // multi-export single input folder which contains cp files in the root folder.
            if (Directory.Exists(this.inputStr))
            {
                // Top-level files are searched first. Only if there are none is the whole tree
                // searched, and directMode is then false so exclusions apply.
                string[] cpFiles = Directory.GetFiles(this.inputStr, GetCPExtention(), SearchOption.TopDirectoryOnly);
                this.directMode = true;
                if (cpFiles.Length == 0)
                {
                    cpFiles = Directory.GetFiles(this.inputStr, GetCPExtention(), SearchOption.AllDirectories);
                    this.directMode = false;
                }
                if (cpFiles.Length != 0)
                {                    
                    // All files share one group keyed by the empty string, so Path.Combine(outStr,
                    // Key) in Start is just the output root.
                    fileListMap.Add(string.Empty, new List<string>(cpFiles));                    
                    // if the child folder contain valid folder but no cp file in the root folder
                    this.CreateCorrespondingSubFolders(this.inputStr, this.outStr);
                }
            }
        }
        
        // get the type of cp
        private string GetCPExtention()
        {
            // Any other format falls back to the .s19 pattern.
            switch (this.cpFormat)
            {
                case CPFormat.S2_FILE :
                    return "*.s19";
                case CPFormat.DBF_FILE :
                    return "*.dbf";
                default :
                    return "*.s19";
            }
        }

        /// <summary>
        /// to create the corresponding sub folders if it has the valid cp folder and root folder contains no cp file
        /// </summary>
        /// <param name="inputPath">the input folder</param>
        /// <param name="outputPath">the output folder</param>
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.StartsWith(System.String)")]
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.EndsWith(System.String)")]
        private void CreateCorrespondingSubFolders(string inputPath, string outputPath)
        {
            // A trailing separator on the input path gives an empty name. Every string ends with
            // an empty string, so no extra level is added then.
            string inputFolderName = Path.GetFileName(inputPath);
            try
            {
                string correspondingFolderPath = outputPath;
                // The lower-cased input path is compared with the folder name as written. When it
                // does not end with that name, output goes one level deeper, under a folder with
                // that name.
                if (!this.inputStr.ToLowerInvariant().EndsWith(inputFolderName))
                {
                    correspondingFolderPath = Path.Combine(correspondingFolderPath, inputFolderName);
                    if (!Directory.Exists(correspondingFolderPath))
                    {
                        Directory.CreateDirectory(correspondingFolderPath);
                    }
                }
                foreach (string folder in Directory.GetDirectories(inputPath))
                {
                    // Only direct child folders whose names start with "_" are mirrored. Excluded
                    // paths, folders already ending "_FDI_S3_FORMAT" and "_all_models" are
                    // skipped.
                    if (IsExcludePath(folder) || !Path.GetFileName(folder).StartsWith("_") || 
                        folder.EndsWith("_FDI_S3_FORMAT") || Path.GetFileName(folder).ToLowerInvariant().Equals("_all_models"))
                    {
                        continue;
                    }
                    // For example, child "_grpA" gives "_GRPA_FDI_S3_FORMAT", containing
                    // "_GRPA_FDI_S3_FORMAT_FOR_128KB" and "_GRPA_FDI_S3_FORMAT_FOR_64KB".
                    string subFolderName = Path.GetFileName(folder).ToUpperInvariant() + "_FDI_S3_FORMAT";

                    if (!Directory.Exists(Path.Combine(correspondingFolderPath, subFolderName)))
                    {
                        Directory.CreateDirectory(Path.Combine(correspondingFolderPath, subFolderName));
                    }

                    string secondSubPath = Path.Combine(correspondingFolderPath, subFolderName);
                    string thirdSubFolderName128KB = subFolderName + @"_FOR_128KB";
                    if (!Directory.Exists(Path.Combine(secondSubPath, thirdSubFolderName128KB)))
                    {
                        Directory.CreateDirectory(Path.Combine(secondSubPath, thirdSubFolderName128KB));
                    }
                    string thirdSubFolderName64KB = subFolderName + @"_FOR_64KB";
                    if (!Directory.Exists(Path.Combine(secondSubPath, thirdSubFolderName64KB)))
                    {
                        Directory.CreateDirectory(Path.Combine(secondSubPath, thirdSubFolderName64KB));
                    }
                }
            }
            catch (System.Exception) { }
        }

        // Determine if the blockSize must be non-loadbased.
        private bool NeedMultiKindOfBlockSizeS19(IDLDocument cpDOc)
        {
            // The radio model is parsed as an int. A non-numeric value or an unknown model throws,
            // and Start catches and logs it as a failure for that file.
            IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(cpDOc.RadioInfor.Model));
            if (model == null)
            {
                throw new CCustomException(CommRC.OBJECT_NULL.ToString(), "model is empty");
            }
            // True for every platform except Gemstone, which makes Start export both block sizes.
            return !CommUtil.IsGemstonePlatform(model);
        }

        // Updata the Cp_info
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "cpDOc")]
        private void InitCPInfo(ref Cp_INFO info, IDLDocument cpDOc, BlockSize sizeType)
        {
            // For example, size 0x50000 with the 128KB type gives blockSize 0x20000 and
            // blockNumber 2. Integer division drops the remainder.
            info.blockSize = (uint)blockSizeType[(int)sizeType];
            info.blockNumber = info.size / info.blockSize;
        }

        /// <summary>
        /// To log the failed and success files to txt.
        /// </summary>
        /// <param name="fileInfo">failed file path</param>
        /// <param name="ErrInfo">failed info</param>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        private void ErrHandle(string fileInfo, string ErrInfo)
        {
            // Entries read "path: message". In silent mode nothing blocks the batch, and errors
            // only reach the report.
            string logInfo = fileInfo + ": " + ErrInfo;
            if (!this.silence)
            {
                System.Windows.Forms.MessageBox.Show(logInfo, "Multi-Export Error", System.Windows.Forms.MessageBoxButtons.OK);
            }
            this.WriteDownLog(logInfo);
        }
        
        // To record the files which has been successfully exported.
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void WriteDownLog(string logInfo)
        {
            try
            {
                // The relative name places the report in the current working directory, and true
                // appends it to earlier runs.
                StreamWriter streamWriter = new StreamWriter("Multi-ExportS19Report.txt", true);
                // The timestamp and "Failed cases:" header appear before the first entry of an
                // instance. If nothing failed, they appear when "Finish" is written.
                if (1 == this.logIndex)
                {
                    streamWriter.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss: "));
                    streamWriter.WriteLine("Failed cases: ");
                }
                // "Finish" is a sentinel: instead of a failure line, it writes the numbered list
                // of successful files.
                if (!logInfo.Equals("Finish"))
                {
                    logInfo = "\t" + this.logIndex.ToString() + ": " + logInfo;
                    streamWriter.WriteLine(logInfo);
                    this.logIndex++;
                }
                else
                {
                    logInfo = "Successful cases: ";
                    streamWriter.WriteLine(logInfo);
                    int index = 1;
                    foreach (String str in this.successFilesList)
                    {
                        logInfo = "\t" + index.ToString() + ": " + str;
                        streamWriter.WriteLine(logInfo);
                        index++;
                    }
                    streamWriter.WriteLine();
                }
                streamWriter.Flush();
                streamWriter.Close();
            }
            catch { }
        }
    }
}
