using System;

namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// The old and the new state of a task.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ITask task, TaskState oldState, TaskState newState)
        {
            Task = task;
            OldState = oldState;
            NewState = newState;
        }

        public ITask Task { get; private set; }

        public TaskState OldState { get; private set; }

        public TaskState NewState { get; private set; }
    }
}
