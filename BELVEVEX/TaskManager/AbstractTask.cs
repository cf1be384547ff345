using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// Base of the tasks. The task manager calls ConnectRadio, then OnDoWork on a worker thread,
    /// then DisconnectRadio; back on the starting thread it calls OnRunWorkerCompleted, then
    /// TaskSuccessCompleteHandle on success, and raises RunWorkerCompleted (whether or not an
    /// override of OnRunWorkerCompleted calls the base).
    /// </summary>
    [Serializable]
    public abstract class AbstractTask : ITask, ISerializable
    {
        [NonSerialized]
        private BackgroundWorker _worker;
        private TaskState _state = TaskState.Created;

        [field: NonSerialized]
        public event ProgressChangedEventHandler ProgressChanged;

        [field: NonSerialized]
        public event RunWorkerCompletedEventHandler RunWorkerCompleted;

        [field: NonSerialized]
        public event StateChangedEventHandler StateChanged;

        protected AbstractTask()
        {
            Description = string.Empty;
            Warning = string.Empty;
        }

        protected AbstractTask(SerializationInfo info, StreamingContext context)
        {
            TaskID = info.GetString("TaskID");
            CpuId = info.GetString("CpuId");
            Description = info.GetString("Description");
            Warning = info.GetString("Warning");
        }

        #region ITask
        public string TaskID { get; internal set; }

        public string CpuId { get; internal set; }

        public TaskState State
        {
            get { return _state; }
        }

        public string Description { get; set; }

        public string Warning { get; set; }

        public virtual bool SupportCancellation
        {
            get { return false; }
        }

        /// <summary>Asks the work to stop: sets CancellationPending for OnDoWork to see.</summary>
        public virtual void Cancel()
        {
            CancellationPending = true;
            if (_worker != null && _worker.IsBusy && _worker.WorkerSupportsCancellation)
            {
                _worker.CancelAsync();
            }
        }

        public abstract void Init(params object[] args);
        #endregion

        #region Work
        /// <summary>Takes the task's radio; false fails the task before any work.</summary>
        public abstract bool ConnectRadio();

        /// <summary>Releases the task's radio; called after the work, also when it failed.</summary>
        public abstract void DisconnectRadio();

        /// <summary>The work, on a worker thread; sets e.Result, or e.Cancel when cancelled.</summary>
        public abstract void OnDoWork(DoWorkEventArgs e);

        /// <summary>Called after a successful run, before RunWorkerCompleted is raised.</summary>
        public abstract void TaskSuccessCompleteHandle();

        /// <summary>True when the task writes a codeplug to the radio.</summary>
        public abstract bool HasCodeplugWriteSection { get; }

        /// <summary>Runs on the starting thread when the work ended, before RunWorkerCompleted is raised.</summary>
        public virtual void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>Ends the task after OnRunWorkerCompleted: the success handling, then RunWorkerCompleted.</summary>
        internal void RaiseRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled)
            {
                TaskSuccessCompleteHandle();
            }
            RunWorkerCompletedEventHandler handler = RunWorkerCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public bool CancellationPending { get; set; }

        /// <summary>Reports progress (0..100); the event is raised on the starting thread.</summary>
        public void ReportProgress(int percentProgress)
        {
            ReportProgress(percentProgress, null);
        }

        public void ReportProgress(int percentProgress, object userState)
        {
            BackgroundWorker worker = _worker;
            if (worker != null && worker.IsBusy)
            {
                worker.ReportProgress(percentProgress, userState);
            }
            else
            {
                OnProgressChanged(new ProgressChangedEventArgs(percentProgress, userState));
            }
        }
        #endregion

        #region Codeplug
        /// <summary>True when the task's result is a codeplug document to open.</summary>
        public virtual bool SupportOpenCodeplug
        {
            get { return false; }
        }

        /// <summary>The codeplug document the task produced, if any.</summary>
        public virtual IDLDocument CodeplugDocument
        {
            get { return null; }
        }
        #endregion

        #region Task list columns
        public virtual string DevicePort { get; set; }
        public int ModelType { get; set; }
        public string SerialNumber { get; set; }
        public string TEI { get; set; }
        public string ISSI { get; set; }
        public string RadioVersion { get; set; }
        #endregion

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("TaskID", TaskID);
            info.AddValue("CpuId", CpuId);
            info.AddValue("Description", Description);
            info.AddValue("Warning", Warning);
        }

        #region Task manager
        internal void AttachWorker(BackgroundWorker worker)
        {
            _worker = worker;
            worker.ProgressChanged += (sender, e) => OnProgressChanged(e);
        }

        internal void SetState(TaskState state)
        {
            TaskState old = _state;
            _state = state;
            StateChangedEventHandler handler = StateChanged;
            if (old != state && handler != null)
            {
                handler(new StateChangedEventArgs(this, old, state));
            }
        }

        private void OnProgressChanged(ProgressChangedEventArgs e)
        {
            ProgressChangedEventHandler handler = ProgressChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
    }
}
