using System;
using System.Collections.Generic;
using System.Threading;

namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// A meet point of the tasks of one radio location: each task (by CPU ID) arrives once and
    /// waits there until the number of tasks the location was set up for have arrived.
    /// </summary>
    public class TaskSynPoint
    {
        #region Fields

        private readonly object _lock = new object();
        private readonly HashSet<string> _arrived = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly int _synNumber;

        #endregion

        #region Constructors

        /// <param name="name">Name of the meet point.</param>
        /// <param name="synNumber">Number of tasks that must arrive before any goes on.</param>
        public TaskSynPoint(string name, int synNumber)
        {
            Name = name;
            _synNumber = synNumber;
        }

        #endregion

        #region Properties

        public string Name { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>Marks the task of this CPU ID arrived and blocks until all tasks have arrived.</summary>
        public void ConditionArrive(string cpuId)
        {
            lock (_lock)
            {
                _arrived.Add(cpuId ?? string.Empty);
                Monitor.PulseAll(_lock);
                while (_arrived.Count < _synNumber)
                {
                    Monitor.Wait(_lock);
                }
            }
        }

        /// <summary>Whether the task of this CPU ID has arrived.</summary>
        public bool IsConditionArrived(string cpuId)
        {
            lock (_lock)
            {
                return _arrived.Contains(cpuId ?? string.Empty);
            }
        }

        #endregion
    }
}
