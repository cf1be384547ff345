namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// Creates tasks by name and runs them in the background.
    /// </summary>
    public interface ITaskManager
    {
        /// <summary>A new task of the class registered for taskId, for the radio cpuId.</summary>
        ITask CreateTask(string taskId, string cpuId);

        /// <summary>Runs the task on a worker thread; its events come back on the calling thread.</summary>
        void RunTaskAsync(ITask task);

        /// <summary>The tasks created and not yet completed.</summary>
        ITask[] Tasks { get; }

        /// <summary>True while any task is running.</summary>
        bool IsBusy { get; }

        event TaskCreatedEventHandler TaskCreated;

        event TaskEventHandler TaskStarted;

        event TaskEventHandler TaskCompleted;
    }
}
