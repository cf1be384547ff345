namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// A task started or completed.
    /// </summary>
    public delegate void TaskEventHandler(ITask task);
}
