using System;

namespace Tetra.MemoryManagement.ManagedMemory
{
    /// <summary>
    /// A reservation of process memory for a memory-hungry operation (codeplug conversion).
    /// </summary>
    public interface IManagedMemoryObject : IDisposable
    {
        /// <summary>
        /// Makes sure that sizeInMegabytes more can be allocated; throws
        /// InsufficientMemoryException when it cannot. The reservation lasts until Dispose.
        /// </summary>
        void ReserveMemory(int sizeInMegabytes);
    }
}
