/*
 * Presents one Tetra radio to the rest of the program by pairing a cached device description with
 * a lazily created DeviceProxy that carries out the actual radio operations. Property getters read
 * the description held in _devInfo. Most operations first require OpenSession to have succeeded,
 * then build a fresh TetraDeviceInfo descriptor for the call and turn any failure into a
 * CCustomException: either the inner one carried by a CommonException, or a new RC0001 error.
 * OpenSession and CloseSession use the descriptor _di built at construction. The mode-switch path
 * closes the proxy session, polls SwitchModeInfo until the radio reappears, then replaces both
 * descriptors and reopens. Progress and AT command notifications from the DeviceServiceHandler
 * reach subscribers through two weak events, and several operations also update process-wide
 * singletons such as the device manager, the switch-mode registry and the session password store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SequenceManager;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Base;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.CustomException;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Interfaces.AudioFileHandler;
using Tetra.Comm.Utility;
using Tetra.SdsOtap.GatewayManager;

namespace Tetra.Comm.Proxy
{
    /// <summary>
    /// One object per attached radio, implementing all the radio interfaces over a single
    /// DeviceProxy. Almost every read-only property forwards to _devInfo. Anything that replaces
    /// that object therefore changes what the properties report from then on: the DevInfo setter,
    /// ReadExtendedDeviceInfo and a successful RefreshDeviceProxy.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class RadioHL : IRadio, IProgrammRadio, IBaseRadio, IRPRadio, IATCommandRadio, IMassStorageRadio, IRadioWithRole, IOtapGwRadio
    {
        /// <summary>
        /// Subscriber list behind the ProgressChanged event. Entries are stored as
        /// EventHandler&lt;ProgressChangedEventArgs&gt;, which is why the event accessors convert
        /// each handler. _serviceHandler_ProgressChanged raises it with a null sender.
        /// </summary>
        private readonly WeakEvent<ProgressChangedEventArgs> _progressChangedWeakEvent =
            new WeakEvent<ProgressChangedEventArgs>();

        /// <summary>
        /// Subscriber list behind the AtCmdNotification event. Handlers are stored exactly as
        /// passed in, and _serviceHandler_AtCmdNotification raises it with a null sender, so a
        /// subscriber cannot tell from the sender which radio produced the notification.
        /// </summary>
        private readonly WeakEvent<AtCmdEventArgs> _atCmdNotificationWeakEvent =
            new WeakEvent<AtCmdEventArgs>();

        /// <summary>
        /// Device description given to the constructor. It backs nearly every property, and the
        /// CpuID, DUP and AuthenticatedTimes setters write into it, so those changes land in the
        /// object the caller passed in. RefreshDeviceProxy and ReadExtendedDeviceInfo replace it
        /// with a newer description.
        /// </summary>
        private CpsDeviceInfoEventArgs _devInfo;
        /// <summary>
        /// Service handler created once per radio. Its two events are wired to the relay methods in
        /// the constructor, and it is the handler given to the DeviceProxy when InDeviceProxy first
        /// creates one.
        /// </summary>
        private DeviceServiceHandler _serviceHandler;
        /// <summary>
        /// Backing field for InDeviceProxy. It is created on first use and never cleared, so the
        /// same proxy serves every session, including the sessions reopened after a mode switch.
        /// </summary>
        private DeviceProxy _inDeviceProxy;
        /// <summary>
        /// Descriptor used to open and close the proxy session and, in the switch path, to read the
        /// current RadioID. It is built once in the constructor and rebuilt only by
        /// RefreshDeviceProxy. Other operations build their own descriptor per call, so changes to
        /// _devInfo reach them at once but reach _di only after a refresh.
        /// </summary>
        private DeviceInfo _di;
        /// <summary>
        /// True only after the proxy accepted OpenSession. CloseSession clears it even when the
        /// proxy close throws. RefreshDeviceProxy closes and reopens the proxy session without
        /// touching this flag, so it stays true across a mode switch whatever the refresh outcome.
        /// </summary>
        private bool _sessionOpened;
        /// <summary>
        /// Time budget in milliseconds for RefreshDeviceProxy's polling loop. With its 100 ms sleep
        /// step, 30 * 1000 allows up to 300 polls. Only the sleeps are counted, so the time spent
        /// in each check adds to the real wait.
        /// </summary>
        private int Max_WAITING_TIME = 30 * 1000;

        /// <summary>
        /// The handlers are attached before any proxy exists, so events from the proxy created
        /// later already reach the relays. _di is built from info at this point. For radios that
        /// are neither the UART nor the dummy RP case this reads info.Profile.RadioID, so the
        /// profile must be present when the object is constructed.
        /// </summary>
        public RadioHL(CpsDeviceInfoEventArgs info)
        {
            _devInfo = info;
            _serviceHandler = new DeviceServiceHandler();
            _serviceHandler.ProgressChanged += _serviceHandler_ProgressChanged;
            _serviceHandler.AtCmdNotification += _serviceHandler_AtCmdNotification;
            _di = CreateDeviceInfoForOperation();
        }

        #region IRadio

        /// <summary>
        /// Resolves the model by CommonModelNumber through the model factory singleton. Every
        /// failure, including an unknown model number, is logged to both the transport log, under
        /// the profile path, and the communication log, and the getter returns 0 instead of
        /// throwing. A result of 0 therefore means the lookup failed.
        /// </summary>
        public ushort ModelType
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get
            {
                try
                {
                    IModel m = ModelHandlerFactorySingleton.GetInstance().GetModel(CommonModelNumber);
                    // A null model is turned into a CCustomException with
                    // CommonModelNumberNotMatch, so that it goes through the same logging path as
                    // lookup errors and still ends as 0.
                    if (m == null)
                    {
                        throw new CCustomException(CommRC.CommonModelNumberNotMatch.ToString(),
                            @"model interface is null!");
                    }
                    return ((ushort)m.ModelType);
                }
                catch (CCustomException ccEx)
                {
                    TransportLogger.Error(ccEx, this.Profile.Path, ccEx.ErrorID);
                    CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ccEx, ccEx.ErrorID);
                    return 0;
                }
                catch (Exception ex)
                {
                    TransportLogger.Error(ex, this.Profile.Path, "Generic exception");
                    CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ex, "Generic Error");
                    return 0;
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public uint Issi
        {
            // The cast to uint is a plain numeric conversion of the stored ISSI; no validation
            // happens here.
            get { return ((uint)_devInfo.Issi); }
        }

        /// <summary>
        /// CreateDeviceInfoForOperation and RadioRole read CpuID on every call. A value set here
        /// changes how the next operation is addressed, including whether the UART or dummy RP
        /// branch is taken.
        /// </summary>
        public string CpuID
        {
            get
            {
                return _devInfo.CpuID;
            }
            set
            {
                _devInfo.CpuID = value;
            }
        }

        public string DisplayName
        {
            get { return _devInfo.DisplayName; }
        }

        /// <summary>
        /// Derived on every read from the CpuType string through CommUtil. If that lookup throws,
        /// Undefine is returned, so callers must handle Undefine rather than expect an exception.
        /// </summary>
        public ByteOrder ByteOrder
        {
            get
            {
                ByteOrder byteOrder = ByteOrder.Undefine;
                try
                {
                    byteOrder = CommUtil.GetByteOrderByCpuType(CpuType);
                }
                catch (Exception)
                {
                    byteOrder = ByteOrder.Undefine;
                }
                return byteOrder;
            }
        }

        public uint HwID
        {
            get
            {
                // Cast to uint for the interface; HwID is also the key CpuType uses to find the
                // CPU configuration record.
                return (uint)(_devInfo.HwID);
            }
        }

        public string TEI
        {
            get
            {
                return (_devInfo.TEI);
            }
        }

        public string CommonModelNumber
        {
            get
            {
                return (_devInfo.CommonModelNumber);
            }
        }

        public uint HomeMCC
        {
            get
            {
                return (_devInfo.HomeMCC);
            }
        }

        public uint HomeMNC
        {
            get
            {
                return (_devInfo.HomeMNC);
            }
        }

        public string CPVersion
        {
            get
            {
                return (_devInfo.CPVersion);
            }
        }

        public string SerialNumber
        {
            get
            {
                return (_devInfo.SerialNumber);
            }
        }

        public string RadioVersion
        {
            get
            {
                return (_devInfo.RadioVersion);
            }
        }

        /// <summary>
        /// Maps the hardware ID to a CPU configuration record and returns its CPU type as text. A
        /// missing record or a failing lookup gives an empty string, which then drives ByteOrder's
        /// fallback.
        /// </summary>
        public string CpuType
        {
            get
            {
                string cpuType = String.Empty;
                try
                {
                    CPUTypeConfigRecord type = CommUtil.GetCpuTypeConfig(_devInfo.HwID);
                    if (type != null)
                    {
                        cpuType = type.CPUType.ToString();
                    }
                }
                catch (Exception)
                {
                    cpuType = String.Empty;
                }
                return cpuType;
            }
        }

        /// <summary>
        /// IsLLPAvailable tests the lowest bit of this value before it asks the radio anything.
        /// </summary>
        public int PartionHealthState
        {
            get
            {
                return (_devInfo.PartionHealthState);
            }
        }

        public int OriginalHealthState
        {
            get
            {
                return (_devInfo.OriginalHealthState);
            }
        }

        /// <summary>
        /// Returns the array stored in _devInfo itself, not a copy, so changing its elements
        /// changes the cached description.
        /// </summary>
        public byte[] ARP
        {
            get
            {
                return (_devInfo.ARP);
            }
        }

        /// <summary>
        /// SwitchMode clones this array before switching because the switch may replace _devInfo,
        /// and the old value is needed afterwards for re-authentication.
        /// </summary>
        public byte[] DUP
        {
            get
            {
                return (_devInfo.DUP);
            }
            set
            {
                _devInfo.DUP = value;
            }
        }

        public bool IsCodeplugAuthenticationEnabled
        {
            get
            {
                return (_devInfo.IsCodeplugAuthenticationEnabled);
            }
        }

        public RadioPwdAuthState PwdAuthState
        {
            get
            {
                return (_devInfo.PwdAuthState);
            }
        }

        /// <summary>
        /// Counter that CkPowerOff compares against CPAUtil.MaxAuthenTimes when deciding whether to
        /// turn the radio off.
        /// </summary>
        public int AuthenticatedTimes
        {
            get
            {
                return (_devInfo.AuthenticatedTimes);
            }
            set
            {
                _devInfo.AuthenticatedTimes = value;
            }
        }

        /// <summary>
        /// FlashID packs two 16-bit values: the vendor in the upper half and the flash ID in the
        /// lower half. For example, 0x00891234 gives vendorID 0x0089 and flashID 0x1234.
        /// </summary>
        public void GetFlashType(out uint vendorID, out uint flashID)
        {
            vendorID = (_devInfo.FlashID >> 0x10);
            flashID = (_devInfo.FlashID & 0xffff);
        }

        /// <summary>
        /// There are three outcomes. Outside programming mode, or on any error, the result is an
        /// empty MemMapRecord. It is null when the model, the CP version or the unique model number is
        /// missing. Otherwise it is the map configured for this CP version and model.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public MemMapRecord MemoryMap
        {
            get
            {
                // Starts as null so that the early return for a missing model, CP version or
                // unique model number gives null, while both catch blocks give an empty record
                // instead.
                MemMapRecord result = null;

                try
                {
                    // Raised as a CCustomException so that the shared catch block logs
                    // DeviceModeNotMatch and produces the empty record.
                    if (Profile.DeviceMode != DeviceMode.ProgMode)
                    {
                        throw new CCustomException(CommRC.DeviceModeNotMatch.ToString());
                    }

                    // The model lookup uses the model number together with the home MCC, which is
                    // first passed through MCCConverter.DecrypteHomeMcc and then formatted as a
                    // string.
                    IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(DevInfo.ModelNumber, MCCConverter.ToString(MCCConverter.DecrypteHomeMcc(HomeMCC)));
                    if (model == null || string.IsNullOrEmpty(CPVersion) || string.IsNullOrEmpty(model.UniqueModelNumber))
                    {
                        return (result);
                    }

                    // When no version-map record exists, reading record.MemMapID throws, and the
                    // generic catch turns that into an empty MemMapRecord.
                    MemMapVersionMapRecord record = CommUtil.GetMemMapVersionMapRecord(CPVersion, model.UniqueModelNumber);
                    result = CommUtil.GetMemMapConfig(record.MemMapID);
                }
                catch (CCustomException ccEx)
                {
                    result = new MemMapRecord();
                    CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ccEx.ErrorID, ccEx);
                    TransportLogger.Error(ccEx, this.Profile.Path, ccEx.ErrorID);
                }
                catch (Exception ex)
                {
                    result = new MemMapRecord();
                    CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error("Generic Error", ex);
                    TransportLogger.Error(ex, this.Profile.Path, "Generic Error");
                }
                return (result);
            }
        }

        /// <summary>
        /// Every radio whose description has no hardware sections returns this same static list, so
        /// an item added through one radio's HwConfigSections appears for all of them.
        /// </summary>
        private static IList<HwConfigSection> emptyHwConfigSections = new List<HwConfigSection>();

        public IList<HwConfigSection> HwConfigSections
        {
            get
            {
                IList<HwConfigSection> hwConfiguration = _devInfo.HwConfigSections;
                return hwConfiguration ?? RadioHL.emptyHwConfigSections;
            }
        }
        /// <summary>
        /// Builds "type:value" pairs joined by commas, with the section type written as its integer
        /// value. For example, sections of type 1 with value 7 and of type 4 with value 2 give
        /// "1:7,4:2" once the trailing comma is removed. No sections give an empty string.
        /// </summary>
        public virtual string HwConfigString
        {
            get
            {
                string configSectionString = "";
                foreach (HwConfigSection config in HwConfigSections)
                {
                    configSectionString += Convert.ToInt32(config.SectionType).ToString() + ":" + config.Value.ToString() + ",";
                }
                // Each pair is appended with a trailing comma, so the last character is dropped
                // here; the length check keeps Remove from failing on the empty case.
                if (configSectionString.Length > 0)
                {
                    configSectionString = configSectionString.Remove(configSectionString.Length - 1);
                }
                return configSectionString;
            }
        }
        /// <summary>
        /// Looks the model up by ModelType. Because ModelType returns 0 on its own failures, this
        /// then asks the factory for model 0. Any exception is logged and gives null.
        /// </summary>
        public IModel ModelInfo
        {
            get
            {
                IModel result = null;
                try
                {
                    result = ModelHandlerFactorySingleton.GetInstance().GetModel((int)ModelType);
                }
                catch (CCustomException ccEx)
                {
                    CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ccEx.ErrorID, ccEx);
                    result = null;
                }
                catch (Exception ex)
                {
                    CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error("Generic Error", ex);
                    result = null;
                }
                return result;
            }
        }

        /// <summary>
        /// Replacing the description here does not rebuild _di, so OpenSession and CloseSession
        /// keep using the values from construction or from the last refresh.
        /// </summary>
        public CpsDeviceInfoEventArgs DevInfo
        {
            get { return _devInfo; }
            set { _devInfo = value; }
        }

        /// <summary>
        /// Read through DevInfo on every access. Logging, MemoryMap, CreateDeviceInfoForOperation
        /// and the switch path all dereference it, so a description without a profile makes those
        /// paths throw.
        /// </summary>
        public IHwProfile Profile
        {
            get
            {
                return DevInfo.Profile;
            }
        }

        /// <summary>
        /// Asked of the OTAP gateway manager on every read using the current CPU ID, not cached, so
        /// the role follows the gateway mode as it changes.
        /// </summary>
        public RadioRole RadioRole
        {
            get
            {
                if (SdsOtapGwManagerSingleton.Instance.IsRadioInOtapGwMode(_devInfo.CpuID))
                {
                    return RadioRole.Otap_Gw;
                }

                return RadioRole.Normal;
            }
        }

        public IDictionary<string, string> GetGemstonePlatformInfo()
        {
            // Like most operations below, this throws RC0008 before any proxy call when no session
            // is open. The throw is outside the try, so it reaches the caller unchanged. Each call
            // also gets a freshly built descriptor rather than _di.
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                IDictionary<string, string> result = InDeviceProxy.GetGemstonePlatformInfo(CreateDeviceInfoForOperation());
                return result;
            }
            catch (CommonException comEx)
            {
                // Error translation shared by the proxy operations. A CommonException whose inner
                // exception is a CCustomException is unwrapped, so the caller sees the original
                // error ID. Any other CommonException, and any other exception, becomes a new
                // CCustomException with RC0001 that carries the message and keeps the original as
                // its inner exception.
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    // Rethrowing the inner object with throw makes its stack trace start at this
                    // line.
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// The weak event stores EventHandler&lt;ProgressChangedEventArgs&gt;, so each
        /// ProgressChangedEventHandler of the invocation list is rebuilt from its target and method. Remove rebuilds an
        /// equal delegate, because delegate equality compares target and method, so the pair
        /// matches. Null handlers are ignored.
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }

                // A multicast delegate added in one step is split into its parts and each part is
                // stored as a separate entry. Removing one of those handlers later therefore finds
                // its own entry.
                foreach (ProgressChangedEventHandler single in value.GetInvocationList())
                {
                    var add = (EventHandler<ProgressChangedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<ProgressChangedEventArgs>), single.Target, single.Method);
                    _progressChangedWeakEvent.Add(add);
                }
            }

            remove
            {
                if (value == null)
                {
                    return;
                }

                foreach (ProgressChangedEventHandler single in value.GetInvocationList())
                {
                    var remove = (EventHandler<ProgressChangedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<ProgressChangedEventArgs>), single.Target, single.Method);
                    _progressChangedWeakEvent.Remove(remove);
                }
            }
        }

        /// <summary>
        /// Unlike ProgressChanged, the value is handed to the weak event whole, without splitting
        /// its invocation list, because its delegate type already matches what the weak event
        /// stores.
        /// </summary>
        public event EventHandler<AtCmdEventArgs> AtCmdNotification
        {
            add
            {
                if (value != null)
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

        /// <summary>
        /// Forwards the service handler's progress reports to all subscribers and drops the
        /// original sender, passing null instead.
        /// </summary>
        private void _serviceHandler_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_progressChangedWeakEvent != null)
            {
                _progressChangedWeakEvent.Invok(null, e);
            }
        }

        /// <summary>
        /// Forwards AT command notifications from the service handler to all subscribers, with a
        /// null sender.
        /// </summary>
        private void _serviceHandler_AtCmdNotification(object sender, AtCmdEventArgs e)
        {
            if (_atCmdNotificationWeakEvent != null)
            {
                _atCmdNotificationWeakEvent.Invok(null, e);
            }
        }

        /// <summary>
        /// The address string is parsed with Convert.ToUInt32, which reads decimal digits only. A
        /// hexadecimal form such as "0x100" throws FormatException, which ends up as RC0001. Each
        /// unit returned by the proxy is copied into a new FlashMemoryUnit, so the result holds
        /// only that unit type.
        /// </summary>
        public MemoryImage ReadImage(string address, uint size)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                MemoryImage result = new MemoryImage();
                IList<IMemoryUnit> units = InDeviceProxy.ReadImage(CreateDeviceInfoForOperation(), Convert.ToUInt32(address), size);

                foreach (IMemoryUnit unit in units)
                {
                    FlashMemoryUnit memoryUnit = new FlashMemoryUnit();
                    memoryUnit.ChargeUnit(unit.Address, unit.Data);
                    result.AddItem(memoryUnit);
                }
                return result;
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies every entry of the given image into a new FlashMemoryUnit before sending, so the
        /// proxy always receives FlashMemoryUnit items whatever the caller supplied. A null image
        /// fails on image.Count and becomes RC0001.
        /// </summary>
        public void WriteImage(MemoryImage image)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                MemoryImage memoryImage = new MemoryImage();
                for (var i = 0; i < image.Count; i++)
                {
                    FlashMemoryUnit memoryUnit = new FlashMemoryUnit();
                    memoryUnit.ChargeUnit(image[i].Address, image[i].Data);
                    memoryImage.AddItem(memoryUnit);
                }
                InDeviceProxy.WriteImage(CreateDeviceInfoForOperation(), memoryImage);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// The two addresses are parsed first, and a bad value raises InvalidParameter rather than
        /// RC0001, so callers can tell input errors from radio errors. The proxy receives a start
        /// address and a length of to minus from. For example, "4096" and "8192" erase 4096 bytes.
        /// With to below from, the unsigned subtraction wraps in an unchecked context.
        /// </summary>
        public void EraseFromTo(string from, string to, bool bForceErase)
        {
            uint addrFrom = 0, addrTo = 0;

            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                addrFrom = Convert.ToUInt32(from);
                addrTo = Convert.ToUInt32(to);
            }
            catch (Exception ex)
            {
                throw new CCustomException(CommRC.InvalidParameter.ToString(), @"Invalid input address", ex);
            }
            try
            {
                // The force-erase flag travels to the proxy only inside the descriptor, via the
                // bForceErase argument of CreateDeviceInfoForOperation.
                InDeviceProxy.EraseRadio(CreateDeviceInfoForOperation(false, bForceErase), addrFrom, addrTo - addrFrom);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// The section names go to the proxy as an array. A null list throws on ToArray and becomes
        /// RC0001.
        /// </summary>
        public void EraseRadio(List<string> sections)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                InDeviceProxy.EraseRadio(CreateDeviceInfoForOperation(), sections.ToArray());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// A null image from the proxy gives an empty MemoryImage rather than an error; otherwise
        /// each unit is copied into a FlashMemoryUnit as ReadImage does.
        /// </summary>
        public MemoryImage ReadKeys()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                MemoryImage result = new MemoryImage();
                MemoryImage image = InDeviceProxy.ReadKeys(CreateDeviceInfoForOperation());
                if (image != null)
                {
                    foreach (IMemoryUnit unit in image)
                    {
                        FlashMemoryUnit memoryUnit = new FlashMemoryUnit();
                        memoryUnit.ChargeUnit(unit.Address, unit.Data);
                        result.AddItem(memoryUnit);
                    }
                }
                return result;
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// Passes straight to the proxy with a fresh descriptor; only the session check and the
        /// error translation are added here.
        /// </summary>
        public void EraseKeys()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                InDeviceProxy.EraseKeys(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// Rebuilds the key image from FlashMemoryUnit copies, the same way WriteImage does, before
        /// handing it to the proxy.
        /// </summary>
        public void WriteKeys(MemoryImage image)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                MemoryImage memoryImage = new MemoryImage();
                for (var i = 0; i < image.Count; i++)
                {
                    FlashMemoryUnit memoryUnit = new FlashMemoryUnit();
                    memoryUnit.ChargeUnit(image[i].Address, image[i].Data);
                    memoryImage.AddItem(memoryUnit);
                }
                InDeviceProxy.WriteKeys(CreateDeviceInfoForOperation(), memoryImage);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        #region ProgRadio

        /// <summary>
        /// Turns the PBA language pack list into PackHeader entries, one per pack. Each item is
        /// cast with as, so an item that is not a TetraLanguagePackInfo gives null, and the next
        /// line throws. Callers wrap that failure as RC0001. The numeric fields are cast from int
        /// to uint.
        /// </summary>
        private List<PackHeader> CvtLanguagePackDataToPackHeaders(Pritatro.Common.Communication.Pba.LanguagePackData langPackData)
        {
            List<PackHeader> result = new List<PackHeader>();
            foreach (Pritatro.Common.Communication.Pba.LanguagePackBase item in langPackData.LanguagePacks)
            {
                PackHeader ph = new PackHeader();
                Pritatro.Common.Communication.Pba.TetraLanguagePackInfo langPack = item as Pritatro.Common.Communication.Pba.TetraLanguagePackInfo;
                ph.compareID = langPack.CompareID;
                ph.imageName = langPack.PackFilePath;
                ph.languageFontID = (uint)langPack.LanguageFontID;
                ph.productPlatform = (uint)langPack.ProductPlatform;
                ph.releaseNumber = (uint)langPack.ReleaseNumber;
                ph.revision = (uint)langPack.Revision;
                ph.subRevision = (uint)langPack.SubRevision;
                ph.type = langPack.PackType;
                ph.size = langPack.Size;
                ph.enable = langPack.Enable;
                ph.select = langPack.Selected;
                ph.packid = langPack.PackID;
                result.Add(ph);
            }
            return result;
        }

        /// <summary>
        /// Reverse of CvtLanguagePackDataToPackHeaders, but it copies fewer fields. size, enable,
        /// select and packid are not carried over, and PackID is filled from compareID as text.
        /// Every pack gets the same sourceFilePath: the url when one is given, otherwise an empty
        /// string. The uint fields are cast back to int, so values above int.MaxValue turn negative
        /// in an unchecked context.
        /// </summary>
        private Pritatro.Common.Communication.Pba.LanguagePackData CvtPackHeadersToLanguagePackData(List<PackHeader> packHeaders, string url = "")
        {
            Pritatro.Common.Communication.Pba.LanguagePackData result = new Pritatro.Common.Communication.Pba.LanguagePackData();
            result.LanguagePacks = new List<Pritatro.Common.Communication.Pba.LanguagePackBase>();
            foreach (PackHeader ph in packHeaders)
            {
                Pritatro.Common.Communication.Pba.TetraLanguagePackInfo pack = new Pritatro.Common.Communication.Pba.TetraLanguagePackInfo();
                pack.PackType = ph.type;
                pack.PackID = ph.compareID.ToString();
                pack.PackFilePath = ph.imageName;
                pack.ProductPlatform = (int)ph.productPlatform;
                pack.ReleaseNumber = (int)ph.releaseNumber;
                pack.Revision = (int)ph.revision;
                pack.SubRevision = (int)ph.subRevision;
                pack.LanguageFontID = (int)ph.languageFontID;
                result.LanguagePacks.Add(pack);
                if (!string.IsNullOrEmpty(url))
                {
                    pack.sourceFilePath = url;
                }
                else
                {
                    pack.sourceFilePath = string.Empty;
                }
            }
            return result;
        }

        public void ReadRadioPackHeader(out List<PackHeader> packs)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();
                // Reads the radio's language pack information with a fresh descriptor and returns
                // it in PackHeader form through the out parameter.
                Pritatro.Common.Communication.Pba.LanguagePackData langPackData = InDeviceProxy.ReadLanguagePacksInfo(CreateDeviceInfoForOperation());
                packs = CvtLanguagePackDataToPackHeaders(langPackData);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        public void WriteLanguagePacks(List<PackHeader> packs, string swUrl)
        {
            // swUrl becomes the sourceFilePath of every pack written, through
            // CvtPackHeadersToLanguagePackData.
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                Pritatro.Common.Communication.Pba.LanguagePackData langPackData = CvtPackHeadersToLanguagePackData(packs, swUrl);
                InDeviceProxy.WriteLanguagePacks(CreateDeviceInfoForOperation(), langPackData);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "packHeaders")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "emptySlots")]
        public void ReadRadioInfo(out Dictionary<uint, PackHeader> packHeaders, out List<uint> emptySlots)
        {
            // Both out parameters are filled directly by the proxy; when the call fails, the
            // method throws and the caller receives no values.
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                InDeviceProxy.ReadRadioInfo(CreateDeviceInfoForOperation(), out packHeaders, out emptySlots);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && ((comEx.InnerException is CCustomException)))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void ReadRadioFWDefinedPackheader(out List<PackHeader> packs)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Same conversion as ReadRadioPackHeader, but the source is the proxy's list of
                // flash packs defined by the radio firmware.
                Pritatro.Common.Communication.Pba.LanguagePackData langPackData = InDeviceProxy.ReadRadioFirmwareDefinedFlashPacks(CreateDeviceInfoForOperation());
                packs = CvtLanguagePackDataToPackHeaders(langPackData);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        #endregion ProgRadio

        #region Serivce

        /// <summary>
        /// Creates the proxy on first access with this radio's service handler, so its progress and
        /// AT notifications go through the relays wired in the constructor.
        /// </summary>
        private DeviceProxy InDeviceProxy
        {
            get
            {
                if (_inDeviceProxy == null)
                {
                    _inDeviceProxy = new DeviceProxy(_serviceHandler);
                }
                return _inDeviceProxy;
            }
        }

        /// <summary>
        /// Does nothing when a session is already open, even if a different RadioOperation is
        /// requested. The flag is set only after the proxy call returns, so every failure path
        /// leaves it false.
        /// </summary>
        public void OpenSession(RadioOperation op)
        {
            if (!_sessionOpened)
            {
                try
                {
                    InDeviceProxy.OpenSession(_di, op);
                    _sessionOpened = true;
                }
                catch (CommonException comEx)
                {
                    if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                    {
                        throw comEx.InnerException;
                    }
                    throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
                }
                catch (Exception ex)
                {
                    _sessionOpened = false;
                    throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Calling this without an open session does nothing. The finally block clears the flag
        /// even when the proxy close throws, and that exception reaches the caller untranslated,
        /// because no catch is present here.
        /// </summary>
        public void CloseSession()
        {
            if (_sessionOpened)
            {
                try
                {
                    InDeviceProxy.CloseSession(_di);
                }
                finally
                {
                    _sessionOpened = false;
                }
            }
        }

        /// <summary>
        /// Releasing a radio here amounts to closing its session; the proxy object itself is kept.
        /// </summary>
        public void ReleaseRadio()
        {
            CloseSession();
        }

        /// <summary>
        /// Builds a new TetraDeviceInfo for one call from the current CPU ID, location and profile.
        /// Two special CPU ID strings select a UART or a dummy RP connection. Every other radio
        /// uses its profile's RadioID, the compression option and a GEM2 COM port connection.
        /// ForceErase is assigned only when true, so otherwise it keeps the type's default.
        /// </summary>
        private DeviceInfo CreateDeviceInfoForOperation(bool bReadCpOperation = false, bool bForceErase = false)
        {
            DeviceInfo result = new TetraDeviceInfo();
            TetraDeviceInfo tetraResult = result as TetraDeviceInfo;
            tetraResult.CpuID = this.CpuID;
            if (bForceErase)
            {
                tetraResult.ForceErase = bForceErase;
            }
            result.Family = ProductFamily.Tetra;
            result.ConnectionInfo = new ConnectionInfo();
            result.ConnectionInfo.Location = DevInfo.Location;
            if (bReadCpOperation)
            {
                // A read-codeplug call gets a unique "Read_CP_" operation ID built from a new
                // GUID; ReadData hands this ID back to its caller.
                result.OperationId = "Read_CP_" + Guid.NewGuid().ToString();
            }
            // For the UART case the operation ID is overwritten with TimeTicksStr, even when
            // bReadCpOperation had just set a "Read_CP_" ID. The location also serves as the
            // unique address.
            if (CpuID == "Create UART Radio")
            {
                result.RadioID = CpuID;
                result.ConnectionInfo.ConnectionType = ConnectionType.UARTdirect;
                result.ConnectionInfo.UniqueAddress = DevInfo.Location;
                result.OperationId = DevInfo.TimeTicksStr;
            }
            else if (CpuID == "Create Dummy RP Radio")
            {
                // The dummy RP case uses the location as the unique address, like UART, but leaves
                // the operation ID as set above.
                result.RadioID = CpuID;
                result.ConnectionInfo.ConnectionType = ConnectionType.DummyRPRadio;
                result.ConnectionInfo.UniqueAddress = DevInfo.Location;
            }
            else
            {
                // Only this branch reads the profile, so constructing a normal radio requires
                // DevInfo.Profile to be set. UniqueAddress is left unset here.
                result.RadioID = Profile.RadioID;
                result.UseCompress = CommunicationOptions.UseCompression;
                result.ConnectionInfo.ConnectionType = ConnectionType.GEM2COMPort;
            }
            return result;
        }

        public void OtapListen()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // false is the default of bReadCpOperation, so this descriptor is the same as the
                // one from a call without arguments.
                DeviceInfo di = CreateDeviceInfoForOperation(false);
                InDeviceProxy.OtapListen(di);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void OtapStopListen()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                DeviceInfo di = CreateDeviceInfoForOperation(false);
                InDeviceProxy.OtapStopListen(di);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the proxy's reply string unchanged; the address type, address and payload are
        /// passed through without checks.
        /// </summary>
        public string OtapSend(string addrType, string address, string payload)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                DeviceInfo di = CreateDeviceInfoForOperation(false);
                return InDeviceProxy.OtapSend(di, addrType, address, payload);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void OtapChangePort(string newPortName)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                DeviceInfo di = CreateDeviceInfoForOperation(false);
                InDeviceProxy.OtapChangePort(di, newPortName);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the proxy's authentication result as is; failures surface as exceptions, not as
        /// false.
        /// </summary>
        public bool OtapAuthenticate()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                DeviceInfo di = CreateDeviceInfoForOperation(false);
                return InDeviceProxy.OtapAuthenticate(di);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// The int returned by the proxy is passed back unchanged; this class gives its values no
        /// meaning.
        /// </summary>
        public int IsUserPassphraseRecordCreated()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                DeviceInfo di = CreateDeviceInfoForOperation(false);
                return InDeviceProxy.IsUserPassphraseRecordCreated(di);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public int OtapLogin(string passphrase, bool createPassword)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                DeviceInfo di = CreateDeviceInfoForOperation(false);
                // createPassword and the passphrase go to the proxy unchanged; the int result is
                // returned as the proxy gives it.
                return InDeviceProxy.OtapLogin(di, passphrase, createPassword);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void ReadData(out List<KeyValuePair<ushort, byte[]>> fdiblockList,
            out byte[] llpData, out AudioFilesHolder audioFilesHolder, out string operationId)
        {
            AudioFilesHolder af = new AudioFilesHolder();
            // Assigned before the session check, because an out parameter must be set on every
            // return path.
            operationId = string.Empty;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                Pritatro.Common.Communication.Pba.PbaObject pj = new Pritatro.Common.Communication.Pba.PbaObject();
                DeviceInfo di = CreateDeviceInfoForOperation(true);
                // The operation ID is taken from the read descriptor before ReadDevice starts. For
                // radios other than UART it is the "Read_CP_" ID built for this call.
                operationId = di.OperationId;

                pj = InDeviceProxy.ReadDevice(di);

                fdiblockList = pj.GetCodeplugInFbiBlockList();
                llpData = pj.GetLlpData();

                // The holder is newly created, and each audio file it lists fills itself from the
                // PBA object just read. The cast to AudioFile throws InvalidCastException,
                // reported as RC0001, for any other IAudioFile implementation.
                foreach (IAudioFile item in af.AudioFiles())
                {
                    ((AudioFile)item).GetFile(pj);
                }
                audioFilesHolder = af;
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "5#")]
        public void WriteData(List<KeyValuePair<ushort, byte[]>> fdiblockList,
            byte[] llpData, AudioFilesHolder audioFilesHolder, string serialNum, string toCPVer, string toModelNum, string toUniqueModelNum, bool forceWrite)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Assembles a PBA object holding the codeplug blocks, the LLP data when given, and
                // the audio files. It then adds a single TETRA_CP_IMAGE target that names the CP
                // version, the unique model number and the serial number. A null audio holder
                // throws while listing its files and becomes RC0001.
                Pritatro.Common.Communication.Pba.PbaObject pj = new Pritatro.Common.Communication.Pba.PbaObject();
                pj.SetCodeplug(fdiblockList);
                if (llpData != null)
                {
                    pj.SetLlp(llpData);
                }

                foreach (IAudioFile item in audioFilesHolder.AudioFiles())
                {
                    ((AudioFile)item).SetFile(pj);
                }

                DeviceInfo di = CreateDeviceInfoForOperation();
                // The descriptor carries toModelNum, while the memory image below carries
                // toUniqueModelNum, so the two model fields sent to the radio can differ.
                di.ModelNumber = toModelNum;
                di.SerialNumber = serialNum;
                di.CodeplugVersion = toCPVer;

                Pritatro.Common.Communication.Pba.UpdateDeviceData ud = new Pritatro.Common.Communication.Pba.UpdateDeviceData();
                List<Pritatro.Common.Communication.Pba.RadioImage> lri = new List<Pritatro.Common.Communication.Pba.RadioImage>();
                Pritatro.Common.Communication.Pba.TetraMemoryImage tmi = new Pritatro.Common.Communication.Pba.TetraMemoryImage();

                tmi.FileType = Pritatro.Common.Communication.Pba.RadioImage.UpdateFileType.TETRA_CP_IMAGE;
                tmi.TargetCPVersion = toCPVer;
                tmi.TargetModelNumber = toUniqueModelNum;
                tmi.TargetSerialNumber = serialNum;
                lri.Add(tmi);

                ud.MemoryImages = lri;
                pj.UpdateData = ud;

                // tmi is already in the list, but it is the same object, so setting ForceWrite
                // here still reaches the update data sent below.
                if (forceWrite)
                {
                    tmi.ForceWrite = true;
                }
                else
                {
                    tmi.ForceWrite = false;
                }
                InDeviceProxy.WriteDevice(di, pj);

                // Runs only after WriteDevice returns, so the device manager reloads this radio's
                // description only for a completed write.
                DeviceManagerSingleton.Instance.ResetDeviceInfo(this);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public bool IsLLPAvailable()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // When the lowest bit of PartionHealthState is set, the answer is false without
                // contacting the radio. For example, a state of 3 gives false, while a state of 2
                // makes the proxy query.
                if ((_devInfo.PartionHealthState & 0x01) == 0)
                {
                    return InDeviceProxy.LLPIsAvailable(CreateDeviceInfoForOperation());
                }
                else
                {
                    return false;
                }
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public bool TurnOffRadio()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // If the device manager's display name for this CPU ID contains "COM", the radio
                // is removed from the system before the proxy turns it off. If the manager has no
                // entry, the null dereference becomes RC0001 and the radio is not turned off.
                if (DeviceManagerSingleton.Instance.GetDeviceInfo(this.CpuID).DisplayName.Contains("COM"))
                {
                    DeviceManagerSingleton.Instance.RemoveRadioFromSystem(this);
                }
                bool retVal = InDeviceProxy.TurnOffRadio(CreateDeviceInfoForOperation());
                // The CPU ID is added to the turn-off list only after the proxy call returns; the
                // proxy's boolean result is passed back either way.
                DeviceManagerSingleton.Instance.AddRadioToTurnoffList(this.CpuID);
                return retVal;
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void RemoveNonPnPRadio()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                InDeviceProxy.RemoveNonPnPRadio(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// Closes the proxy session opened with the old _di, then polls SwitchModeInfo every 100 ms
        /// for the radio to come back under its old RadioID. A reappearance in the target mode
        /// replaces _devInfo and _di and reopens the session for all operations, giving true. A
        /// wrong mode is logged and gives false at once, as does running out of the
        /// Max_WAITING_TIME budget.
        /// </summary>
        private bool RefreshDeviceProxy(DeviceMode targetMode)
        {
            InDeviceProxy.CloseSession(_di);
            string cpuId = _di.RadioID;

            int sleepInterval = 100;
            for (int i = 0; i < Max_WAITING_TIME; )
            {
                CpsDeviceInfoEventArgs info = SwitchModeInfo.Instance.IsKernelRadioSwitchBack(cpuId);
                if (info != null)
                {
                    if (info.DeviceMode != targetMode)
                    {
                        // A null TEI is replaced by an empty string before being placed in the log
                        // message.
                        string tei = String.IsNullOrEmpty(info.TEI) ? String.Empty : info.TEI;
                        LogManager.GetLogger("TaskManager_Logger").Error("Radio switched to wrong mode, expected mode is: {0}, current mode is: {1}, radio TEI is: {2}", new object[] { targetMode.ToString(), info.DeviceMode.ToString(), tei });
                        break;
                    }
                    _devInfo = info;
                    _di = CreateDeviceInfoForOperation();
                    InDeviceProxy.OpenSession(_di, RadioOperation.All);
                    return true;
                }
                System.Threading.Thread.Sleep(sleepInterval);
                i += sleepInterval;
            }
            return false;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void SwitchModeDo(DeviceMode mode, bool screenAttachEvent = false, bool screenDetachEvent = false)
        {
            // Performs the mode switch for SwitchMode. It registers the radio, and when both
            // screen flags are set also its flashstrap identity and qualifying partners, as
            // expected to reboot. It asks the proxy to switch, waits for the radio to return
            // unless the target is ProgRadio, and always undoes the registrations in finally.
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            // Saved before the switch because RefreshDeviceProxy replaces _di; the finally block
            // must remove the registration made under the old ID.
            string oldRadioId = _di.RadioID;
            string pairedRadioId = string.Empty;
            string pairedRadioCPUID = string.Empty;
            string fakeCpuId = string.Empty;
            string pairedRadioFakeCPUID = string.Empty;

            // Fetched outside the try block, so a failure here is neither translated nor followed
            // by the cleanup in finally.
            List<CpsDeviceInfoEventArgs> partnerInfos = CommUtil.GetAllPartnersInfo(this.CpuID);
            try
            {
                // Registers the current RadioID with SwitchModeInfo as rebooting, together with
                // the two screen flags. RefreshDeviceProxy later polls that registry, and finally
                // removes the entry.
                SwitchModeInfo.Instance.AddKernelRadioForReboot(oldRadioId, screenAttachEvent, screenDetachEvent);
                if (screenAttachEvent && screenDetachEvent)
                {
                    // With both screen flags set, a fake CPU ID derived from the physical location
                    // is also registered as a flashstrap radio. Keeping it in fakeCpuId lets
                    // finally remove it, and an empty value tells finally that nothing was added.
                    fakeCpuId = CommUtil.GenerateFakeCpuId(Profile.PhysicalLocation);
                    SwitchModeInfo.Instance.AddFlashstrapRadioForReboot(fakeCpuId, true, true);
                }

                //Consider device could be paired with another device. i.e. XCMP devices normally are CP devices are paired with a IP radio.
                if ((Profile.PairedActiveRadioType == ActiveTransRadioType.IPRadioOnly)
                    && (Profile.DeviceMode == DeviceMode.Normal) && screenAttachEvent && screenDetachEvent && partnerInfos != null)
                {

                    // Partners are registered only for a radio paired as IP-radio-only that is in
                    // Normal mode with both screen flags set. Each partner's RadioID and fake CPU
                    // ID are added the same way as this radio's.
                    foreach (CpsDeviceInfoEventArgs info in partnerInfos)
                    {
                        pairedRadioId = info.Profile.RadioID;
                        pairedRadioCPUID = info.CpuID;
                        SwitchModeInfo.Instance.AddKernelRadioForReboot(pairedRadioId, screenAttachEvent, screenDetachEvent);
                        pairedRadioFakeCPUID = CommUtil.GenerateFakeCpuId(info.Profile.PhysicalLocation);
                        SwitchModeInfo.Instance.AddFlashstrapRadioForReboot(pairedRadioFakeCPUID, true, true);
                    }
                }
                try
                {
                    // The switch request uses a descriptor built from the current _devInfo, not
                    // _di.
                    InDeviceProxy.SwitchRadioMode(CreateDeviceInfoForOperation(), mode);
                }
                catch (CommonException exception)
                {
                    if ((exception.InnerException != null) && (exception.InnerException is CCustomException))
                    {
                        // Special case for a FlashStrap switch with detach screening: when the
                        // proxy reports DeviceModeNotMatch, a copy of _devInfo marked as detached
                        // is sent to the device manager as lost. The radio therefore leaves the
                        // device list even though the switch failed.
                        if (screenDetachEvent && (mode == DeviceMode.FlashStrap))
                        {
                            if ((exception.InnerException as CCustomException).ErrorID == CommRC.DeviceModeNotMatch.ToString())
                            {
                                CpsDeviceInfoEventArgs lostInfo = (_devInfo.Clone() as CpsDeviceInfoEventArgs);
                                lostInfo.Attached = false;
                                List<CpsDeviceInfoEventArgs> lostList = new List<CpsDeviceInfoEventArgs>();
                                lostList.Add(lostInfo);

                                //Let the device lost from device manager
                                (DeviceManagerSingleton.Instance as DeviceManagerBase).ForceNotifyRadioLost(lostList);
                            }
                        }
                    }

                    // The original CommonException is rethrown here, so the outer catch below
                    // still unwraps or wraps it.
                    throw;
                }
                // A switch to ProgRadio does not wait for the radio to come back: the proxy
                // session stays closed and _devInfo is not refreshed by this method.
                if (mode != DeviceMode.ProgRadio)
                {
                    if (!RefreshDeviceProxy(mode))
                    {
                        // When the radio does not return in the expected mode and detach screening
                        // is on, this radio and every partner in partnerInfos are reported lost.
                        // That includes partners of radios that did not meet the registration
                        // condition above.
                        if (screenDetachEvent)
                        {
                            List<CpsDeviceInfoEventArgs> lostList = new List<CpsDeviceInfoEventArgs>();
                            lostList.Add(_devInfo);
                            if (partnerInfos != null)
                            {
                                foreach (CpsDeviceInfoEventArgs info in partnerInfos)
                                {
                                    lostList.Add(info);
                                }
                            }

                            (DeviceManagerSingleton.Instance as DeviceManagerBase).ForceNotifyRadioLost(lostList);
                        }
                        // This CCustomException is caught by the catch clause for CCustomException
                        // below and rethrown unchanged, so it keeps RC0001 and its message.
                        throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), @"Failed in switch mode");
                    }
                }
            }
            catch (CommonException comEx)
            {
                // Translates a failure of the switch request after the lost-radio handling above;
                // only the CommonException path unwraps an inner CCustomException.
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (CCustomException)
            {
                // Placed before the general catch so that CCustomExceptions, including the one
                // thrown above, pass through unchanged instead of being wrapped again as RC0001.
                throw;
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
            finally
            {
                //update original class info
                (DeviceManagerSingleton.Instance as DeviceManagerHL).UpdateRadioCpuId(this);
                // The finally block runs on success and failure alike. It first has the device
                // manager update this radio's CPU ID, which requires the manager singleton to be a
                // DeviceManagerHL, then removes the reboot registration made under the old
                // RadioID.
                SwitchModeInfo.Instance.RemoveKernelRadioForReboot(oldRadioId);
                if (!String.IsNullOrEmpty(fakeCpuId))
                {
                    SwitchModeInfo.Instance.RemoveFlashstrapRadioForReboot(fakeCpuId);
                }
                // Unlike the registration step, this checks only for a partner list and both
                // screen flags; the pairing type and Normal mode are not tested again.
                if (partnerInfos != null && screenAttachEvent && screenDetachEvent)
                {
                    foreach (CpsDeviceInfoEventArgs info in partnerInfos)
                    {
                        pairedRadioId = info.Profile.RadioID;
                        pairedRadioCPUID = info.CpuID;
                        if (!String.IsNullOrEmpty(pairedRadioId) && !String.IsNullOrEmpty(pairedRadioCPUID))
                        {
                            // Waits up to 500 checks of 10 ms, about 5 s, for the partner to
                            // reappear. Its registrations are removed and it is marked idle
                            // whether or not it came back.
                            for (int i = 0; i < 500; i++)
                            {
                                CpsDeviceInfoEventArgs i2 = SwitchModeInfo.Instance.IsKernelRadioSwitchBack(pairedRadioId);
                                if (i2 != null)
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(10);
                            }
                            SwitchModeInfo.Instance.RemoveKernelRadioForReboot(pairedRadioId);
                            pairedRadioFakeCPUID = CommUtil.GenerateFakeCpuId(info.Profile.PhysicalLocation);
                            SwitchModeInfo.Instance.RemoveFlashstrapRadioForReboot(pairedRadioFakeCPUID);
                            DeviceManagerSingleton.Instance.MarkRadioToIdleStatus(pairedRadioCPUID);
                        }
                    }
                }
            }
        }

        public void SwitchMode(DeviceMode mode, bool screenAttachEvent, bool screenDetachEvent)
        {
            byte[] oldDup = null;
            // The DUP array is cloned before the switch because SwitchModeDo may replace _devInfo,
            // and with it the array DUP returns.
            if (DUP != null)
            {
                oldDup = (byte[])DUP.Clone();
            }

            DeviceMode fromMode = this.DevInfo.DeviceMode;
            SwitchModeDo(mode, screenAttachEvent, screenDetachEvent);
            DeviceMode toMode = this.DevInfo.DeviceMode;
            // Re-authentication runs only when the radio was in Normal mode before and after the
            // switch and the saved DUP is not an empty password. It reuses the old DUP without
            // notification. If SwitchModeDo throws, this step is skipped.
            if ((fromMode == DeviceMode.Normal) && (toMode == DeviceMode.Normal) && (oldDup != null) && !CPAUtil.IsEmptyPassword(oldDup))
            {
                this.Ar(oldDup, false);
            }
        }

        public byte[] ReadCPData(string blockID, uint offset, ushort size)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Reads a slice of one codeplug block by its ID, offset and size, through a fresh
                // descriptor.
                return InDeviceProxy.ReadCPData(CreateDeviceInfoForOperation(), blockID, offset, size);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public byte[] ReadLLP()
        {
            byte[] retVal = null;
            AudioFilesHolder af; List<KeyValuePair<ushort, byte[]>> fdiList; string operationId;
            // Performs a full ReadData of codeplug, LLP and audio files, and returns only the LLP
            // part.
            ReadData(out fdiList, out retVal, out af, out operationId);
            return retVal;
        }

        public void WriteLLP(byte[] data)
        {
            byte[] retVal = null;
            AudioFilesHolder af; List<KeyValuePair<ushort, byte[]>> fdiList; string operationId;
            // Reads the whole device first so that the codeplug and audio files can be written
            // back unchanged with the new LLP. Empty strings are passed for the CP version and
            // both model numbers, and force write is off. A null data array makes WriteData skip
            // SetLlp, so no LLP is sent at all.
            ReadData(out fdiList, out retVal, out af, out operationId);
            WriteData(fdiList, data, af, this.SerialNumber, String.Empty, String.Empty, String.Empty, false);
        }

        public void WriteNandData(string fromFile)
        {
            // The session check comes before NotSupportedException, so without an open session
            // callers get RC0008 instead.
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            throw new NotSupportedException();
        }

        public void ReadNandData(string address, uint size, string toFile)
        {
            // Same order as WriteNandData: RC0008 without a session, NotSupportedException with
            // one.
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            throw new NotSupportedException();
        }

        public CpsDeviceInfoEventArgs ReadExtendedDeviceInfo()
        {
            ExtendedDeviceInfo info = null;
            CpsDeviceInfoEventArgs result = null;

            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                info = InDeviceProxy.ReadExtendedDeviceInfo(CreateDeviceInfoForOperation());
                // Only a TetraDeviceInfo result is converted. It is marked as attached and
                // replaces DevInfo; _di is left as it was. Any other result returns null and keeps
                // the current description.
                if ((info != null) && (info is TetraDeviceInfo))
                {
                    result = DeviceDiscoveryHandler.CvtDeviceInfo(info);
                    result.Attached = true;
                    this.DevInfo = result;
                }
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }

            return result;
        }

        public void OpenPipe()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Opens a pipe on the radio through the proxy, using a fresh descriptor.
                InDeviceProxy.OpenPipe(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void ClosePipe()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Closes the pipe through the proxy; the call requires an open session like the
                // other operations.
                InDeviceProxy.ClosePipe(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void BeginUpdateFDT(FDTType fdtType, string version, ushort modelType, string info, bool fixFDTError)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Passes the FDT type, version, model type, info text and the fixFDTError flag
                // straight to the proxy.
                InDeviceProxy.BeginUpdateFDT(CreateDeviceInfoForOperation(), fdtType, version, modelType, info, fixFDTError);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void EndUpdateFDT(FDTType fdtType, string version, ushort modelType, string info)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Counterpart of BeginUpdateFDT, taking the same values except the fix flag.
                InDeviceProxy.EndUpdateFDT(CreateDeviceInfoForOperation(), fdtType, version, modelType, info);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void SwitchModeNoWait(DeviceMode mode)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Asks the proxy to switch modes without any of SwitchMode's reboot registration,
                // waiting, descriptor refresh or re-authentication, so _devInfo and _di keep
                // describing the old mode.
                InDeviceProxy.SwitchModeNoWait(CreateDeviceInfoForOperation(), mode);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void RestorePDV2Radio()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Forwards the restore request to the proxy with a fresh descriptor.
                this.InDeviceProxy.RestorePDV2Radio(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void GetFdtInfo(FDTType fdtType, out bool healthState, out string version, out ushort modelType, out string info)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Gets the FDT entry's health state, version, model type and info text from the
                // proxy through out parameters.
                InDeviceProxy.GetFdtInfo(CreateDeviceInfoForOperation(), fdtType, out healthState, out version, out modelType, out info);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        /// <summary>
        /// The flash region an FDT entry of the radio describes: its start address in the entry's
        /// first field (as the base address of SwInFlashSw) and its size in the last, both hex;
        /// 0 for a field the entry leaves empty.
        /// </summary>
        public virtual void GetFdtInfo(FDTType fdtType, out bool healthState, out uint startAddress, out uint size)
        {
            string address, length;
            ushort modelType;
            // Goes through the public overload, which supplies the session check and the error
            // translation. The model type it returns is discarded.
            GetFdtInfo(fdtType, out healthState, out address, out modelType, out length);
            // The field is parsed as hexadecimal, so "8000" gives 32768 and an empty field gives
            // 0. Text that is not valid hex throws FormatException here, outside any translation.
            startAddress = string.IsNullOrEmpty(address) ? 0 : Convert.ToUInt32(address, 16);
            size = string.IsNullOrEmpty(length) ? 0 : Convert.ToUInt32(length, 16);
        }

        public CommRC GetRPVersionInfo(out RPVersionInfo versionInfo)
        {
            // Both results are preset before the session check, so versionInfo is null and the
            // code is CommunicationError unless the proxy call replaces them.
            versionInfo = null;
            CommRC ret = CommRC.CommunicationError;

            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                ret = InDeviceProxy.GetRPVersionInfo(CreateDeviceInfoForOperation(), out versionInfo);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
            return ret;
        }

        public CommRC SendVerReqReply()
        {
            // CommunicationError is returned only if the proxy call does not replace it; failures
            // themselves are thrown.
            CommRC ret = CommRC.CommunicationError;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                ret = InDeviceProxy.SendVerReqReply(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
            return ret;
        }

        public CommRC GetRPIndication(out DeviceMode devMode, out string terminalID, out RPTerminalStatus terminalStatus, out bool isMRC)
        {
            CommRC ret = CommRC.CommunicationError;
            // All outputs get default values before the session check, so every out parameter is
            // assigned on all paths.
            devMode = DeviceMode.Unknown;
            terminalID = string.Empty;
            terminalStatus = RPTerminalStatus.StatusError;
            isMRC = false;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                RPStatusIndicationInfo info = null;
                ret = InDeviceProxy.GetRPIndication(CreateDeviceInfoForOperation(), out info);
                // Any exception from reading DevMode, including a null info object, gives Unknown.
                // The following reads are not guarded, though, so a null info still fails on
                // TerminalId and ends as RC0001.
                try
                {
                    devMode = info.DevMode;
                }
                catch
                {
                    devMode = DeviceMode.Unknown;
                }
                terminalID = info.TerminalId;
                terminalStatus = info.Status;
                isMRC = info.IsMRC;
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
            return ret;
        }

        public CommRC RPGetTerminalID(out string cpuID, out string pairedCpuID, out string chSN, out string chDieID, out RPTerminalType terminalType)
        {
            CommRC ret = CommRC.CommunicationError;
            // Defaults, with IP as the terminal type, are set first; on success each output is
            // copied from the proxy's info object.
            cpuID = string.Empty;
            pairedCpuID = string.Empty;
            chSN = string.Empty;
            chDieID = string.Empty;
            terminalType = RPTerminalType.IP;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                RPTerminalIDInfo info = null;
                ret = InDeviceProxy.RPGetTerminalID(CreateDeviceInfoForOperation(), out info);
                cpuID = info.CpuID;
                pairedCpuID = info.PairedCpuID;
                chSN = info.ChSN;
                chDieID = info.ChDieID;
                terminalType = info.TermianlType;
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
            return ret;
        }

        public CommRC RPGetMultipleId(out List<RPMultipleUnit> listId)
        {
            CommRC ret = CommRC.CommunicationError;
            listId = null;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // listId starts as null and is filled by the proxy; the proxy's code is returned
                // as given.
                ret = InDeviceProxy.RPGetMultipleId(CreateDeviceInfoForOperation(), out listId);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
            return ret;
        }

        public bool CreateNonPnPRadioResult()
        {
            if (_sessionOpened)
            {
                // True only while a session is open and the connection info of _di, the descriptor
                // the session was opened with, has a SessionID of 0.
                if (_di.ConnectionInfo.SessionID == 0)
                    return true;
                else
                    return false;
            }
            return false;
        }

        public CommRC ATResetRadioToProgMode(bool rpProg)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Passes the rpProg flag to the proxy and returns its result code unchanged.
                return InDeviceProxy.ATResetRadioToProgMode(CreateDeviceInfoForOperation(), rpProg);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATExecuteCustomMessage(string msg, out string reply)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Sends the caller's AT message text unchanged and returns the proxy's code along
                // with its reply text.
                return InDeviceProxy.ATExecuteCustomMessage(CreateDeviceInfoForOperation(), msg, out reply);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATReadEmergencyStatus(out bool bInEmergency)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // The emergency flag comes from the proxy through the out parameter.
                return InDeviceProxy.ATReadEmergencyStatus(CreateDeviceInfoForOperation(), out bInEmergency);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATGetDeviceMode(out DeviceMode devMode)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // The device mode comes from the proxy through the out parameter, not from the
                // cached _devInfo.
                return InDeviceProxy.ATGetDeviceMode(CreateDeviceInfoForOperation(), out devMode);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATSetRPState(RPDeivceState rpState)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // The requested RP state is forwarded unchanged and the proxy's result code
                // returned.
                return InDeviceProxy.ATSetRPState(CreateDeviceInfoForOperation(), rpState);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATGetBatteryStatus(out int bcs, out int bcl)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Both battery values come back from the proxy as given; no scaling is applied
                // here.
                return InDeviceProxy.ATGetBatteryStatus(CreateDeviceInfoForOperation(), out bcs, out bcl);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATGetRadioInfo(out RadioManuInfo radioInfo)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // The manufacturing information object is filled by the proxy.
                return InDeviceProxy.ATGetRadioInfo(CreateDeviceInfoForOperation(), out radioInfo);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void CleanCorruptedFlag()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Clears the radio's corrupted flag through the proxy; SetCorruptedFlag below is
                // its counterpart.
                InDeviceProxy.CleanCorruptedFlag(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void SetCorruptedFlag()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Sets the radio's corrupted flag through the proxy, using a fresh descriptor.
                InDeviceProxy.SetCorruptedFlag(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void TestFdtCmd(TestFDTCmdInfo fdtInfo, ProgressChangedEventHandler handler, out string strResult)
        {
            // The result text is preset to empty so the out parameter is assigned even when the
            // session check throws. The handler argument does not reach the proxy.
            strResult = string.Empty;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                InDeviceProxy.TestFdtCmd(CreateDeviceInfoForOperation(), fdtInfo, out strResult);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATGetDMS(string accessCode, out string dmsData)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // The access code is passed as given, and the DMS data is returned through the out
                // parameter.
                return InDeviceProxy.ATGetDMS(CreateDeviceInfoForOperation(), accessCode, out dmsData);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATEraseDMS(string accessCode)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Forwards the access code to the proxy's erase call and returns its code.
                return InDeviceProxy.ATEraseDMS(CreateDeviceInfoForOperation(), accessCode);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATChangeDMSAccessCode(string accessCode, string defaultAccessCode)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Passes both access codes to the proxy unchanged and returns its code.
                return InDeviceProxy.ATChangeDMSAccessCode(CreateDeviceInfoForOperation(), accessCode, defaultAccessCode);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATRetrieveMobilityLog(out byte[] logData)
        {
            logData = null;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // logData is preset to null and then filled by the proxy.
                return InDeviceProxy.ATRetrieveMobilityLog(CreateDeviceInfoForOperation(), out logData);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATRetrieveSDSMsg(out byte[] msgData)
        {
            msgData = null;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Same pattern as ATRetrieveMobilityLog, for SDS messages.
                return InDeviceProxy.ATRetrieveSDSMsg(CreateDeviceInfoForOperation(), out msgData);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public CommRC ATRetrieveCalloutMsg(out byte[] msgData)
        {
            msgData = null;
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Same pattern as ATRetrieveMobilityLog, for callout messages.
                return InDeviceProxy.ATRetrieveCalloutMsg(CreateDeviceInfoForOperation(), out msgData);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void CollectPicturesFromRadio(string folderPath, string archiveFile, bool bDelete, out int fileCount)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // The folder path, archive file, delete flag and file count all pass straight
                // between caller and proxy.
                InDeviceProxy.CollectPicturesFromRadio(CreateDeviceInfoForOperation(), folderPath, archiveFile, bDelete, out fileCount);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void PushPicturesToRadio(string folderPath, string sourceFile, bool bReplace)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Forwards the picture folder, source file and replace flag to the proxy.
                InDeviceProxy.PushPicturesToRadio(CreateDeviceInfoForOperation(), folderPath, sourceFile, bReplace);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void CancelReadingOperation(string operationID)
        {
            // Needs no open session and adds no error translation, so proxy exceptions reach the
            // caller as thrown.
            InDeviceProxy.CancelReadingOperation(operationID);
        }

        public void BackupFlashRegion(GemstoneFlashType regionType, out string backupFilePath)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                CommRC ret = CommRC.CommunicationError;
                // A false result is turned into a CommonException whose message is the code's name
                // and which has no inner exception. It is then reported as RC0001 with that name
                // as the message.
                if (!InDeviceProxy.BackupFlashRegion(CreateDeviceInfoForOperation(), regionType, out backupFilePath, out ret))
                {
                    throw new CommonException(ret.ToString());
                }
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void RestoreFlashRegion(string filePath)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                CommRC ret = CommRC.CommunicationError;
                // Same conversion as BackupFlashRegion: a false result becomes RC0001 carrying the
                // name of the returned code.
                if (!InDeviceProxy.RestoreFlashRegion(CreateDeviceInfoForOperation(), filePath, out ret))
                {
                    throw new CommonException(ret.ToString());
                }
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void Ar(byte[] upMixed, bool bNotify)
        {
            if (upMixed == null)
            {
                // A null argument is replaced by a zero-filled array of CPAUtil.rppByteLen bytes,
                // so the proxy always receives an array.
                upMixed = new byte[CPAUtil.rppByteLen];
            }

            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // The authentication state is read before the proxy call and the device reset, so
                // the plain-mode decision uses the state at the time of the call.
                bool bPlainText = (this.PwdAuthState == RadioPwdAuthState.PlainMode);
                InDeviceProxy.AR(CreateDeviceInfoForOperation(), upMixed);
                if (bPlainText)
                {
                    // Only in plain mode is the value passed in stored as this CPU ID's session
                    // password.
                    Rpm.Instance.SetSessionPassword(this.CpuID, upMixed);
                }
                // bNotify only selects the notify flag passed to ResetDeviceInfo; both branches
                // reload the description with Authentication as the source.
                if (bNotify)
                {
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(this, false, true, InfoUpdateSource.Authentication);
                }
                else
                {
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(this, false, false, InfoUpdateSource.Authentication);
                }
            }
            catch (CommonException comEx)
            {
                CCustomException cce = comEx.InnerException as CCustomException;
                if (cce != null)
                {
                    // A wrong password increments the device manager's authentication counter for
                    // this CPU ID, then lets CkPowerOff decide whether to turn the radio off. An
                    // exception from CkPowerOff replaces the password error.
                    if (cce.ErrorID == CommRC.RadioPasswordInvalid.ToString())
                    {
                        (DeviceManagerSingleton.Instance as DeviceManagerHL).IncreaseAuthenticateTimes(this.DevInfo.CpuID);
                        this.CkPowerOff();
                    }
                }
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void Dr()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Forwards the request with a fresh descriptor and adds only the session check and
                // error translation.
                InDeviceProxy.DR(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void SetRadioPasswd(byte[] passwd, byte[] oldPasswd)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                InDeviceProxy.SetRadioPasswd(CreateDeviceInfoForOperation(), passwd, oldPasswd);
                // The new password is stored as the session password only after the radio accepted
                // the change.
                Rpm.Instance.SetSessionPassword(this.CpuID, passwd);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void CkPowerOff()
        {
            // Under the ProxyCPS role this returns before the session check, so the radio is never
            // turned off from here.
            if (TetraCPSRolesManagerSingleton.IsInRole("ProxyCPS"))
            {
                return;
            }

            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // The radio is turned off once the counter reaches one less than
                // CPAUtil.MaxAuthenTimes. For example, with a limit of 3 this happens at a count
                // of 2.
                if (AuthenticatedTimes >= CPAUtil.MaxAuthenTimes - 1)
                {
                    this.TurnOffRadio();
                }
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public byte GetSBEPStatus()
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Returns the status byte exactly as the proxy reports it.
                return InDeviceProxy.GetSBEPStatus(CreateDeviceInfoForOperation());
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void WriteSoftware(string swFilePath)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // A path that does not exist makes the method return without contacting the radio
                // or raising an error. The general catch builds its CCustomException from the
                // inner exception only, without its message.
                if (File.Exists(swFilePath))
                {
                    Pritatro.Common.Communication.Pba.PbaObject pbaObj = new Pritatro.Common.Communication.Pba.PbaObject();
                    pbaObj.FWpath = swFilePath;
                    InDeviceProxy.WriteSoftware(CreateDeviceInfoForOperation(), pbaObj);
                }
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex);
            }
        }

        public void UpdateFlashstrap(string fsFilePath)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                Pritatro.Common.Communication.Pba.PbaObject pj = new Pritatro.Common.Communication.Pba.PbaObject();
                // Unlike WriteSoftware, the file path is not checked here; the proxy receives it
                // inside a new PBA object.
                pj.FlashStrapPath = fsFilePath;
                InDeviceProxy.UpdateFlashstrap(CreateDeviceInfoForOperation(), pj);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public void MigrateFDT(ushort srcModelType, ushort dstModelType, string srcCPVer, string dstCPVer)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            try
            {
                // Source and destination model types and CP versions go to the proxy unchanged.
                InDeviceProxy.MigrateFDT(CreateDeviceInfoForOperation(), srcModelType, dstModelType, srcCPVer, dstCPVer);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void FlashDevice(List<KeyValuePair<ushort, byte[]>> fdiBlockList, byte[] llpData, AudioFilesHolder audioFilesHolder, string swFilePath, List<PackHeader> packs, string fsFilePath, string toModelNum, string toCPVer, string serialNum, bool forceWrite)
        {
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());
            try
            {
                // Builds one PBA object for a full update: the codeplug blocks, optional LLP,
                // audio files, and language packs whose source path is the software file. The
                // image list follows in a fixed order: software image, optional flash strap, then
                // CP image. A null audio holder fails while listing files and becomes RC0001.
                Pritatro.Common.Communication.Pba.PbaObject pj = new Pritatro.Common.Communication.Pba.PbaObject();
                pj.SetCodeplug(fdiBlockList);
                if (llpData != null)
                {
                    pj.SetLlp(llpData);
                }

                foreach (IAudioFile item in audioFilesHolder.AudioFiles())
                {
                    ((AudioFile)item).SetFile(pj);
                }

                // The software file path becomes the sourceFilePath of every language pack.
                pj.LanguagePackData = CvtPackHeadersToLanguagePackData(packs, swFilePath);

                Pritatro.Common.Communication.Pba.UpdateDeviceData ud = new Pritatro.Common.Communication.Pba.UpdateDeviceData();
                List<Pritatro.Common.Communication.Pba.RadioImage> lri = new List<Pritatro.Common.Communication.Pba.RadioImage>();
                Pritatro.Common.Communication.Pba.RadioImage swFile = new Pritatro.Common.Communication.Pba.RadioImage();

                swFile.FileType = Pritatro.Common.Communication.Pba.RadioImage.UpdateFileType.TETRA_SW_IMAGE;
                swFile.FilePath = swFilePath;
                lri.Add(swFile);
                // The flash strap image is added only for a non-empty path, so it sits between the
                // software and CP images when present.
                if (!String.IsNullOrEmpty(fsFilePath))
                {
                    Pritatro.Common.Communication.Pba.RadioImage fsFile = new Pritatro.Common.Communication.Pba.RadioImage();
                    fsFile.FileType = Pritatro.Common.Communication.Pba.RadioImage.UpdateFileType.FLASH_STRAP;
                    fsFile.FilePath = fsFilePath;
                    lri.Add(fsFile);
                }

                Pritatro.Common.Communication.Pba.TetraMemoryImage tmi = new Pritatro.Common.Communication.Pba.TetraMemoryImage();

                tmi.FileType = Pritatro.Common.Communication.Pba.RadioImage.UpdateFileType.TETRA_CP_IMAGE;
                tmi.TargetCPVersion = toCPVer;
                // Unlike WriteData, the CP image here targets toModelNum, and the device
                // description is not reset after the update.
                tmi.TargetModelNumber = toModelNum;
                tmi.TargetSerialNumber = serialNum;
                tmi.ForceWrite = forceWrite;
                lri.Add(tmi);

                ud.MemoryImages = lri;
                pj.UpdateData = ud;

                InDeviceProxy.UpdateDevice(CreateDeviceInfoForOperation(), pj);
            }
            catch (CommonException comEx)
            {
                if ((comEx.InnerException != null) && (comEx.InnerException is CCustomException))
                {
                    throw comEx.InnerException;
                }
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), comEx.Message, comEx);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex.Message, ex);
            }
        }

        public void CancelOp()
        {
            // The session check comes first, so callers see RC0008 without a session and
            // NotSupportedException with one.
            if (!_sessionOpened)
                throw new CCustomException(RCErrorCode.RC0008_ProxyNotOpenSession.ToString());

            throw new NotSupportedException();
        }

        public void ReadRadioLLPHeader(out PackHeader packHeader)
        {
            // Always throws NotSupportedException, with no session check.
            throw new NotSupportedException();
        }

        #endregion Service

        #endregion IRadio

    }
}
