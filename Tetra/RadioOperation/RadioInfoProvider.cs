/*
 * Keeps one row per attached programmable radio for a selection dialog and keeps that set in step
 * with device attach and detach events. Each new row is initialised on a thread-pool worker while
 * a counter tracks how many are still running. Row property changes, finished initialisations and
 * device events are all posted to one synchronization context, so list changes and events happen
 * on that context's thread. The grid sees the plain list through the BindingSource and is re-read
 * with ResetBindings after each change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// The rows of a radio selection dialog: one T per attached programmable radio, each
    /// initialised on a worker thread. Rows follow attach and detach events; changes are posted
    /// to the thread that created the provider (the dialog's UI thread).
    /// </summary>
    public class RadioInfoProvider<T> : IDisposable where T : RadioInfoBase, new()
    {
        private readonly List<T> _radioInfoList = new List<T>();
        private SynchronizationContext _context;
        private BindingSource _bindingSource;
        private int _updating;
        private bool _disposed;

        /// <summary>Raised (on the creating thread) when a row finished initialising or rows came or went.</summary>
        public event EventHandler<EventArgs> UpdateStatusChanged;

        /// <summary>Raised (on the creating thread) when a property of a row changed.</summary>
        public event RadioInfoPropertyChangedEventHandler RadioInfoPropertyChanged;

        public RadioInfoProvider()
        {
            // Without a current context, the base SynchronizationContext posts to the thread pool,
            // so callbacks would not run on a UI thread until BindingSource supplies one.
            _context = SynchronizationContext.Current ?? new SynchronizationContext();
            foreach (CpsDeviceInfoEventArgs info in DeviceManagerSingleton.Instance.GetDeviceInfoList())
            {
                if (info.ProgrammableDevice)
                {
                    // AddRadio skips CPU ids that are already present, so a radio reported again
                    // by a later attach event gets no second row.
                    AddRadio(info.CpuID);
                }
            }
            DeviceManagerSingleton.Instance.DeviceChangedEvent += OnDeviceChanged;
        }

        /// <summary>The rows, in attach order.</summary>
        public ReadOnlyCollection<T> RadioInfoList
        {
            // The wrapper reads the live list, so later adds and removes show through it.
            get { return _radioInfoList.AsReadOnly(); }
        }

        /// <summary>True while any row is initialising.</summary>
        public bool IsUpdating
        {
            get { return _updating > 0; }
        }

        /// <summary>The binding source of the dialog's grid; its data source becomes the rows.</summary>
        public BindingSource BindingSource
        {
            get { return _bindingSource; }
            set
            {
                _bindingSource = value;
                // The dialog sets its binding source after creating its controls, so the UI
                // thread's context is in place by now.
                if (SynchronizationContext.Current != null)
                {
                    _context = SynchronizationContext.Current;
                }
                if (_bindingSource != null)
                {
                    // A List<T> raises no change notifications, so rows added or removed later
                    // appear in the grid only after RefreshBinding.
                    _bindingSource.DataSource = _radioInfoList;
                }
            }
        }

        /// <summary>Ticks every applicable row that is not initialising.</summary>
        public void SelectAllRadios()
        {
            foreach (T item in _radioInfoList)
            {
                // Setting IsSelected raises PropertyChanged, which OnItemPropertyChanged forwards
                // through a post.
                if (!item.IsUpdating && item.Applicable)
                {
                    item.IsSelected = true;
                }
            }
            RefreshBinding();
        }

        public void UnselectAllRadios()
        {
            foreach (T item in _radioInfoList)
            {
                item.IsSelected = false;
            }
            RefreshBinding();
        }

        private void AddRadio(string cpuId)
        {
            if (string.IsNullOrEmpty(cpuId) || _radioInfoList.Exists(it => it.CPUID == cpuId))
            {
                return;
            }
            T item = new T();
            item.CPUID = cpuId;
            // The provider subscribes before initialisation starts, so the IsUpdating and ErrMsg
            // changes raised on the worker are forwarded.
            item.PropertyChanged += OnItemPropertyChanged;
            _radioInfoList.Add(item);
            // The counter is raised before queueing, so IsUpdating is already true when AddRadio
            // returns. The finally block lowers it even if Initialize throws.
            Interlocked.Increment(ref _updating);
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    item.Initialize();
                }
                finally
                {
                    Interlocked.Decrement(ref _updating);
                    Post(RaiseUpdateStatusChanged);
                }
            });
        }

        private void OnDeviceChanged(object sender, DeviceChangedEventArgs e)
        {
            if (e == null || e.HwInfoList == null)
            {
                return;
            }
            // The event arrives on an arbitrary thread; the list is changed only inside this
            // posted callback.
            Post(delegate
            {
                if (_disposed)
                {
                    return;
                }
                foreach (KeyValuePair<string, IHwProfile> hw in e.HwInfoList)
                {
                    if (e.AttachType == DeviceEventType.Attached)
                    {
                        // The event carries only hardware profiles, so programmability is read
                        // again from the device manager.
                        CpsDeviceInfoEventArgs info = DeviceManagerSingleton.Instance.GetDeviceInfo(hw.Key);
                        if (info != null && info.ProgrammableDevice)
                        {
                            AddRadio(hw.Key);
                        }
                    }
                    else
                    {
                        // Any event type other than Attached counts as a removal; unknown CPU ids
                        // are ignored.
                        T item = _radioInfoList.Find(it => it.CPUID == hw.Key);
                        if (item != null)
                        {
                            item.PropertyChanged -= OnItemPropertyChanged;
                            _radioInfoList.Remove(item);
                        }
                    }
                }
                RefreshBinding();
                RaiseUpdateStatusChanged();
            });
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            T item = sender as T;
            Post(delegate
            {
                // The index is taken when the post runs, so a row removed in the meantime gives -1
                // and raises no event.
                int index = _radioInfoList.IndexOf(item);
                RadioInfoPropertyChangedEventHandler handler = RadioInfoPropertyChanged;
                if (index >= 0 && handler != null && !_disposed)
                {
                    handler(this, new RadioInfoPropertyChangedEventArgs(item, e.PropertyName, index));
                }
            });
        }

        private void RefreshBinding()
        {
            if (_bindingSource != null)
            {
                _bindingSource.ResetBindings(false);
            }
        }

        private void RaiseUpdateStatusChanged()
        {
            EventHandler<EventArgs> handler = UpdateStatusChanged;
            // The grid is refreshed here only when someone listens, and nothing is raised after
            // Dispose.
            if (handler != null && !_disposed)
            {
                RefreshBinding();
                handler(this, EventArgs.Empty);
            }
        }

        private void Post(Action action)
        {
            // Post is asynchronous, so callers never wait for the context thread.
            _context.Post(delegate { action(); }, null);
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            // After this flag is set, callbacks still queued in the context find it and do
            // nothing.
            _disposed = true;
            DeviceManagerSingleton.Instance.DeviceChangedEvent -= OnDeviceChanged;
            foreach (T item in _radioInfoList)
            {
                item.PropertyChanged -= OnItemPropertyChanged;
            }
        }
    }
}
