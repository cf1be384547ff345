using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Opens a prepared mail message (with its attachments) in the user's mail program, as an
    /// unsent draft the user reviews and sends from there.
    /// </summary>
    internal static class MailDraft
    {
        /// <summary>
        /// Writes <paramref name="message"/> as an .eml draft into a new temporary folder and opens it
        /// with the program registered for .eml files; throws when there is none.
        /// </summary>
        public static string Open(MailMessage message)
        {
            string folder = Path.Combine(Path.GetTempPath(), "CPS_MailDraft_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (SmtpClient client = new SmtpClient())
            {
                client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                client.PickupDirectoryLocation = folder;
                client.Send(message);
            }

            string eml = Directory.GetFiles(folder, "*.eml").Single();
            // Mail programs open a message marked unsent as a draft ready for sending.
            File.WriteAllText(eml, "X-Unsent: 1\r\n" + File.ReadAllText(eml));
            Process.Start(new ProcessStartInfo(eml) { UseShellExecute = true });
            return eml;
        }
    }
}
