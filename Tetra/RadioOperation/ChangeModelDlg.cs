using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios to convert to another model, with the target model per radio.
    /// </summary>
    public class ChangeModelDlg : PowerOffSelectRadioDlg<ChangeModelInfo>
    {
        public ChangeModelDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ChangeModel_Title");
        }

        /// <summary>Adds the target-model column; each row offers its own choices.</summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            if (gridView.Columns.Contains("ConvertToModelType"))
            {
                return;
            }
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            column.Name = "ConvertToModelType";
            column.DataPropertyName = "ConvertToModelType";
            column.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ChangeModel_TargetModel");
            gridView.Columns.Add(column);
            // Mono raises DataBindingComplete only at the first binding, not when the rows are
            // filled again, so the choices are given to the cells again when one is edited.
            System.Action fillChoices = delegate
            {
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    ChangeModelInfo info = row.DataBoundItem as ChangeModelInfo;
                    DataGridViewComboBoxCell cell = row.Cells["ConvertToModelType"] as DataGridViewComboBoxCell;
                    if (info != null && cell != null && info.ModelChoices != null)
                    {
                        cell.DataSource = info.ModelChoices;
                    }
                }
            };
            gridView.DataBindingComplete += delegate { fillChoices(); };
            gridView.CellBeginEdit += delegate { fillChoices(); };
        }
    }
}
