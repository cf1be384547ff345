/*
 * Dialog that checks the new password's length, spaces and confirmation locally, then has the
 * dongle validate the current password before writing the new one. The OK button carries no
 * DialogResult, so the dialog stays open on each error and closes with OK only after all dongle
 * writes return.
 */
using System;
using System.Windows.Forms;
using Tetra.Huts;

namespace Tetra.Security
{
    /// <summary>
    /// Changes the dongle password: the current one (given when it is the factory password),
    /// then the new one twice. Passwords have at least 8 characters and no spaces.
    /// </summary>
    public class ChangeDonglePasswordFrm : Form
    {
        /// <summary>
        /// "abcdefg" (7 characters) is rejected, "abcdefgh" (8) passes the length test.
        /// </summary>
        private const int MinLength = 8;

        private readonly TextBox txtOldPsw = new TextBox { UseSystemPasswordChar = true, Width = 200 };
        private readonly TextBox txtNewPsw = new TextBox { UseSystemPasswordChar = true, Width = 200 };
        private readonly TextBox txtConfirmPsw = new TextBox { UseSystemPasswordChar = true, Width = 200 };
        private readonly Label lblErrorMsg = new Label { AutoSize = true, ForeColor = System.Drawing.Color.Red };

        public ChangeDonglePasswordFrm()
        {
            Text = "Change Dongle Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            Button btnOk = new Button { Text = "OK" };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            table.Controls.AddRange(new Control[]
            {
                new Label { Text = "Current password", AutoSize = true }, txtOldPsw,
                new Label { Text = "New password", AutoSize = true }, txtNewPsw,
                new Label { Text = "Confirm password", AutoSize = true }, txtConfirmPsw,
                btnOk, btnCancel
            });
            // Added after the two buttons, so it starts a new row and spans both columns.
            table.Controls.Add(lblErrorMsg);
            table.SetColumnSpan(lblErrorMsg, 2);
            Controls.Add(table);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>With the current password already filled in (the factory password on first login).</summary>
        public ChangeDonglePasswordFrm(string currentPassword)
            : this()
        {
            txtOldPsw.Text = currentPassword;
            // Read-only so the supplied current password cannot be edited before validation.
            txtOldPsw.ReadOnly = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string newPassword = txtNewPsw.Text;
            // Only the space character is tested; "pass word1" has 10 characters but is rejected
            // for its space.
            if (newPassword.Length < MinLength || newPassword.Contains(" "))
            {
                lblErrorMsg.Text = string.Format("The new password needs at least {0} characters and no spaces.", MinLength);
                return;
            }
            if (newPassword != txtConfirmPsw.Text)
            {
                lblErrorMsg.Text = "The new passwords differ.";
                return;
            }
            try
            {
                // The dongle is reached only after the local checks pass, so a short or mismatched
                // new password never touches it.
                if (!DonglePwdHelper.ValidateDonglePwd(txtOldPsw.Text))
                {
                    lblErrorMsg.Text = "The current password is wrong.";
                    return;
                }
                // Order: new password, then retry count 3, then clearing the option value; OK is
                // set only when all three return.
                DonglePwdHelper.SetPswToDangle(newPassword);
                DonglePwdHelper.SetRetryTimesToDongle(3);
                DonglePwdHelper.ClearPwdOptionValue();
                DialogResult = DialogResult.OK;
            }
            catch (HaspException)
            {
                // A dongle exception from validation or any write leaves through this call instead
                // of showing an error text.
                DepotSecurityUtil.ExitOnWrongDongle();
            }
        }
    }
}
