using System.Windows.Forms;

namespace BELVEVEX.Controls
{
    /// <summary>
    /// Column whose cells hold a ';'-joined list of items checked in a drop-down list.
    /// </summary>
    public class DataGridViewCheckBoxComboBoxColumn : DataGridViewColumn
    {
        public DataGridViewCheckBoxComboBoxColumn()
            : this(new DataGridViewCheckBoxComboBoxCell())
        {
        }

        protected DataGridViewCheckBoxComboBoxColumn(DataGridViewCheckBoxComboBoxCell cellTemplate)
            : base(cellTemplate)
        {
        }
    }
}
