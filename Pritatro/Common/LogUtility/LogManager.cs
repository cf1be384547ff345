using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Pritatro.Common.LogUtility
{
    /// <summary>
    /// Hands out named loggers that write into a folder a day (yyyy-MM-dd) under the Logs folder
    /// beside the program.
    /// </summary>
    public static class LogManager
    {
        #region Fields

        private static readonly Dictionary<string, ILog> loggers = new Dictionary<string, ILog>(StringComparer.OrdinalIgnoreCase);
        private static string logDirectory;

        #endregion

        #region Properties

        /// <summary>Folder that holds the log files (Logs beside the program unless set).</summary>
        public static string LogDirectory
        {
            get
            {
                if (logDirectory == null)
                {
                    logDirectory = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Logs");
                }
                return logDirectory;
            }
            set { logDirectory = value; }
        }

        #endregion

        #region Methods

        /// <summary>Returns the logger of the given name, created on first use.</summary>
        public static ILog GetLogger(string name)
        {
            lock (loggers)
            {
                ILog logger;
                if (!loggers.TryGetValue(name, out logger))
                {
                    logger = new FileLog(name);
                    loggers.Add(name, logger);
                }
                return logger;
            }
        }

        #endregion
    }
}
