/*
 * Keeps a DataGridView in step with a radio-info provider: each property-changed event repaints
 * that row and refits the first auto-sized column bound to the changed property.
 */
using System.Windows.Forms;

namespace Tetra.RadioOperation
{
    public class DataBindingGuiUpdateRegister<T> where T : RadioInfoBase,new()
    {
        private DataGridView dataGridView;

        public DataBindingGuiUpdateRegister(RadioInfoProvider<T> infoProvider, DataGridView dataGridView)
        {
            this.dataGridView = dataGridView;           
            infoProvider.RadioInfoPropertyChanged += new RadioInfoPropertyChangedEventHandler(provider_RadioInfoPropertyChanged);
        }

        private void provider_RadioInfoPropertyChanged(object sender, RadioInfoPropertyChangedEventArgs e)
        {
            // Events for indexes past the last row are dropped: with 5 rows, index 5 exceeds 4 and
            // returns.
            if (e.RadioInfoIndex > dataGridView.Rows.Count - 1)
            {
                return;
            }
            dataGridView.InvalidateRow(e.RadioInfoIndex);

            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                // GetPreferredWidth rejects None, NotSet and Fill, so only content-based modes get
                // measured.
                if (column.AutoSizeMode != DataGridViewAutoSizeColumnMode.None
                    && column.AutoSizeMode != DataGridViewAutoSizeColumnMode.NotSet
                    && column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill
                    && column.DataPropertyName == e.PropertyName)
                {
                    column.Width = column.GetPreferredWidth(column.AutoSizeMode, true);
                    // Only the first matching column is resized.
                    break;
                }
            }
        }
    }
}
