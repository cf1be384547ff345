/*
 * Menu command that is always visible and opens the UART support form as a modal dialog.
 */
using BELVEVEX.Base;

namespace Tetra.RadioOperation
{
    public class UartSupportCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                return true;
            }
        }

        public override void Run()
        {
            using (FormUartSupport frm = new FormUartSupport())
            {
                // Owner is the workbench cast to Form; the using block disposes the dialog after
                // it closes.
                frm.ShowDialog(WorkbenchSingleton.Workbench as System.Windows.Forms.Form);
            }
        }
    }
}
