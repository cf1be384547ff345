using System;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Tetra.RadioOperation.SetRadioPassword;

namespace Tetra.UserOptions
{
    /// <summary>
    /// Base of the password dialogs (codeplug and radio password): the password control with the
    /// old, new and confirmed password, the protection scope and mode, above OK and Cancel. The
    /// dialogs check the entries in btnOK_Click and close with OK themselves.
    /// </summary>
    public class SetPasswordVirtualForm : Form
    {
        private readonly SetRadioPasswordControl _passwordControl;
        private readonly Button _btnOK;
        private readonly Button _btnCancel;

        public SetPasswordVirtualForm()
        {
            // Placed, not docked: the dialogs are AutoSize forms, which grow to hold the control
            // and the buttons below its right edge (Mono lays out no docked child of an AutoSize form).
            _passwordControl = new SetRadioPasswordControl();
            _btnOK = new Button { Text = ResourceServiceSingleton.LanguageResource()?.GetString("__Common_Button_OK") ?? "OK", AutoSize = true };
            _btnCancel = new Button { Text = ResourceServiceSingleton.LanguageResource()?.GetString("__Cancel") ?? "Cancel",
                AutoSize = true, DialogResult = DialogResult.Cancel };
            _btnOK.Click += delegate(object sender, EventArgs e) { btnOK_Click(sender, e); };
            Controls.Add(_passwordControl);
            Controls.Add(_btnOK);
            Controls.Add(_btnCancel);
            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Places the buttons under the control's right edge, once the form is scaled.</summary>
        protected override void OnLoad(EventArgs e)
        {
            foreach (Button button in new[] { _btnOK, _btnCancel })
            {
                button.Size = new System.Drawing.Size(Math.Max(button.Width, button.PreferredSize.Width), Math.Max(button.Height, button.PreferredSize.Height));
            }
            _btnCancel.Location = new System.Drawing.Point(_passwordControl.Right - _btnCancel.Width - 6, _passwordControl.Bottom + 3);
            _btnOK.Location = new System.Drawing.Point(_btnCancel.Left - _btnOK.Width - 6, _btnCancel.Top);
            base.OnLoad(e);
        }

        /// <summary>The password control of the dialog.</summary>
        public SetRadioPasswordControl SetRadioPasswordControl
        {
            get { return _passwordControl; }
        }

        /// <summary>The new password typed.</summary>
        public string TextBoxNewPassword
        {
            get { return _passwordControl.TextBoxNewPassword; }
        }

        /// <summary>The confirmation of the new password.</summary>
        public string TextBoxConfirmNewPassword
        {
            get { return _passwordControl.TextBoxConfirmNewPassword; }
        }

        /// <summary>The old password typed.</summary>
        public string OldCodeplugPassword
        {
            get { return _passwordControl.OldCodeplugPassword; }
        }

        /// <summary>The protection scope: bit 1 the codeplug, bit 2 the radio.</summary>
        public int pFlag
        {
            get { return _passwordControl.pFlag; }
        }

        /// <summary>The mixed protection mode chosen.</summary>
        public MixedProtectionMode MixedProtectionMode
        {
            get { return _passwordControl.MixedProtectionMode; }
            set { _passwordControl.MixedProtectionMode = value; }
        }

        /// <summary>OK: the base accepts the entries as they are; the dialogs check them first.</summary>
        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
