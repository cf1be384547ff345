/*
 * Provides the dongle password dialog and the first-login and remembered-password checks that
 * DepotDongleChecker.DongleLogin calls. An entered password is checked by DonglePwdHelper against
 * the hash held on the dongle. Each miss lowers a retry count that is persisted to the dongle.
 * When the count reaches zero, the dongle is locked and the dialog is cancelled.
 */
using System;
using System.Windows.Forms;
using Tetra.Huts;

using BELVEVEX.Base;
using System.Security.Cryptography;

namespace Tetra.Security
{


    public partial class DongleLoginFrm : Form
    {

        public DongleLoginFrm()
        {
            InitializeComponent();
            InitGui();
            Shown += new EventHandler(Init);

        }

        private string originalPWD = "<DEFAULT_DONGLE_PASSWORD>";
        /// <summary>
        /// The remaining tries, read from the dongle while the form is constructed, so a dongle
        /// error makes the constructor throw.
        /// </summary>
        private int count = DonglePwdHelper.GetRetryTimesFromDangle();

        private void InitGui()
        {
            btnOk.Enabled = false;
        }

        /// <summary>
        /// True while the dongle hash still equals the hash of originalPWD; DongleLogin then forces
        /// a password change.
        /// </summary>
        public bool IsFirstLogin()
        {
            return DonglePwdHelper.ValidateDonglePwd(originalPWD);
            
        }

        public DialogResult ShowChangeDonglePasswordFrm()
        {
            using (ChangeDonglePasswordFrm frmDongleChangePwd = new ChangeDonglePasswordFrm(originalPWD))
            {
                return frmDongleChangePwd.ShowDialog();
            }
        }
       
        /// <summary>
        /// Compares the hash saved in options with the one on the dongle. On a mismatch it wipes
        /// the saved value.
        /// </summary>
        public bool IsRememeberPwd()
        {
            bool isRemember = DonglePwdHelper.ValidateDongleAndOptionPwd();
            if (!isRemember)
            {
                DonglePwdHelper.ClearPwdOptionValue();
            }
            return isRemember;
        }

        private void Init(object sender, EventArgs e)
        {
            txtPsw.Focus();
        }

        /// <summary>
        /// Starting from a count of 3, three wrong entries persist 2, then 1, then 0. At 0 the
        /// dialog is cancelled, E is called and a locked message is shown. A correct entry can save
        /// its hash to options, resets the dongle count to 3 and closes with OK. Dongle errors end
        /// the process.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool isEqual = DonglePwdHelper.ValidateDonglePwd(txtPsw.Text);

                if (!isEqual)
                {
                    count--;
                    

                    if (count==0)
                    {
                        // Setting DialogResult on a modal form closes it after the handler
                        // returns.
                        this.DialogResult = DialogResult.Cancel;
                        DonglePwdHelper.SetRetryTimesToDongle(count);
                        IHut hut = HutCreator.GetHut(Hv.Localhost);
                        hut.E();
                        CMsgDialog dialog = new CMsgDialog("The dongle has been locked, please contact CPS team to unlock the dongle");
                        dialog.Show(WorkbenchSingleton.IsWorkbenchInitialized ? WorkbenchSingleton.Workbench as IWin32Window : null,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    DonglePwdHelper.SetRetryTimesToDongle(count);
                    string message = string.Format("Wrong password, please input the correct password. You get {0} retry times available.", count);
                    setHintMsg(message);
                    return;

                }
                if (checkBoxRememberPsw.Checked )
                {

                    DonglePwdHelper.SetPwdToOption(txtPsw.Text);
                }

                DonglePwdHelper.SetRetryTimesToDongle(3);
                this.DialogResult = DialogResult.OK;
            }
            catch (HaspException)
            {
                DepotSecurityUtil.ExitOnWrongDongle();
            }

        }

        /// <summary>
        /// Hides the login dialog and uses the change dialog's result as its own, so a cancelled
        /// change also cancels the login.
        /// </summary>
        private void btnChangePwd_Click(object sender, EventArgs e)
        {
            using (ChangeDonglePasswordFrm frmDongleChangePwd = new ChangeDonglePasswordFrm())
            {
                this.Hide();
                this.DialogResult = frmDongleChangePwd.ShowDialog();
            }
        }

        /// <summary>
        /// OK is enabled only from eight characters up; the designer caps the box at 20.
        /// </summary>
        private void txtPwd_TextChanged(object sender, EventArgs e)
        {
            TextBox txtPwd = sender as TextBox;
            if (txtPwd.Text.Length >= 8)
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }

        }
        private bool ctrlVEntered = false;
        /// <summary>
        /// KeyDown runs before KeyPress, so a Ctrl+V seen in KeyDown suppresses that key's
        /// character here. Spaces are always rejected, and Enter submits only when OK is enabled.
        /// </summary>
        private void txtPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ' || ctrlVEntered)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                if (btnOk.Enabled)
                {
                    btnOk_Click(sender, e);
                }
            }
        }

        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            ctrlVEntered = false;
            if (e.Control && e.KeyCode == Keys.V)
            {
                ctrlVEntered = true;
            }
        }
        /// <summary>
        /// A right click swaps in an empty ContextMenu, so no edit menu appears on the box.
        /// </summary>
        private void txtPwd_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.txtPsw.ContextMenu = new ContextMenu();
            }
        }
        private void setHintMsg(string msg)
        {
            this.lblErrorMsg.Visible = true;
            this.lblErrorMsg.Text = msg;
        }
    }
}
