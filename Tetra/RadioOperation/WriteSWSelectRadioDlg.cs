using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios to write firmware to, with the software per radio and the
    /// choice to update the flashstrap as well.
    /// </summary>
    public class WriteSWSelectRadioDlg : PowerOffSelectRadioDlg<WriteSWRadioInfo>
    {
        private readonly CheckBox _flashstrap = new CheckBox();

        public WriteSWSelectRadioDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteSoftware_Title");
            _flashstrap.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteSoftware_Flashstrap");
            _flashstrap.AutoSize = true;
            _flashstrap.Dock = DockStyle.Bottom;
            Controls.Add(_flashstrap);
        }

        /// <summary>True when the flashstrap is written together with the firmware.</summary>
        public bool FlashstrapSupport
        {
            get { return _flashstrap.Checked; }
        }

        /// <summary>Adds the software column; choosing "browse" asks for a firmware file.</summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            if (gridView.Columns.Contains("SelectedSW"))
            {
                return;
            }
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            column.Name = "SelectedSW";
            column.DataPropertyName = "SelectedSW";
            column.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteSoftware_Software");
            gridView.Columns.Add(column);
            // Mono raises DataBindingComplete only at the first binding, not when the rows are
            // filled again, so the choices are given to the cells again when one is edited.
            System.Action fillChoices = delegate
            {
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    WriteSWRadioInfo info = row.DataBoundItem as WriteSWRadioInfo;
                    DataGridViewComboBoxCell cell = row.Cells["SelectedSW"] as DataGridViewComboBoxCell;
                    if (info != null && cell != null && info.SWChoices != null)
                    {
                        cell.DataSource = info.SWChoices;
                    }
                }
            };
            gridView.DataBindingComplete += delegate { fillChoices(); };
            gridView.CellBeginEdit += delegate { fillChoices(); };
            gridView.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex < 0 || gridView.Columns[e.ColumnIndex].Name != "SelectedSW")
                {
                    return;
                }
                WriteSWRadioInfo info = gridView.Rows[e.RowIndex].DataBoundItem as WriteSWRadioInfo;
                if (info != null && info.SelectedSW == WriteSWRadioInfo.CustomBrowseChoice)
                {
                    using (OpenFileDialog dlg = new OpenFileDialog())
                    {
                        dlg.Filter = "Firmware (*.z19)|*.z19";
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            info.CustomSWPath = dlg.FileName;
                        }
                    }
                }
            };
        }
    }
}
