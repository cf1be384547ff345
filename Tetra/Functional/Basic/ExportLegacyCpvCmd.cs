/*
 * A Lab-role menu command that exports the active codeplug document to a CPV file using CpvHandler
 * with its flag true, the flag DefCpvGenerator passes as isLegacyFormat. Run commits the edit
 * pending in the right view, asks for a path and unpacks the codeplug image into the document. It
 * then exports and confirms success in a message box.
 */
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Controller;
using Tetra.Functional.LabView;
using Tetra.Functional.Util;

namespace Tetra.Functional.Basic
{
    public class ExportLegacyCpvCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Committing the right view's value first makes the export include an edit still in
        /// progress; the cast requires the right view to implement ISubView.
        /// </summary>
        public override void Run()
        {
            ((ISubView)WorkbenchSingleton.Workbench.ActiveChildWindow.RightView).CommitValue();
            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The proposed name follows the same rule as ExportCpvCmd: generated when the
                // archive path has no extension, else the archive name without its extension.
                if (string.IsNullOrEmpty(Path.GetExtension(doc.ArchFilePath)))
                {
                    dlg.FileName = new FileNameGenerator(doc).FileNameWithoutExt;
                }
                else
                {
                    dlg.FileName = Path.GetFileNameWithoutExtension(doc.ArchFilePath);
                }

                dlg.DefaultExt = ".cpv";
                dlg.Filter = "cpv files (*.cpv) | *.cpv";
                dlg.RestoreDirectory = true;
                // Cancelling returns before anything is unpacked or exported.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Unpacking comes before ExportCPV so the export reads the document as filled from
                // the codeplug image.
                LabUtility.UnPackCodeplugImageToDocument();
                string filePath = dlg.FileName;
                new CpvHandler(true).ExportCPV(doc, filePath);
                CMsgDialog msgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__export_cpv_successfully"));
                msgDialog.Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // Unlike ExportCpvCmd, a lab view does not disable this command.
                return WorkbenchSingleton.Workbench.ChildWindows.Length > 0 &&
                       WorkbenchSingleton.Workbench.ActiveChildWindow != null &&
                       WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument;
            }
        }
    }
}
