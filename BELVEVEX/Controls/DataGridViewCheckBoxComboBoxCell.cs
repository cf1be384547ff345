using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BELVEVEX.Controls
{
    /// <summary>
    /// Cell whose value is the ';'-joined list of the items checked among DataSource, e.g.
    /// "English;Swedish"; it is edited in a drop-down checked list.
    /// </summary>
    public class DataGridViewCheckBoxComboBoxCell : DataGridViewCell
    {
        /// <summary>
        /// Separator between the items of the value.
        /// </summary>
        internal const char Separator = ';';

        /// <summary>
        /// Items offered in the drop-down list; set per row before editing starts.
        /// </summary>
        public IList<string> DataSource
        {
            get;
            set;
        }

        /// <summary>
        /// Whether an item shows checked for a value whose items are valueItems.
        /// </summary>
        internal virtual bool IsItemChecked(string item, ICollection<string> valueItems)
        {
            return valueItems.Contains(item);
        }

        /// <summary>
        /// Whether the user may not change the check of an item.
        /// </summary>
        internal virtual bool IsItemLocked(string item)
        {
            return false;
        }

        /// <summary>
        /// Tooltip of an item in the drop-down list; null for none.
        /// </summary>
        internal virtual string GetItemToolTip(string item)
        {
            return null;
        }

        /// <summary>
        /// Items of a value; blanks around items are ignored, so "English; Swedish" gives two.
        /// </summary>
        internal static List<string> SplitValue(string value)
        {
            List<string> items = new List<string>();
            foreach (string item in (value ?? string.Empty).Split(Separator))
            {
                if (item.Trim().Length > 0)
                {
                    items.Add(item.Trim());
                }
            }
            return items;
        }

        public override Type EditType
        {
            get { return typeof(DataGridViewCheckBoxComboBoxEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(string); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Loads this cell's items and checks into the shared editing control.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewCheckBoxComboBoxEditingControl editor = (DataGridViewCheckBoxComboBoxEditingControl)DataGridView.EditingControl;
            editor.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            editor.LoadCell(this, initialFormattedValue as string);
            editor.Visible = true;
        }

        /// <summary>
        /// Hides the editing control and so closes its list; Mono leaves a custom editing control
        /// shown over the cell when editing ends.
        /// </summary>
        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
            if (DataGridView != null && DataGridView.EditingControl != null)
            {
                DataGridView.EditingControl.Visible = false;
            }
        }

        /// <summary>
        /// Paints the value as text, clipped with an ellipsis, over the normal or selected background.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            if ((paintParts & DataGridViewPaintParts.Background) != 0)
            {
                using (SolidBrush brush = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
            }
            if ((paintParts & DataGridViewPaintParts.Border) != 0)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, cellBounds,
                                      selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor,
                                      TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
        }

        public override object Clone()
        {
            DataGridViewCheckBoxComboBoxCell clone = (DataGridViewCheckBoxComboBoxCell)base.Clone();
            clone.DataSource = DataSource;
            return clone;
        }
    }
}
