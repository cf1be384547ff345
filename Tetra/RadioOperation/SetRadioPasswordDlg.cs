using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Tetra.RadioOperation.SetRadioPassword;
using Tetra.UserOptions;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios whose radio/codeplug password is set, with the password entry
    /// (SetRadioPasswordControl) above the radio list. OK is refused while the two new
    /// passwords differ or no protection is chosen.
    /// </summary>
    public class SetRadioPasswordDlg : PowerOffSelectRadioDlg<RadioInfoBase>
    {
        private readonly SetRadioPasswordControl _passwordControl = new SetRadioPasswordControl();

        public SetRadioPasswordDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_SetPassword_Dlg_Title");
            _passwordControl.Dock = DockStyle.Top;
            Controls.Add(_passwordControl);
            // NonProtection offers no scope (the control hides it): the password set is the radio's.
            _passwordControl.CheckBoxProtectRadioChecked = SecurityOptions.RetrieveProtectionMode() == ProtectionMode.NonProtection;
        }

        public string TextBoxNewRadioPassword
        {
            get { return _passwordControl.TextBoxNewPassword; }
        }

        public string OldCodeplugPassword
        {
            get { return _passwordControl.OldCodeplugPassword; }
        }

        public int pFlag
        {
            get { return _passwordControl.pFlag; }
        }

        public MixedProtectionMode MixedProtectionMode
        {
            get { return _passwordControl.MixedProtectionMode; }
        }

        /// <summary>Keeps the dialog open on OK while the password entry is not valid.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                bool mismatch = _passwordControl.TextBoxNewPassword != _passwordControl.TextBoxConfirmNewPassword;
                _passwordControl.LabelPasswordMismatchVisibility = mismatch;
                _passwordControl.LabelSelectOneModeVisibility = !_passwordControl.IsAnyCheckBoxSet;
                if (mismatch || !_passwordControl.IsAnyCheckBoxSet || _passwordControl.IsAdvancedModeInproperSet)
                {
                    e.Cancel = true;
                    return;
                }
            }
            base.OnFormClosing(e);
        }
    }
}
