/*
 * Sends a keep-alive to a radio by requesting its SBEP status: once at construction, then every
 * minute on a timer. Before each request the device manager is checked for the radio's CPU ID. A
 * missing radio is logged and raised as a custom error, while a failed status request is only
 * logged. Dispose stops and releases the timer.
 */
using System;
using System.Timers;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Constants;
using Timer = System.Timers.Timer;

namespace Tetra.RadioOperation
{
    public sealed class KeepAliveMessageSender : IDisposable
    {
        const int TimeBetweenMessagesInMs = 60000;

        IRadio _radio;
        Timer _timer;

        public KeepAliveMessageSender(IRadio aRadio)
        {
            if (aRadio == null)
                throw new ArgumentNullException("aRadio");

            _radio = aRadio;

            // The first keep-alive is sent at once rather than after a minute, so a detached radio
            // makes the constructor throw, before the timer is started.
            SendKeepAliveIfRadioAttached();
            InitTimer();
        }

        void InitTimer()
        {
            _timer = new Timer(TimeBetweenMessagesInMs);
            _timer.Elapsed += (sender, args) =>
            {
                SendKeepAliveIfRadioAttached();
            };
            // AutoReset makes the timer fire every interval instead of once, and setting Enabled
            // starts it, so ticks run on timer threads.
            _timer.AutoReset = true;
            _timer.Enabled = true;
        }

        void SendKeepAliveIfRadioAttached()
        {
            if (IsRadioAttached())
            {
                SendKeepAlive();
            }
            else
            {
                string err = string.Format("Radio detached during SendKeepAliveIfRadioAttached, TEI: {0}", _radio.TEI);
                LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME).Error(err);
                throw new CCustomException(ROErrorCode.ROERR_RADIO_REMOVED_DURING_TASK_EXECUTION.ToString(), "radio detached during task execution");
            }
        }

        bool IsRadioAttached()
        {
            // A radio counts as attached only while the device manager returns info for its CPU
            // ID.
            return DeviceManagerSingleton.Instance.GetDeviceInfo(_radio.CpuID) != null;
        }

        void SendKeepAlive()
        {
            try
            {
                // Locking the radio instance serializes this request with any other code that
                // locks the same object.
                lock (_radio)
                {
                    _radio.GetSBEPStatus();
                }
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so one failed request does not stop later
                // ticks.
                string err = string.Format("Exception when sending SBEP status request to radio with TEI: {0}", _radio.TEI);
                LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME).Error(e, err);
            }
        }

        public void Dispose() 
        {
            if(_timer != null)
            {
                _timer.Stop();
                _timer.Dispose();
                // Nulling the timer makes a repeated Dispose call skip this block.
                _timer = null;
            }

            _radio = null;
        }
    }
}
