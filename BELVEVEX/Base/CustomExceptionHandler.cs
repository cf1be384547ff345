using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.Base
{
    /// <summary>
    /// Reports an application error to the user: the text of its error ID in the UI language,
    /// with the exception's own message when the ID has no text.
    /// </summary>
    public static class CustomExceptionHandler
    {
        /// <summary>
        /// Message for the error: "&lt;text of the error ID&gt;" when the ID has a language string,
        /// otherwise the exception's message, followed by "(ID)" when an ID other than that message is given.
        /// </summary>
        public static string ComposeErrorMessage(CCustomException exception)
        {
            if (exception == null)
            {
                return string.Empty;
            }
            string errorID = exception.ErrorID;
            if (string.IsNullOrEmpty(errorID))
            {
                return exception.Message;
            }
            string text = ResourceServiceSingleton.LanguageResource().GetString(errorID);
            if (text == errorID)
            {
                text = exception.Message;
            }
            return text == errorID ? text : string.Format("{0} ({1})", text, errorID);
        }

        /// <summary>Logs the error with its inner exceptions and shows its message in an error dialog.</summary>
        public static void ProcessErroMsg(CCustomException exception)
        {
            if (exception == null)
            {
                return;
            }
            LogManager.GetLogger("Exp_Logger").Error(exception, "{0}: {1}", exception.ErrorID, exception.Message);
            string message = ComposeErrorMessage(exception);
            CMsgDialog dialog = new CMsgDialog(message);
            IWin32Window owner = WorkbenchSingleton.IsWorkbenchInitialized ? WorkbenchSingleton.Workbench : null;
            dialog.ShowWithSendmail(owner, MessageBoxIcon.Error);
        }
    }
}
