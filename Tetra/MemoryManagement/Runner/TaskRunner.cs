using System;

namespace Tetra.MemoryManagement.Runner
{
    /// <summary>
    /// Holds the scheduler's resources for one radio operation: WaitForResources blocks until
    /// the scheduler grants them, Dispose gives them back.
    /// </summary>
    public class TaskRunner : IDisposable
    {
        private readonly SchedulerSingleton _scheduler;
        private readonly int _operations;
        private bool _acquired;

        /// <param name="cpuId">the radio the operation works on</param>
        /// <param name="operations">the operation-type flags (BELVEVEX.UiCommon.OperationType)</param>
        /// <param name="scheduler">the scheduler that grants the resources</param>
        public TaskRunner(string cpuId, int operations, SchedulerSingleton scheduler)
        {
            if (scheduler == null)
            {
                throw new ArgumentNullException("scheduler");
            }
            CpuId = cpuId;
            _operations = operations;
            _scheduler = scheduler;
        }

        /// <param name="cpuId">the radio the operation works on</param>
        /// <param name="operations">the kinds of the operation</param>
        /// <param name="scheduler">the scheduler that grants the resources</param>
        public TaskRunner(string cpuId, BELVEVEX.UiCommon.OperationType operations, SchedulerSingleton scheduler)
            : this(cpuId, (int)operations, scheduler)
        {
        }

        public string CpuId { get; private set; }

        public void WaitForResources()
        {
            if (!_acquired)
            {
                _scheduler.Acquire(_operations);
                _acquired = true;
            }
        }

        public void Dispose()
        {
            if (_acquired)
            {
                _acquired = false;
                _scheduler.Release(_operations);
            }
        }
    }
}
