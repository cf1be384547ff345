using System.ComponentModel;

namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// A background operation on one device, created by name through the task manager.
    /// </summary>
    public interface ITask
    {
        /// <summary>Name the task was created by, e.g. "read_task".</summary>
        string TaskID { get; }

        /// <summary>CPU ID of the radio the task works on.</summary>
        string CpuId { get; }

        TaskState State { get; }

        /// <summary>Hands the task its parameters; call before RunTaskAsync.</summary>
        void Init(params object[] args);

        /// <summary>Progress of the work; raised on the thread that started the task.</summary>
        event ProgressChangedEventHandler ProgressChanged;

        /// <summary>The task finished; raised on the thread that started the task. Result is the task's result.</summary>
        event RunWorkerCompletedEventHandler RunWorkerCompleted;

        event StateChangedEventHandler StateChanged;
    }
}
