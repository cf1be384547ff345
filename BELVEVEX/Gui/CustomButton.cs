using System.Windows.Forms;

namespace BELVEVEX.Gui
{
    /// <summary>A flat push button in the program's look, used where a grid cell shows a button.</summary>
    public class CustomButton : Button
    {
        public CustomButton()
        {
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = true;
        }
    }
}
