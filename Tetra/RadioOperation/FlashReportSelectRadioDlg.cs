using System;
using System.Windows.Forms;
using BELVEVEX.Controls;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios whose flash is dumped to an S-record file: per radio the region
    /// (codeplug, entire flash or an address range), the range and the file; for all of them
    /// the data bytes per S-record line and the power-off choice.
    /// </summary>
    public class FlashReportSelectRadioDlg : PowerOffSelectRadioDlg<FlashReportRadioInfo>
    {
        /// <summary>Filter of the save-file dialog of the report file.</summary>
        public const string FlasReportFilter = "S-Record files (*.s19)|*.s19|All files (*.*)|*.*";

        private readonly NumericUpDown _dataBytes = new NumericUpDown();
        private DataGridView _grid;

        public FlashReportSelectRadioDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_FlashReport_Title");
            _dataBytes.Minimum = 1;
            _dataBytes.Maximum = 250;
            _dataBytes.Value = 32;
            _dataBytes.Dock = DockStyle.Bottom;
            Controls.Add(_dataBytes);
            Label label = new Label();
            label.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_FlashReport_DataBytes");
            label.AutoSize = true;
            label.Dock = DockStyle.Bottom;
            Controls.Add(label);
        }

        /// <summary>Data bytes per S-record line.</summary>
        public uint DataBytes
        {
            get { return (uint)_dataBytes.Value; }
        }

        /// <summary>Adds the region, range and file columns.</summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            if (gridView.Columns.Contains("SelectedZone"))
            {
                return;
            }
            _grid = gridView;
            IResourceService lang = ResourceServiceSingleton.LanguageResource();
            DataGridViewComboBoxColumn zone = new DataGridViewComboBoxColumn();
            zone.Name = "SelectedZone";
            zone.DataPropertyName = "SelectedZone";
            zone.HeaderText = lang.GetString("__RadioOperation_FlashReport_Region");
            gridView.Columns.Add(zone);
            gridView.Columns.Add(TextColumn("StartAddress", lang.GetString("__RadioOperation_FlashReport_Start")));
            gridView.Columns.Add(TextColumn("EndAddress", lang.GetString("__RadioOperation_FlashReport_End")));
            DataGridViewEditboxButtonColumn file = new DataGridViewEditboxButtonColumn();
            file.Name = "FileNameToExport";
            file.DataPropertyName = "FileNameToExport";
            file.HeaderText = lang.GetString("__RadioOperation_FlashReport_ExportTo");
            file.BtnClickHandler += BrowseExportFile;
            gridView.Columns.Add(file);
            // Each row offers the regions of its own radio.
            // Mono raises DataBindingComplete only at the first binding, not when the rows are
            // filled again, so the choices are given to the cells again when one is edited.
            System.Action fillChoices = delegate
            {
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    FlashReportRadioInfo info = row.DataBoundItem as FlashReportRadioInfo;
                    DataGridViewComboBoxCell cell = row.Cells["SelectedZone"] as DataGridViewComboBoxCell;
                    if (info != null && cell != null && info.Options != null)
                    {
                        cell.DataSource = info.Options;
                    }
                }
            };
            gridView.DataBindingComplete += delegate { fillChoices(); };
            gridView.CellBeginEdit += delegate { fillChoices(); };
        }

        private static DataGridViewTextBoxColumn TextColumn(string property, string header)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = property;
            column.DataPropertyName = property;
            column.HeaderText = header;
            return column;
        }

        private void BrowseExportFile()
        {
            if (_grid == null || _grid.CurrentRow == null)
            {
                return;
            }
            FlashReportRadioInfo info = _grid.CurrentRow.DataBoundItem as FlashReportRadioInfo;
            using (SaveFileDialog dlgSave = new SaveFileDialog())
            {
                dlgSave.Filter = FlasReportFilter;
                dlgSave.RestoreDirectory = true;
                if (info != null && dlgSave.ShowDialog(this) == DialogResult.OK)
                {
                    info.FileNameToExport = dlgSave.FileName;
                }
            }
        }
    }
}
