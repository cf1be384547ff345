/*
 * Opens a profile file chosen in a dialog and hands it to ProfileFileUtil with the type given by
 * the overridable ProfileType property. Run focuses the active window's right view and uses the
 * plain profile filter; derived commands call OpenFileWithFilter with their own filter. The chosen
 * names are kept in openFiles between the dialog and OpenProfile.
 */
namespace Tetra.ProfileFeatures
{
    #region Using directives

    using System;
    using System.Windows.Forms;

    using BELVEVEX.Base;
    using BELVEVEX.Controller;

    using Pritatro.Common.Communication.TetraUtility;

    using Tetra.Functional.Util;
    using Tetra.Functional.Util.Diagnostics;
    using Tetra.MemoryManagement.ManagedMemory;
    using Tetra.ProfileHandler;
    using Tetra.UserOptions;

    #endregion

    public class OpenProfileCmd : AbstractMenuCommand
    {
        #region Fields

        /// <summary>
        /// This field is set in OpenFileWithFilter just before OpenProfile reads it. With
        /// Multiselect off, it holds one name.
        /// </summary>
        private string[] openFiles;
        #endregion

        /// <summary>
        /// Gets FileExtension.
        /// </summary>
        protected virtual string FileExtension
        {
            get
            {
                return ProfileHandlerFactory.ProfileFileExt;
            }
        }
        /// <summary>
        /// Gets the profile type
        /// </summary>
        protected virtual ProfileType ProfileType
        {
            get
            {
                return ProfileType.Profile;
            }
        }
        #region Public Methods

        public override void Run()
        {
            if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
            {
                WorkbenchSingleton.Workbench.ActiveChildWindow.RightView.View.Focus();
            }

            OpenFileWithFilter(ExportProfileCmd.ProfileFilter);
        }

        protected void OpenFileWithFilter(string filter)
        {
            try
            {
                using (OpenFileDialog openFileDlg = new OpenFileDialog())
                {
                    openFileDlg.AddExtension = true;
                    openFileDlg.Filter = filter;
                    openFileDlg.FilterIndex = 0;
                    openFileDlg.Multiselect = false;
                    openFileDlg.CheckFileExists = true;
                    openFileDlg.InitialDirectory = DirectoriesOptions.DefaultDataDir;

                    if (openFileDlg.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    // Open the selected file
                    DirectoriesOptions.DefaultDataDir = System.IO.Path.GetDirectoryName(openFileDlg.FileNames[0]);

                    this.openFiles = openFileDlg.FileNames;
                }
                this.OpenProfile();
            }
            catch (CCustomException)
            {
                // CCustomException is rethrown unchanged so that it is not wrapped a second time
                // below.
                throw;
            }
            catch (Exception ex)
            {
                // On low memory, memory is collected and a message is shown, and the exception is
                // swallowed.
                if (MemoryDiagnostics.IsExceptionRaisedByInsufficientMemory(ex))
                {
                    ManagedMemoryUtils.PerformGarbageCollection();
                    var msgDialog = new CMsgDialog("__frmDefaultWorkbench_InsufficientMemory");
                    msgDialog.Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Any other failure is wrapped with the TF0555 error code.
                    throw new CCustomException(ProfileFeatureErrorCode.TF0555_PF_Cmd_Open.ToString(), "Failed in openning file", ex);
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        protected void OpenProfile()
        {
            foreach (string fileName in this.openFiles)
            {
                // DoEvents lets pending window messages, such as repainting after the dialog
                // closes, run before each file is opened.
                Application.DoEvents();
                this.OpenFile(fileName);
            }
        }

        protected void OpenFile(string name)
        {
            // ProfileType is virtual, so subclasses change the kind of profile that is opened.
            ProfileFileUtil.OpenFile(name, this.ProfileType);
        }
        #endregion Private Methods
    }
}
