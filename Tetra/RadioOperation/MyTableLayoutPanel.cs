/*
 * Turns on double buffering for a TableLayoutPanel to reduce flicker when repainting.
 */
using System.Windows.Forms;

namespace Tetra.RadioOperation
{
    public class MyTableLayoutPanel : TableLayoutPanel
    {
        public MyTableLayoutPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
