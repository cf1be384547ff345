/*
 * Provides a menu command, shown only to Lab users, that imports a legacy .cpv file into the
 * active codeplug document. The command is enabled only while an active child window holds a pure
 * codeplug document. Run asks for a single .cpv file and validates it with CpvHandler. For a valid
 * file it unpacks the codeplug image into the document, marks the change as modified and
 * non-undoable, imports the file, packs the result back and notifies the window. Both outcomes end
 * with a message dialog.
 */
using System.Text;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.CP;
using BELVEVEX.DL.Interface;
using System.Windows.Forms;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Menu item to import legacy cpv
    /// </summary>
    public class ImportLegacyCpvCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Visible for lab user only
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                try
                {
                    // If the role lookup throws, the command is treated as not visible.
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Run Cpv import command. Launch a file dialog to choose a cpv file.
        /// </summary>
        public override void Run()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = false;
                dlg.Filter = "cpv files (*.cpv) | *.cpv";
                // Cancelling the dialog returns before the document is touched.
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                CpvHandler cpvHandler = new CpvHandler(true);
                if (cpvHandler.IsValidCpv(dlg.FileName))
                {
                    // The import is bracketed by unpacking the codeplug image into the document
                    // and packing the document back into the image afterwards. The modify flag is
                    // set and undo is disabled before CpvHandler writes its values.
                    Tetra.Functional.LabView.LabUtility.UnPackCodeplugImageToDocument();
                    doc.SetModifyFlag();
                    doc.DisableUndoRedoForCurrentModification();
                    cpvHandler.ImportCpv(doc, dlg.FileName);
                    Tetra.Functional.LabView.LabUtility.PackDocumentToCodeplugImage();
                    WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
                    CMsgDialog msgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource()
                        .GetString("__import_cpv_successfully"));
                    // The success message uses the same warning icon as the invalid-file message.
                    msgDialog.Show(WorkbenchSingleton.Workbench as IWin32Window,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                {
                    CMsgDialog msgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource()
                    .GetString("__import_cpv_invalid_cpv_file"));
                    msgDialog.Show(WorkbenchSingleton.Workbench as IWin32Window,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Menu item is enabled when a pure codeplug document is open
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                // The && chain short-circuits, so GetDocument is called only when at least one
                // child window exists and an active one is set.
                return
                    (WorkbenchSingleton.Workbench.ChildWindows.Length > 0) &&
                    (null != WorkbenchSingleton.Workbench.ActiveChildWindow) &&
                    (WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument); 
            }
        }
    }
}
