/*
 * Keeps one process-wide gateway radio and one send queue. SwitchOnGatewayMode records the CPU ID
 * and hands the connect, OtapListen and OtapAuthenticate steps to a thread-pool worker; SetState
 * reports each step to the callback given at switch-on. ScheduleSendOperation accepts operations
 * at any time, but SendQueued drains the queue only in GatewayRunning, so operations queued
 * earlier wait until authentication succeeds. Fields are read and written under _lock, while radio
 * calls and operation sends run outside it. SwitchOffGatewayMode stops listening, disconnects and
 * returns to NonGateway, and ChangeGateway is a switch-off followed by a new switch-on.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.SdsOtap.GatewayManager
{
    /// <summary>
    /// The SDS-OTAP gateway manager. Switching a radio on connects it through the device manager
    /// and makes it listen for OTAP traffic (IOtapGwRadio.OtapListen) on a worker thread; the
    /// connection is held until the gateway is switched off. A radio that cannot listen leaves
    /// the manager in the Error state. A listening radio that passes the OTAP authentication
    /// runs the gateway (GatewayRunning): registered send operations are then queued and sent
    /// one after the other through the radio on a worker thread.
    /// </summary>
    public class SdsOtapGwManagerSingleton : ISdsOtapGwManager
    {
        /// <summary>
        /// Created once at type initialization; with the constructor private, Instance is the only
        /// way to reach the manager.
        /// </summary>
        private static readonly SdsOtapGwManagerSingleton _instance = new SdsOtapGwManagerSingleton();

        /// <summary>Milliseconds to wait for the radio connection.</summary>
        private const int CONNECT_TIMEOUT = 10000;

        /// <summary>
        /// Guards every mutable field below; radio I/O and Send calls happen after it is released.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Set only once the radio listens, so it is null during the connect step of Establishing
        /// and after any failure.
        /// </summary>
        private IRadio _gwRadio;
        private string _gwCpuId;
        private SdsOtapGwRadioState _state = SdsOtapGwRadioState.NonGateway;
        /// <summary>
        /// Callback of the latest switch-on; it is never cleared, so that subscriber also hears
        /// Stopping and NonGateway.
        /// </summary>
        private Action<SdsOtapGwRadioState> _stateChanged;
        private readonly Dictionary<string, ISdsOtapSendOperation> _operations = new Dictionary<string, ISdsOtapSendOperation>();
        private readonly Queue<ISdsOtapSendOperation> _sendQueue = new Queue<ISdsOtapSendOperation>();
        /// <summary>
        /// True while one SendQueued loop is inside a Send; other loops see it and return, which
        /// keeps sends one at a time.
        /// </summary>
        private bool _sending;

        private static ILog Logger
        {
            get { return LogManager.GetLogger("TaskManager_Logger"); }
        }

        public static ISdsOtapGwManager Instance
        {
            get { return _instance; }
        }

        private SdsOtapGwManagerSingleton()
        {
        }

        public SdsOtapGwRadioState RadioState
        {
            get { return _state; }
        }

        public bool IsRadioInOtapGwMode(string cpuId)
        {
            lock (_lock)
            {
                // True in Establishing, Established, GatewayRunning and Stopping for the recorded
                // CPU ID; a null or empty ID never matches.
                return !string.IsNullOrEmpty(cpuId) && cpuId == _gwCpuId
                    && _state != SdsOtapGwRadioState.NonGateway && _state != SdsOtapGwRadioState.Error;
            }
        }

        public void SwitchOnGatewayMode(string cpuId, Action<SdsOtapGwRadioState> stateChanged)
        {
            lock (_lock)
            {
                // Switch-on is allowed only from NonGateway or Error, so a failed attempt can be
                // retried without switching off first.
                if (_state != SdsOtapGwRadioState.NonGateway && _state != SdsOtapGwRadioState.Error)
                {
                    throw new InvalidOperationException("A gateway radio is already active: " + _gwCpuId);
                }
                _gwCpuId = cpuId;
                _stateChanged = stateChanged;
                SetState(SdsOtapGwRadioState.Establishing);
            }
            // The delegate captures the CPU ID, so the worker connects the radio asked for even if
            // _gwCpuId changes later.
            ThreadPool.QueueUserWorkItem(delegate { Establish(cpuId); });
        }

        private void Establish(string cpuId)
        {
            IRadio radio = null;
            try
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(cpuId, CONNECT_TIMEOUT);
                if (radio == null)
                {
                    throw new InvalidOperationException("radio " + cpuId + " could not be connected");
                }
                // _gwRadio and Established are set only after OtapListen returns, so a listen
                // failure reaches the catch with the radio not yet published.
                radio.OtapListen();
                lock (_lock)
                {
                    _gwRadio = radio;
                    SetState(SdsOtapGwRadioState.Established);
                }
                // When authentication returns false the state stays Established and queued
                // operations keep waiting.
                if (radio.OtapAuthenticate())
                {
                    lock (_lock)
                    {
                        SetState(SdsOtapGwRadioState.GatewayRunning);
                    }
                    // Drains operations scheduled while the gateway was still being set up.
                    SendQueued();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "switching radio {0} to SDS-OTAP gateway mode failed", cpuId);
                // Only a radio that did connect is released; a null connect result or a connect
                // exception leaves nothing to disconnect.
                if (radio != null)
                {
                    DeviceManagerSingleton.Instance.DisconnectRadio(radio);
                }
                lock (_lock)
                {
                    SetState(SdsOtapGwRadioState.Error);
                }
            }
        }

        public void SwitchOffGatewayMode()
        {
            IRadio radio;
            lock (_lock)
            {
                radio = _gwRadio;
                // No connected radio (NonGateway, Error, or the connect step of Establishing):
                // only the CPU ID is dropped and NonGateway reported.
                if (radio == null)
                {
                    _gwCpuId = null;
                    SetState(SdsOtapGwRadioState.NonGateway);
                    return;
                }
                SetState(SdsOtapGwRadioState.Stopping);
            }
            try
            {
                // A failure here is logged; the finally block still disconnects the radio and
                // returns to NonGateway.
                radio.OtapStopListen();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "stopping the SDS-OTAP gateway radio {0} failed", radio.CpuID);
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
                lock (_lock)
                {
                    _gwRadio = null;
                    _gwCpuId = null;
                    SetState(SdsOtapGwRadioState.NonGateway);
                }
            }
        }

        public void ChangeGateway(string cpuId, Action<SdsOtapGwRadioState> stateChanged)
        {
            // SwitchOffGatewayMode always ends in NonGateway, so the switch-on that follows passes
            // its state check.
            SwitchOffGatewayMode();
            SwitchOnGatewayMode(cpuId, stateChanged);
        }

        public void ChangePort(string newPortName)
        {
            IRadio radio;
            lock (_lock)
            {
                radio = _gwRadio;
            }
            if (radio == null)
            {
                throw new InvalidOperationException("no SDS-OTAP gateway radio is active");
            }
            radio.OtapChangePort(newPortName);
        }

        public event EventHandler<SdsOtapGwOperationEventArgs> NewSendOperationEventHandler;

        public void RegisterNewSendOperation(ISdsOtapSendOperation operation)
        {
            lock (_lock)
            {
                // An Id already present is replaced by the new operation.
                _operations[operation.Id] = operation;
            }
            // Copied to a local before the null check and raised outside the lock.
            EventHandler<SdsOtapGwOperationEventArgs> handler = NewSendOperationEventHandler;
            if (handler != null)
            {
                handler(this, new SdsOtapGwOperationEventArgs(operation));
            }
        }

        public void ScheduleSendOperation(ISdsOtapSendOperation operation)
        {
            // Marked Scheduled before queueing; SetScheduled ignores operations already past
            // Scheduled, and Send then skips them.
            operation.SetScheduled(true);
            lock (_lock)
            {
                _sendQueue.Enqueue(operation);
            }
            // Every schedule starts a worker; if a send is running, this worker returns at once
            // and the running loop picks the item up.
            ThreadPool.QueueUserWorkItem(delegate { SendQueued(); });
        }

        public void RemoveOperation(string id)
        {
            ISdsOtapSendOperation operation;
            lock (_lock)
            {
                if (!_operations.TryGetValue(id, out operation))
                {
                    return;
                }
                _operations.Remove(id);
            }
            // Cancels only an operation still Created or Scheduled; a cancelled one left in the
            // queue is skipped by Send. An unknown id returns above.
            operation.SetScheduled(false);
        }

        /// <summary>Sends the queued operations while the gateway runs; one sender at a time.</summary>
        private void SendQueued()
        {
            while (true)
            {
                ISdsOtapSendOperation operation;
                IRadio radio;
                lock (_lock)
                {
                    // Stops when another loop is sending, the queue is empty or the gateway left
                    // GatewayRunning; in the last case items stay queued.
                    if (_sending || _sendQueue.Count == 0 || _state != SdsOtapGwRadioState.GatewayRunning)
                    {
                        return;
                    }
                    _sending = true;
                    operation = _sendQueue.Dequeue();
                    radio = _gwRadio;
                }
                try
                {
                    operation.Send(radio);
                }
                finally
                {
                    // Cleared in finally so an exception from Send does not block later loops.
                    lock (_lock)
                    {
                        _sending = false;
                    }
                }
            }
        }

        /// <summary>Sets the state and tells the subscriber of the current switch-on.</summary>
        private void SetState(SdsOtapGwRadioState state)
        {
            // Every caller holds _lock, so the callback runs under the lock on whichever thread
            // changed the state.
            _state = state;
            Action<SdsOtapGwRadioState> handler = _stateChanged;
            if (handler != null)
            {
                // A throwing subscriber is logged and ignored, so the state change and the
                // caller's work go on.
                try
                {
                    handler(state);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "SDS-OTAP gateway state handler failed");
                }
            }
        }
    }
}
