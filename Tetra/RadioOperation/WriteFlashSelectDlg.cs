using System.Windows.Forms;
using BELVEVEX.Controls;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios to write a flash image to, with the image file per radio.
    /// </summary>
    public class WriteFlashSelectDlg : PowerOffSelectRadioDlg<WriteFlashRadioInfo>
    {
        /// <summary>Filter of the image file dialog.</summary>
        public const string FlashImageFilter = "Flash images (*.z19;*.s19;*.srec)|*.z19;*.s19;*.srec|All files (*.*)|*.*";

        private DataGridView _grid;

        public WriteFlashSelectDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteFlashImage_Title");
        }

        /// <summary>Adds the image file column with its browse button.</summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            if (gridView.Columns.Contains("SelFlashImgFile"))
            {
                return;
            }
            _grid = gridView;
            DataGridViewEditboxButtonColumn column = new DataGridViewEditboxButtonColumn();
            column.Name = "SelFlashImgFile";
            column.DataPropertyName = "SelFlashImgFile";
            column.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_WriteFlashImage_File");
            column.BtnClickHandler += BrowseImage;
            gridView.Columns.Add(column);
        }

        private void BrowseImage()
        {
            if (_grid == null || _grid.CurrentRow == null)
            {
                return;
            }
            WriteFlashRadioInfo info = _grid.CurrentRow.DataBoundItem as WriteFlashRadioInfo;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = FlashImageFilter;
                if (info != null && dlg.ShowDialog(this) == DialogResult.OK)
                {
                    info.SelFlashImgFile = dlg.FileName;
                }
            }
        }
    }
}
