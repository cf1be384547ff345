using System;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Base.Itm;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Util;
using Tetra.ProfileHandler;

namespace Pritatro.Common.Manager
{
    /// <summary>
    /// File > Save: writes the document of the active window to its codeplug archive, a profile
    /// through its profile handler to its profile file (asking for a file when it has none yet);
    /// also the saving helpers the window's association calls.
    /// </summary>
    public class FileSaveCmd : AbstractMenuCommand
    {
        #region Constants

        /// <summary>Filter of the codeplug archive dialogs.</summary>
        public const string CodeplugFilter = "Codeplug (*.cpe)|*.cpe|All files (*.*)|*.*";

        #endregion

        #region Properties

        public override bool IsEnabled
        {
            get { return WorkbenchSingleton.Workbench != null && WorkbenchSingleton.Workbench.ActiveChildWindow != null; }
            set { base.IsEnabled = value; }
        }

        #endregion

        #region Methods

        public override void Run()
        {
            IChildWindow window = WorkbenchSingleton.Workbench.ActiveChildWindow;
            if (window == null)
            {
                return;
            }
            window.ActiveView.CommitValue();
            IDLDocument document = window.GetDocument();
            if (FileSaveUtility.CheckBeforeSaving(document, true))
            {
                SaveDocument(document, false);
            }
        }

        /// <summary>
        /// Saves the document to its archive; with <paramref name="saveAs"/>, or when it has no
        /// archive yet, to a file the user picks. Returns false when the user cancels or the file
        /// can't be written. The document's windows show the new title.
        /// </summary>
        public static bool SaveDocument(IDLDocument document, bool saveAs)
        {
            string path = document.ArchFilePath;
            IProfileDocument profile = document as IProfileDocument;
            string extension = profile == null ? ".cpe" : ProfileHandlerFactory.GetFileExt(GroupProfileHandler.KindOf(profile));
            if (saveAs || string.IsNullOrEmpty(path) || !string.Equals(Path.GetExtension(path), extension, StringComparison.OrdinalIgnoreCase))
            {
                path = AskFileName(document, extension);
                if (path == null)
                {
                    return false;
                }
            }
            if (profile != null)
            {
                if (!FileSaveUtility.CheckFileWritable(path, true))
                {
                    return false;
                }
                ProfileHandlerFactory.CreateHandler(GroupProfileHandler.KindOf(profile)).SaveProfile(profile, path);
            }
            else if (!FileSaveUtility.Run(document, path, true, false))
            {
                return false;
            }
            LogManager.GetLogger("GUI_Logger").UserOperation("Saved {0}", path);
            IWorkbench workbench = WorkbenchSingleton.Workbench;
            if (workbench != null)
            {
                foreach (IChildWindow window in workbench.ChildWindows)
                {
                    if (window.GetDocument() == document)
                    {
                        window.NotifyContentChange();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// In the restriction editor: writes the restricted nodes (key-id chains, one a line, the
        /// form the access control reads) to a file the user picks.
        /// </summary>
        public static void SaveProtectedParameters()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Protected parameters (*.txt)|*.txt", FileName = "ProtectedParameters.txt" })
            {
                if (dialog.ShowDialog(WorkbenchSingleton.Workbench) == DialogResult.OK)
                {
                    File.WriteAllLines(dialog.FileName, ItmAccCtrlHandler.Instance.RestrictedNodes);
                }
            }
        }

        private static string AskFileName(IDLDocument document, string extension)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_TopMenu_File_SaveAs");
                dialog.Filter = extension == ".cpe" ? CodeplugFilter : string.Format("Profile (*{0})|*{0}|All files (*.*)|*.*", extension);
                dialog.DefaultExt = extension.Substring(1);
                dialog.OverwritePrompt = true;
                dialog.FileName = string.IsNullOrEmpty(document.ArchFilePath)
                                      ? string.Format("Codeplug_{0}_{1}{2}", document.RadioInfor.Model, document.RadioInfor.Version, extension)
                                      : Path.GetFileNameWithoutExtension(document.ArchFilePath) + extension;
                return dialog.ShowDialog(WorkbenchSingleton.Workbench) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        #endregion
    }
}
