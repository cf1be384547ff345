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
            try
            {
                _failPoint = new MemoryFailPoint(sizeInMegabytes);
            }
            catch (NotImplementedException)
            {
                // Runtimes without MemoryFailPoint (Mono): a trial allocation of the size checks it.
                _failPoint = null;
                TrialAllocation(sizeInMegabytes);
            }
            if (old != null)
            {
                old.Dispose();
            }
        }

        private static void TrialAllocation(int sizeInMegabytes)
        {
            try
            {
                byte[] trial = new byte[(long)sizeInMegabytes << 20];
                GC.KeepAlive(trial);
            }
            catch (OutOfMemoryException ex)
            {
                throw new InsufficientMemoryException(sizeInMegabytes + " MB cannot be allocated.", ex);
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
