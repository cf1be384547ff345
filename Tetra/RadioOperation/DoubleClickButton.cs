using System.Windows.Forms;

namespace Tetra.RadioOperation
{
    // custom button to receive the double click event
    public class DoubleClickButton : Button
    {
        public DoubleClickButton()
        {
            // Button clears these styles, so DoubleClick would otherwise never fire.
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }
    }
}
