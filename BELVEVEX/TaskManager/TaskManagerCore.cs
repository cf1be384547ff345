/*
 * Creates tasks from the TaskCatalog, lists each one from creation until it completes, and runs
 * each on its own BackgroundWorker. Callers go CreateTask, then the task's Init, then
 * RunTaskAsync. The worker thread connects the radio, does the work and releases the radio;
 * Completed then sets the final state, unlists the task, runs its completion handling and raises
 * TaskCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// The task manager: creates tasks from the TaskCatalog and runs each on its own
    /// BackgroundWorker, so progress and completion come back on the thread that started it.
    /// </summary>
    public class TaskManagerCore : ITaskManager
    {
        /// <summary>
        /// Every access to this list takes a lock on it.
        /// </summary>
        private readonly List<ITask> _tasks = new List<ITask>();

        public event TaskCreatedEventHandler TaskCreated;
        public event TaskEventHandler TaskStarted;
        public event TaskEventHandler TaskCompleted;

        public ITask CreateTask(string taskId, string cpuId)
        {
            Type type = TaskCatalog.GetTaskType(taskId);
            if (type == null)
            {
                throw new ArgumentException("No task class is registered for task '" + taskId + "'.", "taskId");
            }
            // True lets a non-public parameterless constructor be used; the cast holds because
            // GetTaskType returns only concrete AbstractTask subclasses.
            AbstractTask task = (AbstractTask)Activator.CreateInstance(type, true);
            task.TaskID = taskId;
            task.CpuId = cpuId;
            // The task's description is the language string "__task_desc_" + task name, when there
            // is one; the stress tasks take their round count from it ("[100]") and show their
            // progress in it ("[1/100]").
            string descriptionKey = "__task_desc_" + taskId;
            string description = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString(descriptionKey);
            // A result equal to the key counts as no text: for "read_task", getting back
            // "__task_desc_read_task" gives an empty Description.
            task.Description = description == descriptionKey ? string.Empty : description;
            lock (_tasks)
            {
                // The task is listed before TaskCreated is raised, so handlers already find it in
                // Tasks.
                _tasks.Add(task);
            }
            TaskCreatedEventHandler handler = TaskCreated;
            if (handler != null)
            {
                handler(task);
            }
            return task;
        }

        public void RunTaskAsync(ITask task)
        {
            AbstractTask abstractTask = task as AbstractTask;
            if (abstractTask == null)
            {
                throw new ArgumentException("The task was not created by the task manager.", "task");
            }
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = abstractTask.SupportCancellation;
            // The worker is attached before the start, so ReportProgress from OnDoWork goes
            // through the worker instead of raising ProgressChanged on the worker thread.
            abstractTask.AttachWorker(worker);
            worker.DoWork += (sender, e) => DoWork(abstractTask, e);
            worker.RunWorkerCompleted += (sender, e) => Completed(abstractTask, worker, e);
            // Running is set before TaskStarted and before the start, so IsBusy is already true
            // for TaskStarted handlers.
            abstractTask.SetState(TaskState.Running);
            TaskEventHandler started = TaskStarted;
            if (started != null)
            {
                started(task);
            }
            worker.RunWorkerAsync();
        }

        public ITask[] Tasks
        {
            get
            {
                lock (_tasks)
                {
                    return _tasks.ToArray();
                }
            }
        }

        public bool IsBusy
        {
            get
            {
                lock (_tasks)
                {
                    return _tasks.Exists(t => t.State == TaskState.Running);
                }
            }
        }

        private static void DoWork(AbstractTask task, DoWorkEventArgs e)
        {
            if (!task.ConnectRadio())
            {
                // Thrown on the worker thread, this ends up as e.Error in Completed and sets the
                // state to Exception, and DisconnectRadio is not called.
                throw new InvalidOperationException("The radio " + task.CpuId + " is not available for task " + task.TaskID + ".");
            }
            try
            {
                task.OnDoWork(e);
            }
            finally
            {
                // This runs also when OnDoWork throws, and an exception thrown here replaces the
                // work's exception.
                task.DisconnectRadio();
            }
        }

        private void Completed(AbstractTask task, BackgroundWorker worker, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogManager.GetLogger("TaskManager_Logger").Error(e.Error, "Task {0} on {1} failed", task.TaskID, task.CpuId);
                task.SetState(TaskState.Exception);
            }
            else
            {
                task.SetState(e.Cancelled ? TaskState.Cancelled : TaskState.Completed);
            }
            // The task is unlisted before its callbacks run, so Tasks and IsBusy no longer count
            // it there.
            lock (_tasks)
            {
                _tasks.Remove(task);
            }
            // The finally block disposes the worker and raises TaskCompleted even when a
            // completion handler throws; that exception still goes on to the caller.
            try
            {
                task.OnRunWorkerCompleted(e);
                // This is called apart from OnRunWorkerCompleted, so the success handling and the
                // event happen even when an override skips the base.
                task.RaiseRunWorkerCompleted(e);
            }
            finally
            {
                worker.Dispose();
                TaskEventHandler completed = TaskCompleted;
                if (completed != null)
                {
                    completed(task);
                }
            }
        }
    }
}
