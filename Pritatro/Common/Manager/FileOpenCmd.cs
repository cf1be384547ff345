/*
 * Lets the user pick one or more codeplug archives and passes every chosen path in one call to
 * WorkbenchAssociation.OpenFiles; Cancel does nothing.
 */
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;

namespace Pritatro.Common.Manager
{
    /// <summary>File > Open: opens the codeplug archives the user picks, each in a document window.</summary>
    public class FileOpenCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_TopMenu_File_Open");
                // Uses the filter that Save uses, so both dialogs offer the same file types.
                dialog.Filter = FileSaveCmd.CodeplugFilter;
                dialog.Multiselect = true;
                if (dialog.ShowDialog(WorkbenchSingleton.Workbench) == DialogResult.OK)
                {
                    WorkbenchAssociation.OpenFiles(dialog.FileNames);
                }
            }
        }
    }
}
