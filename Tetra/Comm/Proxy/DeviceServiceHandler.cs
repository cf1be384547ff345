using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.Communication.ServiceContract;
using Pritatro.Common.Communication.CommonUtil;
using System.ComponentModel;
using Tetra.Comm.Interfaces;
using System.ServiceModel;
using Pritatro.Common.Communication.SecurityUtil;
using Pritatro.Common.Communication.SequenceManager;
using System.Runtime.Serialization.Formatters.Binary;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Comm.Proxy
{
    /// <summary>
    /// Callbacks run on the WCF thread rather than the UI context, so listeners must marshal to
    /// their own thread themselves.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class DeviceServiceHandler : IOperationServiceEvent
    {
        /// <summary>
        /// Proxy forwards progress changed event to all registered listeners 
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged
        {
            add
            {
                if (value == null) return;

                // Each handler of the list is rebuilt as a generic EventHandler over the same target and method
                // so the weak event can hold it; remove rebuilds it the same way so the two
                // compare equal.
                foreach (ProgressChangedEventHandler single in value.GetInvocationList())
                {
                    EventHandler<ProgressChangedEventArgs> handlerDelegate = (EventHandler<ProgressChangedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<ProgressChangedEventArgs>), single.Target, single.Method);
                    _progressChangedWeakEvent.Add(handlerDelegate);
                }
            }
            remove
            {
                if (value == null) return;

                foreach (ProgressChangedEventHandler single in value.GetInvocationList())
                {
                    EventHandler<ProgressChangedEventArgs> handlerDelegate = (EventHandler<ProgressChangedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<ProgressChangedEventArgs>), single.Target, single.Method);
                    _progressChangedWeakEvent.Remove(handlerDelegate);
                }
            }
        }
        
        /// <summary>
        /// Proxy forwards at notification event to all registered listeners 
        /// </summary>
        public event EventHandler<AtCmdEventArgs> AtCmdNotification
        {
            add
            {
                if(value != null)
                {
                    _atCmdNotificationWeakEvent.Add(value);
                }
            }
            remove
            {
                if (value != null)
                {
                    _atCmdNotificationWeakEvent.Remove(value);
                }
            }
        }


        //To make weak event reference, keep reference to Service Event Handler
        private WeakEvent<ProgressChangedEventArgs> _progressChangedWeakEvent = new WeakEvent<ProgressChangedEventArgs>();
        //To make weak event reference, keep reference to Service Event Handler
        private WeakEvent<AtCmdEventArgs> _atCmdNotificationWeakEvent = new WeakEvent<AtCmdEventArgs>();
        private string _lastStatus = string.Empty;

        #region IOperationServiceEvent Members

        /// <summary>
        /// Invoke all registered event handler - mapped to ProgressChanged events in Device Service contract.
        /// </summary>
        /// <param name="percentComplete">Completion percentage</param>
        /// <param name="status">Detailed operation status</param>
        public void OnProgress(int percentComplete, ProgressStatus status)
        {
            try
            {
                if (_progressChangedWeakEvent == null)
                    return;
                // Succeeded never overwrites the last status, so _lastStatus keeps the last
                // non-success state seen.
                if (status != ProgressStatus.Succeeded)
                    _lastStatus = status.ToString();
                // Percentages above 100 are clamped to 100; values below zero pass through
                // unchanged.
                ProgressChangedEventArgs args = new ProgressChangedEventArgs(Math.Min(percentComplete, 100), status);
                _progressChangedWeakEvent.Invok(null, args);
            }
            catch (Exception ex)
            {
                // Any listener failure surfaces to the service as one wrapped exception, which
                // stops the remaining listeners for that report.
                throw new CCustomException(RCErrorCode.RC0006_ProxyProgressReport.ToString(),
                        "Progress invoke error", ex);
            }
        }

        public void OnAtCmdNotification(AtCmdNotificationType type, string[] parameters)
        {
            try
            {
                _atCmdNotificationWeakEvent?.Invok(null, new AtCmdEventArgs(type, parameters));
            }
            catch (Exception ex)
            {
                // Notification failures reuse the progress-report error code.
                throw new CCustomException(RCErrorCode.RC0006_ProxyProgressReport.ToString(),
                        "At command notification error", ex);
            }
        }

        /// <summary>
        /// Intentionally empty; the call only needs to reach the client to succeed.
        /// </summary>
        public void OnClientStatusCheck()
        {
        }

        #endregion
    }
}
