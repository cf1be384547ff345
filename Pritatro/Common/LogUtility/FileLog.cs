/*
 * Formats a message from a composite format and its arguments, then appends it as one line "time
 * [LEVEL] text" to a file named after the logger, in a folder for the current day under
 * LogManager.LogDirectory. The public methods only pick the level tag and build the text. All of
 * them end in Write, where one lock shared by every instance serializes the appends.
 */
using System;
using System.Globalization;
using System.IO;

namespace Pritatro.Common.LogUtility
{
    /// <summary>
    /// Logger writing to "Logs/yyyy-MM-dd/&lt;name&gt;.log" (a folder a day, as the issue report collects
    /// them); a failure to write never reaches the caller.
    /// </summary>
    internal class FileLog : ILog
    {
        /// <summary>
        /// Static, so no two FileLog writes run at once, whether they come from two loggers or two
        /// threads, even when they target the same file.
        /// </summary>
        private static readonly object fileLock = new object();

        public FileLog(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void Error(string format, params object[] args)
        {
            Write("ERROR", Format(format, args));
        }

        public void Error(Exception exception, string format, params object[] args)
        {
            Write("ERROR", Format(format, args) + Environment.NewLine + exception);
        }

        public void Debug(string format, params object[] args)
        {
            Write("DEBUG", Format(format, args));
        }

        public void UserOperation(string format, params object[] args)
        {
            Write("USER", Format(format, args));
        }

        public void Performance(string tag, string format, params object[] args)
        {
            long elapsed = LoggerUtil.GetElapsedMilliseconds(tag);
            // GetElapsedMilliseconds gives -1 for a tag never set through
            // LoggerUtil.SetTimeStampLabel, and then the line gets no time suffix; a tag set 250
            // ms earlier gives "tag text (250 ms)".
            Write("PERF", tag + " " + Format(format, args) + (elapsed >= 0 ? " (" + elapsed + " ms)" : string.Empty));
        }

        public void Performance(string tag)
        {
            Performance(tag, string.Empty);
        }

        public void WriteEventEntry(Exception exception)
        {
            Error(exception, "Event: {0}: {1}", exception.GetType().Name, exception.Message);
        }

        private static string Format(string format, object[] args)
        {
            if (format == null)
            {
                return string.Empty;
            }
            // Without arguments the text is written as it is, so braces in it are not read as
            // placeholders.
            if (args == null || args.Length == 0)
            {
                return format;
            }
            try
            {
                return string.Format(CultureInfo.InvariantCulture, format, args);
            }
            catch (FormatException)
            {
                // On a bad format the text is kept and the arguments follow it; "{0} of {1}" with
                // the single argument 3 gives "{0} of {1} 3".
                return format + " " + string.Join(" ", args);
            }
        }

        private void Write(string level, string message)
        {
            // Only I/O and access errors are dropped, and the line that could not be written is
            // lost.
            try
            {
                lock (fileLock)
                {
                    string folder = Path.Combine(LogManager.LogDirectory, DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    Directory.CreateDirectory(folder);
                    string file = Path.Combine(folder, Name + ".log");
                    File.AppendAllText(file, DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " [" + level + "] " + message + Environment.NewLine);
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
