using System;
using System.Windows.Forms;
using Tetra.Functional.Constants;

namespace Tetra.RadioOperation.GetHwCFG
{
    public partial class GetHwIdConfigDlg : BugFreeAutoSizeForm
    {
        /// <summary>
        /// Index 7 is the hidden LCD_ID column in the designer's column order, so reordering
        /// columns changes what this refers to.
        /// </summary>
        private const int RESULT_COLUMN_INDEX = 7;
        private RadioInfoProvider<HwCfgRadioInfo> _infoProvider = new RadioInfoProvider<HwCfgRadioInfo>();

        /// <summary>
        /// Initializes a new instance of the <see cref="GetHwIdConfigDlg"/> class.
        /// </summary>
        public GetHwIdConfigDlg()
        {
            InitializeComponent();
            // Hands the designer-created binding source to the provider so the grid's bound
            // columns show the provider's rows; it must follow InitializeComponent, which creates
            // that source.
            _infoProvider.BindingSource = _selectedBindSource;
        }

        /// <summary>
        /// Handles the Click event of the _btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
