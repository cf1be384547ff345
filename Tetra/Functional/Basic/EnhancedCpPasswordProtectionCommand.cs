/*
 * Lets the user change the codeplug password of the active pure-codeplug document. The menu
 * command refuses in automatic protection mode; otherwise it opens ChangePasswordForm, first
 * choosing whether to hide the old-password input or its hint. The form's OK handler checks the
 * protection scope and the confirmation entry, then validates the old password against whichever
 * protection the document carries. This validation is skipped for the Lab role and for unprotected
 * documents. After that the handler keeps the new password and persists the mixed protection mode
 * in the options database. Only after the dialog closes with OK does the command write the
 * password into the document and mark it modified.
 */
namespace Tetra.Functional.Basic
{
    using System;

    using BELVEVEX.Base;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.ResourceManager;
    using Pritatro.Common.Communication.TetraUtility;
    using Tetra.Comm.Interfaces;
    using Tetra.Functional.Constants;
    using Tetra.Functional.Util;
    using Tetra.ProfileFeatures;
    using Tetra.RadioOperation;
    using Tetra.Tool.ProfileHandler;
    using Tetra.UserOptions;

    public class ChangeCodeplugPasswordMenu : AbstractMenuCommand
    {
        public override void Run()
        {
            // In automatic protection mode the password is set automatically by SetPassword, so
            // changing it here is refused with a warning and nothing is touched.
            if (SecurityOptions.RetrieveProtectionMode() == ProtectionMode.ProtectionModeAutomatic)
            {
                CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_ChangePassword_Not_Allowed_For_Automatic_Mode"));
                cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Without a document there is nothing to protect, so the command returns silently.
            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            if (doc == null)
            {
                return;
            }

            ChangeRadioPasswordByMode(doc);
       }

        public override bool IsEnabled
        {
            get
            {
                try
                {
                    // Enabled only for a pure codeplug document in an active window. Any exception
                    // raised while querying the workbench disables the command instead of
                    // propagating.
                    if(WorkbenchSingleton.Workbench.ActiveChildWindow != null && WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() != null && WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    return false;
                }
            }
        }

        private void ChangeRadioPasswordByMode(IDLDocument doc)
        {

            // The using block disposes the form only after its DialogResult and entered password
            // have been read below.
            using (ChangePasswordForm changePasswordForm = new ChangePasswordForm())
            {
                if(!CpaClass.ISEP(doc) && !CpaClass.IsHaveLegacyPassword(doc))
                {
                    //If no password is set, there is no old password.
                    changePasswordForm.HideOldPasswordInput();
                }
                else
                {
                    //If a password is set, hide the old password hint.
                    changePasswordForm.HideOldPasswordHint();
                }

                //Just display the form, and get the result.
                changePasswordForm.ShowDialog();

                //If user clicks the ok button, it should get the password and protect mode.
                if (changePasswordForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // btnOK_Click assigns PasswordStr on every path that sets OK, so it is null
                    // here only when the new-password text itself was null.
                    if(changePasswordForm.PasswordStr != null)
                    {
                        //Configure the fields according to the password and protect mode.
                        CpaClass.SrpByMode(doc, changePasswordForm.PasswordStr, changePasswordForm.pFlag, changePasswordForm.MixedProtectionMode);
                        // SetModifyFlag flags the document as changed after SrpByMode has
                        // rewritten its protection fields.
                        doc.SetModifyFlag();
                    }
                    else
                    {
                        //This state should not be occured.
                        //Old password is correct, but doest not enter a new password.
                        CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_InputCPPassword_InvalidPassoword"));
                        cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }

            }

        }

    }


    /// <summary>
    /// Dispay a change password form.
    /// </summary>
    public class ChangePasswordForm : SetPasswordVirtualForm
    {
        /// <summary>
        /// Created once in the constructor and bound to this form with a help keyword.
        /// </summary>
        BELVEVEXHelpProviderCps helpProvider = null;

        //ChangeCPPassword section.
        private const string FUNCTIONAL_BASIC_SECTION = "FUNCTIONAL_BASIC_SECTION";
        /// <summary>
        /// Option key under FUNCTIONAL_BASIC_SECTION. It holds the last accepted mixed protection
        /// mode as an enum name.
        /// </summary>
        private const string MIXED_MODE_PROTECTION = "MIXED_MODE_PROTECTION";

        /// <summary>
        /// Stays null until btnOK_Click accepts the input. The command reads it through
        /// PasswordStr.
        /// </summary>
        private string _passwordStr = null;

        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// InitializeComponent runs first so the base controls exist. The stored mixed protection
        /// mode is loaded last, so the dialog opens with the previously saved choice preselected.
        /// </summary>
        public ChangePasswordForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Configure help info
            if (this.helpProvider == null)
            {
                this.helpProvider = new BELVEVEXHelpProviderCps();
                helpProvider.SetHelpKeyword(this, "app0012001");
            }

            //set resource
            this.Text = ResourceServiceSingleton.LanguageResource()?.GetString("__Functional_ChangeCPPassword_Title");
            System.Drawing.Icon formIcom = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = formIcom;

            //Retrieve the protect mode from the options database.
            RetrieveMixModeProtection();
        }
      
        /// <summary>
        /// Warns about a wrong old password and returns focus to the old-password box. The dialog
        /// stays open, so the user can retype.
        /// </summary>
        private void ShowPasswordIncorrectMsg()
        {
            CMsgDialog Msg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_ChangeCPPassword_PasswordIsNotCorrect"));
            Msg.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                     System.Windows.Forms.MessageBoxButtons.OK,
                     System.Windows.Forms.MessageBoxIcon.Warning);

            SetRadioPasswordControl.SetFocusOnTextBoxOldPasswordControl();
        }

        /// <summary>
        /// Decrypts the stored cpp bytes and fails only when they decode to a non-empty value that
        /// differs from the entered old password. An empty or null decoded value accepts any entry.
        /// The field must be non-null and hold a byte array, or the access or cast throws.
        /// </summary>
        private bool ValidLegacyPassword(IField field)
        {
            string cpp = CpaClass.Decrypt((byte[])field.CPValue);
            if(!string.IsNullOrEmpty(cpp) && cpp != this.OldCodeplugPassword )
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Fails only when both checks reject: CpaClass.Iep on the factory1 bytes, and CpaClass.Vp
        /// on the entered old password. Either one accepting is enough.
        /// </summary>
        private bool ValidEnhancedPassword(IDLDocument doc, IField field)
        {
            //User ISEP check, or old password check.
            if (!CpaClass.Iep((byte[])field.CPValue) && !CpaClass.Vp(doc, this.OldCodeplugPassword))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The checks run in a fixed order, and every failure returns without setting DialogResult,
        /// so the modal dialog stays open for correction. Each accepting path does the same three
        /// steps: keep the new password, persist the mixed mode, and set DialogResult to OK, which
        /// closes the dialog.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // Check input.
            string newPassword = this.TextBoxNewPassword;
            string confirmNewPassword = this.TextBoxConfirmNewPassword;

            // The protection-scope check applies only when a new password was typed. An empty new
            // password skips it.
            if (SetRadioPasswordControl.IsAdvancedModeInproperSet && !string.IsNullOrEmpty(newPassword))
            {
                //One type of protection scope has to be selected.
                CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_ChangeRadioassword_Select_ProtectionScope"));
                cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                return;
            }

            // This is compared before any document access, so a mismatch is reported even when
            // there is no active document.
            if (newPassword != confirmNewPassword)
            {
                CMsgDialog cMsgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_ChangeCPPassword_NewPassword_NotMatch"));
                cMsgDialog.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                SetRadioPasswordControl.SetFocusOnTextBoxNewPasswordControl();
                return;
            }

            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            if (doc == null)
            {
                return;
            }

            //if it is in lab mode,it does not need to check any password
            if (TetraCPSRolesManagerSingleton.IsInRole("Lab"))
            {
                _passwordStr = newPassword;
                // The mode is saved at acceptance time, before the calling command applies the
                // password to the document.
                StoreMixProtectionMode();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }

            // Both fields are fetched up front. ISEP is tested before the legacy check, so a
            // document that also reports a legacy password is validated only against factory1. The
            // cpp field is used only in the legacy branch.
            IField enhancedPassword = doc.Root.GetField("/cp_all_t/cp_root_block/root_data/cpp");
            IField factory1 = doc.Root.GetField("/cp_all_t/cp_root_block/root_data/factory1");

            //A stronger password feature enabled.
            if (CpaClass.ISEP(doc))
            {
                //Validate the old password.                
                if (!ValidEnhancedPassword(doc, factory1))
                {
                    ShowPasswordIncorrectMsg();
                    return;
                }

                //Keep the password for later use.
                _passwordStr = newPassword;
                StoreMixProtectionMode();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }


            //HaveLegacyPassword
            if (CpaClass.IsHaveLegacyPassword(doc))
            {
                //Validate the old password.
                if (!ValidLegacyPassword(enhancedPassword))
                {
                    ShowPasswordIncorrectMsg();
                    return;
                }

                //Keep the password for later use.
                _passwordStr = newPassword;
                StoreMixProtectionMode();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;                
            }

            
            //Radio does not enabled password protection.
            //It does not need to validat the password.            
            _passwordStr = newPassword;
            StoreMixProtectionMode();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        public string PasswordStr
        {
            get
            {
                return _passwordStr;
            }
        }

        public void HideOldPasswordInput()
        {
            this.SetRadioPasswordControl.OldPasswordInputVisibility = false;
        }

        public void HideOldPasswordHint()
        {
           this.SetRadioPasswordControl.OldPasswordHintVisibility = false;
        }

        private void RetrieveMixModeProtection()
        {
            MixedProtectionMode pType;
            string mixedMode = OptionsDatabaseSingleton.Instance.GetValue(FUNCTIONAL_BASIC_SECTION, MIXED_MODE_PROTECTION);

            // A missing or unrecognized stored value makes Enum.TryParse return false and falls
            // back to Level1. StoreMixProtectionMode writes the enum name, so a value saved there
            // parses back to the same member.
            if(Enum.TryParse(mixedMode, out pType))
            {
                this.MixedProtectionMode = pType;
            }
            else
            {
                //Default, this === MixedProtectionMode.Level1;
                this.MixedProtectionMode = MixedProtectionMode.Level1;
            }
        }

        private void StoreMixProtectionMode()
        {
            // Save writes the options database right away instead of leaving the change pending.
            OptionsDatabaseSingleton.Instance.SetValue(FUNCTIONAL_BASIC_SECTION, MIXED_MODE_PROTECTION, this.MixedProtectionMode.ToString());
            OptionsDatabaseSingleton.Instance.Save();
        }

        #region Remove the no user control code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChangePasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(504, 211);
            this.Name = "ChangePasswordForm";
            this.Text = "Change Codeplug Password";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
