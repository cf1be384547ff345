/*
 * Loads a profile file into the currently open non-profile document after checking that the model,
 * version and upgrade are compatible. IsEnabled requires an open child window whose document is
 * not an IProfileDocument. Run commits the focused value, asks for a file, picks a handler by
 * extension and reads the file's model and version. It refuses with a warning on an incompatible
 * model, a higher source version or an unsupported upgrade, and a cross-model copy also needs a
 * Yes confirmation. The load and copy run in FrmWait's background work, and the completion handler
 * either refreshes the window or reports the error.
 */
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Gui;
using Tetra.MemoryManagement.ManagedMemory;
using Tetra.ProfileHandler;
using Tetra.Functional.Util;
using Tetra.Functional.Util.Diagnostics;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.ProfileFeatures
{
    /// <summary>
    /// Apply Profile Cmd
    /// </summary>
    public class ApplyProfileCmd : AbstractMenuCommand
    {
        /// <summary>
        /// TRUE is enabled, FALSE ist not Enabled
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                return WorkbenchSingleton.Workbench.ChildWindows.Length > 0
                       && WorkbenchSingleton.Workbench.ActiveChildWindow != null
                       && !(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() is IProfileDocument);
            }
        }

        /// <summary>
        /// run apply profile command
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public override void Run()
        {
            // Get current document
            IDLDocument dlDoc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();

            // Commit the focused field's value
            WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView.CommitValue();

            // This repeats the IsEnabled test and refuses a profile document with a warning
            // instead of continuing.
            if (dlDoc is IProfileDocument)
            {
                new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_warnMsg_none_cpeditor"))
                    .Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string profileFile = string.Empty;
            using (var dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = string.Format("Profile files (*{0}, *{1})", ProfileHandlerFactory.ProfileFileExt,
                    ProfileHandlerFactory.CustomProfileFileExt) + string.Format("|*{0};*{1}",
                        ProfileHandlerFactory.ProfileFileExt, ProfileHandlerFactory.CustomProfileFileExt);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                profileFile = dialog.FileName;
            }

            // 0:BFN or 2:CustomProfile(*.cprl)
            ProfileType profileType = Path.GetExtension(profileFile) == ".cprl"
                ? ProfileType.CustomProfile
                : ProfileType.BFNProfile;

            IProfileHandler profileHandler = ProfileHandlerFactory.CreateHandler(profileType);
            string profileVersion;
            string fromModel;
			profileHandler.GetModelVersionOfProfileFile(profileFile, out fromModel, out profileVersion);

            // The group query for the source version and model decides whether a different target
            // model can receive the copy.
            IGroupQuery profileGroupQuery = profileHandler.GetGroupQuery(profileVersion, fromModel, false);

            // A different model passes only when CouldCopyTo approves the target model; the same
            // model skips the query.
            if (fromModel != dlDoc.RadioInfor.Model &&
                     !(profileGroupQuery.CouldCopyTo(dlDoc.RadioInfor.Model)))
            {
                new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_warnMsg_model_not_match"))
                    .Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The CPVersion operators compare source and target, and equal versions pass both
            // following checks.
            var srcVersion = new CPVersion(profileVersion);
            var dstVersion = new CPVersion(dlDoc.RadioInfor.Version);
            // warn on higher
            if (srcVersion > dstVersion)
            {
                new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_warnMsg_version_is_high"))
                    .Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // fail on not supported new version
            if (srcVersion < dstVersion
                && !profileHandler.IsProfileUpgradeSupported(profileVersion, dlDoc.RadioInfor.Version,
                    fromModel))
            {
                new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_warnMsg_upgrade_not_supported"))
                    .Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Short-circuiting means the confirmation dialog appears only when the models differ,
            // and any answer other than Yes aborts.
            if (fromModel != dlDoc.RadioInfor.Model && new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_warnMsg_applyProfile_crossModel"))
                    .Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            using (FrmWait progressDlg = new FrmWait(WorkbenchSingleton.Workbench as Form))
            {
                progressDlg.DoWork += (sender, e) =>
                                          {
                                              // The managed memory object is disposed with the
                                              // using block once the load and copy finish or
                                              // throw.
                                              using (IManagedMemoryObject memomyForward = new ManagedMemoryObject())
                                              {
                                                  memomyForward.ReserveMemory(288);

                                                  // The document is flagged modified before loading,
                                                  // so it stays flagged even if the load or copy
                                                  // throws.
                                                  dlDoc.SetModifyFlag();
                                                  // The profile is loaded and copied inside DoWork, so
                                                  // any exception reaches RunWorkerCompleted as
                                                  // e.Error.
                                                  IProfileDocument profileDoc = profileHandler.LoadProfileFile(profileFile);

                                                  profileHandler.CopyCodeplug(profileDoc, dlDoc);
                                              }
                                          };
                progressDlg.RunWorkerCompleted += (sender, e) =>
                {
                    // On success, the active window is notified so it shows the copied content.
                    if (e.Error == null)
                    {
                        WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
                    }
                    else
                    {
                        // An out-of-memory failure triggers a garbage collection and a warning,
                        // and then the handler returns without inspecting the error further.
                        if (MemoryDiagnostics.IsExceptionRaisedByInsufficientMemory(e.Error))
                        {
                            ManagedMemoryUtils.PerformGarbageCollection();
                            new CMsgDialog("__frmDefaultWorkbench_InsufficientMemory").Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // A CCustomException is shown using its ErrorID as the message; any other
                        // error is thrown again from the completion handler.
                        if (e.Error is CCustomException)
                        {
                            new CMsgDialog(((CCustomException) e.Error).ErrorID).Show(WorkbenchSingleton.Workbench as IWin32Window,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            throw e.Error;
                        }
                    }
                };
                progressDlg.ShowDialogEx();
            }
        }
    }
}
