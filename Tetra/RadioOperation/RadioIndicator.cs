/*
 * Listens for device-change events and, for each newly attached radio in master or local
 * programming mode, starts a long-running background task keyed by the radio's serial number. When
 * auto-reboot is switched off, that task only refreshes the radio's device info every ten seconds
 * until the radio is detached or enters OTAP gateway mode. Otherwise, the task waits for an RP
 * indication and a terminal ID, then switches the radio into programming mode. Once a worker has a
 * connection, it watches for detachment with a monitor, and its finally blocks stop that monitor
 * and disconnect the radio. Run must be called to subscribe before any of this happens.
 */
using System;
using BELVEVEX.Base;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.SequenceManager;
using System.Threading;
using System.Threading.Tasks;
using Tetra.SdsOtap.GatewayManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// This class is to broadcast charging Info/Reset Radio
    /// </summary>
    public class RadioIndicator : ICommand
    {
        private static RadioIndicator _instance;
        /// <summary>
        /// Milliseconds between device-info refreshes in the charging-only loop, which gives ten
        /// seconds per pass.
        /// </summary>
        private readonly int BROADCAST_PERIOD = 10000;

        /// <summary>
        /// Initializes the object and stores it as the current instance
        /// </summary>
        public RadioIndicator()
        {
            _instance = this;
        }

        /// <summary>
        /// Run the Radio Indicator to subscribe device change event
        /// </summary>
        public void Run()
        {
            // Each call adds one more subscription, and each subscription handles every device
            // event separately.
            DeviceManagerSingleton.Instance.DeviceChangedEvent += new EventHandler<DeviceChangedEventArgs>(this.Instance_DeviceChanged);
        }

        /// <summary>
        /// A cmd member varible
        /// </summary>
        public object Owner { get; set; }
        /// <summary>
        /// Property to set whether Radio Indicator needs to disable
        /// </summary>
        public static bool IsDisable
        {
            get
            {
                // This is the inverse of the shared auto-reboot option, so reading or writing the
                // property reads or changes that option for every user of CommunicationOptions.
                return !CommunicationOptions.EnableAutoRebootRadio;
            }
            set
            {
                CommunicationOptions.EnableAutoRebootRadio = !value;
            }
        }
        /// <summary>
        /// Broadcast charging Info/Reset Radio when a radio is attached
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_DeviceChanged(object sender, DeviceChangedEventArgs e)
        {

            // Each event takes exactly one path: the charging-info refresh when auto-reboot is
            // off, otherwise the reset path.
            if (IsDisable)
            {
                OnlyBroadcastChargingInfo(e);
                return;
            }
            DoBothResetAndBroadcastCharingInfo(e);

        }

        /// <summary>
        /// Onlies the broadcast charging info.
        /// </summary>
        /// <param name="e">The instance containing the event data.</param>
        private void OnlyBroadcastChargingInfo(DeviceChangedEventArgs e)
        {
            // Only attach events with at least one device are handled, and only the first entry of
            // the list is used; any further entries are ignored.
            if (e.AttachType == DeviceEventType.Attached && e.HwInfoList.Count > 0)
            {
                if (e.HwInfoList[0].Value.DeviceMode == DeviceMode.MasterMode || e.HwInfoList[0].Value.DeviceMode == DeviceMode.ProgLocalMode)
                {
                    // A radio whose PID matches any of these three values, compared
                    // case-insensitively, gets no background refresh.
                    if (e.HwInfoList[0].Value.PID.Equals("9011", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                    else if (e.HwInfoList[0].Value.PID.Equals("0100", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                    else if (e.HwInfoList[0].Value.PID.Equals("9006", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                    // The key is the serial number handed to the worker, so a null or empty key
                    // leaves nothing to connect to.
                    if (string.IsNullOrEmpty(e.HwInfoList[0].Key))
                    {
                        return;
                    }
                    // LongRunning hints the scheduler to give the worker a dedicated thread,
                    // because the worker sleeps in a loop for as long as the radio stays attached.
                    // The lambda reads the key from the captured event instead of from obj, but
                    // both refer to the same first entry.
                    Task.Factory.StartNew((obj) => { ChargingInfoBroadcaster_DoWork(e.HwInfoList[0].Key); }, e.HwInfoList[0].Key, TaskCreationOptions.LongRunning);
                    return;
                }
            }
        }

        /// <summary>
        /// Dos the both reset and broadcast charing info.
        /// </summary>
        /// <param name="e">The instance containing the event data.</param>
        private void DoBothResetAndBroadcastCharingInfo(DeviceChangedEventArgs e)
        {
            // Only single-device events are handled here; an event carrying zero or several
            // devices is ignored, unlike the charging-only path, which reads the first entry
            // of any non-empty list.
            if (e.HwInfoList.Count != 1)
            {
                return;
            }

            if (e.AttachType == DeviceEventType.Attached)
            {
                if (e.HwInfoList[0].Value.DeviceMode == DeviceMode.MasterMode || e.HwInfoList[0].Value.DeviceMode == DeviceMode.ProgLocalMode)
                {
                    // Unlike the charging-only path, this path excludes only this one PID.
                    if (e.HwInfoList[0].Value.PID.Equals("9011", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(e.HwInfoList[0].Key))
                    {
                        return;
                    }
                    // The worker blocks while it waits on the radio, so it runs as a long-running
                    // task that receives the serial number.
                    Task.Factory.StartNew((obj) => { ResetAndBroadcastWorker_DoWork(e.HwInfoList[0].Key); }, e.HwInfoList[0].Key, TaskCreationOptions.LongRunning);
                }
            }
            else if (e.AttachType == DeviceEventType.Detached)
            {
                // Detach events need no work here, because running workers notice detachment
                // through their own monitors.
                return;
            }

        }
        /// <summary>
        /// Forms event handling, recognizing an Radio inserted in programming mode, reseting it, and broadcast the Charging Info.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void ResetAndBroadcastWorker_DoWork(object parameter)
        {
            NewUtil.ResetCurrentThreadCulture();
            string serialNo = parameter as string;
            // The worker returns before connecting when the helper says automatic switching to
            // programming mode is suppressed for this serial number.
            if (NewUtil.ShouldSuppressAutoSwitchToProgMode(serialNo))
            {
                return;
            }
            IRadio radio = null;
            if (Pritatro.Common.Communication.TetraUtility.TetraCommConstants.IsCPSInTestMode())   // For CPS testing mode
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(serialNo, NewUtil.CONNECTION_WAIT_TIME); // use a BLOCKED call to get the Radio connection
                Thread.Sleep(NewUtil.SWITCH_WAIT_TIME);//Waiting for all pages be switched to ProgMode 
            }

            else                                                        // For Users mode
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(serialNo, 0); // use a non-BLOCKED call to get the Radio connection
            }

            RPFunction rpOperation = new RPFunction();
            CommRC rc = CommRC.NO_ERROR;
            RPTerminalStatus status = RPTerminalStatus.VPSNREGISTER;
            RPTerminalType type = RPTerminalType.VEHICULAR;
            string mcontainer = string.Empty;
            string BuildIdentifier = string.Empty;
            string rpNumber = string.Empty;

            // Set from the device manager's turn-off list for this serial number and read only by
            // the early return after the wait loop.
            bool checkTerminalID = false;
            // A failed connection ends the worker without calling DisconnectRadio, because the try
            // block with that finally has not been entered yet.
            if (radio == null)
            {
                return;
            }
            try
            {
                string rpIndication = string.Empty;
                MonitorDevChange devChange = null;

                bool receivedRPIndication = false;
                bool modeSwitchSelfReset = false;
                checkTerminalID = DeviceManagerSingleton.Instance.IsRadioInTurnoffList(serialNo);
                // This is true only when the radio's PID is one of the nine values checked in
                // GemstonePortableInNonProgMode.
                bool gemstoneRadio = GemstonePortableInNonProgMode(radio.Profile.PID);
                DeviceMode currentMode = DeviceMode.ProgMode;
                // The mode is queried only for such radios that are also in the turn-off list;
                // otherwise it stays ProgMode, which cannot satisfy the early return below. A
                // non-success return code is treated as MasterMode, and an exception is treated as
                // ProgMode.
                if (gemstoneRadio && checkTerminalID)
                {
                    try
                    {
                        if (radio.ATGetDeviceMode(out currentMode) != CommRC.NO_ERROR)
                            currentMode = DeviceMode.MasterMode;
                    }
                    catch
                    {
                        currentMode = DeviceMode.ProgMode;
                    }
                }
                try
                {
                    devChange = new MonitorDevChange(radio, DeviceEventType.Detached);
                    devChange.StartMonitor();
                    // Each pass waits for an RP indication. Only a timeout or a communication
                    // error keeps the loop going, so any other code, success included, ends it
                    // with the result of that call.
                    while (!devChange.EventOccurred)// Radio is not removed
                    {
                        // A radio taken over by the OTAP gateway ends the wait, keeping whatever
                        // the previous pass received, which is false on the first pass.
                        if (SdsOtapGwManagerSingleton.Instance.IsRadioInOtapGwMode(serialNo))
                        {
                            break;
                        }
                        receivedRPIndication = rpOperation.WaitForRPIndication(radio, out rpIndication, out rc, out status, out modeSwitchSelfReset);
                        if (rc != CommRC.CAI_ERROR_TIMEOUT && rc != CommRC.ERR_COMMUNICATION)
                        {
                            break;
                        }
                        // Gemstone radios get their device info refreshed on each retry, and every
                        // retry then pauses two seconds.
                        if (gemstoneRadio)
                        {
                            DeviceManagerSingleton.Instance.ResetDeviceInfo(radio, false, true, InfoUpdateSource.Manual);
                        }
                        Thread.Sleep(2000);
                    }
                }
                catch (CCustomException)
                {
                    // The exception is rethrown after the finally has stopped the monitor, and the
                    // outer catch logs it.
                    throw;
                }
                finally
                {
                    if (devChange != null)
                    {
                        devChange.StopMonitor();
                    }
                }
                // A gemstone radio in the turn-off list that reported master mode stops here
                // without logging or switching; the outer finally still disconnects it.
                if (checkTerminalID && currentMode == DeviceMode.MasterMode && gemstoneRadio)
                {
                    return;
                }
                if (receivedRPIndication)
                {
                    String msg = "Got RP indication: " + rpIndication + "for Radio: " + radio.Profile.Path + " In location: " + radio.Profile.PhysicalLocation;
                    CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(msg);
                }
                else
                {
                    String msg = "Failed to get RP indication for radio: " + radio.Profile.Path + " In location: " + radio.Profile.PhysicalLocation;
                    CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(msg);
                }

                if (receivedRPIndication)
                {
                    string buildMinorID = string.Empty;


                    // The second wait reads the terminal ID and build data. Its result overwrites
                    // receivedRPIndication, so the switch below needs both waits to succeed.
                    receivedRPIndication = rpOperation.WaitForTerminalID(radio, out buildMinorID, out BuildIdentifier,
                        out rc, out mcontainer, out rpNumber, out type);

                    if (receivedRPIndication)
                    {
                        String msg = "Got CPU ID: " + buildMinorID + "for Radio: " + radio.Profile.Path + " In location: " + radio.Profile.PhysicalLocation;
                        CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(msg);
                    }
                    else
                    {
                        String msg = "Failed to get CPU ID for radio: " + radio.Profile.Path + " In location: " + radio.Profile.PhysicalLocation;
                        CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(msg);
                    }


                }
                if (receivedRPIndication)
                {
                    // This runs only when both the RP indication and the terminal ID were
                    // received.
                    radio.SwitchMode(DeviceMode.ProgMode, false, false);
                }
            }
            catch (CCustomException ce)
            {
                // Dereferencing radio here is valid because the null case returned before the try
                // was entered.
                String msg = "Received CustomException for Radio: " + radio.Profile.Path + " at location: " + radio.Profile.PhysicalLocation;
                CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ce, ce.ErrorID + msg);
            }
            catch (Exception e)
            {
                String msg = "Received General Error for Radio: " + radio.Profile.Path + " at location: " + radio.Profile.PhysicalLocation;
                CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(e, msg);
            }
            finally
            {
                // This runs on every exit from the try, including the early return for master-mode
                // gemstone radios.
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

        /// <summary>
        /// Chargings the info broadcaster_ do work.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void ChargingInfoBroadcaster_DoWork(object parameter)
        {
            NewUtil.ResetCurrentThreadCulture();
            string serialNo = parameter as string;
            // A radio that is already in OTAP gateway mode is never connected.
            if (SdsOtapGwManagerSingleton.Instance.IsRadioInOtapGwMode(serialNo))
            {
                return;
            }
            IRadio radio = null;
            MonitorDevChange devChange = null;
            if (TetraCommConstants.IsCPSInTestMode())   // For CPS testing mode
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(serialNo, NewUtil.CONNECTION_WAIT_TIME); // use a BLOCKED call to get the Radio connection
            }
            else                                                        // For Users mode
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(serialNo, 0); // use a non-BLOCKED call to get the Radio connection
            }
            if (radio == null)
            {
                return;
            }
            try
            {
                devChange = new MonitorDevChange(radio, DeviceEventType.Detached);
                devChange.StartMonitor();
                // Device info is refreshed every BROADCAST_PERIOD until the monitor reports
                // detachment or the radio enters gateway mode. These checks happen only between
                // ten-second sleeps, so detachment can be noticed up to one period late.
                while (!devChange.EventOccurred)// Radio is not removed
                {
                    if (SdsOtapGwManagerSingleton.Instance.IsRadioInOtapGwMode(serialNo))
                    {
                        break;
                    }
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(radio, false, true, InfoUpdateSource.Manual);

                    Thread.Sleep(BROADCAST_PERIOD);
                }
                return;
            }
            catch (CCustomException ce)
            {
                String msg = "Received CustomException for Radio: " + radio.Profile.Path + " at location: " + radio.Profile.PhysicalLocation;
                CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ce, ce.ErrorID + msg);
            }
            catch (Exception e)
            {
                String msg = "Received General Error for Radio: " + radio.Profile.Path + " at location: " + radio.Profile.PhysicalLocation;
                CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(e, msg);
            }
            finally
            {

                // The monitor is stopped before the radio is disconnected, both on a normal exit
                // and after either logged exception.
                if (devChange != null)
                {
                    devChange.StopMonitor();
                }
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }
        /// <summary>
        /// Returns true only when the PID equals one of the nine listed values, compared
        /// case-insensitively; radioPid must not be null, because Equals is called on it.
        /// </summary>
        private bool GemstonePortableInNonProgMode(string radioPid)
        {
            if (!radioPid.Equals("9012", StringComparison.InvariantCultureIgnoreCase) &&
                !radioPid.Equals("9018", StringComparison.InvariantCultureIgnoreCase) &&
                !radioPid.Equals("9051", StringComparison.InvariantCultureIgnoreCase) &&
                !radioPid.Equals("9052", StringComparison.InvariantCultureIgnoreCase) &&
                !radioPid.Equals("9013", StringComparison.InvariantCultureIgnoreCase) &&
                !radioPid.Equals("9014", StringComparison.InvariantCultureIgnoreCase) &&
                !radioPid.Equals("9017", StringComparison.InvariantCultureIgnoreCase) &&
                !radioPid.Equals("9015", StringComparison.InvariantCultureIgnoreCase) &&
                !radioPid.Equals("9016", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            return true;
        }
    }
}
