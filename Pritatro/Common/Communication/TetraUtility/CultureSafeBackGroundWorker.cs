using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// A BackgroundWorker whose work runs in the culture and UI culture of the thread that started
    /// it, so texts and numbers of the work follow the program's language.
    /// </summary>
    public class CultureSafeBackGroundWorker : BackgroundWorker
    {
        private CultureInfo culture;
        private CultureInfo uiCulture;

        /// <summary>Starts the work with the argument in the caller's cultures.</summary>
        public new void RunWorkerAsync(object argument)
        {
            culture = Thread.CurrentThread.CurrentCulture;
            uiCulture = Thread.CurrentThread.CurrentUICulture;
            base.RunWorkerAsync(argument);
        }

        /// <summary>Starts the work in the caller's cultures.</summary>
        public new void RunWorkerAsync()
        {
            RunWorkerAsync(null);
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            if (culture != null)
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
            base.OnDoWork(e);
        }
    }
}
