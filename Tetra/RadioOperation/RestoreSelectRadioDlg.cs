using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios to restore from their backups, showing the software each is
    /// restored to.
    /// </summary>
    public class RestoreSelectRadioDlg : PowerOffSelectRadioDlg<RestoreRadioInfo>
    {
        public RestoreSelectRadioDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Restore_Title");
        }

        /// <summary>Adds the column of the target software.</summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            if (!gridView.Columns.Contains("TargetSwVer"))
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = "TargetSwVer";
                column.DataPropertyName = "TargetSwVer";
                column.ReadOnly = true;
                column.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Restore_TargetSoftware");
                gridView.Columns.Add(column);
            }
        }
    }
}
