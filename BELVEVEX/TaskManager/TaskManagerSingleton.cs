/*
 * Holds one TaskManagerCore, created with the class, which every caller of TaskManager shares.
 */
namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// The process-wide task manager.
    /// </summary>
    public static class TaskManagerSingleton
    {
        private static readonly ITaskManager _taskManager = new TaskManagerCore();

        public static ITaskManager TaskManager
        {
            get { return _taskManager; }
        }
    }
}
