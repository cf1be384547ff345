using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.CommonTool.GUI.Controls;
using Tetra.ProfileHandler;
using Tetra.Functional.Util.Diagnostics;
using BELVEVEX.Gui;

namespace Tetra.ProfileFeatures
{
    /// <summary>
    /// This command is used to open archived profile and upgrade it.
    /// </summary>
    public class UpgradeProfileCmd : BELVEVEX.Base.AbstractMenuCommand
    {
        /// <summary>
        /// These fields are set on the UI thread before the background work starts and read by it,
        /// so they must be assigned before the wait form is shown.
        /// </summary>
        private string openFile;
        private string targetVersion;
        private string oldVersion;

        /// <summary>
        /// Runs this instance.
        /// Step 1: Load the profile file that will be opened, and 
        ///         just open it quickly to get the values of oldVersion and ModelName from the ProfileDocument.
        /// Step 2: Popup "New Profiles Version Dialog", only support upgrade to old model
        ///         Upgrade_Profile.dll and PhysicalInterfaceProfileAdapter upgrade additional items like AfValue
        /// Step 3: Create new profiles in a background thread, then show it.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", Justification = "Called with design resource using.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Profile features architecture.")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ui elements.")]
        public override void Run()
        {
            // to refresh DynamicMenuNode
            if (BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow != null)
            {
                // Moving focus to the active view refreshes the dynamic menu before the dialogs
                // open.
                BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.View.Focus();
            }

            try
            {
                // Logic in upgrading profiles:  load profile document, analyze the new model, upgrade model in document
                // Step 1: Load the profile file that will be opened, and just open it quickly to 
                // get the values of oldVersion and ModelName from the ProfileDocument                                
                String profileModelName;
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.AddExtension = true;
                    dlg.Filter = ExportProfileCmd.ProfileFilter;
                    dlg.FilterIndex = 0;
                    dlg.Multiselect = false;
                    dlg.CheckFileExists = true;

                    // The init dir 
                    dlg.InitialDirectory = Tetra.UserOptions.DirectoriesOptions.DefaultDataDir;

                    if (dlg.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    // Remembers the chosen folder so the next dialog opens there.
                    Tetra.UserOptions.DirectoriesOptions.DefaultDataDir = Path.GetDirectoryName(dlg.FileNames[0]);
                    openFile = dlg.FileName;
                }


                IProfileHandler p = ProfileHandlerFactory.CreateHandler(ProfileType.Radio);
                // Only the model name and version are read here, which is quicker than a full
                // load; the full load happens later on the worker.
                p.GetModelVersionOfProfileFile(openFile, out profileModelName, out oldVersion);

                // Step 2: Popup "New Profiles Version Dialog", only support upgrade to old model
                //         Upgrade_Profile.dll and PhysicalInterfaceProfileAdapter upgrade additional items like AfValue
                using (UpgradeProfileFrm frm = new UpgradeProfileFrm(oldVersion, profileModelName))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    targetVersion = frm.TargetVersion;
                }

                IProfileDocument newDoc = null;

                // Step 3:. Create new profiles in a background thread, then show it.
                FrmWait frmWait = new FrmWait(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form);

                frmWait.DoWork += delegate
                {
                    try
                    {
                        //to make current backgroup job can continue, this is thread's problem of UI
                        Application.DoEvents();

                        newDoc = LoadAndUpgradeProfile();
                    }
                    catch (CCustomException)
                    {
                        // Already-wrapped errors pass through unchanged so their error code is not
                        // replaced by the generic upgrade code.
                        throw;
                    }
                    catch (Exception exception)
                    {
                        // Every other failure is wrapped with the upgrade error code, keeping the
                        // original as the inner exception so the completion handler can still
                        // detect memory exhaustion.
                        throw new CCustomException(ProfileFeatureErrorCode.TF0554_PF_UpgradeProfile.ToString(), "Failed in openning file", exception);
                    }
                };

                frmWait.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                {
                    // The profile-handler failure arrives wrapped by the DoWork handler, so the
                    // memory check looks at the inner exception; rethrowing it lets the
                    // insufficient-memory warning path handle it instead of showing a document.
                    if (e.Error != null && e.Error.InnerException is InsufficientMemoryException)
                    {
                        throw new InsufficientMemoryException("Insufficient memory", e.Error.InnerException);
                    }

                    if (e.Error != null)
                    {
                        throw e.Error;
                    }

                    // Runs only when the work completed without error.
                    ProfileFileUtil.ShowDocument(openFile, newDoc);
                };

                frmWait.ShowDialogEx(null, null);
            }
            catch (CCustomException)
            {
                // Already-wrapped errors propagate unchanged.
                throw;
            }
            catch (Exception exception)
            {
                // Memory exhaustion shows a warning instead of surfacing as an error; everything
                // else is wrapped with the command error code.
                if (MemoryDiagnostics.IsExceptionRaisedByInsufficientMemory(exception))
                {
                    MemoryDiagnostics.ShowInsufficientWarningDialog(BELVEVEX.Base.WorkbenchSingleton.Workbench as IWin32Window);
                }
                else
                {
                    throw new CCustomException(ProfileFeatureErrorCode.TF0553_PF_UpgradeProfileCmd.ToString(), "Failed in openning file", exception);
                }
            }
        }

        private IProfileDocument LoadAndUpgradeProfile()
        {
            // Logic in upgrading profiles:  load profile document, analyze the new model, upgrade model in document
            IProfileHandler p = ProfileHandlerFactory.CreateHandler(ProfileType.Radio);

            IProfileDocument doc = p.LoadProfileFile(openFile);
            IProfileDocument newDoc = p.UpgradeProfileDocument(doc, targetVersion, oldVersion);

            // The upgraded document keeps the archive path of the loaded file so later saves refer
            // to the same archive.
            newDoc.ArchFilePath = doc.ArchFilePath;
            // Marked as modified so the user is prompted to save the upgraded content rather than
            // it being treated as the unchanged archive.
            newDoc.SetModifyFlag();

            return newDoc;
        }
    }
}
