/*
 * Serves commands from an external client by taking a request object with file paths, passwords
 * and flags and turning it into UI work: generating profile or custom profile files, opening,
 * comparing and upgrading codeplugs and profiles, switching the UI language setting and opening
 * the restriction editor. Most commands follow the same path: check the input path, check that the
 * file exists, check the codeplug version by querying the archive, load the document inside a wait
 * form, and then check passwords, lock and show it in the completion handler. The result code in
 * ITMClientResult carries each outcome back, and the two private helpers at the end share the
 * password and version rules.
 */
namespace Tetra.Functional.Basic
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using BELVEVEX.Base;
    using BELVEVEX.Base.Itm;
    using BELVEVEX.ComFeature.Basic;
    using BELVEVEX.ConfigManager;
    using BELVEVEX.Constant;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.FileHandler;
    using BELVEVEX.Gui;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.Tetra.PackManager;
    using Pritatro.Common.Communication;
    using Pritatro.Common.Communication.TetraUtility;
    using Pritatro.Common.LogUtility;
    using Tetra.ProfileFeatures;
    using Tetra.ProfileHandler;
    using Tetra.Functional.Util;
    using Tetra.UserOptions;

    /// <summary>
    /// The class keeps no fields, so all state lives in locals captured by the wait-form lambdas
    /// and in the ITMClientInfo passed in, which GenerateCustomProfile writes back to through
    /// info.File.
    /// </summary>
    public static class ITMClientHandler
    {
        #region Profile
        public static ITMClientResult GenerateProfile(ITMClientInfo info)
        {
            // Lowering happens before GetExtension; a null OutputFile is treated as an empty name.
            string outputFileConverted = (info.OutputFile ?? string.Empty).ToLowerInvariant();
            // The extension is replaced with .xml to form only the output name reported in the
            // result. For example, "C:\Out\Plan.PRL" becomes "c:\out\plan.prl", its extension is
            // ".prl", and the reported name is "c:\out\plan.xml".
            string fileExtension = Path.GetExtension(outputFileConverted).ToLowerInvariant();
            string outputFile = string.IsNullOrEmpty(fileExtension) ? outputFileConverted : outputFileConverted.Replace(fileExtension, ".xml");
            ITMClientResult result = new ITMClientResult(info.InputFile, outputFile);
            if (string.IsNullOrEmpty(info.InputFile))
            {
                result.result_code = ITMClientErrCode.INVALID_INPUT_PARAM;
                return result;
            }

            if (!File.Exists(info.InputFile))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            // The archive entries are read before any IoControl query, and the same archive object
            // is reused for the version check below so the file is not opened twice.
            IArchiveFile fileOperation = CArchiveFileFactory.OpenArchiveFileFactory(info.InputFile);
            List<KeyValuePair<string, byte[]>> allowFileMeta = new List<KeyValuePair<string, byte[]>>();
            fileOperation.ReadArchiveFile(info.InputFile, ref allowFileMeta);
            string strProtectionFlag = string.Empty;
            // The query fills the flag as a string, and only the exact value "1" counts as
            // protected, so a protected file stops here with FILE_IS_PROTECTED.
            fileOperation.IoControl("PROTECTION_STATUS", ref strProtectionFlag, false);
            if (strProtectionFlag == "1")
            {
                Logger.Error("The CP is protected, cannot get property from it!");
                result.result_code = ITMClientErrCode.FILE_IS_PROTECTED;
                return result;
            }

            if (!IsCPVersionSupported(fileOperation))
            {
                result.result_code = ITMClientErrCode.INVALID_CP_VERSION;
                return result;
            }

            IDLDocument dl = null;
            // Loading runs inside the wait form, and dl is assigned from inside the handler, so
            // its value is read only after ShowDialogEx returns.
            using (FrmWait dlg = new FrmWait(WorkbenchSingleton.Workbench as Form))
            {
                dlg.DoWork += (sender, e) =>
                {
                    try
                    {
                        ITMClientCmd.LoadCPDocument(info.InputFile, out dl);
                        // Alert parameters are imported only into codeplug documents; when the
                        // input itself is a profile file the alert file is ignored even if it
                        // exists.
                        if(File.Exists(info.AlertParamsFile) && !ITMClientCmd.IsProfileFile(info.InputFile))
                        {
                            AlertParameters.ImportAlertParameters.Import(dl, info.AlertParamsFile);
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetLogger("Exp_Logger").Error(ex, ex.Message);
                        // Any load or import failure is logged and turned into a null document,
                        // which the check after the dialog reports as FILE_OPEN_FAILED.
                        dl = null;
                    }
                };

                dlg.ShowDialogEx(null, null);
            }

            if (dl == null)
            {
                result.result_code = ITMClientErrCode.FILE_OPEN_FAILED;
                return result;
            }

            // The raw OutputFile, not the lowered name built above, decides between a profile and
            // a custom profile, and only the first of the two overloads below receives a group
            // selection.
            if (ITMClientCmd.IsProfileFile(info.OutputFile))
            {
                return GenerateProfile(info, dl, result);
            }

            return GenerateCustomProfile(info, dl, result);
        }

        /// <summary>
        /// Builds a profile from a loaded document. The user picks the owning groups in
        /// SelCpyNodeFrm, and the profile handler writes them to a .prl file whose name comes from
        /// the output or input path.
        /// </summary>
        private static ITMClientResult GenerateProfile(ITMClientInfo info, IDLDocument doc, ITMClientResult result)
        {   
            IList<string> list = null;
            // A profile document already carries its groups, which preselect the dialog, and it
            // skips the password check. Any other document must pass CheckDocForPassword with no
            // supplied password, and is disposed if it fails.
            IProfileDocument profileDoc = doc as IProfileDocument;
            if (profileDoc != null)
            {
                list = profileDoc.GroupList;
            }
            else if (!CheckDocForPassword(doc, null))
            {
                doc.Dispose();
                result.result_code = ITMClientErrCode.INVALID_PASSWORD;
                return result;
            }

            IList<string> owners;
            using (SelCpyNodeFrm frm = new SelCpyNodeFrm(doc, list))
            {
                frm.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_generate_profile_form_title");
                frm.CpyBtnText = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_btnCpy_text");
                frm.labelHint.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_Label_Profile");
                frm.TopMost = true;
                frm.StartPosition = FormStartPosition.CenterScreen;
                // Closing the selection dialog any way other than OK ends the command with Cancel
                // before any file name is built or written.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    result.result_code = ITMClientErrCode.Cancel;
                    return result;
                }

                owners = frm.SelGroupIdList;
            }

            string prlFileName = info.OutputFile;
            // With no output name the input path gets ".prl" appended. A name that lacks the
            // suffix gets it added, so "plan.xml" becomes "plan.xml.prl", while "PLAN.PRL" is kept
            // because the match ignores case.
            if (string.IsNullOrEmpty(prlFileName))
            {
                prlFileName = info.InputFile + ".prl";
            }
            else if (!prlFileName.EndsWith(".prl", StringComparison.InvariantCultureIgnoreCase))
            {
                prlFileName = prlFileName + ".prl";
            }

            try
            {
                // selected_groups and OK are set only after GenProfile returns, so a throwing
                // handler leaves UNKNOWN_CPS_ERROR and no group list in the result.
                ProfileHandlerFactory.CreateHandler(ProfileType.Profile).GenProfile(doc, owners, prlFileName);
                result.selected_groups = owners;
                result.result_code = ITMClientErrCode.OK;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Generate profile error");
                result.result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
            }

            return result;
        } 

        /// <summary>
        /// Builds a custom profile (.cprl) from a codeplug document, then opens the new file in the
        /// workbench. The result names the file and marks the operation as CreateCustomProfile.
        /// </summary>
        private static ITMClientResult GenerateCustomProfile(ITMClientInfo info, IDLDocument doc, ITMClientResult result)
        {
            if (!CheckDocForPassword(doc, null))
            {
                doc.Dispose();
                result.result_code = ITMClientErrCode.INVALID_PASSWORD;
                return result;
            }

            // The name rule matches the .prl case: an empty output becomes input plus ".cprl", and
            // a missing suffix is appended regardless of case.
            string cprlFileName = info.OutputFile;
            if (string.IsNullOrEmpty(cprlFileName))
            {
                cprlFileName = info.InputFile + ".cprl";
            }
            else if (!cprlFileName.EndsWith(".cprl", StringComparison.InvariantCultureIgnoreCase))
            {
                cprlFileName = cprlFileName + ".cprl";
            }

            // For these three model strings the command stops with its own error code before
            // anything is written.
            if (new List<string> { "6100", "6200", "61001" }.Contains(doc.RadioInfor.Model))
            {
                result.result_code = ITMClientErrCode.TEMPORARY_STRYKER_CUSTOM_PROFILE_ERROR;
                return result;
            }

            try
            {
                // A null owner list is passed because custom profiles take no group selection.
                ProfileHandlerFactory.CreateHandler(ProfileType.CustomProfile).GenProfile(doc, null, cprlFileName);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Generate custom profile error");
                result.result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
                return result;
            }
            
            // The caller's info object is updated with the generated file name before the file is
            // opened.
            info.File = cprlFileName;
            // A failed open only sets FILE_OPEN_FAILED. The file name and operation are still
            // filled in, so the caller learns where the file was written.
            if (!ProfileFileUtil.OpenFile(cprlFileName, ProfileType.CustomProfile))
            {
                result.result_code = ITMClientErrCode.FILE_OPEN_FAILED;
            }

            result.CustomProfileFileName = cprlFileName;
            result.operation = ITMClientCMDType.CreateCustomProfile;
            return result;
        }
        #endregion Profile

        #region Codeplug

        /// <summary>
        /// Only validates the input file: path present, file exists and codeplug version supported.
        /// On success it sets OK and fills in nothing else beyond the paths given to the
        /// constructor.
        /// </summary>
        public static ITMClientResult GetCodeplugInformation(ITMClientInfo info)
        {
            ITMClientResult result = new ITMClientResult(info.InputFile, info.OutputFile);
            if (string.IsNullOrEmpty(info.InputFile))
            {
                result.result_code = ITMClientErrCode.INVALID_INPUT_PARAM;
                return result;
            }

            if (!File.Exists(info.InputFile))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            if (!IsCPVersionSupported(info.InputFile))
            {
                result.result_code = ITMClientErrCode.INVALID_CP_VERSION;
                return result;
            }

            result.result_code = ITMClientErrCode.OK;
            return result;
        }

        /// <summary>
        /// Opens a codeplug in the workbench. Unlike GenerateProfile, an unsupported version is
        /// reported to the user with a warning dialog as well as the INVALID_CP_VERSION code.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static ITMClientResult OpenCodeplug(ITMClientInfo info)
        {
            ITMClientResult result = new ITMClientResult(info.File, null);
            if (string.IsNullOrEmpty(info.File))
            {
                result.result_code = ITMClientErrCode.INVALID_INPUT_PARAM;
                return result;
            }

            if (!File.Exists(info.File))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            if (!IsCPVersionSupported(info.File))
            {
                CMsgDialog msgDlg = new CMsgDialog(
                    "__frmDefaultWorkbench_TopMenu_File_OpenCodeplug_Invalid",
                    info.File);
                msgDlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result.result_code = ITMClientErrCode.INVALID_CP_VERSION;
                return result;
            }

            // bOpen and dl are written by the DoWork handler and read by the completion handler,
            // so that handler decides the result from them.
            IDLDocument dl = null;
            bool bOpen = false;
            FrmWait dlg = new FrmWait(WorkbenchSingleton.Workbench as Form);
            dlg.DoWork += (sender, e) =>
            {
                try
                {
                    FileOpenUtility.OpenDocForGuiThread(info.File, out dl);
                    // Here the alert parameter file is imported whenever it exists, with no check
                    // on the kind of file being opened.
                    if (File.Exists(info.AlertParamsFile))
                    {
                        AlertParameters.ImportAlertParameters.Import(dl, info.AlertParamsFile);
                    }

                    bOpen = true;                     
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("Exp_Logger").Error(ex, ex.Message);
                    bOpen = false;
                }
            };

            dlg.RunWorkerCompleted += (sender, e) =>
            {
                if (bOpen)
                {
                    if (info.IsReadonly)
                    {
                        // The token passed to Lock is a new object that is not kept anywhere in
                        // this file.
                        dl.Lock(new object());
                    }

                    // The password check runs after loading and before showing. A failed check
                    // disposes the document, so it never reaches the workbench.
                    if (!CheckDocForPassword(dl, info.Password1))
                    {
                        dl.Dispose();
                        result.result_code = ITMClientErrCode.INVALID_PASSWORD;
                        return;
                    }

                    WorkbenchSingleton.Workbench.ShowDocument(dl);
                }
                else
                {
                    result.result_code = ITMClientErrCode.FILE_OPEN_FAILED;
                }
            };

            // The returned result carries codes set inside the handlers, so this method depends on
            // ShowDialogEx returning only after they have run.
            dlg.ShowDialogEx(null, null);

            return result;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static ITMClientResult OpenProfile(ITMClientInfo info)
        {
            // Opens a .prl or custom profile file. There is no version check here; the choice of
            // handler alone decides how the file is parsed.
            ITMClientResult result = new ITMClientResult(info.File, null);
            if (string.IsNullOrEmpty(info.File))
            {
                result.result_code = ITMClientErrCode.INVALID_INPUT_PARAM;
                return result;
            }

            if (!File.Exists(info.File))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            IProfileDocument profileDoc = null;
            FrmWait dlg = new FrmWait(WorkbenchSingleton.Workbench as Form);
            dlg.DoWork += (sender, e) =>
            {
                IProfileHandler handler;
                // IsProfileFile picks the Profile handler, and every other file is loaded as a
                // custom profile.
                if (ITMClientCmd.IsProfileFile(info.File))
                {
                    handler = ProfileHandlerFactory.CreateHandler(ProfileType.Profile);
                }
                else
                {
                    handler = ProfileHandlerFactory.CreateHandler(ProfileType.CustomProfile);
                }

                profileDoc = handler.LoadProfileFile(info.File);
            };

            dlg.RunWorkerCompleted += (sender, e) =>
            {
                if (profileDoc != null)
                {
                    if (info.IsReadonly)
                    {
                        profileDoc.Lock(new object());
                    }

                    // A profile document is shown directly. A custom profile is reopened from its
                    // ArchFilePath through ProfileFileUtil, which receives the read-only flag
                    // itself.
                    if (ITMClientCmd.IsProfileFile(info.File))
                    {
                        ProfileFileUtil.ShowDocument(null, profileDoc);
                    }
                    else
                    {
                        ProfileFileUtil.OpenFile(profileDoc.ArchFilePath, ProfileType.CustomProfile, info.IsReadonly);
                    }
                }
                else
                {
                    result.result_code = ITMClientErrCode.FILE_OPEN_FAILED;
                }
            };

            dlg.ShowDialogEx(null, null);

            return result;
        }

        public static void ChangeUILanguage(string lan)
        {
            // An unsupported abbreviation falls back to "en-US" before the comparison. For
            // example, "xx" with a stored "en-US" writes nothing.
            string catchLanAbbr = lan;
            if (!ResourceServiceSingleton.GetAllLanguageAbbr().Contains(lan))
            {
                catchLanAbbr = "en-US";
            }

            string currentAbbr = OptionsDatabaseSingleton.Instance.GetValue(GeneralOptions.OPTIONS_GENERAL_SECTION, "language_selection_abbr", "en-US");
            // The options are written and saved only when the value differs from the stored one,
            // which defaults to "en-US". The comparison is ordinal and case-sensitive.
            if (!catchLanAbbr.Equals(currentAbbr))
            {                
                OptionsDatabaseSingleton.Instance.SetValue(GeneralOptions.OPTIONS_GENERAL_SECTION, "language_selection_abbr", catchLanAbbr);
                // The changed flag is stored as the string "true" next to the new abbreviation,
                // and both are saved in one Save call.
                OptionsDatabaseSingleton.Instance.SetValue(GeneralOptions.OPTIONS_GENERAL_SECTION, "language_changed_flag", "true");
                OptionsDatabaseSingleton.Instance.Save();
                LogManager.GetLogger("Environment_Logger").UserOperation("Change UI language from " + currentAbbr + " to " + catchLanAbbr);
            }
        }

        /// <summary>
        /// Returns lan when the resource service lists it as a language abbreviation, otherwise
        /// "en-US", which is the same fallback ChangeUILanguage applies.
        /// </summary>
        private static string getLanguageAbbr(string lan)
        {
            if (ResourceServiceSingleton.GetAllLanguageAbbr().Contains(lan))
            {
                return lan;
            }
            else
            {
                return "en-US";//default; 
            }
        }

        /// <summary>
        /// Opens two codeplugs and shows them locked in the workbench, then shows a comparison
        /// form. A missing file, a failed load or a failed password check ends the command without
        /// a result object.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static void CompareCodeplug(ITMClientInfo info)
        {
            IDLDocument doc1 = null;
            IDLDocument doc2 = null;
            if (!File.Exists(info.File1) || !File.Exists(info.File2))
            {
                CMsgDialog msgDlg = new CMsgDialog("__Commandline_CompareCP_CpFileInvalid");
                msgDlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FrmWait dlg = new FrmWait(WorkbenchSingleton.Workbench as Form);
            bool open1 = false;
            bool open2 = false;
            bool shown = false;
            // Both files are loaded inside one wait form. Each optional alert file is imported
            // only when its path is not blank and the file exists.
            dlg.DoWork += (sender, e) =>
            {
                open1 = FileOpenUtility.OpenDocForGuiThread(info.File1, out doc1);
                open2 = FileOpenUtility.OpenDocForGuiThread(info.File2, out doc2);
                if (!string.IsNullOrWhiteSpace(info.AlertParams1) && File.Exists(info.AlertParams1))
                {
                    AlertParameters.ImportAlertParameters.Import(doc1, info.AlertParams1);
                }

                if (!string.IsNullOrWhiteSpace(info.AlertParams2) && File.Exists(info.AlertParams2))
                {
                    AlertParameters.ImportAlertParameters.Import(doc2, info.AlertParams2);
                }
            };

            dlg.RunWorkerCompleted += (sender, e) =>
            {
                // Both the open flags and the documents are checked, because a load can report
                // success or failure separately from the document it returns.
                if (!open1 || !open2 || doc1 == null || doc2 == null)
                {
                    BELVEVEX.Base.CMsgDialog msgDlg = new BELVEVEX.Base.CMsgDialog("__Commandline_CompareCP_CpFileInvalid");
                    msgDlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Each document is checked with its own password, and the second is checked only
                // if the first passes.
                if (!CheckDocForPassword(doc1, info.Password1) || !CheckDocForPassword(doc2, info.Password2))
                {
                    return;
                }

                // Both documents are locked before they are shown, so the comparison works on
                // documents that are shown locked.
                doc1.Lock(new object());
                doc2.Lock(new object());
                WorkbenchSingleton.Workbench.ShowDocument(doc1);
                WorkbenchSingleton.Workbench.ShowDocument(doc2);
                shown = true;
            };

            dlg.ShowDialogEx(null, null);

            // The comparison form opens only when both documents were shown and the workbench has
            // exactly two child windows, so it does not open when other documents are already
            // open.
            if (shown && WorkbenchSingleton.Workbench.ChildWindows.Length == 2)
            {
                using (Tetra.Functional.LabView.CompareForm frm = new Tetra.Functional.LabView.CompareForm(WorkbenchSingleton.Workbench as Form, doc1, doc2, false))
                {
                    frm.ShowDialog();
                }
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.LoadFrom")]
        public static ITMClientResult UpgradeCodeplug(ITMClientInfo info)
        {
            ITMClientResult result = new ITMClientResult(info.File, null);
            if (string.IsNullOrEmpty(info.File))
            {
                result.result_code = ITMClientErrCode.INVALID_INPUT_PARAM;
                return result;
            }

            if (!File.Exists(info.File))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            // An unsupported version gets the same warning dialog as OpenCodeplug before
            // INVALID_CP_VERSION is returned.
            if (!IsCPVersionSupported(info.File))
            {
                CMsgDialog dlg = new CMsgDialog(
                    "__frmDefaultWorkbench_TopMenu_File_OpenCodeplug_Invalid",
                    info.File);
                dlg.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result.result_code = ITMClientErrCode.INVALID_CP_VERSION;
                return result;
            }

            try
            {
                // The migration form is created by reflection from the running assembly (the
                // program is one assembly). It expects a constructor taking (string[], string) and
                // a parameterless ShowDialog, and any mismatch ends in UNKNOWN_CPS_ERROR.
                Assembly assembly = Assembly.GetExecutingAssembly();
                Type type = assembly.GetType("Tetra.MigrationFeatures.MigrationCodeplugForm");
                object frm = type.GetConstructor(new Type[] { typeof(string[]), typeof(string) })
                    .Invoke(new object[] { new string[] {info.File}, info.AlertParamsFile});
                // The boxed return value is unboxed to DialogResult, and any result other than OK
                // is reported as Cancel.
                if (((DialogResult)type.GetMethod("ShowDialog", new Type[] { }).Invoke(frm, null)) != DialogResult.OK)
                {
                    result.result_code = ITMClientErrCode.Cancel;
                    return result;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Upgraded codeplug reflection error");
                result.result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
            }

            return result;
        }

        /// <summary>
        /// Upgrades a profile to a version the user picks. The model and version are read first,
        /// the target is chosen in a dialog, and the upgraded document is loaded in a wait form and
        /// shown.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static ITMClientResult UpgradeProfile(ITMClientInfo info)
        {
            ITMClientResult result = new ITMClientResult(info.File, null);
            if (string.IsNullOrEmpty(info.File))
            {
                result.result_code = ITMClientErrCode.INVALID_INPUT_PARAM;
                return result;
            }

            if (!File.Exists(info.File))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            string targetVersion = string.Empty;
            IProfileHandler prlHandler = ProfileHandlerFactory.CreateHandler(ProfileType.Profile);
            string profileModel;
            string profileVersion;
            try
            {
                // Only the model and version are read here. A failure to read them returns
                // FILE_OPEN_FAILED before any dialog is shown.
                prlHandler.GetModelVersionOfProfileFile(info.File, out profileModel, out profileVersion);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Get profile model and version fail");
                result.result_code = ITMClientErrCode.FILE_OPEN_FAILED;
                return result;
            }

            // The dialog gets the current version and model and supplies TargetVersion. Any result
            // other than OK ends with Cancel.
            using (UpgradeProfileFrm frm = new UpgradeProfileFrm(profileVersion, profileModel))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    result.result_code = ITMClientErrCode.Cancel;
                    return result;
                }

                targetVersion = frm.TargetVersion;
            }

            IProfileDocument newDoc = null;
            FrmWait dlg = new FrmWait(WorkbenchSingleton.Workbench as Form);
            // The profile is loaded again in full and upgraded from profileVersion to
            // targetVersion. Both values are captured by the lambda from the steps above.
            dlg.DoWork += (sender, e) =>
            {
                IProfileDocument doc = prlHandler.LoadProfileFile(info.File);
                newDoc = prlHandler.UpgradeProfileDocument(doc, targetVersion, profileVersion);
                if (newDoc != null)
                {
                    // The upgraded document takes over the source file path and is flagged as
                    // modified.
                    newDoc.ArchFilePath = doc.ArchFilePath;
                    newDoc.SetModifyFlag();
                }
            };

            dlg.RunWorkerCompleted += (sender, e) =>
            {
                // A failure in the upgrade work is read from e.Error rather than caught in DoWork,
                // then logged and reported as UNKNOWN_CPS_ERROR.
                if (e.Error != null)
                {
                    LogManager.GetLogger("Exp_Logger").Error(e.Error, "Upgraded profile error");
                    result.result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
                    return;
                }

                ProfileFileUtil.ShowDocument(null, newDoc);
            };

            dlg.ShowDialogEx(null, null);
            return result;
        }

        /// <summary>
        /// Opens the restriction editor for the model group named in info, with the agency from
        /// info. The result always reports the OpenRestrictionEditor operation.
        /// </summary>
        public static ITMClientResult OpenRestrictionEditor(ITMClientInfo info)
        {
            ITMClientResult result = new ITMClientResult(info.File, null);
            result.operation = ITMClientCMDType.OpenRestrictionEditor;

            var modelGroupInfors = FileNewUtility.GetAllSupportedGroupModels(true);
            string modelGroupKey = info.ModelGroup;

            // The wait checks the connection state up to four times, 2000 ms apart, so the calling
            // thread blocks for at most about 8 seconds. The editor is then opened even if the
            // connection never came up.
            int i = 0;
            try
            {
                // wait login/download finish before opening restriction editor
                while (i < 4 && !ItmAccCtrlHandler.Instance.IsConnected)
                {
                    Thread.Sleep(2000);
                    i++;
                }

                // A failed model group lookup or a failure while showing the editor lands in the
                // catch below and gives RESTR_EDITOR_OPEN_FAILED.
                WorkbenchSingleton.Workbench.ShowRestrictionEditor(modelGroupInfors[modelGroupKey], info.Agency);
            }
            catch(Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, $"Open restriction editor error: {ex.Message}");
                result.result_code = ITMClientErrCode.RESTR_EDITOR_OPEN_FAILED;
            }

            return result;
        }
        #endregion Codeplug

        #region Property
        /// <summary>
        /// Both loggers are looked up by name on every access, not cached.
        /// </summary>
        public static ILog Logger
        {
            get { return LogManager.GetLogger("Client_Cmd_Logger"); }
        }

        public static ILog PerfLogger
        {
            get { return LogManager.GetLogger("Performance_Logger"); }
        }
        #endregion Property

        /// <summary>
        /// Accepts a document when CheckPassword verifies it with the given password. Otherwise it
        /// offers the document to the first plug-in item under ChildFrameOpenExt, which accepts it
        /// only if that item is an IPreCheck and its RunCheck returns true.
        /// </summary>
        private static bool CheckDocForPassword(IDLDocument doc, string password)
        {
            if (CheckPassword.VerifyForDocument(doc, password))
            {
                return true;
            }

            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.ChildFrameOpenExt);
            if (node != null)
            {
                ArrayList runableList = node.BuildChildItems(null);
                if (runableList != null && runableList.Count > 0)
                {
                    // Only the first built child item is consulted. Any further items are ignored,
                    // and a first item that is not an IPreCheck means rejection.
                    IPreCheck result = runableList[0] as IPreCheck;
                    if (result != null)
                    {
                        if (result.RunCheck(doc, WorkbenchSingleton.Workbench.ActiveChildWindow as IWin32Window))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Opens and reads the archive first, in the same order as GenerateProfile, then applies
        /// the shared version rule below.
        /// </summary>
        private static bool IsCPVersionSupported(string cpFileName)
        {
            IArchiveFile fileOperation = CArchiveFileFactory.OpenArchiveFileFactory(cpFileName);
            List<KeyValuePair<string, byte[]>> allowFileMeta = new List<KeyValuePair<string, byte[]>>();
            fileOperation.ReadArchiveFile(cpFileName, ref allowFileMeta);
            return IsCPVersionSupported(fileOperation);
        }

        /// <summary>
        /// Supported means the model can be resolved and the model handler accepts the version,
        /// unless FileOpenUtility's excluded range matches first. Any exception is logged and
        /// treated as unsupported.
        /// </summary>
        private static bool IsCPVersionSupported(IArchiveFile fd)
        {
            try
            {
                string strVersion = null;
                string modelName = null;
                // The version, model number and home MCC are each read from the archive as strings
                // through IoControl.
                fd.IoControl("QUERYRADIOCODEPLUGVERSION", ref strVersion, false);
                string model = null;
                string mcc = null;
                fd.IoControl("ModelNumber", ref model, false);
                fd.IoControl("HomeMcc", ref mcc, false);
                IModelHanlder modelHand = ModelHandlerFactorySingleton.GetInstance();
                // Both the model number and the MCC are used to find the model. An unknown
                // combination leaves modelName null, and the method then returns false.
                IModel cpModel = modelHand.GetModel(model, mcc);
                if (cpModel != null)
                {
                    modelName = cpModel.ModelType.ToString();
                }

                // This range check runs before the model handler is asked, so versions inside it
                // are refused even if the handler would accept them.
                if (FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(modelName, strVersion))
                {
                    //The version is not supported by the current CPS.
                    return false;
                }

                // An empty version or model name returns false without asking the model handler.
                if (!string.IsNullOrEmpty(strVersion) && !string.IsNullOrEmpty(modelName))
                {
                    return modelHand.IsSupportedVersion(modelName, strVersion);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "It is not a correct codeplug file");
            }

            return false;
        }
    }
}
