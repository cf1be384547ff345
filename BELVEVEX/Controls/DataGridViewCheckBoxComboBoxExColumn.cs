namespace BELVEVEX.Controls
{
    /// <summary>
    /// Same column with cells that can force and disable items.
    /// </summary>
    public class DataGridViewCheckBoxComboBoxExColumn : DataGridViewCheckBoxComboBoxColumn
    {
        public DataGridViewCheckBoxComboBoxExColumn()
            : base(new DataGridViewCheckBoxComboBoxExCell())
        {
        }
    }
}
