using System;
using System.Drawing;
using System.Windows.Forms;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Extension.ButtonHandler
{
    /// <summary>
    /// Dialog for a write-only secret field (link key, PIN): the stored value is never shown; the
    /// new value is typed twice, hidden, and written to the field only when both entries match and
    /// the field accepts it.
    /// </summary>
    public class FieldWriteOnlyDlg : Form
    {
        #region Fields
        private readonly IStrField field;
        private readonly TextBox txtValue = new TextBox();
        private readonly TextBox txtConfirm = new TextBox();
        private readonly Label lblMessage = new Label();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();
        #endregion

        public FieldWriteOnlyDlg(string title, IStrField field, GuiField guiField)
        {
            this.field = field;
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(320, 130);

            foreach (TextBox box in new[] { txtValue, txtConfirm })
            {
                box.Width = 296;
                box.Left = 12;
                box.UseSystemPasswordChar = HideCharacters;
                if (field != null && field.MaxLength > 0)
                {
                    box.MaxLength = field.MaxLength;
                }
            }
            txtValue.Top = 12;
            txtConfirm.Top = 40;
            lblMessage.SetBounds(12, 68, 296, 20);
            lblMessage.ForeColor = Color.Red;
            btnOk.Text = resource.GetString("__Common_Button_OK");
            btnOk.SetBounds(152, 94, 75, 24);
            btnOk.Click += OnOk;
            // A field the view does not let the user edit takes no new value.
            btnOk.Enabled = field != null && (guiField == null || guiField.Editable);
            btnCancel.Text = resource.GetString("__Cancel");
            btnCancel.SetBounds(233, 94, 75, 24);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtValue, txtConfirm, lblMessage, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>True when the typed characters are hidden.</summary>
        protected virtual bool HideCharacters
        {
            get { return true; }
        }

        /// <summary>
        /// Writes <paramref name="newValue"/> into the field when <paramref name="confirmation"/>
        /// matches and the field accepts it; otherwise returns the message key of the refusal.
        /// </summary>
        public string ApplyValue(string newValue, string confirmation)
        {
            if (newValue != confirmation)
            {
                return "__Functional_ChangeCPPassword_NewPassword_NotMatch";
            }
            string oldValue = field.Value;
            field.SetFieldValue(newValue);
            if (!field.Valid || field.Value != newValue)
            {
                field.SetFieldValueWithoutValidating(oldValue);
                return "__WarningMessage_InvalidStringForMask";
            }
            return null;
        }

        private void OnOk(object sender, EventArgs e)
        {
            string refusal = ApplyValue(txtValue.Text, txtConfirm.Text);
            if (refusal != null)
            {
                lblMessage.Text = ResourceServiceSingleton.LanguageResource().GetString(refusal);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
