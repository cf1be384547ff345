/*
 * Forwards radio operations from the application to a device service client and converts typed
 * requests and replies to and from byte buffers for the service's general command channel.
 * OpenSession must run first, because it is the only place the shared client field is set; every
 * other operation goes through that field. Many operations call the service directly with typed
 * arguments. The rest build a PbaObject with a command code and an optional binary-serialized
 * parameter, send it through GeneralOperation, and deserialize the returned buffer into the reply
 * type each command expects. The session ID the service returns is written into the caller's
 * DeviceInfo so that later calls carry it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.Communication.ServiceContract;
using Tetra.Comm.CccProxy;
using Tetra.Comm.Interfaces;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Tetra.Comm.Proxy
{
    /// <summary>
    /// Holds one device service client per instance, shared by all operations, and releases only
    /// its own reference to that client on Dispose.
    /// </summary>
    public class DeviceProxy : IDisposable
    {
        //-----------------------------------------------------------
        // private fields
        //-----------------------------------------------------------
        private IDeviceOperations _dsOperator;                   // the proxy to Device Service
        /// <summary>
        /// Handler given to the device service manager each time a session is opened; it is
        /// read-only and set once by the constructor.
        /// </summary>
        private readonly DeviceServiceHandler _serviceHandler;

        /// <summary>
        /// Only stores the handler; no client is obtained until OpenSession, so calling any other
        /// operation first dereferences a null client field.
        /// </summary>
        public DeviceProxy(DeviceServiceHandler serviceHandler)
        {
            _serviceHandler = serviceHandler;
        }

        /// <summary>
        /// Opens a service session for the device and records the assigned session ID on the
        /// device's connection info, so the same DeviceInfo object must be passed to later calls on
        /// this session.
        /// </summary>
        public void OpenSession(DeviceInfo devInfo, RadioOperation op)
        {
            // A fresh client is requested from the manager singleton on every call and replaces
            // any earlier one held by this proxy.
            _dsOperator = DeviceServiceManager.Instance().GetDeviceOperationClient(_serviceHandler);
            // The third argument is passed as null on purpose of this call path; the returned
            // ushort is the session ID for this device.
            ushort sessionID = _dsOperator.OpenSession(devInfo, op, null);
            // Writes the ID back into the caller's object rather than keeping it here, which is
            // how later calls identify the session.
            devInfo.ConnectionInfo.SessionID = sessionID;
        }

        public void CloseSession(DeviceInfo devInfo)
        {
            // The second argument is always false from this proxy; the client field is kept after
            // closing and is only cleared by Dispose.
            _dsOperator.CloseSession(devInfo, false);
        }

        /// <summary>
        /// start to listen
        /// </summary>
        /// <param name="devInfo"></param>
        public void OtapListen(DeviceInfo devInfo)
        {
            // Forwards directly; no state in this proxy changes.
            _dsOperator.OtapListen(devInfo);
        }

        /// <summary>
        /// stop to listen
        /// </summary>
        /// <param name="devInfo"></param>
        public void OtapStopListen(DeviceInfo devInfo)
        {
            _dsOperator.OtapStopListen(devInfo);
        }

        /// <summary>
        /// send sds 
        /// </summary>
        /// <param name="devInfo"></param>
        /// <param name="addrType"></param>
        /// <param name="address"></param>
        /// <param name="payload"></param>
        /// <returns></returns>
        public string OtapSend(DeviceInfo devInfo, string addrType, string address, string payload)
        {
            // Returns the service's string result unchanged; address type, address and payload are
            // passed through without checks.
            return _dsOperator.OtapSend(devInfo, addrType, address, payload);
        }

        /// <summary>
        /// Change port for compact bridge
        /// </summary>
        /// <param name="devInfo"></param>
        /// <param name="newPortName"></param>
        public void OtapChangePort(DeviceInfo devInfo, string newPortName)
        {
            _dsOperator.OtapChangePort(devInfo, newPortName);
        }

        /// <summary>
        /// Sbep login
        /// </summary>
        /// <param name="devInfo"></param>
        /// <returns></returns>
        public bool OtapAuthenticate(DeviceInfo devInfo)
        {
            // The boolean reply of the service is returned as is.
            return _dsOperator.OtapAuthenticate(devInfo);
        }

        /// <summary>
        /// check if the passcord is created
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public int IsUserPassphraseRecordCreated(DeviceInfo deviceInfo)
        {
            // The integer status comes straight from the service; this proxy gives it no meaning
            // of its own.
            return _dsOperator.IsUserPassphraseRecordCreated(deviceInfo);
        }

        /// <summary>
        /// login to portable radio with a certain passphrase
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="passphrase"></param>
        /// <param name="createPassword"></param>
        /// <returns></returns>
        public int OtapLogin(DeviceInfo deviceInfo, string passphrase, bool createPassword)
        {
            // When createPassword is true the passphrase goes to the service together with that
            // flag; the integer result is returned unchanged.
            return _dsOperator.OtapLogin(deviceInfo, passphrase, createPassword);
        }

        /// <summary>
        /// read all BPD data from radio
        /// </summary>
        /// <param name="devInfo"></param>
        /// <returns></returns>
        public PbaObject ReadDevice(DeviceInfo devInfo)
        {
            // Returns the service's PbaObject without copying it.
            return _dsOperator.ReadDevice(devInfo);
        }

        /// <summary>
        /// write radio data to radio
        /// </summary>
        /// <param name="devInfo"></param>
        /// <param name="pbaObject">radio data</param>
        public void WriteDevice(DeviceInfo devInfo, PbaObject pbaObject)
        {
            _dsOperator.WriteDevice(devInfo, pbaObject);
        }

        /// <summary>
        /// Plain pass-through; the result is whatever the service reports for this device.
        /// </summary>
        public bool LLPIsAvailable(DeviceInfo devInfo)
        {
            return _dsOperator.LLPIsAvailable(devInfo);
        }

        public bool TurnOffRadio(DeviceInfo devInfo)
        {
            return _dsOperator.TurnOffRadio(devInfo);
        }

        public LanguagePackData ReadLanguagePacksInfo(DeviceInfo devInfo)
        {
            return _dsOperator.ReadLanguagePacksInfo(devInfo);
        }

        public void WriteLanguagePacks(DeviceInfo devInfo, LanguagePackData langPackData)
        {
            _dsOperator.WriteLanguagePacks(devInfo, langPackData);
        }

        public LanguagePackData ReadRadioFirmwareDefinedFlashPacks(DeviceInfo devInfo)
        {
            return _dsOperator.ReadRadioFirmwareDefinedFlashPacks(devInfo);
        }

        public void WriteSoftware(DeviceInfo devInfo, PbaObject pbaObject)
        {
            _dsOperator.WriteSoftware(devInfo, pbaObject);
        }

        /// <summary>
        /// The proxy method name differs from the service method it calls (UpdateFlashstrap calls
        /// UpgradeFlashStrap), so search for both when tracing this path.
        /// </summary>
        public void UpdateFlashstrap(DeviceInfo devInfo, PbaObject pbaObject)
        {
            _dsOperator.UpgradeFlashStrap(devInfo, pbaObject);
        }

        /// <summary>
        /// Sends the migration as a general command: the four arguments are packed into one
        /// parameter object, serialized, and the command's reply buffer is ignored.
        /// </summary>
        public void MigrateFDT(DeviceInfo devInfo, ushort srcModelType, ushort dstModelType, string srcCPVer, string dstCPVer)
        {
            PbaObject pdvCommandObject = new PbaObject();
            MigrateFDTPatrameters pm = new MigrateFDTPatrameters();

            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.MIGRATE_FDT;
            pm.SrcModelType = srcModelType;
            pm.DstModelType = dstModelType;
            pm.SrcCPVersion = srcCPVer;
            pm.DstCPVersion = dstCPVer;
            // The parameter object must be serializable by BinaryFormatter, since the service side
            // receives only these bytes.
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(pm);
            // Any reply from GeneralOperation is discarded, so failures surface only as exceptions
            // from the service call.
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        public MemoryImage ReadImage(DeviceInfo deviceInfo, uint startAddress, uint size)
        {
            // Reads size bytes starting at startAddress; both values go to the service
            // unvalidated.
            return _dsOperator.ReadImageByAddress(deviceInfo, startAddress, size);
        }

        public void WriteImage(DeviceInfo deviceInfo, MemoryImage image)
        {
            _dsOperator.WriteImage(deviceInfo, image);
        }

        public void SwitchRadioMode(DeviceInfo deviceInfo, DeviceMode mode)
        {
            _dsOperator.SwitchRadioMode(deviceInfo, mode);
        }

        /// <summary>
        /// erase the given sections of the radio
        /// </summary>
        /// <param name="devInfo"></param>
        /// <param name="sections"></param>
        public void EraseRadio(DeviceInfo devInfo, string[] sections)
        {
            List<string> sectionList = new List<string>();
            // Order is kept: sections reach the service in the same order as in the array.
            for (int i = 0; i < sections.Length; ++i)
            {
                sectionList.Add(sections[i]);
            }
            _dsOperator.EraseRadio(devInfo, sectionList);
        }

        /// <summary>
        /// Overload that erases by address range; the service call used is EraseRadioFromTo, not
        /// EraseRadio.
        /// </summary>
        public void EraseRadio(DeviceInfo devInfo, uint startAddress, uint size)
        {
            _dsOperator.EraseRadioFromTo(devInfo, startAddress, size);
        }

        public byte[] ReadCPData(DeviceInfo devInfo, string blockID, uint offset, uint size)
        {
            // Returns the raw bytes from the service for the given block, offset and size.
            return _dsOperator.ReadCPData(devInfo, blockID, offset, size);
        }

        public ExtendedDeviceInfo ReadExtendedDeviceInfo(DeviceInfo devInfo)
        {
            return _dsOperator.ReadExtendedDeviceInfo(devInfo);
        }

        public void UpdateDevice(DeviceInfo devInfo, PbaObject pbaObject)
        {
            _dsOperator.UpdateDevice(devInfo, pbaObject);
        }

        /// <summary>
        /// Queries FDT details through a typed service call and spreads the returned FDTInfo over
        /// four out parameters.
        /// </summary>
        public void GetFdtInfo(DeviceInfo devInfo, FDTType fdtType, out bool healthState,
                               out string version, out ushort modelType, out string info)
        {
            FDTType fdtTmpType;
            // The enum value is turned into its string form and parsed back, ignoring case, and
            // the parsed value is what reaches the service.
            if (Enum.TryParse<FDTType>(fdtType.ToString(), true, out fdtTmpType))
            {
                // The returned FDTInfo is read without a null check, so a null reply throws here.
                FDTInfo fdtInfo = _dsOperator.GetFdtInfo(devInfo, fdtTmpType);
                healthState = fdtInfo.HealthState;
                version = fdtInfo.Version;
                modelType = fdtInfo.ModelType;
                info = fdtInfo.Info;
            }
            else
            {
                // When parsing fails a plain Exception is thrown and none of the out parameters is
                // assigned to the caller.
                throw new Exception("Not supported FDT type");
            }
        }

        /// <summary>
        /// Sends GET_RP_VERSION with no input and returns the result code carried inside the
        /// deserialized reply; versionInfo receives the whole reply object.
        /// </summary>
        public CommRC GetRPVersionInfo(DeviceInfo devInfo, out RPVersionInfo versionInfo)
        {
            versionInfo = null;
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.GET_RP_VERSION;
            pdvCommandObject.GeneralInputBuffer = null;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            // The reply buffer must hold a serialized RPVersionInfo; any other type makes this
            // cast throw, and a null buffer makes DeserializeBinary throw.
            versionInfo = (RPVersionInfo)DeserializeBinary(outBuffer);
            return versionInfo.OperationResult;
        }

        /// <summary>
        /// Unlike the methods that wrap a reply object, this command's reply buffer holds a CommRC
        /// by itself, which is cast and returned.
        /// </summary>
        public CommRC SendVerReqReply(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.VERIFICATION_REQUEST_REPLY;
            pdvCommandObject.GeneralInputBuffer = null;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            return (CommRC)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// Sends STATUS_INDICATION with a serialized false as input and returns the OperationResult
        /// of the decoded RPStatusIndicationInfo.
        /// </summary>
        public CommRC GetRPIndication(DeviceInfo devInfo, out RPStatusIndicationInfo info)
        {
            info = null;
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.STATUS_INDICATION;
            // The input is a boxed boolean false serialized by BinaryFormatter, not an empty
            // buffer.
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(false);
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            info = (RPStatusIndicationInfo)DeserializeBinary(outBuffer);
            return info.OperationResult;
        }
        
        /// <summary>
        /// Same request and reply pattern as GetRPVersionInfo, with GET_TERMINAL_ID and an
        /// RPTerminalIDInfo reply.
        /// </summary>
        public CommRC RPGetTerminalID(DeviceInfo devInfo, out RPTerminalIDInfo info)
        {
            info = null;
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.GET_TERMINAL_ID;
            pdvCommandObject.GeneralInputBuffer = null;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            info = (RPTerminalIDInfo)DeserializeBinary(outBuffer);
            return info.OperationResult;
        }

        /// <summary>
        /// Starts an FDT update by sending all its arguments in one FDTParameters object; the
        /// command's reply is ignored.
        /// </summary>
        public void BeginUpdateFDT(DeviceInfo devInfo, FDTType fdtType, string version, ushort modelType, string info, bool fixFDTError)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.BEGIN_UPDATE_FDT;

            FDTParameters par = new FDTParameters();
            par.Type = fdtType;
            par.Version = version;
            par.ModelType = modelType;
            par.Info = info;
            // Only the begin command sets FixFDTError; EndUpdateFDT leaves this property unset.
            par.FixFDTError = fixFDTError;

            pdvCommandObject.GeneralInputBuffer = SerializeBinary(par);
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// Sends END_UPDATE_FDT with the same kind of parameter object as BeginUpdateFDT, minus the
        /// fix flag; callers pair this with an earlier BeginUpdateFDT.
        /// </summary>
        public void EndUpdateFDT(DeviceInfo devInfo, FDTType fdtType, string version, ushort modelType, string info)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.END_UPDATE_FDT;
            FDTParameters par = new FDTParameters();
            par.Type = fdtType;
            par.Version = version;
            par.ModelType = modelType;
            par.Info = info;
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(par);
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }
        
        /// <summary>
        /// Sends the mode as a serialized DeviceMode through the general channel instead of the
        /// typed SwitchRadioMode call, and ignores the reply.
        /// </summary>
        public void SwitchModeNoWait(DeviceInfo devInfo, DeviceMode mode)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.SWITCHMODE_NO_WAIT;
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(mode);
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// Sends a bare command with no input buffer set; GeneralInputBuffer stays at the PbaObject
        /// default.
        /// </summary>
        public void RestorePDV2Radio(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.RESTORE_PDV2_RADIO;
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// Bare command with no input; the reply is ignored.
        /// </summary>
        public void EraseKeys(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.ERASE_KEYS;
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// Returns null when the service gives back no buffer, otherwise the decoded MemoryImage.
        /// </summary>
        public MemoryImage ReadKeys(DeviceInfo devInfo)
        {
            MemoryImage image = null;
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.READ_KEYS;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            // This null check is what lets an empty reply give null; most other methods pass the
            // buffer on unchecked.
            if (outBuffer != null)
            {
                image = (MemoryImage)DeserializeBinary(outBuffer);
            }
            return image;
        }

        /// <summary>
        /// The key image is serialized whole into the input buffer; nothing is returned to the
        /// caller.
        /// </summary>
        public void WriteKeys(DeviceInfo devInfo, MemoryImage keyImage)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.WRITE_KEYS;
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(keyImage);
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// Bare command; OpenPipe and ClosePipe differ only in their command code.
        /// </summary>
        public void OpenPipe(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.OPEN_PIPE;
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        public void ClosePipe(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.CLOSE_PIPE;
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// Decodes radio info into a fresh dictionary of pack headers keyed as in the reply and a
        /// list of empty slots; both out values are empty collections when the reply is null.
        /// </summary>
        public void ReadRadioInfo(DeviceInfo devInfo, out Dictionary<uint, PackHeader> packHeaders, out List<uint> emptySlots)
        {
            // Both out collections are created first, so callers get empty collections rather than
            // null when the service returns nothing.
            packHeaders = new Dictionary<uint, PackHeader>();
            GemstoneFPInfo info = null;
            emptySlots = new List<uint>();

            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.READ_RADIO_INFO;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            if (outBuffer != null)
            {
                // The buffer must hold a serialized GemstoneFPInfo; another type makes the cast
                // throw.
                info = (GemstoneFPInfo)DeserializeBinary(outBuffer);
            }
            if (info != null)
            {
                // Each header is copied field by field into a new PackHeader, so the returned
                // dictionary does not hold the deserialized header objects.
                foreach (KeyValuePair<uint, PackHeader> kv in info.RadioInfo)
                {
                    PackHeader ph = new PackHeader();
                    ph.packid = kv.Value.packid;
                    ph.imageName = kv.Value.imageName;
                    ph.productPlatform = kv.Value.productPlatform;
                    ph.releaseNumber = kv.Value.releaseNumber;
                    ph.revision = kv.Value.revision;
                    ph.subRevision = kv.Value.subRevision;
                    ph.type = kv.Value.type;
                    ph.size = kv.Value.size;
                    ph.compareID = kv.Value.compareID;
                    ph.languageFontID = kv.Value.languageFontID;

                    // Keys come from a dictionary, so they are unique and Add cannot hit a
                    // duplicate here.
                    packHeaders.Add(kv.Key, ph);
                }

                // Replaces the empty list with the deserialized list object itself, not a copy.
                emptySlots = info.EmptySlots;
            }
        }

        /// <summary>
        /// The reply buffer must hold an object that casts to IDictionary&lt;string, string&gt;; it
        /// is returned as decoded.
        /// </summary>
        public IDictionary<string, string> GetGemstonePlatformInfo(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.GET_GEMSTONE_PLATFORM_INFO;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            return (IDictionary<string, string>)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// Serializes rpProg as a boxed boolean input; the reply buffer is a bare CommRC.
        /// </summary>
        public CommRC ATResetRadioToProgMode(DeviceInfo devInfo, bool rpProg)
        {
            PbaObject pdvCommandObject = new PbaObject();
            // Here the input buffer is set before the command code; order makes no difference
            // because both are plain assignments before the call.
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(rpProg);
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_RESET_RADIO;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            return (CommRC)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// Sends the message as a serialized string; the reply CustomerATMsg supplies both the text
        /// handed back in reply and the result code.
        /// </summary>
        public CommRC ATExecuteCustomMessage(DeviceInfo devInfo, string msg, out string reply)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(msg);
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_EXECUTE_CUST_CMD;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            // A null or mistyped reply throws here before reply is assigned.
            CustomerATMsg customerATMsg = (CustomerATMsg)DeserializeBinary(outBuffer);
            reply = customerATMsg.CustomerMsg;
            return customerATMsg.OperationResult;
        }

        /// <summary>
        /// The emergency flag and the result code both come from one ATEmergencyStatus reply.
        /// </summary>
        public CommRC ATReadEmergencyStatus(DeviceInfo devInfo, out bool bInEmergency)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_READ_EMERGENCY_STATUS;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            ATEmergencyStatus msg = (ATEmergencyStatus)DeserializeBinary(outBuffer);
            bInEmergency = msg.InEmergency;
            return msg.OperationResult;
        }

        /// <summary>
        /// Decodes an ATDeviceMode reply; devMode is only meaningful together with the returned
        /// code.
        /// </summary>
        public CommRC ATGetDeviceMode(DeviceInfo devInfo, out DeviceMode devMode)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_GET_DEVICE_MODE;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            ATDeviceMode mode = (ATDeviceMode)DeserializeBinary(outBuffer);
            devMode = mode.DevMode;
            return mode.OperationResult;
        }

        /// <summary>
        /// The state enum value is serialized as the input; the reply is a bare CommRC.
        /// </summary>
        public CommRC ATSetRPState(DeviceInfo devInfo, RPDeivceState rpState)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_SET_RP_STATE;
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(rpState);
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            return (CommRC)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// Both battery values come from one BatteryStatus reply; they are passed out unchanged as
        /// integers.
        /// </summary>
        public CommRC ATGetBatteryStatus(DeviceInfo devInfo, out int bcs, out int bcl)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_BATTERY_STATUS;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            BatteryStatus m_batStatus = (BatteryStatus)DeserializeBinary(outBuffer);
            bcs = m_batStatus.BCS;
            bcl = m_batStatus.BCL;
            return m_batStatus.OperationResult;
        }

        /// <summary>
        /// Returns the RadioATInfo member of the reply through radioInfo and the reply's result
        /// code.
        /// </summary>
        public CommRC ATGetRadioInfo(DeviceInfo devInfo, out RadioManuInfo radioInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_READ_RADIO_MANU_INFO;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            ATRadioManuInfo msg = (ATRadioManuInfo)DeserializeBinary(outBuffer);
            radioInfo = msg.RadioATInfo;
            return msg.OperationResult;
        }

        /// <summary>
        /// The access code goes in as a serialized string; the DMS data comes back in the
        /// CustomerMsg field of the same reply type used by ATExecuteCustomMessage.
        /// </summary>
        public CommRC ATGetDMS(DeviceInfo devInfo, string accessCode, out string dmsData)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(accessCode);
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_GET_DMS;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            CustomerATMsg customerATMsg = (CustomerATMsg)DeserializeBinary(outBuffer);
            dmsData = customerATMsg.CustomerMsg;
            return customerATMsg.OperationResult;
        }

        /// <summary>
        /// The access code is the only input; the reply is a bare CommRC.
        /// </summary>
        public CommRC ATEraseDMS(DeviceInfo devInfo, string accessCode)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(accessCode);
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_ERASE_DMS;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            return (CommRC)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// Both codes are packed into one ATChangeDMSCodeInfo so the command needs a single input
        /// buffer.
        /// </summary>
        public CommRC ATChangeDMSAccessCode(DeviceInfo devInfo, string accessCode, string defaultAccessCode)
        {
            PbaObject pdvCommandObject = new PbaObject();
            ATChangeDMSCodeInfo info = new ATChangeDMSCodeInfo();
            info.AccessCode = accessCode;
            info.DefaultAccessCode = defaultAccessCode;
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(info);
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_CHANGE_DMS_CODE;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            return (CommRC)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// The three retrieve methods share the ATRetriveLogData reply type and differ only in
        /// command code; logData takes the reply's raw byte array.
        /// </summary>
        public CommRC ATRetrieveMobilityLog(DeviceInfo devInfo, out byte[] logData)
        {
            logData = null;
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_RETRIEVE_MOBILITY_LOG;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            ATRetriveLogData logInfo = (ATRetriveLogData)DeserializeBinary(outBuffer);
            logData = logInfo.LogData;
            return logInfo.OperationResult;
        }

        /// <summary>
        /// Same reply handling as ATRetrieveMobilityLog, for the SDS message command.
        /// </summary>
        public CommRC ATRetrieveSDSMsg(DeviceInfo devInfo, out byte[] msgData)
        {
            msgData = null;
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_RETRIEVE_SDS_MSG;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            ATRetriveLogData logInfo = (ATRetriveLogData)DeserializeBinary(outBuffer);
            msgData = logInfo.LogData;
            return logInfo.OperationResult;
        }

        /// <summary>
        /// Same reply handling again, for the archived callout command.
        /// </summary>
        public CommRC ATRetrieveCalloutMsg(DeviceInfo devInfo, out byte[] msgData)
        {
            msgData = null;
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.AT_RETRIEVE_ARCHIVED_CALLOUT;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            ATRetriveLogData logInfo = (ATRetriveLogData)DeserializeBinary(outBuffer);
            msgData = logInfo.LogData;
            return logInfo.OperationResult;
        }

        /// <summary>
        /// CleanCorruptedFlag and SetCorruptedFlag are bare commands that differ only in code;
        /// neither reads a reply.
        /// </summary>
        public void CleanCorruptedFlag(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.CLEAN_CORRUPTED_FLAG;
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        public void SetCorruptedFlag(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.SET_CORRUPTED_FLAG;
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// Sends the test parameters serialized and returns the reply, which must be a boxed
        /// string, through strResult.
        /// </summary>
        public void TestFdtCmd(DeviceInfo devInfo, TestFDTCmdInfo fdtInfo, out string strResult)
        {
            // Set to empty first, but if the call or cast throws the caller never sees this value.
            strResult = string.Empty;
            PbaObject pdvCommandObject = new PbaObject();

            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.TEST_FDT_COMMAND;
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(fdtInfo);
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            strResult = (string)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// Cancels by operation ID only; no DeviceInfo is passed, so the ID alone identifies the
        /// operation.
        /// </summary>
        public void CancelReadingOperation(string operationID)
        {
            _dsOperator.CancelOperation(operationID);
        }

        /// <summary>
        /// Packs folder, archive file and delete flag into a PictureParameter; the reply must be a
        /// boxed int, which becomes fileCount.
        /// </summary>
        public void CollectPicturesFromRadio(DeviceInfo devInfo, string folderPath, string archiveFile, bool bDelete, out int fileCount)
        {
            PbaObject pbaObject = new PbaObject();
            pbaObject.GeneralCommandCode = TetraGeneralCommandCode.COLLECT_PICTURES;

            PictureParameter parameter = new PictureParameter();
            parameter.FolderPath = folderPath;
            parameter.ArchiveFile = archiveFile;
            // The bFlag field carries the delete choice here and the replace choice in
            // PushPicturesToRadio.
            parameter.bFlag = bDelete;

            pbaObject.GeneralInputBuffer = SerializeBinary(parameter);
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pbaObject);
            // Unboxing needs the reply to be exactly an int; a boxed long or short would throw.
            fileCount = (int)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// Reuses PictureParameter with ArchiveFile holding the source file; the reply is ignored.
        /// </summary>
        public void PushPicturesToRadio(DeviceInfo devInfo, string folderPath, string sourceFile, bool bReplace)
        {
            PbaObject pbaObject = new PbaObject();
            pbaObject.GeneralCommandCode = TetraGeneralCommandCode.PUSH_PICTURES;

            PictureParameter parameter = new PictureParameter();
            parameter.FolderPath = folderPath;
            parameter.ArchiveFile = sourceFile;
            parameter.bFlag = bReplace;

            pbaObject.GeneralInputBuffer = SerializeBinary(parameter);
            _dsOperator.GeneralOperation(devInfo, pbaObject);
        }

        public void RemoveNonPnPRadio(DeviceInfo devInfo)
        {
            // Uses the service's RemoveRadio call directly rather than a general command.
            _dsOperator.RemoveRadio(devInfo);
        }

        /// <summary>
        /// Backup and restore share one command code; the OperationType field inside
        /// FlashRegionOperation tells them apart.
        /// </summary>
        public bool BackupFlashRegion(DeviceInfo devInfo, GemstoneFlashType regionType, out string backupFilePath, out CommRC errorReason)
        {
            PbaObject pbaObject = new PbaObject();
            pbaObject.GeneralCommandCode = TetraGeneralCommandCode.FLASH_REGION_OPERATION;

            FlashRegionOperation flashRegionOperation = new FlashRegionOperation();
            flashRegionOperation.OperationType = FlashOperationType.Backup;
            flashRegionOperation.RegionType = regionType;
            
            pbaObject.GeneralInputBuffer = SerializeBinary(flashRegionOperation);
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pbaObject);
            // The reply is the same FlashRegionOperation type, now filled with the path, error
            // reason and result.
            flashRegionOperation = (FlashRegionOperation)DeserializeBinary(outBuffer);
            backupFilePath = flashRegionOperation.FilePathForOperation;
            errorReason = flashRegionOperation.ErrorReason;
            // The boolean result comes from the reply; errorReason is assigned in every successful
            // decode, whatever the result.
            return flashRegionOperation.OperationResult;
        }

        /// <summary>
        /// Restore sets only the file path and type; RegionType is left unset, so only the file
        /// names the data to restore.
        /// </summary>
        public bool RestoreFlashRegion(DeviceInfo devInfo, string filePath, out CommRC errorReason)
        {
            PbaObject pbaObject = new PbaObject();
            pbaObject.GeneralCommandCode = TetraGeneralCommandCode.FLASH_REGION_OPERATION;

            FlashRegionOperation flashRegionOperation = new FlashRegionOperation();
            flashRegionOperation.OperationType = FlashOperationType.Restore;
            flashRegionOperation.FilePathForOperation = filePath;

            pbaObject.GeneralInputBuffer = SerializeBinary(flashRegionOperation);
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pbaObject);
            // A null or mistyped reply throws here before errorReason is assigned.
            flashRegionOperation = (FlashRegionOperation)DeserializeBinary(outBuffer);
            errorReason = flashRegionOperation.ErrorReason;
            return flashRegionOperation.OperationResult;
        }
        
        /// <summary>
        /// Sends ACCESS_REQUEST with the byte array serialized as the input buffer; the reply is
        /// ignored.
        /// </summary>
        public void AR(DeviceInfo devInfo, byte[] uup)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.ACCESS_REQUEST;
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(uup);
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }
        
        /// <summary>
        /// Sends DENY_REQUEST with no input buffer; the reply is ignored.
        /// </summary>
        public void DR(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.DENY_REQUEST;
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// Both byte arrays are wrapped in one SetPasswdParam and serialized together.
        /// </summary>
        public void SetRadioPasswd(DeviceInfo devInfo, byte[] passwd, byte[] oldPasswd)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.SET_PASSWD;
            SetPasswdParam param = new SetPasswdParam() { Passwd = passwd, OldPasswd = oldPasswd };
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(param);
            _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
        }

        /// <summary>
        /// The reply must decode to a boxed byte; unboxing any other numeric type throws.
        /// </summary>
        public byte GetSBEPStatus(DeviceInfo devInfo)
        {
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.GET_SBEP_STATUS;
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            return (byte)DeserializeBinary(outBuffer);
        }

        /// <summary>
        /// Sends a serialized false as input like GetRPIndication; the code returned comes from the
        /// reply's ReturnCode field, not OperationResult.
        /// </summary>
        public CommRC RPGetMultipleId(DeviceInfo devInfo, out List<RPMultipleUnit> idList)
        {
            idList = null;
            PbaObject pdvCommandObject = new PbaObject();
            pdvCommandObject.GeneralCommandCode = TetraGeneralCommandCode.GET_MULTI_ID;
            pdvCommandObject.GeneralInputBuffer = SerializeBinary(false);
            byte[] outBuffer = _dsOperator.GeneralOperation(devInfo, pdvCommandObject);
            RPMultipleId info = (RPMultipleId)DeserializeBinary(outBuffer);
            idList = info.IdList;
            return info.ReturnCode;
        }
        #region IDispose Members

        /// <summary>
        /// Release resources
        /// </summary>
        public void Dispose()
        {
            // Runs the cleanup, then stops the finalizer, which would otherwise call
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleans up resources
        /// </summary>
        /// <param name="disposing">true indicates managed resources should also be cleaned up</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        public virtual void Dispose(bool disposing)
        {
            // Guard so that repeated Dispose calls, or the finalizer after an explicit dispose, do
            // nothing.
            if (_disposed)
            {
                return;
            }

            try
            {
                if (_dsOperator != null)
                {
                    // Only the reference is cleared; the client object is not disposed or closed
                    // here, and later calls on this proxy throw on the null field.
                    _dsOperator = null;
                }
            }
            catch
            {
            }

            // Set after cleanup, so a second call returns at the guard above.
            _disposed = true;
        }

        /// <summary>
        /// Finalize - destroys the unmanaged resources
        /// </summary>
        ~DeviceProxy()
        {
            // Cleans Unmanaged resources
            Dispose(false);
        }

        #endregion

        #region IDispose Member Fields

        /// <summary>
        /// Disposal guard read and written only by Dispose(bool).
        /// </summary>
        private bool _disposed;

        #endregion

        #region Private Functions

        /// <summary>
        /// object serialization based on binary format
        /// </summary>
        /// <returns></returns>
        private byte[] SerializeBinary(object request)
        {
            byte[] buffer = null;

            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter outfomatter = new BinaryFormatter();
                outfomatter.Serialize(stream, request);
                // GetBuffer returns the stream's internal array, whose length is its capacity
                // rather than the written length.
                byte[] sourceBuffer = stream.GetBuffer();
                buffer = new byte[sourceBuffer.Length];
                // Copying into a new array means the result does not share storage with the stream
                // disposed at the end of the using block.
                Array.Copy(sourceBuffer, buffer, sourceBuffer.Length);
            }
            return buffer;
        }

        /// <summary>
        /// object deserialization based on binary format
        /// </summary>
        /// <returns></returns>
        private Object DeserializeBinary(byte[] buf)
        {
            // A null buffer makes this constructor throw ArgumentNullException, which is why
            // ReadKeys and ReadRadioInfo check for null first.
            MemoryStream memStream = new MemoryStream(buf);
            memStream.Position = 0;
            // The using block disposes the stream even when Deserialize throws.
            using (memStream)
            {
                BinaryFormatter informatter = new BinaryFormatter();
                return informatter.Deserialize(memStream);
            }
        }
        #endregion
    }
}
