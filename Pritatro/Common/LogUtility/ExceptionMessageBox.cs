using System.Drawing;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace Pritatro.Common.LogUtility
{
    /// <summary>
    /// Tells the user that a report could not be mailed and shows what to send by hand: the report
    /// file and the mail's recipients, subject and text (selectable, to copy). OK accepts; Cancel
    /// gives up.
    /// </summary>
    public class ExceptionMessageBox : Form
    {
        #region Constructors

        public ExceptionMessageBox(string message, string reportFile, MailMessage mail)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(480, 260);

            StringBuilder details = new StringBuilder();
            details.AppendLine(reportFile);
            if (mail != null)
            {
                details.AppendLine();
                details.AppendLine("To: " + mail.To);
                details.AppendLine("Subject: " + mail.Subject);
                details.AppendLine(mail.Body);
            }

            Label label = new Label { Text = message, Location = new Point(12, 12), Size = new Size(456, 40) };
            TextBox box = new TextBox
            {
                Text = details.ToString(),
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Location = new Point(12, 56),
                Size = new Size(456, 150)
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(300, 220) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(390, 220) };
            Controls.AddRange(new Control[] { label, box, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        #endregion
    }
}
