using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.Base
{
    /// <summary>
    /// Message box of the program. The message is a language-string key (its text, formatted with
    /// the arguments, is shown) or a ready text (an unknown key shows as it is).
    /// </summary>
    public class CMsgDialog
    {
        #region Constants

        private const string CaptionKey = "__CPS_MessageBox_Caption";
        private const string SendMailQuestionKey = "__CPS_MessageBox_SendMail_Question";
        private const string OptionsGeneralSection = "OPTIONS_GENERAL_SECTION";
        private const string OptErrorLogMailSendTo = "OPT_ERRORLOG_MAIL_SEND_TO";

        /// <summary>Environment variable that sets <see cref="UnattendedResult"/> (e.g. "OK") for runs without a user.</summary>
        public const string UnattendedResultVariable = "CPS_UNATTENDED_DIALOG_RESULT";

        #endregion

        #region Fields

        private readonly string message;

        #endregion

        #region Constructors

        static CMsgDialog()
        {
            DialogResult result;
            string value = Environment.GetEnvironmentVariable(UnattendedResultVariable);
            if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, true, out result))
            {
                UnattendedResult = result;
            }
        }

        /// <summary>Message of the key (or the text itself), with "{0}", "{1}"… replaced by the arguments.</summary>
        public CMsgDialog(string messageId, params string[] args)
        {
            string text = ResourceServiceSingleton.LanguageResource().GetString(messageId ?? string.Empty);
            if (args != null && args.Length > 0)
            {
                try
                {
                    text = string.Format(CultureInfo.CurrentCulture, text, args);
                }
                catch (FormatException)
                {
                    text = text + " " + string.Join(" ", args);
                }
            }
            message = text;
        }

        #endregion

        #region Properties

        /// <summary>
        /// When set, dialogs are not shown: each is logged and answered with this result (unattended
        /// runs without a user).
        /// </summary>
        public static DialogResult? UnattendedResult { get; set; }

        #endregion

        #region Methods

        /// <summary>Shows the message and returns the button the user chose.</summary>
        public DialogResult Show(IWin32Window owner, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>Shows the message with the given default button and returns the button the user chose.</summary>
        public DialogResult Show(IWin32Window owner, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowText(owner, message, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Shows an error message and offers to mail it to the support address of the options
        /// (OPTIONS_GENERAL_SECTION/OPT_ERRORLOG_MAIL_SEND_TO) with the log folder named in the mail.
        /// </summary>
        public DialogResult ShowWithSendmail(IWin32Window owner, MessageBoxIcon icon)
        {
            string sendTo = OptionsDatabaseSingleton.Instance.GetValue(OptionsGeneralSection, OptErrorLogMailSendTo);
            if (string.IsNullOrEmpty(sendTo))
            {
                return ShowText(owner, message, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
            }
            string question = ResourceServiceSingleton.LanguageResource().GetString(SendMailQuestionKey);
            DialogResult result = ShowText(owner, message + Environment.NewLine + Environment.NewLine + question,
                                           MessageBoxButtons.YesNo, icon, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                string body = message + Environment.NewLine + "Logs: " + LogManager.LogDirectory;
                string mailTo = "mailto:" + sendTo.Replace(';', ',') + "?subject=" + Uri.EscapeDataString(GetCaption())
                                + "&body=" + Uri.EscapeDataString(body);
                try
                {
                    Process.Start(mailTo);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("Exp_Logger").Error(ex, "Starting the mail program failed");
                }
            }
            return result;
        }

        private static DialogResult ShowText(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            LogManager.GetLogger("GUI_Logger").UserOperation("Message [{0}]: {1}", icon, text);
            if (UnattendedResult.HasValue)
            {
                return UnattendedResult.Value;
            }
            MessageBoxOptions options = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft
                                            ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign
                                            : 0;
            return MessageBox.Show(owner, text, GetCaption(), buttons, icon, defaultButton, options);
        }

        private static string GetCaption()
        {
            return ResourceServiceSingleton.LanguageResource().GetString(CaptionKey);
        }

        #endregion
    }
}
