using System.Windows.Forms;
using BELVEVEX.Base;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// File > Exit: closes the main window, which ends the program (open documents ask to be saved
    /// through their own closing handlers).
    /// </summary>
    public class ExitCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            Form workbench = (Owner as Form) ?? (WorkbenchSingleton.Workbench as Form);
            if (workbench != null)
            {
                workbench.Close();
            }
        }
    }
}
