namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// Life cycle of a task.
    /// </summary>
    public enum TaskState
    {
        Created = 0,
        Running,
        Completed,
        Cancelled,
        /// <summary>The task failed (its radio could not be connected or its work threw).</summary>
        Exception,
    }
}
