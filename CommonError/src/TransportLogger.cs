using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Pritatro.Common.CustomException
{
    /// <summary>
    /// Logs radio transport events per device path to "Logs/yyyy-MM-dd/Transport.log" beside this
    /// assembly (the day folders of the other logs). A failure to write never reaches the caller.
    /// </summary>
    public static class TransportLogger
    {
        private static readonly object fileLock = new object();

        /// <summary>Folder of the log files.</summary>
        public static string LogDirectory
        {
            get { return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Logs"); }
        }

        public static void Error(Exception exception, string devicePath, string message)
        {
            Write("ERROR", devicePath, message + Environment.NewLine + exception);
        }

        public static void WriteInfo(string devicePath, string message)
        {
            Write("INFO", devicePath, message);
        }

        private static void Write(string level, string devicePath, string message)
        {
            try
            {
                lock (fileLock)
                {
                    string folder = Path.Combine(LogDirectory, DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    Directory.CreateDirectory(folder);
                    string file = Path.Combine(folder, "Transport.log");
                    File.AppendAllText(file, DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " [" + level + "] [" + devicePath + "] " + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
