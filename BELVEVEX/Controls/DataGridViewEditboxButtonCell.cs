/*
 * Shows a text cell with a painted button at its right edge and, while the cell is edited, a real
 * Button docked at the right of the editing panel. The caption, width scale and click handler come
 * from the owning DataGridViewEditboxButtonColumn, which every path here casts to and so requires.
 * Outside editing, OnMouseClick calls the handler for a click on the painted area. During editing,
 * InitializeEditingControl subscribes to EditingControlShowing, whose handler adds the button and
 * routes its clicks to cellbtn_Click. Both click paths share the bClickHanding flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Controls
{
    public class DataGridViewEditboxButtonCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Set while the column's handler runs, so a click that arrives during that call does not
        /// call the handler again.
        /// </summary>
        private bool bClickHanding =false;
        /// <summary>
        /// The button is drawn after the base text, over the right part of the cell, with a width
        /// of cell height times WidithScale. For example, a 20-pixel-high cell with scale 1.5 gets
        /// a 30-pixel button running from Right-30 to Right. The Arial 7 font is created and
        /// disposed on every paint.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, 
                        errorText, cellStyle, advancedBorderStyle, paintParts);
            string btnCaption = (DataGridView.Columns[ColumnIndex] as DataGridViewEditboxButtonColumn).ButtonCaption;
            float scale = (DataGridView.Columns[ColumnIndex]as DataGridViewEditboxButtonColumn).WidithScale;
            int width = (int)(cellBounds.Height * scale);
            Rectangle rBtn = new Rectangle(cellBounds.Right - width, cellBounds.Top, width, cellBounds.Height);
            using (Font f = new Font(new FontFamily("Arial"), 7))
            {
                ButtonRenderer.DrawButton(graphics, rBtn, btnCaption, f, TextFormatFlags.HorizontalCenter, false, PushButtonState.Default);
            }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Check whether the click is on the button.
            Size cellSize = DataGridView[e.ColumnIndex, e.RowIndex].Size;
            // e.Location is relative to the cell, so a click counts as a button click only in the
            // rightmost strip one cell-height wide; in a 100x20 cell that is X from 80 up.
            if (e.Location.X < cellSize.Width - cellSize.Height)
            {
                return;
            }
            ButtonClickDelegate btnClicked = (DataGridView.Columns[ColumnIndex] as DataGridViewEditboxButtonColumn).BtnClickHandler;
            if (btnClicked != null && !bClickHanding)
            {
                bClickHanding = true;
                btnClicked();
            }

            bClickHanding = false;
        }
      
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Removing first keeps a single subscription however often editing starts; removing a
            // handler that is not attached does nothing.
            DataGridView.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(DataGridView_EditingControlShowing);
            DataGridView.EditingControlShowing +=new DataGridViewEditingControlShowingEventHandler(DataGridView_EditingControlShowing);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The subscription only serves the edit started on this cell.
            DataGridView.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(DataGridView_EditingControlShowing);
            int colIndex = DataGridView.CurrentCell.ColumnIndex;
            int rowIndex = DataGridView.CurrentCell.RowIndex;
            Button btncell = new Button();
            // Mono puts the editing control straight on the grid, with no editing panel; the button
            // then goes into the editing control itself.
            Control pnParentPanel = e.Control.Parent as Panel ?? e.Control;

            // Takes out the button left by an earlier edit, found by its name, so the panel holds
            // only the new one.
            foreach (Control ct in pnParentPanel.Controls)
            {
                if (ct.Name.Equals("btn_in_cell"))
                {
                    pnParentPanel.Controls.Remove(ct);
                }
            }

            pnParentPanel.Controls.Add(btncell);
            btncell.Font = new Font(new FontFamily("Arial"), 7); ;
            string btnCaption = (DataGridView.Columns[ColumnIndex] as DataGridViewEditboxButtonColumn).ButtonCaption;
            btncell.Text = btnCaption;
            btncell.Name = "btn_in_cell";
            btncell.BackColor = SystemColors.Control;
            float scale = (DataGridView.Columns[ColumnIndex]as DataGridViewEditboxButtonColumn).WidithScale;
            // Sized from the displayed cell rectangle like the painted button, then docked right
            // and brought to front so it sits over the right end of the editing text box.
            btncell.Width = (int)(DataGridView.GetCellDisplayRectangle(colIndex, rowIndex, true).Height * scale);
            btncell.Height = DataGridView.GetCellDisplayRectangle(colIndex, rowIndex, true).Height;
            btncell.Cursor = Cursors.Default;
            btncell.Click += new EventHandler(cellbtn_Click);
            btncell.Visible = true;
            btncell.Dock = DockStyle.Right;
            btncell.BringToFront();
        }

        void cellbtn_Click(object sender, EventArgs e)
        {
             ButtonClickDelegate btnClicked = (DataGridView.Columns[ColumnIndex] as DataGridViewEditboxButtonColumn).BtnClickHandler;
             if (btnClicked != null && !bClickHanding)
            {
                bClickHanding = true;
                btnClicked();
                // The handler may have set the cell's value (a picked file): the editing control
                // takes it, so ending the edit keeps it instead of writing the old text back.
                DataGridView.RefreshEdit();
            }

            bClickHanding = false;
        }

        /// <summary>
        /// Cell values are kept as strings, and new rows start with an empty string.
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return String.Empty;
            }
        }

        public override object Clone()
        {
            DataGridViewEditboxButtonCell clone = (DataGridViewEditboxButtonCell)base.Clone();
            return clone as object;
        }
    }
}
