namespace Tetra.RadioOperation.SetRadioPassword
{
    partial class SetRadioPasswordControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean all using resource.
        /// </summary>
        /// <param name="disposing">true if managed resource should be disposed，otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Method for Designer support - Do NOT modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRadioPasswordControl));
            this.protectionModeComboBox = new System.Windows.Forms.ComboBox();
            this.labelProtectionMode = new System.Windows.Forms.Label();
            this.labelOldPasswordHint = new System.Windows.Forms.Label();
            this.labelProtectionScope = new System.Windows.Forms.Label();
            this.checkBoxProtectCodeplug = new System.Windows.Forms.CheckBox();
            this.labelOldPassword = new System.Windows.Forms.Label();
            this.textBoxOldPassword = new System.Windows.Forms.TextBox();
            this.textBoxConfirmNewPassword = new System.Windows.Forms.TextBox();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.labelConfirmNewPassword = new System.Windows.Forms.Label();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.labelHintText = new System.Windows.Forms.Label();
            this.checkBoxProtectRadio = new System.Windows.Forms.CheckBox();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelPasswordMismatch = new System.Windows.Forms.Label();
            this.labelSelectOneMode = new System.Windows.Forms.Label();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // protectionModeComboBox
            // 
            resources.ApplyResources(this.protectionModeComboBox, "protectionModeComboBox");
            this.layoutPanel.SetColumnSpan(this.protectionModeComboBox, 2);
            this.protectionModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protectionModeComboBox.FormattingEnabled = true;
            this.protectionModeComboBox.Name = "protectionModeComboBox";
            this.protectionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.MixProtectionModeComboBox_SelectedIndexChanged);
            // 
            // labelProtectionMode
            // 
            resources.ApplyResources(this.labelProtectionMode, "labelProtectionMode");
            this.labelProtectionMode.Name = "labelProtectionMode";
            // 
            // labelOldPasswordHint
            // 
            resources.ApplyResources(this.labelOldPasswordHint, "labelOldPasswordHint");
            this.labelOldPasswordHint.Name = "labelOldPasswordHint";
            // 
            // labelProtectionScope
            // 
            resources.ApplyResources(this.labelProtectionScope, "labelProtectionScope");
            this.labelProtectionScope.Name = "labelProtectionScope";
            // 
            // checkBoxProtectCodeplug
            // 
            resources.ApplyResources(this.checkBoxProtectCodeplug, "checkBoxProtectCodeplug");
            this.checkBoxProtectCodeplug.Name = "checkBoxProtectCodeplug";
            this.checkBoxProtectCodeplug.UseVisualStyleBackColor = true;
            this.checkBoxProtectCodeplug.CheckedChanged += new System.EventHandler(this.checkBoxProtectCodeplug_CheckedChanged);
            // 
            // labelOldPassword
            // 
            resources.ApplyResources(this.labelOldPassword, "labelOldPassword");
            this.labelOldPassword.Name = "labelOldPassword";
            // 
            // textBoxOldPassword
            // 
            resources.ApplyResources(this.textBoxOldPassword, "textBoxOldPassword");
            this.layoutPanel.SetColumnSpan(this.textBoxOldPassword, 2);
            this.textBoxOldPassword.Name = "textBoxOldPassword";
            // 
            // textBoxConfirmNewPassword
            // 
            resources.ApplyResources(this.textBoxConfirmNewPassword, "textBoxConfirmNewPassword");
            this.layoutPanel.SetColumnSpan(this.textBoxConfirmNewPassword, 2);
            this.textBoxConfirmNewPassword.Name = "textBoxConfirmNewPassword";
            this.textBoxConfirmNewPassword.TextChanged += new System.EventHandler(this.textBoxConfirmNewPassword_TextChanged);
            // 
            // textBoxNewPassword
            // 
            resources.ApplyResources(this.textBoxNewPassword, "textBoxNewPassword");
            this.layoutPanel.SetColumnSpan(this.textBoxNewPassword, 2);
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.TextChanged += new System.EventHandler(this.textBoxNewPassword_TextChanged);
            // 
            // labelConfirmNewPassword
            // 
            resources.ApplyResources(this.labelConfirmNewPassword, "labelConfirmNewPassword");
            this.labelConfirmNewPassword.Name = "labelConfirmNewPassword";
            // 
            // labelNewPassword
            // 
            resources.ApplyResources(this.labelNewPassword, "labelNewPassword");
            this.labelNewPassword.Name = "labelNewPassword";
            // 
            // labelHintText
            // 
            resources.ApplyResources(this.labelHintText, "labelHintText");
            this.labelHintText.Name = "labelHintText";
            this.layoutPanel.SetRowSpan(this.labelHintText, 2);
            // 
            // checkBoxProtectRadio
            // 
            resources.ApplyResources(this.checkBoxProtectRadio, "checkBoxProtectRadio");
            this.layoutPanel.SetColumnSpan(this.checkBoxProtectRadio, 2);
            this.checkBoxProtectRadio.Name = "checkBoxProtectRadio";
            this.checkBoxProtectRadio.UseVisualStyleBackColor = true;
            this.checkBoxProtectRadio.CheckedChanged += new System.EventHandler(this.checkBoxProtectRadio_CheckedChanged);
            // 
            // layoutPanel
            // 
            resources.ApplyResources(this.layoutPanel, "layoutPanel");
            this.layoutPanel.Controls.Add(this.checkBoxProtectRadio, 1, 5);
            this.layoutPanel.Controls.Add(this.labelNewPassword, 0, 1);
            this.layoutPanel.Controls.Add(this.labelConfirmNewPassword, 0, 2);
            this.layoutPanel.Controls.Add(this.textBoxNewPassword, 1, 1);
            this.layoutPanel.Controls.Add(this.textBoxConfirmNewPassword, 1, 2);
            this.layoutPanel.Controls.Add(this.textBoxOldPassword, 1, 0);
            this.layoutPanel.Controls.Add(this.checkBoxProtectCodeplug, 3, 5);
            this.layoutPanel.Controls.Add(this.labelProtectionScope, 0, 5);
            this.layoutPanel.Controls.Add(this.labelOldPasswordHint, 3, 0);
            this.layoutPanel.Controls.Add(this.labelProtectionMode, 0, 4);
            this.layoutPanel.Controls.Add(this.protectionModeComboBox, 1, 4);
            this.layoutPanel.Controls.Add(this.labelHintText, 3, 1);
            this.layoutPanel.Controls.Add(this.labelOldPassword, 0, 0);
            this.layoutPanel.Controls.Add(this.labelPasswordMismatch, 1, 3);
            this.layoutPanel.Controls.Add(this.labelSelectOneMode, 1, 6);
            this.layoutPanel.Name = "layoutPanel";
            // 
            // labelPasswordMismatch
            // 
            resources.ApplyResources(this.labelPasswordMismatch, "labelPasswordMismatch");
            this.layoutPanel.SetColumnSpan(this.labelPasswordMismatch, 3);
            this.labelPasswordMismatch.ForeColor = System.Drawing.Color.Red;
            this.labelPasswordMismatch.Name = "labelPasswordMismatch";
            // 
            // labelSelectOneMode
            // 
            resources.ApplyResources(this.labelSelectOneMode, "labelSelectOneMode");
            this.layoutPanel.SetColumnSpan(this.labelSelectOneMode, 3);
            this.labelSelectOneMode.ForeColor = System.Drawing.Color.Red;
            this.labelSelectOneMode.Name = "labelSelectOneMode";
            // 
            // SetRadioPasswordControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "SetRadioPasswordControl";
            this.EnabledChanged += new System.EventHandler(this.SetRadioPasswordControl_EnabledChanged);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox protectionModeComboBox;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.CheckBox checkBoxProtectRadio;
        private System.Windows.Forms.Label labelHintText;
        private System.Windows.Forms.Label labelNewPassword;
        private System.Windows.Forms.Label labelConfirmNewPassword;
        private System.Windows.Forms.TextBox textBoxNewPassword;
        private System.Windows.Forms.TextBox textBoxConfirmNewPassword;
        private System.Windows.Forms.TextBox textBoxOldPassword;
        private System.Windows.Forms.Label labelOldPassword;
        private System.Windows.Forms.CheckBox checkBoxProtectCodeplug;
        private System.Windows.Forms.Label labelProtectionScope;
        private System.Windows.Forms.Label labelOldPasswordHint;
        private System.Windows.Forms.Label labelProtectionMode;
        private System.Windows.Forms.Label labelPasswordMismatch;
        private System.Windows.Forms.Label labelSelectOneMode;
    }
}
