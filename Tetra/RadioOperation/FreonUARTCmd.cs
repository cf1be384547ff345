/*
 * Adds a menu command, shown only to the Lab or Depot role, that opens the UART host dialog
 * modally with the workbench as owner.
 */
using BELVEVEX.Base;

namespace Tetra.RadioOperation
{
    public class FreonUARTCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                // Any exception from the role check hides the command.
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab") ||
                           TetraCPSRolesManagerSingleton.IsInRole("Depot");
                }
                catch
                {
                    return false;
                }
            }
        }

        public override void Run()
        {
            using (TIBootAndFlash.FormUartHost dlg = new TIBootAndFlash.FormUartHost())
            {
                // If the workbench is not a Form, the cast yields null and the dialog opens
                // without an owner.
                dlg.ShowDialog(WorkbenchSingleton.Workbench as System.Windows.Forms.Form);
            }
        }
    }
}
