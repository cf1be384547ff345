/*
 * Modal dialog that asks for a password for radio authentication through an embedded
 * InputPasswordControl. The control's OK event sets the dialog result, and callers read the typed
 * text through TextBoxUserPassword after a result of OK. Closing the dialog in any other way
 * yields Cancel.
 */
namespace Tetra.RadioOperation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    using BELVEVEX.DL;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.Base;

    using Tetra.Functional.Util;

    public partial class AuthenticateRadioSingleDlg : BugFreeAutoSizeForm
    {
        #region members
        private BELVEVEXHelpProviderCps helpProvider;
        private InputPasswordControl inputctrl;
        public string TextBoxUserPassword
        {
            get
            {
                return this.inputctrl.PasswordStr;
            }
        }
        #endregion

        #region constructor
        public AuthenticateRadioSingleDlg(string textToDisplay)
        {
            InitializeComponent();
            // InitializeComponent does not create the help provider, so it is built here and bound
            // to this form's help keyword.
            if (this.helpProvider == null)
            {
                this.helpProvider = new BELVEVEXHelpProviderCps();
                this.helpProvider.SetHelpKeyword(this, "app0035002");
            }
            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;
            this.Text = ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_TopMenu_AuthenticateRadio");
            this.inputctrl = new InputPasswordControl(textToDisplay);
            this.Controls.Add(this.inputctrl);
            // The control's OK event and the Enter key, through AcceptButton, both go to
            // btnOk_Click.
            this.inputctrl.BtnOkClicked += new EventHandler(this.btnOk_Click);
            base.AcceptButton = this.inputctrl.BtnAuthenticate;
        }
        #endregion

        #region events
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only a non-empty password gives OK; an empty one always gives Cancel.
            if (!string.IsNullOrEmpty(this.inputctrl.PasswordStr))
            {
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                // Users in the Lab role get no warning for an empty password, but the result is
                // still Cancel.
                if (string.IsNullOrEmpty(this.inputctrl.PasswordStr) && !TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                {
                    new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_InputCPPassword_NotInput")).Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                base.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }
        #endregion

        #region override methods
        protected override void OnClosing(CancelEventArgs e)
        {
            // Forces every close path other than an accepted password, such as the title-bar close
            // button, to report Cancel.
            if (base.DialogResult != DialogResult.OK)
            {
                base.DialogResult = DialogResult.Cancel;
            }
            base.OnClosing(e);
        }
        #endregion

        #region events 

        private void AuthenticateRadioSingleDlg_Load(object sender, EventArgs e)
        {
        }

        #endregion

    }
}
