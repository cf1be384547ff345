/*
 * Polls the serial port names on a timer and raises PortsChanged with the names that appeared or
 * vanished since the previous poll. GetInstance hands out one shared instance. Start takes the
 * current ports as the baseline before the timer runs, so ports present at Start are never
 * reported as arrived. Poll compares a fresh listing with knownPorts under stateLock, keeps the
 * fresh listing, and raises the event after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using Pritatro.Common.LogUtility;

namespace Tetra.Comm.DeviceController.UsbPnpMonitor
{
    /// <summary>
    /// Watches the serial ports that radios attach as (USB CDC ports) and reports ports that
    /// arrive or go away.
    /// </summary>
    public class PnPMsgDetector
    {
        #region Fields

        private static readonly object instanceLock = new object();
        private static PnPMsgDetector instance;

        private readonly object stateLock = new object();
        private Timer timer;
        /// <summary>
        /// Names are compared ignoring case, so "COM3" and "com3" count as one port.
        /// </summary>
        private HashSet<string> knownPorts = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructors

        private PnPMsgDetector()
        {
            // Start reads PollInterval only when it creates the timer, so a later change does not
            // alter a running timer.
            PollInterval = 2000;
        }

        #endregion

        #region Events

        /// <summary>Raised on a worker thread when ports arrive or go away.</summary>
        public event EventHandler<PortsChangedEventArgs> PortsChanged;

        #endregion

        #region Properties

        /// <summary>Milliseconds between two looks at the ports.</summary>
        public int PollInterval { get; set; }

        #endregion

        #region Methods

        public static PnPMsgDetector GetInstance()
        {
            lock (instanceLock)
            {
                if (instance == null)
                {
                    instance = new PnPMsgDetector();
                }
                return instance;
            }
        }

        /// <summary>Starts watching (again running is fine); false when the ports cannot be listed.</summary>
        public bool Start()
        {
            lock (stateLock)
            {
                // A non-null timer means watching has already started; the baseline is not taken
                // again.
                if (timer != null)
                {
                    return true;
                }
                try
                {
                    // If listing fails, timer stays null, so a later Start can try again.
                    knownPorts = new HashSet<string>(SerialPort.GetPortNames(), StringComparer.OrdinalIgnoreCase);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("Exp_Logger").Error(ex, "Listing the serial ports failed");
                    return false;
                }
                // The first poll comes one interval after Start, then one every interval.
                timer = new Timer(Poll, null, PollInterval, PollInterval);
                return true;
            }
        }

        private void Poll(object state)
        {
            List<string> arrived = new List<string>();
            List<string> removed = new List<string>();
            lock (stateLock)
            {
                if (timer == null)
                {
                    return;
                }
                HashSet<string> ports;
                try
                {
                    ports = new HashSet<string>(SerialPort.GetPortNames(), StringComparer.OrdinalIgnoreCase);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("Exp_Logger").Error(ex, "Listing the serial ports failed");
                    // knownPorts is left as it was, so the next successful poll compares against
                    // the last good listing.
                    return;
                }
                // For example, known {COM1, COM3} and now {COM1, COM4} give arrived [COM4] and
                // removed [COM3], and knownPorts becomes {COM1, COM4}.
                foreach (string port in ports)
                {
                    if (!knownPorts.Contains(port))
                    {
                        arrived.Add(port);
                    }
                }
                foreach (string port in knownPorts)
                {
                    if (!ports.Contains(port))
                    {
                        removed.Add(port);
                    }
                }
                knownPorts = ports;
            }
            // The handler is copied to a local and called outside stateLock, so a slow handler
            // does not hold up Start or the polls.
            EventHandler<PortsChangedEventArgs> handler = PortsChanged;
            if ((arrived.Count > 0 || removed.Count > 0) && handler != null)
            {
                handler(this, new PortsChangedEventArgs(arrived, removed));
            }
        }

        #endregion
    }
}
