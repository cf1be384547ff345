using System.Collections.Generic;
using System.Threading;

namespace BELVEVEX.Base
{
    /// <summary>
    /// The running workbench and the start-up signals shared by the start, the splash and the
    /// AutoStart commands.
    /// </summary>
    public static class WorkbenchSingleton
    {
        #region Fields

        private static readonly ManualResetEvent workBenchLoadEvent = new ManualResetEvent(false);
        private static readonly ManualResetEvent splashClosedEvent = new ManualResetEvent(true);
        private static IWorkbench workbench;

        #endregion

        #region Properties

        /// <summary>The main window; null until the workbench starter has created it.</summary>
        public static IWorkbench Workbench
        {
            get { return workbench; }
            set
            {
                workbench = value;
                IsWorkbenchInitialized = value != null;
            }
        }

        /// <summary>True once the main window exists.</summary>
        public static bool IsWorkbenchInitialized { get; private set; }

        /// <summary>The command-line arguments the workbench acts on (without "-multi").</summary>
        public static List<string> Args { get; set; }

        /// <summary>True when the program runs as the iTM client (first argument "-itm").</summary>
        public static bool IsITMClient { get; set; }

        /// <summary>Set when the main window has loaded (or start-up gave up); waiters then go on.</summary>
        public static ManualResetEvent WorkBenchLoadEvent
        {
            get { return workBenchLoadEvent; }
        }

        /// <summary>Reset while the splash window is shown, set when it has closed.</summary>
        public static ManualResetEvent SplashClosedEvent
        {
            get { return splashClosedEvent; }
        }

        /// <summary>The same signal as <see cref="SplashClosedEvent"/> (name used by the start).</summary>
        public static ManualResetEvent SplashCloseEvent
        {
            get { return splashClosedEvent; }
        }

        #endregion
    }
}
