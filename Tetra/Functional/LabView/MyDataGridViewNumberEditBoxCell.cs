/*
 * Supplies a number-edit grid column whose cells can paint an expand button over their value. The
 * column hands out one MyDataGridViewNumberEditBoxCell as its template. During Paint, each cell
 * checks its Tag: if it holds ExpandHelperArgs with NeedExpand set, a button with that caption is
 * drawn.
 */
using BELVEVEX.Gui;
using BELVEVEX.Controls;
using System.Windows.Forms;
using System.Drawing;

namespace Tetra.Functional.LabView
{
    class MyDataGridViewNumberEditBoxColumn : DataGridViewNumberEditBoxColumn
    {
        public override DataGridViewCell CellTemplate
        {
            get { return cellTemplate; }
        }
        /// <summary>
        /// Created once per column and returned on every read of CellTemplate.
        /// </summary>
        DataGridViewCell cellTemplate = new MyDataGridViewNumberEditBoxCell();
    }

    class MyDataGridViewNumberEditBoxCell : DataGridViewNumberEditBoxCell
    {
        public static CustomButton customBtn = new CustomButton();
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The normal number cell is painted first; the button, when needed, is drawn on top of
            // it.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            ExpandHelperArgs expandArgs = Tag as ExpandHelperArgs;
            if (expandArgs != null)
            {
                if (!expandArgs.NeedExpand)
                {
                    return;
                }

                // The button is inset one pixel on every side, so a 30x20 cell gets a 28x18 button
                // drawn with the grid's default font and black text.
                cellBounds.X += 1;
                cellBounds.Y += 1;
                cellBounds.Width -= 2;
                cellBounds.Height -= 2;
                using (SolidBrush brushText = new SolidBrush(Color.Black))
                {
                    DrawingHelper.DrawButton(graphics,
                                             cellBounds,
                                             expandArgs.Text,
                                             DataGridView.DefaultCellStyle.Font,
                                             brushText);
                }
            }
        }
    }

}
