using System;
using System.Windows.Forms;
using Tetra.Security;

namespace Tetra.Depot
{
    /// <summary>
    /// Activates the depot account of the dongle with the user's corporate directory login, or
    /// takes the emergency extension instead. The caller writes the result to the dongle.
    /// </summary>
    public class DepotActivationForm : Form
    {
        private readonly TextBox txtCoreId = new TextBox { Width = 200 };
        private readonly TextBox txtPassword = new TextBox { Width = 200, UseSystemPasswordChar = true };
        private readonly Button btnEmergency = new Button { Text = "Emergency extension", AutoSize = true };
        private readonly Label lblErrorMsg = new Label { AutoSize = true, ForeColor = System.Drawing.Color.Red };

        /// <summary>With <paramref name="firstActivation"/> a new dongle is activated and no extension is offered.</summary>
        public DepotActivationForm(bool firstActivation)
        {
            ExitOnCancel = true;
            Text = firstActivation ? "Activate Depot CPS" : "Reactivate Depot CPS";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            btnEmergency.Visible = !firstActivation;
            Button btnActivate = new Button { Text = "Activate", AutoSize = true };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnActivate.Click += btnActivate_Click;
            btnEmergency.Click += (sender, e) =>
            {
                UseEmergencyExtension = true;
                DialogResult = DialogResult.OK;
            };
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            table.Controls.AddRange(new Control[]
            {
                new Label { Text = "Core ID", AutoSize = true }, txtCoreId,
                new Label { Text = "Password", AutoSize = true }, txtPassword,
                btnActivate, btnEmergency, btnCancel
            });
            table.Controls.Add(lblErrorMsg);
            table.SetColumnSpan(lblErrorMsg, 2);
            Controls.Add(table);
            AcceptButton = btnActivate;
            CancelButton = btnCancel;
        }

        /// <summary>Whether closing without activation ends the program (default true).</summary>
        public bool ExitOnCancel { get; set; }

        /// <summary>True once the directory accepted the user's login.</summary>
        public bool IsAccountActivated { get; private set; }

        /// <summary>True when the user took the emergency extension.</summary>
        public bool UseEmergencyExtension { get; private set; }

        /// <summary>Hides the emergency extension (already used).</summary>
        public bool DisableEmergencyExtension
        {
            get { return !btnEmergency.Enabled; }
            set { btnEmergency.Enabled = !value; }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                IsAccountActivated = Ldap.Authenticate(txtCoreId.Text.Trim(), txtPassword.Text);
                if (IsAccountActivated)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                lblErrorMsg.Text = "Enter your password.";
            }
            catch (Exception ex)
            {
                lblErrorMsg.Text = "The directory refused the login: " + ex.Message;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (DialogResult != DialogResult.OK && ExitOnCancel)
            {
                Application.Exit();
            }
        }
    }
}
