using System;
using System.Drawing;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// The password entry shared by the codeplug and radio password dialogs: a prompt, a masked
    /// text box and the OK (authenticate) and Cancel buttons. OK raises
    /// <see cref="BtnOkClicked"/>, so the hosting dialog decides whether the password passes;
    /// Cancel closes the hosting dialog with DialogResult.Cancel.
    /// </summary>
    public class InputPasswordControl : UserControl
    {
        #region Fields

        private readonly Label labelPrompt;
        private readonly TextBox textBoxPassword;
        private readonly Button buttonOk;
        private readonly Button buttonCancel;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the control with <paramref name="textToDisplay"/> as its prompt (e.g. "Enter the
        /// password of codeplug file a.cpe:").
        /// </summary>
        public InputPasswordControl(string textToDisplay)
        {
            IResourceService resource = ResourceServiceSingleton.LanguageResource();

            labelPrompt = new Label { AutoSize = true, MaximumSize = new Size(380, 0), Location = new Point(12, 12), Text = textToDisplay };
            textBoxPassword = new TextBox { UseSystemPasswordChar = true, Location = new Point(12, 40), Width = 380 };
            buttonOk = new Button { Text = resource.GetString("__Common_Button_OK"), Location = new Point(236, 72), Size = new Size(75, 25) };
            buttonCancel = new Button { Text = resource.GetString("__Functional_InputCPPassword_BtnCancel_Text"), Location = new Point(317, 72), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };

            buttonOk.Click += (sender, e) =>
            {
                EventHandler handler = BtnOkClicked;
                if (handler != null)
                {
                    handler(this, e);
                }
            };
            buttonCancel.Click += (sender, e) =>
            {
                Form host = FindForm();
                if (host != null)
                {
                    host.DialogResult = DialogResult.Cancel;
                    host.Close();
                }
            };

            SuspendLayout();
            Controls.Add(labelPrompt);
            Controls.Add(textBoxPassword);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            Size = new Size(404, 108);
            Dock = DockStyle.Fill;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Properties and events

        /// <summary>
        /// Raised when the user presses OK (or Enter, the host's AcceptButton).
        /// </summary>
        public event EventHandler BtnOkClicked;

        /// <summary>
        /// The OK button, for the host's AcceptButton.
        /// </summary>
        public Button BtnAuthenticate
        {
            get { return buttonOk; }
        }

        /// <summary>
        /// The password typed; setting it (e.g. to empty after a wrong entry) refocuses the box.
        /// </summary>
        public string PasswordStr
        {
            get { return textBoxPassword.Text; }
            set
            {
                textBoxPassword.Text = value ?? string.Empty;
                textBoxPassword.Focus();
            }
        }

        #endregion
    }
}
