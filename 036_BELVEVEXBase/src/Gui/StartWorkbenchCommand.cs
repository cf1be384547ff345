using System.Windows.Forms;
using BELVEVEX.Base;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// The last AutoStart command: creates the main window, makes it the workbench and runs the
    /// message loop until the user closes it.
    /// </summary>
    public class StartWorkbenchCommand : ICommand
    {
        public object Owner { get; set; }

        public void Run()
        {
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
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
