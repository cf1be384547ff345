using System;
using System.Collections.Generic;

namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// Synchronisation of the tasks that run together on the parts of one radio (same unique
    /// location): how many tasks take part, their named meet points and the reboot requests.
    /// Setting the number of tasks starts a new round for the location.
    /// </summary>
    public static class TaskSyn
    {
        #region Fields

        private static readonly object _lock = new object();
        private static readonly Dictionary<string, int> _synNumbers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, Dictionary<string, TaskSynPoint>> _meetPoints =
            new Dictionary<string, Dictionary<string, TaskSynPoint>>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, HashSet<string>> _reboots = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Public Methods

        /// <summary>Sets how many tasks run together on the location and drops its earlier meet points and reboot requests.</summary>
        public static void SetSynNumber(string uniqueLocation, int synNumber)
        {
            lock (_lock)
            {
                _synNumbers[Key(uniqueLocation)] = synNumber;
                _meetPoints.Remove(Key(uniqueLocation));
                _reboots.Remove(Key(uniqueLocation));
            }
        }

        /// <summary>How many tasks run together on the location; 0 when none was set.</summary>
        public static int GetSynNumber(string uniqueLocation)
        {
            lock (_lock)
            {
                int number;
                return _synNumbers.TryGetValue(Key(uniqueLocation), out number) ? number : 0;
            }
        }

        /// <summary>
        /// The named meet point of the location; created for the location's number of tasks (at
        /// least one) when createIfNotExist, else null when it does not exist yet.
        /// </summary>
        public static TaskSynPoint GetMeetPoint(string uniqueLocation, string meetPointName, bool createIfNotExist)
        {
            lock (_lock)
            {
                Dictionary<string, TaskSynPoint> points;
                if (!_meetPoints.TryGetValue(Key(uniqueLocation), out points))
                {
                    if (!createIfNotExist) return null;
                    points = new Dictionary<string, TaskSynPoint>(StringComparer.OrdinalIgnoreCase);
                    _meetPoints.Add(Key(uniqueLocation), points);
                }
                TaskSynPoint point;
                if (!points.TryGetValue(meetPointName, out point) && createIfNotExist)
                {
                    point = new TaskSynPoint(meetPointName, Math.Max(1, GetSynNumber(uniqueLocation)));
                    points.Add(meetPointName, point);
                }
                return point;
            }
        }

        /// <summary>Records that the task of this CPU ID asks the location's radio to reboot.</summary>
        public static void SetReboot(string uniqueLocation, string cpuId)
        {
            lock (_lock)
            {
                HashSet<string> requests;
                if (!_reboots.TryGetValue(Key(uniqueLocation), out requests))
                {
                    requests = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    _reboots.Add(Key(uniqueLocation), requests);
                }
                requests.Add(cpuId ?? string.Empty);
            }
        }

        /// <summary>Whether any task of the location asked for a reboot.</summary>
        public static bool GetReboot(string uniqueLocation)
        {
            lock (_lock)
            {
                HashSet<string> requests;
                return _reboots.TryGetValue(Key(uniqueLocation), out requests) && requests.Count > 0;
            }
        }

        /// <summary>Withdraws the reboot request of the task of this CPU ID.</summary>
        public static void CleanReboot(string uniqueLocation, string cpuId)
        {
            lock (_lock)
            {
                HashSet<string> requests;
                if (_reboots.TryGetValue(Key(uniqueLocation), out requests))
                {
                    requests.Remove(cpuId ?? string.Empty);
                }
            }
        }

        #endregion

        #region Private

        private static string Key(string uniqueLocation)
        {
            return uniqueLocation ?? string.Empty;
        }

        #endregion
    }
}
