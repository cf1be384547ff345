using System;

namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// Base of the objects through which tasks that run side by side on the parts of one radio
    /// wait for each other; disposing one releases every task blocked on it.
    /// </summary>
    public abstract class TaskSynchronizer : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Releases the waiting tasks and the wait handles (disposing) or only the waiters.</summary>
        protected abstract void Dispose(bool disposing);
    }
}
