/*
 * Blocks the program while the depot account is expired, offering only reactivation or exit.
 * Reactivate opens the activation dialog without exit-on-cancel, and turns its emergency extension
 * off unless the hut's Ieea() returns true; a HaspException there goes to
 * DepotSecurityUtil.ExitOnWrongDongle. A chosen emergency extension is written through
 * DepotDongleChecker, an accepted login goes through DepotSecurityUtil.Rh, and either then closes
 * the form with IsDepotUnlock set.
 */
using System;
using System.Windows.Forms;
using Tetra.Depot.Security;
using Tetra.Huts;
using Tetra.Security;

namespace Tetra.Depot
{
    /// <summary>
    /// Covers the program while the depot account is expired: the user can only reactivate or
    /// exit. <see cref="UnlockClose"/> closes it when the account is valid again.
    /// </summary>
    public class DepotDongleLockForm : Form
    {
        public DepotDongleLockForm()
        {
            Text = "Depot CPS Locked";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // The title bar has no close button, so Exit and an unlock are the ways out.
            ControlBox = false;
            AutoSize = true;
            Button btnReactivate = new Button { Text = "Reactivate", AutoSize = true };
            Button btnExit = new Button { Text = "Exit", AutoSize = true };
            btnReactivate.Click += btnReactivate_Click;
            btnExit.Click += (sender, e) => Environment.Exit(0);
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { new Label { Text = "The depot account has expired. Reactivate it to go on working.", AutoSize = true }, btnReactivate, btnExit });
            Controls.Add(panel);
        }

        /// <summary>True when the form closed because the account is valid again.</summary>
        public bool IsDepotUnlock { get; private set; }

        /// <summary>Closes the form as unlocked.</summary>
        public void UnlockClose()
        {
            IsDepotUnlock = true;
            Close();
        }

        private void btnReactivate_Click(object sender, EventArgs e)
        {
            using (var form = new DepotActivationForm(false))
            {
                // Cancelling the dialog must only come back here, not end the program as the
                // dialog does by default.
                form.ExitOnCancel = false;
                try
                {
                    form.DisableEmergencyExtension = !HutCreator.GetHut(Hv.Localhost).Ieea();
                }
                catch (HaspException)
                {
                    DepotSecurityUtil.ExitOnWrongDongle();
                }
                // Any result but OK leaves the lock in place.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (form.UseEmergencyExtension)
                {
                    using (DepotDongleChecker checker = new DepotDongleChecker())
                    {
                        checker.EnableEmergencyExtension();
                    }
                    // The extension unlocks without a directory login.
                    UnlockClose();
                }
                else if (form.IsAccountActivated)
                {
                    DepotSecurityUtil.Rh();
                    UnlockClose();
                }
            }
        }
    }
}
