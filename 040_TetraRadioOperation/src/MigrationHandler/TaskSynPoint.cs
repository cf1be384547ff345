using System;
using System.Collections.Generic;
using System.Threading;

namespace Tetra.RadioOperation.MigrationHandler
{
    /// <summary>
    /// A meet point of the tasks that work on the units of one mobile radio at the same time:
    /// ConditionArrive blocks each task until the expected number of units arrived.
    /// </summary>
    public class TaskSynPoint
    {
        /// <summary>Longest wait of one task at a meet point.</summary>
        public static readonly TimeSpan MaxWait = TimeSpan.FromMinutes(10);

        private readonly object _lock = new object();
        private readonly HashSet<string> _arrived = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly int _synNumber;

        public TaskSynPoint(string name, int synNumber)
        {
            Name = name;
            _synNumber = Math.Max(1, synNumber);
        }

        public string Name { get; private set; }

        /// <summary>True once the unit of this CPU ID arrived.</summary>
        public bool IsConditionArrived(string cpuId)
        {
            lock (_lock)
            {
                return _arrived.Contains(cpuId);
            }
        }

        /// <summary>True once all expected units arrived.</summary>
        public bool AllArrived
        {
            get
            {
                lock (_lock)
                {
                    return _arrived.Count >= _synNumber;
                }
            }
        }

        /// <summary>
        /// Marks the unit as arrived and waits until all expected units arrived. Throws a
        /// TimeoutException when they do not arrive within MaxWait.
        /// </summary>
        public void ConditionArrive(string cpuId)
        {
            DateTime deadline = DateTime.UtcNow + MaxWait;
            lock (_lock)
            {
                _arrived.Add(cpuId ?? string.Empty);
                Monitor.PulseAll(_lock);
                while (_arrived.Count < _synNumber)
                {
                    TimeSpan left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                    {
                        throw new TimeoutException("The other units did not reach the meet point " + Name + ".");
                    }
                    Monitor.Wait(_lock, left);
                }
            }
        }
    }
}
