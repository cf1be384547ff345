using System;
using System.Collections.Generic;
using System.Threading;

namespace Tetra.MemoryManagement
{
    /// <summary>
    /// Grants the resources of memory-hungry radio operations (reading a codeplug into a
    /// document, backups, ...). Each operation asks for a set of operation-type flags; at most
    /// MaxConcurrent holders of any one flag run at the same time, the others wait.
    /// </summary>
    public class SchedulerSingleton
    {
        private static readonly SchedulerSingleton _instance = new SchedulerSingleton();
        private readonly object _lock = new object();
        private readonly Dictionary<int, int> _running = new Dictionary<int, int>();

        public static SchedulerSingleton Instance
        {
            get { return _instance; }
        }

        private SchedulerSingleton()
        {
            MaxConcurrent = Math.Max(1, Environment.ProcessorCount / 2);
        }

        /// <summary>How many holders of one operation flag may run at once.</summary>
        public int MaxConcurrent { get; set; }

        private IEnumerable<int> Bits(int operations)
        {
            for (int bit = 1; bit != 0 && bit <= operations; bit <<= 1)
            {
                if ((operations & bit) != 0)
                {
                    yield return bit;
                }
            }
        }

        private bool CanRun(int operations)
        {
            foreach (int bit in Bits(operations))
            {
                int count;
                if (_running.TryGetValue(bit, out count) && count >= MaxConcurrent)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Waits until the operations may run and takes their resources.</summary>
        public void Acquire(int operations)
        {
            lock (_lock)
            {
                while (!CanRun(operations))
                {
                    Monitor.Wait(_lock);
                }
                foreach (int bit in Bits(operations))
                {
                    int count;
                    _running.TryGetValue(bit, out count);
                    _running[bit] = count + 1;
                }
            }
        }

        /// <summary>Gives back the resources of the operations.</summary>
        public void Release(int operations)
        {
            lock (_lock)
            {
                foreach (int bit in Bits(operations))
                {
                    int count;
                    if (_running.TryGetValue(bit, out count) && count > 0)
                    {
                        _running[bit] = count - 1;
                    }
                }
                Monitor.PulseAll(_lock);
            }
        }
    }
}
