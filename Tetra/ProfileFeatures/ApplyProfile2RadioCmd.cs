/*
 * Writes a profile to one or more radios by starting one background task per radio. Run uses the
 * open profile document when it is an IProfileDocument other than an SdsProfileDocument, after
 * committing the focused value and passing the pre-save check. Otherwise it asks the user to pick
 * a profile file. Both paths go through SelectRadio, which shows WriteProfileDlg, publishes the
 * profile model and version on ProfileRadioInfo, and stores the chosen mixed protection mode in a
 * static field. For each selected CPU ID, a task is created, initialised (optionally with an
 * incrementing ISSI) and run asynchronously, and the copy options are saved afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.ProfileHandler;
using Tetra.UserOptions;

namespace Tetra.ProfileFeatures
{
    /// <summary>
    /// Command to call profile feature
    /// </summary>
    public class ApplyProfile2RadioCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Becomes true, if the command can be run
        /// </summary>
        public override bool IsEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// SelectRadio sets this only when the dialog returns OK, and both Apply2Radio overloads
        /// read it when initialising tasks; after a cancelled dialog it keeps its value from an
        /// earlier run.
        /// </summary>
        private static MixedProtectionMode mixedProtectionMode;

        /// <summary>
        /// Called when command is issued
        /// </summary>
        public override void Run()
        {
            ProfileRadioInfo.isCopyWizard = false;
            var dlDoc = WorkbenchSingleton.Workbench.ActiveChildWindow != null
                ? WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument()
                : null;

            var document = dlDoc as IProfileDocument;
            // With no window, a non-profile document or an SDS profile document, the user picks a
            // file instead.
            if (document != null && !(dlDoc is SdsProfileDocument))
            {
                //Save the field's value which is focus currently
                WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView.CommitValue();

                string errMsg = "__frmDefaultWorkbench_TopMenu_File_Save_FieldInvalid";
                // If the pre-save check fails, nothing is sent.
                if (!Functional.Util.FileSaveUtility.CheckBeforeSaving(document, true, errMsg))
                {
                    return;
                }

                Apply2Radio(document, document.GroupList);
            }
            else
            {
                String profileFileName;
                using (var fileDlg = new OpenFileDialog())
                {
                    fileDlg.AddExtension = true;
                    // The filter holds one display entry and one pattern entry separated by "|",
                    // so both extensions appear in a single choice, e.g. "Profile files (*.a,
                    // *.b)|*.a;*.b".
                    fileDlg.Filter = string.Format("Profile files (*{0}, *{1})",
                        ProfileHandlerFactory.ProfileFileExt, ProfileHandlerFactory.CustomProfileFileExt)
                                     + string.Format("|*{0};*{1}", ProfileHandlerFactory.ProfileFileExt,
                                         ProfileHandlerFactory.CustomProfileFileExt);
                    fileDlg.FilterIndex = 0;
                    fileDlg.Multiselect = false;
                    fileDlg.CheckFileExists = true;
                    if (fileDlg.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    profileFileName = fileDlg.FileName;
                }

                Apply2Radio(profileFileName);
            }
        }

        /// <summary>
        /// This is the overload for an open document. It packs the document through CP services
        /// created for its radio version and model before any radio is selected, and the services
        /// are disposed when the using block ends.
        /// </summary>
        internal static void Apply2Radio(IDLDocument profileDocument, IList<string> groupList)
        {
            ProfileRadioInfo.IsCustomProfile = profileDocument is CustomProfileDocument;
            using (ICPServices cpServices = CPServiceFactory.CreateCPServices(profileDocument.RadioInfor.Version,
                profileDocument.RadioInfor.Model))
            {
                byte[] packedData = null;
                cpServices.PackData(ref packedData, profileDocument);
            }

            // variables that could be modified in WriteProfileDlg
            bool powerOffRadio;
            string radioModel = profileDocument.RadioInfor.Model;
            // select radios at App level
            IList<string> selectedRadios = SelectRadio(profileDocument.RadioInfor.Version, radioModel,
                profileDocument.ArchFilePath, out powerOffRadio);
            // Null means the dialog was not confirmed, so no tasks are created and the options are
            // not saved.
            if (selectedRadios == null)
            {
                return;
            }

            // Read once and shared by every task.
            bool eutraBandCheck = CopyOptionUtil.EnableSellingFeature;

            foreach (string cpuId in selectedRadios)
            {
                const string profileTaskType = "ApplyProfile2RadioTask";

                ITask task = TaskManagerSingleton.TaskManager.CreateTask(profileTaskType, cpuId);

                // When incrementing is enabled, each radio draws its own value, so three radios
                // take three successive ISSIs; otherwise null is passed.
                int? issi = CopyOptionUtil.EnableIncrementIssi ? CopyOptionUtil.GetIssiAndIncrement() : (int?)null;
                task.Init(profileDocument, groupList, powerOffRadio, issi, eutraBandCheck, mixedProtectionMode);
                // Run task in thread
                TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            }

            // This is saved after the loop has started all tasks, without waiting for them to
            // finish.
            CopyOptionUtil.SaveOption();
        }

        /// <summary>
        /// This is the overload for a profile file. The extension comparison is ordinal and
        /// case-sensitive, so "x.CPRL" is treated as a BFN profile.
        /// </summary>
        private static void Apply2Radio(string profileFileName)
        {
            // 0:BFN or 2:CustomProfile(*.cprl)
            var profileType = Path.GetExtension(profileFileName) == ".cprl"
                ? ProfileType.CustomProfile
                : ProfileType.BFNProfile;

            ProfileRadioInfo.IsCustomProfile = profileType == ProfileType.CustomProfile;

            string profileModel;
            string profileVersion;
            IProfileHandler profileHandler = ProfileHandlerFactory.CreateHandler(profileType);
            // The model and version read from the file drive radio selection and the dialog's
            // state.
            profileHandler.GetModelVersionOfProfileFile(profileFileName, out profileModel, out profileVersion);

            // variables that could be modified in WriteProfileDlg
            bool powerOffRadio;
            IList<string> selectedRadios = SelectRadio(profileVersion, profileModel, profileFileName, out powerOffRadio);
            if (selectedRadios == null)
            {
                return;
            }

            bool eutraBandCheck = CopyOptionUtil.EnableSellingFeature;

            // Each radio gets its own task, initialised with the file path rather than a loaded
            // document.
            foreach (string cpuId in selectedRadios)
            {
                int? issi = CopyOptionUtil.EnableIncrementIssi ? CopyOptionUtil.GetIssiAndIncrement() : (int?)null;

                const string profileTaskType = "ApplyProfileFile2RadioTask";

                // Create task
                ITask task = TaskManagerSingleton.TaskManager.CreateTask(profileTaskType, cpuId);
                task.Init(profileFileName, powerOffRadio, issi, eutraBandCheck, mixedProtectionMode);
                // Run task in thread
                TaskManagerSingleton.TaskManager.RunTaskAsync(task);
            }

            CopyOptionUtil.SaveOption();
        }

        /// <summary>
        /// Publishes model and version on ProfileRadioInfo before the dialog opens, then returns
        /// the chosen CPU IDs, or null on any result other than OK. The out flag is assigned on
        /// both paths, but the mixed protection mode is stored only on OK.
        /// </summary>
        private static IList<String> SelectRadio(string version, string model, string filePath, out bool powerOffRadio)
        {
            ProfileRadioInfo.ProfileModelType = model;
            ProfileRadioInfo.ProfileVersion = version;
            using (var dlg = new WriteProfileDlg())
            {
                // For a document-based run, filePath is the document's ArchFilePath. Its extension
                // decides whether the title gets the file name appended or the copy-wizard title
                // is used.
                if (Path.GetExtension(filePath) == ProfileHandlerFactory.ProfileFileExt)
                {
                    var fileName = Path.GetFileName(filePath);
                    dlg.Text = string.Format("{0} - [{1}]", dlg.Text, fileName);
                }
                else
                {
                    dlg.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource()
                        .GetString("__profileFeature_CopyWizard_Title");
                }

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    powerOffRadio = dlg.PowerOffRadio;
                    return null;
                }

                powerOffRadio = dlg.PowerOffRadio;
                mixedProtectionMode = dlg.MixedProtectionMode;
                return dlg.SelectRadioCpuIdList;
            }
        }
    }
}
