using System.Windows.Forms;
using BELVEVEX.Controls;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios and the flash packs to write to each.
    /// </summary>
    public class PackManagerDlg : PowerOffSelectRadioDlg<PackManagerInfo>
    {
        public PackManagerDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_PackManager_Title");
        }

        /// <summary>Adds the pack choice column, whose cells offer the packs of their radio.</summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            if (gridView.Columns.Contains("SelLanString"))
            {
                return;
            }
            DataGridViewCheckBoxComboBoxExColumn column = new DataGridViewCheckBoxComboBoxExColumn();
            column.Name = "SelLanString";
            column.DataPropertyName = "SelLanString";
            column.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_PackManager_Packs");
            column.Width = 200;
            gridView.Columns.Add(column);
            // Each radio offers its own packs, with the mandatory ones kept checked; they are
            // given as an edit starts, since a radio's packs are read after its row is bound.
            gridView.CellBeginEdit += delegate(object sender, DataGridViewCellCancelEventArgs e)
            {
                PackManagerInfo info = e.RowIndex < 0 ? null : gridView.Rows[e.RowIndex].DataBoundItem as PackManagerInfo;
                DataGridViewCheckBoxComboBoxExCell cell = info == null ? null : gridView[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxComboBoxExCell;
                if (cell != null)
                {
                    cell.DataSource = info.LanChoices;
                    cell.ForceCheckItems = info.MandatoryLanguage;
                }
            };
        }
    }
}
