using System;

namespace Pritatro.Common.LogUtility
{
    /// <summary>
    /// A named logger; messages take composite-format arguments.
    /// </summary>
    public interface ILog
    {
        void Error(string format, params object[] args);

        void Error(Exception exception, string format, params object[] args);

        void Debug(string format, params object[] args);

        void UserOperation(string format, params object[] args);

        /// <summary>Logs a performance mark under a tag.</summary>
        void Performance(string tag, string format, params object[] args);

        /// <summary>Writes an exception as an event entry: an error with its type and message.</summary>
        void WriteEventEntry(Exception exception);

        /// <summary>Logs a performance mark: the tag alone.</summary>
        void Performance(string tag);
    }
}
