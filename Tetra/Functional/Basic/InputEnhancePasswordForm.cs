/*
 * A fixed-size modal dialog that hosts an InputPasswordControl and checks the typed password
 * against the document when the control raises BtnOkClicked. The constructor builds the form, sets
 * its help keyword, icon and localized title, then wires that event and the Enter key. A rejected
 * or empty entry clears the field, shows a warning and keeps the dialog open. Any other close
 * becomes Cancel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using Tetra.Functional.Util;
using BELVEVEX.DL.Interface;
using BELVEVEX.Base;
using Tetra.Functional.Constants;

using BELVEVEX.Base;
using BELVEVEX.ResourceManager;

namespace Tetra.Functional.Basic
{
    public class InputEnhancePasswordForm : Form
    {
        BELVEVEXHelpProviderCps helpProvider = null;
        InputPasswordControl inputctrl = null;
        IDLDocument doc = null;
        private IContainer components = null;

        public InputEnhancePasswordForm(IDLDocument doc, string textToDisplay)
        {
            InitializeComponent();
            // The field starts null, so this branch runs on every construction.
            if(helpProvider == null)
            {
                helpProvider = new BELVEVEXHelpProviderCps();
                helpProvider.SetHelpKeyword(this, "app0015001");
            }
            System.Drawing.Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            Icon = icon;
            Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_InputCPPassword_Title");
            inputctrl = new InputPasswordControl(textToDisplay);

            this.doc = doc;
            this.Controls.Add(inputctrl);
            inputctrl.BtnOkClicked += new EventHandler(btnOk_Click);
            // Pressing Enter clicks the control's BtnAuthenticate button.
            this.AcceptButton = inputctrl.BtnAuthenticate;
        }

        /// <summary>
        /// Empty input short-circuits before CpaClass.Vp is called. On rejection DialogResult is
        /// left unset, so the dialog stays open for another try.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //validate the basic data first for InputPasswordControl
            if (string.IsNullOrEmpty(inputctrl.PasswordStr) || (!CpaClass.Vp(doc, inputctrl.PasswordStr)))
            {
                this.inputctrl.PasswordStr = string.Empty;
                CMsgDialog savemsg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_InputCPPassword_InvalidPassoword"));
                savemsg.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // OK must be set before Close so OnClosing skips its cancel branch.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Reached for every close except a successful check, such as the title-bar close
            // button. The close is never blocked because e.Cancel is not set.
            if (DialogResult != DialogResult.OK)
            {
                // A rejected attempt has already emptied the field, so this warning also shows
                // after one.
                if (string.IsNullOrEmpty(inputctrl.PasswordStr))
                {
                    CMsgDialog savemsg = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString("__Functional_InputCPPassword_NotInput"));
                    savemsg.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                DialogResult = DialogResult.Cancel;
            }
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // InputEnhancePasswordForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(413, 130);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputEnhancePasswordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "InputEnhancedPassword";
            this.ResumeLayout(false);
        }
    }
}
