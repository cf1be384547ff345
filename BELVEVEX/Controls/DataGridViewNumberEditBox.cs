/*
 * Adapts NumberEditBox to serve as a DataGridView editing control. The grid reads and writes the
 * box's text as the cell's formatted value. While the box is attached to a grid, each text change
 * marks the current cell dirty and losing focus commits the edit.
 */
using System;
using System.Windows.Forms;

namespace BELVEVEX.Controls
{
    internal class DataGridViewNumberEditBox : NumberEditBox, IDataGridViewEditingControl
    {
        protected override void OnLostFocus(EventArgs e)
        {
            // The base call runs NumberEditBox's padding first, so the committed text is the
            // padded one, such as 0x000000FF rather than 0xFF.
            base.OnLostFocus(e);
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
                EditingControlDataGridView.CommitEdit(DataGridViewDataErrorContexts.LeaveControl);
            }
        }
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
        }
        public DataGridView EditingControlDataGridView
        {
            get;
            set;
        }
        /// <summary>
        /// The formatted value is the whole text including the base header, such as 0x0000001F; a
        /// null value shows as an empty box.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                if (value == null)
                {
                    this.Text = string.Empty;
                }
                else
                {
                    this.Text = value.ToString();
                }
            }
        }
        public int EditingControlRowIndex
        {
            get;
            set;
        }
        /// <summary>
        /// This class never sets it; changes reach the grid through NotifyCurrentCellDirty in
        /// OnTextChanged and OnLostFocus.
        /// </summary>
        public bool EditingControlValueChanged
        {
            get;
            set;
        }
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Claiming every key keeps arrows, Home and End inside the box instead of letting the
            // grid move to another cell.
            return true;
        }
        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursor;
            }
        }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.Text;
        }
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // The box takes the keyboard as the grid's own text box does; Mono's grid does not
            // hand its focus to an editing control.
            Focus();
            if (selectAll)
            { 
                SelectAll();
            }
        }
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Let the DataGridView know about the change, so it could realize there is data change to be saved.
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
