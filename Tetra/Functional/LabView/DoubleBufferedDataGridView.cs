/*
 * A DataGridView with double buffering switched on, so cells are drawn off-screen before they are
 * shown.
 */
using System.Windows.Forms;

namespace Tetra.Functional.LabView
{
    class DoubleBufferedDataGridView : DataGridView
    {
        public DoubleBufferedDataGridView()
        {
            DoubleBuffered = true;
        }
    }
}
