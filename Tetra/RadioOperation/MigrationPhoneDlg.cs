using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios to migrate (or upgrade), with the target software and codeplug
    /// version per radio and the languages that go with them.
    /// </summary>
    internal class MigrationPhoneDlg<T> : PowerOffSelectRadioDlg<T> where T : MigrationPhoneInfo, new()
    {
        public MigrationPhoneDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Migration_Title");
        }

        /// <summary>Adds the target software, target codeplug version and language columns.</summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            if (gridView.Columns.Contains("MigrationToSw"))
            {
                return;
            }
            IResourceService lang = ResourceServiceSingleton.LanguageResource();
            DataGridViewComboBoxColumn software = new DataGridViewComboBoxColumn();
            software.Name = "MigrationToSw";
            software.DataPropertyName = "MigrationToSw";
            software.ValueType = typeof(SwInfo4Gui);
            software.HeaderText = lang.GetString("__RadioOperation_Migration_TargetSoftware");
            gridView.Columns.Add(software);
            DataGridViewComboBoxColumn codeplug = new DataGridViewComboBoxColumn();
            codeplug.Name = "TargetCP";
            codeplug.DataPropertyName = "TargetCP";
            codeplug.HeaderText = lang.GetString("__RadioOperation_Migration_TargetCodeplug");
            gridView.Columns.Add(codeplug);
            DataGridViewTextBoxColumn languages = new DataGridViewTextBoxColumn();
            languages.Name = "Languages";
            languages.DataPropertyName = "Languages";
            languages.ReadOnly = true;
            languages.HeaderText = lang.GetString("__RadioOperation_Migration_Languages");
            gridView.Columns.Add(languages);
            // Mono raises DataBindingComplete only at the first binding, not when the rows are
            // filled again, so the choices are given to the cells again when one is edited.
            System.Action fillChoices = delegate
            {
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    T info = row.DataBoundItem as T;
                    if (info == null)
                    {
                        continue;
                    }
                    DataGridViewComboBoxCell swCell = row.Cells["MigrationToSw"] as DataGridViewComboBoxCell;
                    if (swCell != null && info.SwChoiceList != null)
                    {
                        swCell.DataSource = info.SwChoiceList;
                    }
                    DataGridViewComboBoxCell cpCell = row.Cells["TargetCP"] as DataGridViewComboBoxCell;
                    if (cpCell != null)
                    {
                        cpCell.DataSource = info.TargetCpList;
                    }
                }
            };
            gridView.DataBindingComplete += delegate { fillChoices(); };
            gridView.CellBeginEdit += delegate { fillChoices(); };
        }
    }
}
