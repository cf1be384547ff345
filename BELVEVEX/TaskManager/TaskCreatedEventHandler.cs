namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// A task was created by the task manager.
    /// </summary>
    public delegate void TaskCreatedEventHandler(ITask task);
}
