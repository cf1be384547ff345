/*
 * Provides a modal dialog for setting a radio password on top of the shared password form. The
 * constructor sets the help keyword, localized title and icon, then restores the last mixed
 * protection mode from the options database. On OK, the handler rejects the input if the two
 * passwords differ, if a non-empty password comes with an improper advanced-mode scope, or if a
 * user in neither the Lab nor the Depot role gives no new password while no old password exists.
 * Only after these checks pass does it save the protection mode and close with OK.
 */
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.UserOptions;

namespace Tetra.RadioOperation.SetRadioPassword
{
    public class SetRadioPasswordSingleForm : SetPasswordVirtualForm
    {
        private BELVEVEXHelpProviderCps helpProvider;

        /// <summary>
        /// Section and key pair shared by RetrieveMixModeProtection and StoreMixProtectionMode, so
        /// the value saved on OK is the one read back the next time the form opens.
        /// </summary>
        private const string RADIO_OPERATION_SECTION = "RADIO_OPERATION_SECTION";
        private const string MIXED_MODE_PROTECTION = "MIXED_MODE_PROTECTION";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region   Public method used for open form.
        public SetRadioPasswordSingleForm()
        {
            InitializeComponent();
            // The designer code never assigns helpProvider, so after InitializeComponent this
            // creates the provider and binds the help keyword to the form itself.
            if (helpProvider == null)
            {
                helpProvider = new BELVEVEXHelpProviderCps();
                this.helpProvider.SetHelpKeyword( this, "app0035004");
            }

            this.Text = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource()?.GetString("__RadioOperation_SetPassword_Dlg_Title");

            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = icon;

            // Runs after InitializeComponent so a persisted mode replaces the designer and base
            // defaults.
            RetrieveMixModeProtection();
       }

        #endregion

        #region  Private method
        protected override void btnOK_Click(object sender, EventArgs e)
        {   
            String newPassword = TextBoxNewPassword;
            String confirmPassword = TextBoxConfirmNewPassword;
            // Ordinal comparison, so a difference in case or whitespace counts as a mismatch. Two
            // empty fields count as equal and pass.
            if (newPassword != confirmPassword)
            {
                MessageBoxButtons MsgBtn = MessageBoxButtons.OK;
                MessageBoxIcon MsgIcon = MessageBoxIcon.Warning;
                new CMsgDialog(BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString(
                    "__Functional_ChangeCPPassword_NewPassword_NotMatch"), Array.Empty<string>())
                    .Show(WorkbenchSingleton.Workbench as IWin32Window, MsgBtn, MsgIcon);
                this.SetRadioPasswordControl.SetFocusOnTextBoxNewPasswordControl();
                return;
            }

            // An empty new password skips the protection scope check entirely.
            if (!string.IsNullOrEmpty(newPassword) && 
                this.SetRadioPasswordControl.IsAdvancedModeInproperSet)
            {
                //please choose at least one protection scope
                MessageBoxButtons MsgBtn = MessageBoxButtons.OK;
                MessageBoxIcon MsgIcon = MessageBoxIcon.Warning;
                new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(
                    "__Functional_ChangeRadioassword_Select_ProtectionScope"), Array.Empty<string>())
                    .Show(WorkbenchSingleton.Workbench as IWin32Window, MsgBtn, MsgIcon);
                return;
            }
            // Lab and Depot roles may confirm with both passwords empty. Other users are stopped
            // when there is neither a new password nor an existing one.
            if (!TetraCPSRolesManagerSingleton.IsInRole("Lab") && !TetraCPSRolesManagerSingleton.IsInRole("Depot"))
            {
                if (string.IsNullOrEmpty(newPassword) &&
                    string.IsNullOrEmpty(OldCodeplugPassword))
                {
                    new CMsgDialog(ResourceServiceSingleton.LanguageResource().
                        GetString("__Functional_ChangeCPPassword_CustomCpsHaventSetAnyPassword"), Array.Empty<string>())
                        .Show(WorkbenchSingleton.Workbench as IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.SetRadioPasswordControl.SetFocusOnTextBoxNewPasswordControl();
                    return;
                }
            }

            // Saved only once every check has passed, so a rejected attempt leaves the stored
            // option unchanged.
            StoreMixProtectionMode();

            // Setting DialogResult closes a modal dialog. Each early return above leaves the
            // dialog open so the user can correct the input.
            this.DialogResult = DialogResult.OK;
        }

        private void RetrieveMixModeProtection()
        {
            string value = OptionsDatabaseSingleton.Instance.GetValue(RADIO_OPERATION_SECTION, MIXED_MODE_PROTECTION);
            MixedProtectionMode mode = default(MixedProtectionMode);
            // If the key is missing or its text does not parse, the form keeps its current
            // MixedProtectionMode. TryParse also accepts numeric strings.
            if (Enum.TryParse<MixedProtectionMode>(value, out mode))
            {
                this.MixedProtectionMode = mode;
            }
        }

        private void StoreMixProtectionMode()
        {
            // ToString writes the enum member name, which Enum.TryParse in
            // RetrieveMixModeProtection reads back.
            OptionsDatabaseSingleton.Instance.SetValue(RADIO_OPERATION_SECTION, MIXED_MODE_PROTECTION, this.MixedProtectionMode.ToString());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, not from the finalizer path.
            if (disposing && (components != null))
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
            // SetRadioPasswordSingleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(650, 168);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(762, 367);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(562, 167);
            this.Name = "SetRadioPasswordSingleForm";
            this.Text = "SetPasswordVirtualForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
