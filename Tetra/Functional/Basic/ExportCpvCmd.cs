/*
 * A menu command that saves the active window's codeplug document as a CPV file at a path picked
 * in a save dialog. Run proposes a file name, asks for the path and exports through CpvHandler
 * with its flag false, the flag DefCpvGenerator passes as isLegacyFormat. IsEnabled and IsVisible
 * gate the command on the window state and the Lab role.
 */
using System.IO;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.CP;
using Tetra.Functional.Util;

namespace Tetra.Functional.Basic
{
    public class ExportCpvCmd : AbstractMenuCommand
    {
        public const string CPVFilterString = "cpv files (*.cpv) | *.cpv";

        public override void Run()
        {
            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // With no extension on the archive path a name is generated from the document;
                // otherwise the archive file's own name is reused without its extension.
                if (string.IsNullOrEmpty(Path.GetExtension(doc.ArchFilePath)))
                {
                    dlg.FileName = new FileNameGenerator(doc).FileNameWithoutExt;
                }
                else
                {
                    dlg.FileName = Path.GetFileNameWithoutExtension(doc.ArchFilePath);
                }

                dlg.DefaultExt = ".cpv";
                dlg.Filter = CPVFilterString;
                dlg.RestoreDirectory = true;
                // Cancelling the dialog returns without exporting anything.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string filePath = dlg.FileName;
                new CpvHandler(false).ExportCPV(doc, filePath);
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // The checks short-circuit in order, so GetDocument is only reached once an active
                // window exists; lab views are excluded.
                return WorkbenchSingleton.Workbench.ChildWindows.Length > 0 &&
                       WorkbenchSingleton.Workbench.ActiveChildWindow != null &&
                       !WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView &&
                       WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument;
            }
        }

        public override bool IsVisible
        {
            get
            {
                // Any exception from the role check hides the command instead of escaping from the
                // property.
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
    }
}
