using System;
using System.Windows.Forms;

using Pritatro.Common.Communication.TetraUtility;
namespace BELVEVEX.Controls
{
    /// <summary>
    /// Cell that pushes its column's number settings into the shared editing control before each
    /// edit.
    /// </summary>
    public class DataGridViewNumberEditBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// ReInitCtr clears the previous cell's text first, so changing the data type, maximum or
        /// base does not convert that leftover value.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            ((DataGridViewNumberEditBox)DataGridView.EditingControl).ReInitCtr();
            ((DataGridViewNumberEditBox)DataGridView.EditingControl).EditDataType = ((DataGridViewNumberEditBoxColumn)OwningColumn).CurrentEditDataType;
            ((DataGridViewNumberEditBox)DataGridView.EditingControl).MaxValue = ((DataGridViewNumberEditBoxColumn)OwningColumn).CurrentMaxValue;
            ((DataGridViewNumberEditBox)DataGridView.EditingControl).BaseType = ((DataGridViewNumberEditBoxColumn)OwningColumn).NumberBaseType;
            // The prepared control then takes this cell's formatted value; the text-box base is not
            // called, as Mono's would put its own plain text box in the number box's place.
            ((DataGridViewNumberEditBox)DataGridView.EditingControl).EditingControlFormattedValue = initialFormattedValue;

        }

        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewNumberEditBox);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

    }
}
