using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// The last AutoStart command: creates the main window, makes it the workbench (the warnings and
    /// questions of the codeplug constraints are shown over it) and runs the message loop until the
    /// user closes it.
    /// </summary>
    public class StartWorkbenchCommand : ICommand
    {
        public object Owner { get; set; }

        public void Run()
        {
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                DLDocument.WarningHandler = (node, title, message) => new CMsgDialog(message).Show(workbench, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DLDocument.ConfirmHandler = (node, message) => new CMsgDialog(message).Show(workbench, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                try
                {
                    Application.Run(workbench);
                }
                finally
                {
                    WorkbenchSingleton.Workbench = null;
                }
            }
        }
    }
}
