using System;
using System.Runtime;

namespace Tetra.MemoryManagement.ManagedMemory
{
    /// <summary>Helpers of the managed memory management.</summary>
    public static class ManagedMemoryUtils
    {
        /// <summary>Frees what can be freed after a failure for lack of memory: a full, compacting collection.</summary>
        public static void PerformGarbageCollection()
        {
            GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
