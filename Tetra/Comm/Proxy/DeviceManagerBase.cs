/*
 * Keeps track of attached radio devices through one DeviceAdapter, turns device-info and raw
 * plug-and-play notices into DeviceChangedEventArgs broadcasts, and hands out connected radio
 * objects. DeviceChangedEventHandler sorts each device as standalone, listed-PID, or composite; a
 * composite radio is made of several device entries that share a UniqueLocation, and it is
 * broadcast only once its partner count fits its TransLocationMap. ConnectRadio tries to move a
 * radio to PROG_MODE and, if that fails, waits on per-RadioID wait handles. DisconnectRadio, or a
 * failed session open, returns the radio to IDLE and sets that handle. Subclasses supply the radio
 * factories and the real disconnect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SequenceManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;

namespace Tetra.Comm.Proxy
{
    /// <summary>
    /// The class keeps AutoResetEvent and ManualResetEvent objects in its maps but does not
    /// implement IDisposable, and this attribute silences the analysis warning about that.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public abstract class DeviceManagerBase : IDeviceManager
    {
        #region On event

        /// <summary>
        /// Does nothing when argDevInfo is null. A device whose UniqueLocation equals its
        /// PhysicalLocation (ignoring case) is broadcast alone. A device whose PID contains one of
        /// the listed substrings is also broadcast alone. Any other device goes to
        /// HandleCompositeDeviceChange, which may hold the event back. RemoveRadioFromSystem also
        /// calls this method with a detached clone.
        /// </summary>
        protected void DeviceChangedEventHandler(object sender, CpsDeviceInfoEventArgs argDevInfo)
        {
            if (_deviceChangedEvent != null)
            {
                if (argDevInfo != null)
                {
                    DeviceChangedEventArgs connEventArgs = new DeviceChangedEventArgs();
                    // Only the Attached flag decides the direction. Every other state counts as
                    // Detached.
                    if (argDevInfo.Attached)
                        connEventArgs.AttachType = DeviceEventType.Attached;
                    else
                        connEventArgs.AttachType = DeviceEventType.Detached;


                    // Matching locations mean the device has no partner sub-devices, so no partner
                    // lookup is needed.
                    if (argDevInfo.Profile.UniqueLocation.Equals(argDevInfo.Profile.PhysicalLocation, StringComparison.OrdinalIgnoreCase))
                    {
// standalone device
                        IHwProfile info = ConstructDeviceHwInfo(argDevInfo);

                        // On detach of product family 1024, the profile that is broadcast is
                        // marked Programming. ForceNotifyRadioLost applies the same rule, written
                        // there as 0x400.
                        if (connEventArgs.AttachType == DeviceEventType.Detached && (int)argDevInfo.ProductFamily == 1024)
                        {
                            info.DeviceMode = DeviceMode.Programming;
                        }

                        // The list holds one entry keyed by the device's CpuID.
                        connEventArgs.HwInfoList = new List<KeyValuePair<string, IHwProfile>>();
                        connEventArgs.HwInfoList.Add(new KeyValuePair<string, IHwProfile>(argDevInfo.CpuID, info));
                        SequenceManager.CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error("Broadcast a standalone radio, PID is: " + info.PID);
                        _deviceChangedEvent.Invok(null, connEventArgs);
                        return;
                    }
                    else if (argDevInfo.Profile.PID.Contains("9013") ||
                            argDevInfo.Profile.PID.Contains("9012") ||
                            argDevInfo.Profile.PID.Contains("9018") ||
                            argDevInfo.Profile.PID.Contains("9051") ||
                            argDevInfo.Profile.PID.Contains("9052") ||
                            argDevInfo.Profile.PID.Contains("MASS_STORAGE_RADIO") ||
                            argDevInfo.Profile.PID.Contains("9014") ||
                            argDevInfo.Profile.PID.Contains("9017") ||
                            argDevInfo.Profile.PID.Contains("9015") ||
                            argDevInfo.Profile.PID.Contains("9016"))
                    {

                        // The PID match uses Contains, so a listed value anywhere inside the PID
                        // matches. These devices are broadcast alone, with no partner check, even
                        // though their two locations differ.
                        IHwProfile info2 = ConstructDeviceHwInfo(argDevInfo);
                        connEventArgs.HwInfoList = new List<KeyValuePair<string, IHwProfile>>();
                        connEventArgs.HwInfoList.Add(new KeyValuePair<string, IHwProfile>(argDevInfo.CpuID , info2));
                        SequenceManager.CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error("Broadcast a Gemstone Databox radio, PID is: " + info2.PID);
                        _deviceChangedEvent.Invok(null, connEventArgs);
                        return;

                    }
                    else
                        HandleCompositeDeviceChange(connEventArgs, argDevInfo);
                }
            }
        }

        /// <summary>
        /// Builds HwInfoList with one entry per partner, in partner-list order, followed by the
        /// triggering device last. For example, partners A and B plus device M give [A, B, M].
        /// ConstructDeviceHwInfo throws if any entry is null.
        /// </summary>
        private void CombineAllSubDevices(DeviceChangedEventArgs connEventArgs, CpsDeviceInfoEventArgs argDevInfo, List<CpsDeviceInfoEventArgs> partners)
        {
            IHwProfile mobileInfo = ConstructDeviceHwInfo(argDevInfo);
            connEventArgs.HwInfoList = new List<KeyValuePair<string, IHwProfile>>();

            foreach (CpsDeviceInfoEventArgs each in partners)
            {
                IHwProfile info = ConstructDeviceHwInfo(each);
                connEventArgs.HwInfoList.Add(new KeyValuePair<string, IHwProfile>(each.CpuID, info));
            }
            connEventArgs.HwInfoList.Add(new KeyValuePair<string, IHwProfile>(argDevInfo.CpuID, mobileInfo));
        }

        /// <summary>
        /// Partners are the other entries with the same UniqueLocation but a different
        /// PhysicalLocation. The composite is broadcast only when the partner count fits
        /// argDevInfo.TransLocationMap. Any case that matches no branch returns without raising an
        /// event.
        /// </summary>
        private void HandleCompositeDeviceChange(DeviceChangedEventArgs connEventArgs, CpsDeviceInfoEventArgs argDevInfo)
        {
            // This comparison uses case-sensitive ==, while the standalone check in the caller
            // ignores case.
            List<CpsDeviceInfoEventArgs> partners = _deviceAdaptor.DeviceInfoListClone.FindAll(
                it => it.Profile.UniqueLocation == argDevInfo.Profile.UniqueLocation && it.Profile.PhysicalLocation != argDevInfo.Profile.PhysicalLocation);
            // List.FindAll returns an empty list when nothing matches, so isSolo means no partners
            // were found.
            bool isSolo = partners == null || partners.Count == 0;
            // This is an exact PID match ignoring case. It is not a substring match like the PID
            // list in the caller.
            bool isFrodoDatabox = argDevInfo.Profile.PID.Equals("9011", StringComparison.InvariantCultureIgnoreCase);
            if (connEventArgs.AttachType == DeviceEventType.Attached)
            {
                // A partnerless device whose paired type is ActiveRadio is broadcast alone, with
                // no count check.
                if (isSolo && argDevInfo.Profile.PairedActiveRadioType == ActiveTransRadioType.ActiveRadio)
                {
                    IHwProfile info = ConstructDeviceHwInfo(argDevInfo);
                    connEventArgs.HwInfoList = new List<KeyValuePair<string, IHwProfile>>();
                    connEventArgs.HwInfoList.Add(new KeyValuePair<string, IHwProfile>(argDevInfo.CpuID, info));
                    SequenceManager.CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error("Broadcast a standalone CH radio, PID is: " + argDevInfo.Profile.PID);
                    _deviceChangedEvent.Invok(null, connEventArgs);
                    return;
                }

                // Attach waits for the whole set. For example, with two TransLocationMap entries,
                // a sub-device arriving with one partner returns here. When the last partner
                // attaches, the count reaches 2 and the combined event is raised.
                if (isSolo || (partners.Count < argDevInfo.TransLocationMap.Count))
                    return;

                // At this point partners.Count is at least the map count, so != means more
                // partners than map entries. The 9011 device is broadcast combined anyway.
                if (isFrodoDatabox && (partners.Count != argDevInfo.TransLocationMap.Count))
                {
                    CombineAllSubDevices(connEventArgs, argDevInfo, partners);
                    SequenceManager.CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error("Broadcast a Frodo Databox radio, PID is: " + argDevInfo.Profile.PID);
                    _deviceChangedEvent.Invok(null, connEventArgs);
                    return;
                }

                // An exact count match raises the combined event. Other devices with more partners
                // than map entries fall through and raise nothing.
                if (partners.Count == argDevInfo.TransLocationMap.Count)
                {
                    CombineAllSubDevices(connEventArgs, argDevInfo, partners);
                    SequenceManager.CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error("Broadcast a Mobile radio, PID is: " + argDevInfo.Profile.PID);
                    _deviceChangedEvent.Invok(null, connEventArgs);
                    return;
                }
            }
            else if (connEventArgs.AttachType == DeviceEventType.Detached)
            {
                // On detach, a lone ActiveRadio device is reported by itself, as on attach, but
                // nothing is logged.
                if (isSolo && argDevInfo.Profile.PairedActiveRadioType == ActiveTransRadioType.ActiveRadio)
                {
                    IHwProfile info = ConstructDeviceHwInfo(argDevInfo);
                    connEventArgs.HwInfoList = new List<KeyValuePair<string, IHwProfile>>();
                    connEventArgs.HwInfoList.Add(new KeyValuePair<string, IHwProfile>(argDevInfo.CpuID, info));
                    _deviceChangedEvent.Invok(null, connEventArgs);
                    return;
                }

                // Unlike the attach path, there is no early return for a solo device or for too
                // few partners. So a 9011 device with a map count of 2 and zero partners
                // broadcasts a list holding only itself.
                if (isFrodoDatabox && (partners.Count != argDevInfo.TransLocationMap.Count))
                {
                    CombineAllSubDevices(connEventArgs, argDevInfo, partners);
                    _deviceChangedEvent.Invok(null, connEventArgs);
                    return;
                }
                // Other composites need at least one partner and an exact count match. For
                // example, zero partners and an empty map give equal counts but still raise no
                // event.
                if ((!isSolo) && (partners.Count == argDevInfo.TransLocationMap.Count))
                {
                    CombineAllSubDevices(connEventArgs, argDevInfo, partners);
                    _deviceChangedEvent.Invok(null, connEventArgs);
                    return;
                }
            }

        }

        /// <summary>
        /// Passes the arguments unchanged to DeviceInfoUpdateEvent subscribers. The connect,
        /// disconnect and forced-loss paths use it for devices in NotProgrammingMode.
        /// </summary>
        protected void DeviceInfoUpdateEventHandler(object sender, DeviceInfoUpdateEventArgs e)
        {
            if (_deviceInfoUpdateEvent != null)
            {
                _deviceInfoUpdateEvent.Invok(sender, e);
            }
        }

        /// <summary>
        /// Turns a raw PnP message list into DeviceChangedEventArgs and raises OriginalDevChanged
        /// with this object as sender, where DeviceChanged is raised with a null sender. A null or
        /// empty list raises nothing.
        /// </summary>
        protected void Instance_OriginalDevChanged(object value, TetraPnPMsgEventArgs args)
        {
            DeviceChangedEventArgs e = ConstructDeviceChangedEventArgs(args.MsgList);
            if (e != null)
            {
                if (_originalDevChangedEvent != null)
                {
                    _originalDevChangedEvent.Invok(this, e);
                }
            }
        }
        #endregion

        /// <summary>
        /// These three WeakEvent fields back the public events. The add and remove accessors only
        /// forward to them.
        /// </summary>
        readonly WeakEvent<DeviceInfoUpdateEventArgs> _deviceInfoUpdateEvent = new WeakEvent<DeviceInfoUpdateEventArgs>();
        // Event raising whenever a device is attached or detached in the operation system
        readonly WeakEvent<DeviceChangedEventArgs> _deviceChangedEvent = new WeakEvent<DeviceChangedEventArgs>();
        /// <summary>
        /// Raised only from Instance_OriginalDevChanged.
        /// </summary>
        readonly WeakEvent<DeviceChangedEventArgs> _originalDevChangedEvent = new WeakEvent<DeviceChangedEventArgs>();

        /// <summary>
        /// The one adapter that every device lookup, state update and removal in this class goes
        /// through.
        /// </summary>
        readonly DeviceAdapter _deviceAdaptor = new DeviceAdapter();

        /// <summary>
        /// Guards only _turnoffRadioList. The other collections lock on themselves.
        /// </summary>
        readonly object _syncObj = new object();
        /// <summary>
        /// Maps a CpuID to the local time of the last AddRadioToTurnoffList call for it.
        /// </summary>
        readonly Dictionary<string, DateTime> _turnoffRadioList = new Dictionary<string, DateTime>();
        /// <summary>
        /// CpuIDs added by DisallowRadioToProgMode, kept without duplicates and locked on the list
        /// itself.
        /// </summary>
        readonly List<string> _suppressResetToProgModeList = new List<string>();

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        protected IDictionary<string, IRadio> _radioList = new Dictionary<string, IRadio>();
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        protected Dictionary<string, AutoResetEvent> _autoResetEventMap = new Dictionary<string, AutoResetEvent>();
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        protected Dictionary<string, ManualResetEvent> _manualResetEventMap = new Dictionary<string, ManualResetEvent>();


        protected DeviceManagerBase()
        {
        } 

        /// <summary>
        /// Gives subclasses the same adapter instance the base class uses.
        /// </summary>
        protected DeviceAdapter DeviceAdaptor
        {
            get
            {
                return _deviceAdaptor;
            }
        }

        /// <summary>
        /// Raise when ddevice state is updated
        /// </summary>
        public event EventHandler<DeviceInfoUpdateEventArgs> DeviceInfoUpdateEvent
        {
            add
            {
                _deviceInfoUpdateEvent.Add(value);
            }
            remove
            {
                _deviceInfoUpdateEvent.Remove(value);
            }
        }

        #region IDeviceManager interface
        /// <summary>
        /// lookup device information by CPUID
        /// </summary>
        /// <param name="cpuID"></param>
        /// <returns></returns>
        public CpsDeviceInfoEventArgs GetDeviceInfo(String cpuID)
        {
            // Searches the full adapter list in order and returns the first entry with exactly
            // this CpuID, or null. It uses the non-virtual list, so overriding GetDeviceInfoList
            // does not change lookups here.
            return GetAllDeviceInfoList().Find(it => it.CpuID == cpuID);
        }

        /// <summary>
        /// Get the device information list
        /// </summary>
        /// <returns></returns>
        public virtual List<CpsDeviceInfoEventArgs> GetDeviceInfoList()
        {
            // Virtual, so a subclass can filter what callers see. GetAllDeviceInfoList reads the
            // same adapter list without that override.
            return _deviceAdaptor.DeviceInfoListClone;
        }

        /// <summary>
        /// Raise when a device is attached or detached
        /// </summary>
        public event EventHandler<DeviceChangedEventArgs> DeviceChangedEvent
        {
            add
            {
                _deviceChangedEvent.Add(value);
            }
            remove
            {
                _deviceChangedEvent.Remove(value);
            }
        }

        /// <summary>
        /// For backward compatible
        /// </summary>
        public event EventHandler<DeviceChangedEventArgs> OriginalDevChanged
        {
            add
            {
                _originalDevChangedEvent.Add(value);
            }
            remove
            {
                _originalDevChangedEvent.Remove(value);
            }
        }

        #region Connect radio

        /// <summary>
        /// Lookup specified radio information and
        /// give radio object back
        /// </summary>
        /// <param name="cpuID"></param>
        /// <param name="millisecondsTimeout"></param>
        /// <returns></returns>
        public IRadio ConnectRadio(String cpuID, Int32 millisecondsTimeout)
        {
            // Connects with RadioOperation.ALL.
            return ConnectRadio(cpuID, millisecondsTimeout, RadioOperation.ALL);
        }

        /// <summary>
        /// Lookup specified radio information and
        /// give radio object back
        /// </summary>
        /// <param name="cpuID"></param>
        /// <param name="millisecondsTimeout"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public IRadio ConnectRadio(String cpuID, Int32 millisecondsTimeout, RadioOperation operation)
        {
            // Returns null for an empty CpuID or an unknown device. Otherwise it creates the radio
            // through the subclass factory and tries to claim PROG_MODE. If the claim fails, it
            // waits up to millisecondsTimeout for the radio to be released and then claims it. The
            // session is opened last, and a failed open releases the radio again.
            IRadio radio = null;
            bool needToWaitReady = false;
            AutoResetEvent radioReadyEvent = null;
            ManualResetEvent modeChangeEvent = null;

            if (String.IsNullOrEmpty(cpuID))
            {
                return radio;
            }

            CpsDeviceInfoEventArgs di = GetDeviceInfo(cpuID);
            if (di == null)
            {
                return radio;
            }

            // The factory runs before the claim, so a radio object is created even when the wait
            // later times out and null is returned.
            radio = ConnectRealRadio(cpuID, di);

            // The state check and the choice of wait handles happen under the map lock.
            // DisconnectRadio sets the handle under the same lock, so the two steps cannot
            // interleave.
            lock (_autoResetEventMap)
            {
                // A false result from UpdateDeviceState is taken to mean the radio is held
                // elsewhere, so this caller must wait.
                needToWaitReady = (!_deviceAdaptor.UpdateDeviceState(di.Profile.RadioID, CpsRadioState.PROG_MODE));
                if (needToWaitReady)
                {
                    if (!(_autoResetEventMap.ContainsKey(di.Profile.RadioID)))
                    {
                        _autoResetEventMap[di.Profile.RadioID] = new AutoResetEvent(false);
                    }
                    radioReadyEvent = _autoResetEventMap[di.Profile.RadioID];
                    lock (_manualResetEventMap)
                    {
                        if (!(_manualResetEventMap.ContainsKey(di.Profile.RadioID)))
                        {
                            _manualResetEventMap[di.Profile.RadioID] = new ManualResetEvent(false);
                        }
                        modeChangeEvent = _manualResetEventMap[di.Profile.RadioID];
                    }
                }
                else
                {
                    // When the claim succeeds, any signal left on the radio's auto-reset event is
                    // cleared, so a later waiter does not wake on an old Set.
                    if (_autoResetEventMap.ContainsKey(di.Profile.RadioID))
                    {
                        _autoResetEventMap[di.Profile.RadioID].Reset();
                    }
                }
            }

            if (needToWaitReady)
            {
                // WaitAny returns 0 only when the ready event wins. A return of 1 (the mode-change
                // event) or WaitHandle.WaitTimeout (258) means no radio. For example, with no
                // disconnect within 5000 ms the call gets 258 and returns null.
                if (WaitHandle.WaitAny(new WaitHandle[] { radioReadyEvent, modeChangeEvent }, millisecondsTimeout, false) != 0)
                {
                    radio = null;
                    return radio;
                }
                // Update device information if it had been changed
                di = GetDeviceInfo(cpuID);
                // The device may have been removed while this call was waiting.
                if (di == null)
                {
                    radio = null;
                    return radio;
                }

                // The radio has been handed over, so it is moved to PROG_MODE again, and the radio
                // object gets the refreshed device info.
                _deviceAdaptor.UpdateDeviceState(di.Profile.RadioID, CpsRadioState.PROG_MODE);
                (radio as RadioHL).DevInfo = di;

            }

            // Listeners get a clone of the device info, and only for devices in
            // NotProgrammingMode.
            if (di.Profile.DeviceMode == DeviceMode.NotProgrammingMode)
            {
                DeviceInfoUpdateEventHandler(
                    this, new DeviceInfoUpdateEventArgs((CpsDeviceInfoEventArgs)di.Clone(), InfoUpdateSource.CCC));
            }

            if (radio != null)
            {
                try
                {
                    // Any exception from OpenSession is swallowed. The device returns to IDLE and
                    // its ready event is set so one waiting caller can go on, and this call
                    // returns null.
                    radio.OpenSession(operation);
                }
                catch
                {
                    CpsDeviceInfoEventArgs diOpenError = GetDeviceInfo(radio.CpuID);
                    if (diOpenError != null)
                    {
                        _deviceAdaptor.UpdateDeviceState(diOpenError.Profile.RadioID, CpsRadioState.IDLE);
                        lock (_autoResetEventMap)
                        {
                            if (_autoResetEventMap.ContainsKey(diOpenError.Profile.RadioID))
                            {
                                _autoResetEventMap[diOpenError.Profile.RadioID].Set();
                            }
                        }
                    }
                    radio = null;
                }
            }

            return radio;
        }
        #endregion // Connect radio


        #region Create non-pnp radio methods

        /// <summary>
        /// The port name should be extracted from the 
        /// CPUID by the Integration layer.
        /// </summary>
        /// <param name="portName">Corresponding to 
        /// the RadioId on CpsDeviceInfoEventArgs.</param>
        /// <param name="timeTicksStr">Contains a seed string 
        /// converted from current operation system timestamp.</param>
        /// <returns>True for success otherwise False.</returns>
        /// 
        public bool CreateUARTRadio(String portName, String timeTicksStr)
        {
            // Builds a temporary device info that is never added to the adapter, with a fixed
            // CpuID text. It opens a session, reads CreateNonPnPRadioResult, closes the session
            // and returns that result.
            CpsDeviceInfoEventArgs di = new CpsDeviceInfoEventArgs();
            di.CpuID = "Create UART Radio";
            di.Location = portName;
            di.TimeTicksStr = timeTicksStr;
            IRadio radio = ConnectUARTRadio(di);
            radio.OpenSession(RadioOperation.ALL);
            bool success = radio.CreateNonPnPRadioResult();
            radio.CloseSession();
            return success;
        }

        /// <summary>
        /// Create dummy radio that does not reside on any real device and cannot be used to 
        /// interact with a radio TCP/IP, it is for testing and debugging only.
        /// </summary>
        /// <param name="location">IP.PORT</param>
        /// <returns>True for success otherwise False.</returns>
        /// 
        public bool CreateDummyRPRadio(String location)
        {
            // Follows the same open, read result, close sequence as CreateUARTRadio, using the
            // subclass's dummy factory and the given location.
            CpsDeviceInfoEventArgs di = new CpsDeviceInfoEventArgs();
            di.CpuID = "Create Dummy RP Radio";
            di.Location = location;
            IRadio radio = ConnectDummyRPRadio(di);
            radio.OpenSession(RadioOperation.ALL);
            bool success = radio.CreateNonPnPRadioResult();
            radio.CloseSession();
            return success;
        }

        /// <summary>
        /// Finds the RadioID from the devices info list for the given radio Id prefix
        /// </summary>
        /// <param name="radioIdPrefix">The partial value of the Radio Id.</param>
        /// <returns>The full value of the Radio Id.</returns>
        public string FindOneDummyRPRadioId(string radioIdPrefix)
        {
            // Returns an empty string when the prefix is null or empty, or when nothing matches.
            // Otherwise it returns the CpuID of the first device whose CpuID contains the prefix,
            // using an ordinal, case-sensitive match.
            string radioId = string.Empty;
            if (!string.IsNullOrEmpty(radioIdPrefix))
            {
                List<CpsDeviceInfoEventArgs> diList = GetAllDeviceInfoList();
                CpsDeviceInfoEventArgs di = diList.Find(it => it.CpuID.Contains(radioIdPrefix));
                if (di != null)
                {
                    radioId = di.CpuID;
                }
            }
            return radioId;
        }
        #endregion // Create non-pnp radio methods

        #region Disconnect radio
        /// <summary>
        /// Disconnect radio
        /// </summary>
        /// <param name="radio"></param>
        public virtual void DisconnectRadio(IRadio radio)
        {
            // A null radio is ignored. The device info is looked up before the subclass disconnect
            // runs. The state then goes back to IDLE, with an update notification when that
            // succeeds. Finally the ready event is set so one waiting ConnectRadio can claim the
            // radio.
            if (radio == null)
            {
                return;
            }

            CpsDeviceInfoEventArgs di = GetDeviceInfo(radio.CpuID);
            DisconnectRealRadio(radio);

            if (di != null && _deviceAdaptor.UpdateDeviceState(di.Profile.RadioID, CpsRadioState.IDLE))
            {
                CpsDeviceInfoEventArgs diChanged = null;
                // The info is re-read after the state change, so the notification carries the
                // updated state.
                diChanged = _deviceAdaptor.GetDeviceInfo(di.Profile.RadioID);
                if (diChanged == null)
                {
                    return;
                }

                if (diChanged.Profile.DeviceMode == DeviceMode.NotProgrammingMode)
                {
                    DeviceInfoUpdateEventHandler(
                        this, new DeviceInfoUpdateEventArgs((CpsDeviceInfoEventArgs)diChanged.Clone(), InfoUpdateSource.CCC));
                }
            }

            // The ready event is set whenever the device info was found, even if the IDLE update
            // returned false.
            lock (_autoResetEventMap)
            {
                if (di != null && _autoResetEventMap.ContainsKey(di.Profile.RadioID))
                {
                    _autoResetEventMap[di.Profile.RadioID].Set();
                }
            }
        }

        /// <summary>
        /// Only moves the state to IDLE. It does not disconnect and does not set the ready event,
        /// so a ConnectRadio caller already waiting stays blocked.
        /// </summary>
        public void MarkRadioToIdleStatus(String cpuID)
        {
            if (String.IsNullOrEmpty(cpuID))
            {
                return;
            }
            CpsDeviceInfoEventArgs ar = GetDeviceInfo(cpuID);
            if (ar != null)
            {
                _deviceAdaptor.UpdateDeviceState(ar.Profile.RadioID, CpsRadioState.IDLE);
            }
        }

        /// <summary>
        /// Returns the first other device that shares a non-empty UniqueLocation but has a
        /// different PhysicalLocation, or null. This is the partner rule of
        /// HandleCompositeDeviceChange, but it returns a single entry.
        /// </summary>
        public CpsDeviceInfoEventArgs GetPairDevice(string cpuID)
        {
            CpsDeviceInfoEventArgs di = GetDeviceInfo(cpuID);
            return _deviceAdaptor.DeviceInfoListClone.Find(it => (!String.IsNullOrEmpty(it.Profile.UniqueLocation)) &&
                it.Profile.UniqueLocation == di.Profile.UniqueLocation && it.Profile.PhysicalLocation != di.Profile.PhysicalLocation);
        }

        /// <summary>
        /// Hands back info.Profile as it is, with no copy made here, so callers that set DeviceMode
        /// change that profile object. A null argument throws CCustomException with code
        /// RC0000_NotImp.
        /// </summary>
        protected static IHwProfile ConstructDeviceHwInfo(CpsDeviceInfoEventArgs info)
        {
            if (info != null)
                return info.Profile;
            else
                throw new CCustomException(RCErrorCode.RC0000_NotImp.ToString(), "Construct How Info Error");
        }

        /// <summary>
        /// Empty by default. Subclasses override it to release the radio before the base class
        /// returns the state to IDLE.
        /// </summary>
        protected virtual void DisconnectRealRadio(IRadio radio)
        {

        }
        #endregion // Disconnect radio
        #region Turnoff status
        /// <summary>
        /// Records the current time for the CpuID. A repeated call moves the timestamp forward
        /// instead of adding a second entry.
        /// </summary>
        public void AddRadioToTurnoffList(string cpuId)
        {
            lock (_syncObj)
            {
                if (_turnoffRadioList.ContainsKey(cpuId))
                {
                    _turnoffRadioList[cpuId] = DateTime.Now;
                }
                else
                {
                    _turnoffRadioList.Add(cpuId, DateTime.Now);
                }
            }
        }

        /// <summary>
        /// This is a one-shot check, because the entry is removed on every query. A query within
        /// CommConstants.RadioTurnoffTimeSpan seconds of the last add returns true, and an
        /// immediate second query returns false.
        /// </summary>
        public bool IsRadioInTurnoffList(string cpuId)
        {
            bool needIgnore = false;
            lock (_syncObj)
            {
                if (_turnoffRadioList.ContainsKey(cpuId))
                {
                    if (DateTime.Now.Subtract(_turnoffRadioList[cpuId]).TotalSeconds <= CommConstants.RadioTurnoffTimeSpan)
                    {
                        needIgnore = true;
                    }
                    _turnoffRadioList.Remove(cpuId);
                }
            }
            return needIgnore;
        }

        #endregion // Turnoff status

        #region Reset to prog mode methods
        /// <summary>
        /// An empty string throws ArgumentNullException just as null does. Adding an id that is
        /// already present changes nothing.
        /// </summary>
        public void DisallowRadioToProgMode(string cpuId)
        {
            if (string.IsNullOrEmpty(cpuId))
            {
                throw new ArgumentNullException("cpuId");
            }

            lock (_suppressResetToProgModeList)
            {
                if (!_suppressResetToProgModeList.Contains(cpuId))
                {
                    _suppressResetToProgModeList.Add(cpuId);
                }
            }
        }

        /// <summary>
        /// Removing an id that is not in the list is a no-op.
        /// </summary>
        public void AllowRadioToProgMode(string cpuId)
        {
            if (string.IsNullOrEmpty(cpuId))
            {
                throw new ArgumentNullException("cpuId");
            }

            lock (_suppressResetToProgModeList)
            {
                _suppressResetToProgModeList.Remove(cpuId);
            }
        }

        /// <summary>
        /// Clears every entry under the same lock used by the per-id methods.
        /// </summary>
        public void AllowAllRadiosToProgMode()
        {
            lock (_suppressResetToProgModeList)
            {
                _suppressResetToProgModeList.Clear();
            }
        }

        /// <summary>
        /// Reads under the list lock, so it cannot overlap an add or remove.
        /// </summary>
        public bool IsRadioDisallowToProgMode(string cpuId)
        {
            if (string.IsNullOrEmpty(cpuId))
            {
                throw new ArgumentNullException("cpuId");
            }
            lock (_suppressResetToProgModeList)
            {
                return _suppressResetToProgModeList.Contains(cpuId);
            }
        }
        #endregion // Reset to prog mode methods

        #region CCC methods
        /// <summary>
        /// Start CCC's process, CCC will send device change event when CCC is started
        /// </summary>
        public virtual void StartCCC()
        {
        }

        /// <summary>
        /// Synchornous start CCC, this method will be locked and 
        /// waiting until CCC startup, no events are send
        /// </summary>
        /// <returns></returns>
        public virtual bool SynStartCCC()
        {
            // The base version does no work and reports success.
            return true;
        }
        #endregion // CCC methods

        /// <summary>
        /// Empty by default. Subclasses decide what resetting means.
        /// </summary>
        public virtual void ResetDeviceInfo(IRadio radio, Boolean bNotifyAll)
        {

        }

        /// <summary>
        /// Empty by default, like the two-argument overload.
        /// </summary>
        public virtual void ResetDeviceInfo(IRadio radio, bool bNotifyDevChange, bool bNotifyInfoChange, InfoUpdateSource updateSource)
        {

        }


        #endregion // IDeviceManager inteface

        #region Methods that should not put into IDeviceManager

        /// <summary>
        /// A non-virtual counterpart of GetDeviceInfoList. GetDeviceInfo and FindOneDummyRPRadioId
        /// use it, so subclass overrides do not affect them.
        /// </summary>
        public List<CpsDeviceInfoEventArgs> GetAllDeviceInfoList()
        {
            return _deviceAdaptor.DeviceInfoListClone;
        }

        /// <summary>
        /// Finds the radio's entry, clones it and marks the clone detached. It then removes the
        /// device from the adapter and from _radioList, and sends the clone through
        /// DeviceChangedEventHandler so listeners receive a detach event.
        /// </summary>
        public void RemoveRadioFromSystem(IRadio radio)
        {
            CpsDeviceInfoEventArgs args = null;
            // Uses the virtual GetDeviceInfoList, so an override changes which radios can be found
            // and removed here.
            foreach (CpsDeviceInfoEventArgs arg in GetDeviceInfoList())
            {
                if (arg.CpuID == radio.CpuID)
                {
                    // Attached is set to false on the clone, not on the listed object.
                    args = (CpsDeviceInfoEventArgs)arg.Clone();
                    args.Attached = false;
                    break;
                }
            }

            if (args != null)
            {
                DeviceAdaptor.RemoveDeviceInfo(args.Profile.RadioID);
                lock (_radioList)
                {
                    if (_radioList.Keys.Contains(args.CpuID))
                        _radioList.Remove(args.CpuID);
                }
                DeviceChangedEventHandler(null, args);
            }
        }

        /// <summary>
        /// Forwards the count increase to the adapter, keyed by CpuID.
        /// </summary>
        public void IncreaseAuthenticateTimes(string cpuId)
        {
            _deviceAdaptor.IncreaseAuthenticateTimes(cpuId);
        }

        #endregion //Methods that should not put into IDeviceManager

        #region Force notify device change
        /// <summary>
        /// Raises one Detached event that lists every given device, then sends an info update for
        /// each device in NotProgrammingMode. A null list does nothing, and an empty list raises a
        /// Detached event with an empty HwInfoList.
        /// </summary>
        internal void ForceNotifyRadioLost(List<CpsDeviceInfoEventArgs> dvInfoList)
        {
            if (_deviceChangedEvent != null && dvInfoList != null)
            {
                DeviceChangedEventArgs connEventArgs = new DeviceChangedEventArgs();
                connEventArgs.AttachType = DeviceEventType.Detached;
                connEventArgs.HwInfoList = new List<KeyValuePair<String, IHwProfile>>();

                foreach (CpsDeviceInfoEventArgs dvInfo in dvInfoList)
                {
                    IHwProfile gHwInfo = ConstructDeviceHwInfo(dvInfo);

                    // AttachType was just set to Detached, so this is the standalone rule from
                    // DeviceChangedEventHandler: product family 0x400 (1024) with matching
                    // locations is reported as Programming.
                    if (connEventArgs.AttachType == DeviceEventType.Detached &&
                        (((int)dvInfo.ProductFamily) == 0x400) &&
                        dvInfo.Profile.UniqueLocation.Equals(dvInfo.Profile.PhysicalLocation, StringComparison.OrdinalIgnoreCase))
                    {
                        gHwInfo.DeviceMode = DeviceMode.Programming;
                    }
                    connEventArgs.HwInfoList.Add(new KeyValuePair<string, IHwProfile>(dvInfo.CpuID, gHwInfo));
                }

                _deviceChangedEvent.Invok(null, connEventArgs);
                // Updates run only after the combined event has been raised. They pass the
                // caller's objects, not clones as ConnectRadio and DisconnectRadio do.
                foreach (CpsDeviceInfoEventArgs dvInfo in dvInfoList)
                {
                    if (dvInfo.Profile.DeviceMode == DeviceMode.NotProgrammingMode)
                    {
                        DeviceInfoUpdateEventHandler(
                            null, new DeviceInfoUpdateEventArgs(dvInfo, InfoUpdateSource.CCC));
                    }
                }
            }
        }
        #endregion // Force notify device change

        #region Original device change event handler 

        /// <summary>
        /// The first message alone decides the attach direction, and any other PnPType leaves
        /// AttachType at its default. Each message becomes a UsbVcomHwProfile keyed by an id that
        /// CommUtil.GenerateFakeCpuId builds from its PhysicalLocation. A null or empty list
        /// returns null.
        /// </summary>
        private DeviceChangedEventArgs ConstructDeviceChangedEventArgs(List<TetraPnPMsg> msgList)
        {
            DeviceChangedEventArgs connEventArgs = null;
            if (msgList != null && msgList.Count != 0)
            {
                connEventArgs = new DeviceChangedEventArgs();

                if (msgList[0].PnPType == TetraPnPMsg.DevPnPAction.DevConnect)
                {
                    connEventArgs.AttachType = DeviceEventType.Attached;
                }
                else if (msgList[0].PnPType == TetraPnPMsg.DevPnPAction.DevDisConnect)
                {
                    connEventArgs.AttachType = DeviceEventType.Detached;
                }

                foreach (TetraPnPMsg each in msgList)
                {
                    UsbVcomHwProfile mobileInfo = new UsbVcomHwProfile();
                    mobileInfo.PhysicalLocation = each.PhysicalLocation;
                    mobileInfo.Path = each.PortNumber;
                    mobileInfo.DeviceMode = each.DevMode;
                    mobileInfo.RadioID = each.RadioId;
                    mobileInfo.RadioType = each.RadioType;
                    mobileInfo.PID = each.PID;
                    mobileInfo.UniqueLocation = each.UniqueLocation;
                    connEventArgs.HwInfoList.Add(new KeyValuePair<String, IHwProfile>(CommUtil.GenerateFakeCpuId(mobileInfo.PhysicalLocation), (IHwProfile)mobileInfo));
                }
            }
            return connEventArgs;
        }
        #endregion
        #region IDeviceManagerCreator Member

        /// <summary>
        /// ConnectRealRadio is a factory method that children must override.
        /// </summary>
        /// <param name="cpuID"></param>
        /// <param name="di"></param>
        /// <returns></returns>
        public abstract IRadio ConnectRealRadio(string cpuID, CpsDeviceInfoEventArgs di);

        /// <summary>
        /// ConnectUARTRadio is a factory method that children must override.
        /// </summary>
        /// <param name="di"></param>
        /// <returns></returns>
        public abstract IRadio ConnectUARTRadio(CpsDeviceInfoEventArgs di);

        /// <summary>
        /// ConnectDummyRPRadio is a factory method that children must override.
        /// </summary>
        /// <param name="di"></param>
        /// <returns></returns>
        public abstract IRadio ConnectDummyRPRadio(CpsDeviceInfoEventArgs di);
        #endregion
    }
}
