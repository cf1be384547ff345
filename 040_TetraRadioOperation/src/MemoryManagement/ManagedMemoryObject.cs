using System;
using System.Runtime;

namespace Tetra.MemoryManagement.ManagedMemory
{
    /// <summary>
    /// Reserves memory through the runtime's MemoryFailPoint: the check fails with
    /// InsufficientMemoryException before the operation starts instead of out of memory in the
    /// middle of it.
    /// </summary>
    public class ManagedMemoryObject : IManagedMemoryObject
    {
        private MemoryFailPoint _failPoint;

        public void ReserveMemory(int sizeInMegabytes)
        {
            if (sizeInMegabytes <= 0)
            {
                throw new ArgumentOutOfRangeException("sizeInMegabytes");
            }
            MemoryFailPoint old = _failPoint;
            _failPoint = new MemoryFailPoint(sizeInMegabytes);
            if (old != null)
            {
                old.Dispose();
            }
        }

        public void Dispose()
        {
            if (_failPoint != null)
            {
                _failPoint.Dispose();
                _failPoint = null;
            }
        }
    }
}
