using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// A radio selection dialog with the choice to power the radios off when the operation is
    /// done.
    /// </summary>
    public class PowerOffSelectRadioDlg<T> : RWSelectRadioDlg<T> where T : RadioInfoBase, new()
    {
        private readonly CheckBox _powerOff = new CheckBox();

        public PowerOffSelectRadioDlg()
        {
            _powerOff.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_PowerOff_After_Operation");
            _powerOff.AutoSize = true;
            _powerOff.Dock = DockStyle.Bottom;
            _powerOff.Padding = new Padding(6, 2, 0, 2);
            Controls.Add(_powerOff);
        }

        /// <summary>True when the radios are to be powered off after the operation.</summary>
        public bool PowerOff
        {
            get { return _powerOff.Checked; }
            set { _powerOff.Checked = value; }
        }
    }
}
