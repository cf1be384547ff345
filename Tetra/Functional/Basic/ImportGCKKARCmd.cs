/*
 * Menu command that imports a GCKKAR file into the active window's codeplug document, reusing
 * ImportSDMOKAGCmd's file picker, editability check and error messages. Run first shows
 * ImportGCKKARPrompt modally unless it reports itself hidden, then asks for a file, passes it to
 * KarKagHandler.ImportGCKKAR and notifies the window that its content changed. SFPG file errors
 * become a warning dialog, and any other failure is rethrown as a CCustomException with the
 * ImportKarFailed code.
 */
using System;
using Tetra.Functional.Constants;
using BELVEVEX.Controller;
using BELVEVEX.ResourceManager;
using System.Windows.Forms;
using BELVEVEX.Base;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic
{
    public class ImportGCKKARCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Enabled only for an active child window that is not a lab view and whose document is
        /// unlocked and a pure codeplug document, the same rule as ImportSDMOKAGCmd.IsEnabled.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                if (WorkbenchSingleton.Workbench.ActiveChildWindow == null || WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
                {
                    return false;
                }

                if (WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() != null && WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsLocked)
                {
                    return false;
                }

                if (!WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument)
                {
                    return false;
                }

                return true;
            }
        }

        public override void Run()
        {
            if (!ImportGCKKARPrompt.IsHidePrompt())
            {
                using (ImportGCKKARPrompt dlg = new ImportGCKKARPrompt())
                {
                    dlg.ShowDialog();
                }
            }

            // SelectFile returns an empty string when the user cancels, which ends the command
            // before the document is touched.
            string filePath = ImportSDMOKAGCmd.SelectFile();
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            IChildWindow window = WorkbenchSingleton.Workbench.ActiveChildWindow;
            try
            {
                // The window is notified and the completion message shown only if the import
                // returns without throwing.
                KarKagHandler.ImportGCKKAR(window.GetDocument(), filePath, ImportSDMOKAGCmd.CheckGuiEditable);
                window.NotifyContentChange();

                CMsgDialog msgDlg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__import_kar_completed"));
                msgDlg.Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            catch (SFPGFile.SfpgFileException e)
            {
                CMsgDialog msgDlg = new CMsgDialog(ImportSDMOKAGCmd.GetSfpgErrorMsg(e.ErrorCode));
                msgDlg.Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception e)
            {
                throw new CCustomException(TetraErrorCode.ImportKarFailed.ToString(), "import kar failed!", e);
            }
        }
    }
}
