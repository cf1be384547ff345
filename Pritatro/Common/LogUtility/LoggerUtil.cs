using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Pritatro.Common.LogUtility
{
    /// <summary>
    /// Time stamps for performance logging: a label set here starts a timer that a later
    /// <see cref="ILog.Performance"/> call with the same tag reads.
    /// </summary>
    public static class LoggerUtil
    {
        private static readonly Dictionary<string, Stopwatch> timeStamps = new Dictionary<string, Stopwatch>(StringComparer.Ordinal);

        /// <summary>Starts (or restarts) the timer of the label.</summary>
        public static void SetTimeStampLabel(string label)
        {
            lock (timeStamps)
            {
                timeStamps[label ?? string.Empty] = Stopwatch.StartNew();
            }
        }

        /// <summary>Milliseconds since the label was set, or -1 when it was never set.</summary>
        public static long GetElapsedMilliseconds(string label)
        {
            lock (timeStamps)
            {
                Stopwatch watch;
                return timeStamps.TryGetValue(label ?? string.Empty, out watch) ? watch.ElapsedMilliseconds : -1;
            }
        }
    }
}
