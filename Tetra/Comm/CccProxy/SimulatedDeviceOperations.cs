/*
 * Carries out radio operations on the radios of the simulated device service. Most public calls
 * run inside Call, and most reach their radio through Radio, which looks up the DeviceInfo's
 * RadioID in the service. Codeplug blocks, LLP, audio files and language packs are kept on the
 * radio. Audio files sit under an "audio/" key in its file table, and language packs are one
 * binary-serialized entry, so later reads return what earlier writes stored. Progress goes to the
 * callback given at construction. CancelOperation records ids that CheckCancelled consumes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.Communication.SecurityUtil;
using Pritatro.Common.Communication.ServiceContract;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.CustomException;
using Stubs.DeviceService;
using Tetra.Comm.Interfaces;

namespace Tetra.Comm.CccProxy
{
    /// <summary>
    /// IDeviceOperations over the simulated device service: each call works on the simulated
    /// radio named by the DeviceInfo. A failure of the radio comes back as a CommonException
    /// wrapping a CCustomException with the radio's error id, as the real service reports it.
    /// </summary>
    internal class SimulatedDeviceOperations : IDeviceOperations
    {
        /// <summary>
        /// ReadDevice strips this prefix and WriteCodeplug adds it, so an audio file of type "tone"
        /// is stored under "audio/tone".
        /// </summary>
        private const string AudioPrefix = "audio/";
        /// <summary>
        /// Key of the one file-table entry holding the radio's language pack data; UpdateDevice and
        /// WriteLanguagePacks replace it whole.
        /// </summary>
        private const string LanguagePacksFile = "languagepacks";
        private readonly SimulatedDeviceService _service;
        private readonly IOperationServiceEvent _callback;
        /// <summary>
        /// Ids of operations asked to cancel; CancelOperation and CheckCancelled both lock on the
        /// set itself.
        /// </summary>
        private readonly HashSet<string> _cancelled = new HashSet<string>();

        /// <summary>
        /// callback may be null, in which case Progress reports nothing.
        /// </summary>
        public SimulatedDeviceOperations(SimulatedDeviceService service, IOperationServiceEvent callback)
        {
            _service = service;
            _callback = callback;
        }

        #region Session
        /// <summary>
        /// Returns the session id: 0 for a radio on a serial port, otherwise whatever the service's
        /// OpenSession gives for the RadioID.
        /// </summary>
        public ushort OpenSession(DeviceInfo devInfo, RadioOperation op, string clientName)
        {
            return Call(() =>
            {
                // A session on a serial port (UARTdirect, the port as address) makes the radio
                // there the service's radio; session id 0 tells CPS that it was made.
                if (devInfo.ConnectionInfo != null && devInfo.ConnectionInfo.ConnectionType == ConnectionType.UARTdirect)
                {
                    _service.ConnectSerialRadio(devInfo.ConnectionInfo.UniqueAddress);
                    return (ushort)0;
                }
                // A connection type other than UARTdirect or GEM2COMPort fails as a communication
                // error; a DeviceInfo without ConnectionInfo goes straight to a session by
                // RadioID.
                if (devInfo.ConnectionInfo != null && devInfo.ConnectionInfo.ConnectionType != ConnectionType.GEM2COMPort)
                {
                    throw new SimulatedRadioException(CommRC.CommunicationError.ToString(), "No radio answers on " + devInfo.ConnectionInfo.UniqueAddress);
                }
                return _service.OpenSession(devInfo.RadioID);
            });
        }

        /// <summary>
        /// This call is not wrapped in Call, so an exception from the service comes out
        /// unconverted; force is not passed on.
        /// </summary>
        public void CloseSession(DeviceInfo devInfo, bool force)
        {
            _service.CloseSession(devInfo.RadioID);
        }

        /// <summary>
        /// This only records the id. A running operation stops at its next CheckCancelled, which in
        /// this class only ReadDevice calls, and only once, after the codeplug is read.
        /// </summary>
        public void CancelOperation(string operationId)
        {
            lock (_cancelled)
            {
                _cancelled.Add(operationId);
            }
        }

        /// <summary>A radio on a serial port is let go (it stays on); any other is powered off.</summary>
        public void RemoveRadio(DeviceInfo devInfo)
        {
            Call(() =>
            {
                if (_service.GetRadio(devInfo.RadioID).SerialPort != null)
                {
                    _service.DisconnectSerialRadio(devInfo.RadioID);
                }
                else
                {
                    _service.PowerOff(devInfo.RadioID);
                }
            });
        }

        public ExtendedDeviceInfo ReadExtendedDeviceInfo(DeviceInfo devInfo)
        {
            // Describe(true) is converted the same way as for discovery; the TetraDeviceInfo built
            // there is returned as the extended info.
            return Call(() => ToDeviceInfo(Radio(devInfo).Describe(true)));
        }
        #endregion

        #region Codeplug and memory
        public PbaObject ReadDevice(DeviceInfo devInfo)
        {
            // Builds the PBA object a device read returns, holding codeplug blocks, LLP and audio
            // files, with progress reported at 0 and at 100.
            return Call(() =>
            {
                SimulatedRadio radio = Radio(devInfo);
                Progress(0, ProgressStatus.Reading);
                PbaObject pba = new PbaObject();
                pba.SetCodeplug(radio.ReadCodeplug());
                // The read's only cancellation point: a pending cancel ends it with a FAILED error
                // before the LLP and audio files are added.
                CheckCancelled(devInfo.OperationId);
                pba.SetLlp(radio.Llp);
                foreach (KeyValuePair<string, byte[]> file in radio.Files)
                {
                    // Only entries under the audio prefix are audio files, so the language pack
                    // entry stays out of the PBA; the ordinal compare keeps the match exact.
                    if (file.Key.StartsWith(AudioPrefix, StringComparison.Ordinal))
                    {
                        pba.SetAudioFile(file.Key.Substring(AudioPrefix.Length), file.Value);
                    }
                }
                Progress(100, ProgressStatus.Succeeded);
                return pba;
            });
        }

        public void WriteDevice(DeviceInfo devInfo, PbaObject pbaObject)
        {
            Call(() =>
            {
                SimulatedRadio radio = Radio(devInfo);
                Progress(0, ProgressStatus.Writing);
                WriteCodeplug(radio, devInfo, pbaObject);
                Progress(100, ProgressStatus.Succeeded);
            });
        }

        public void UpdateDevice(DeviceInfo devInfo, PbaObject pbaObject)
        {
            Call(() =>
            {
                SimulatedRadio radio = Radio(devInfo);
                Progress(0, ProgressStatus.Writing);
                // Images are written in list order. A software image goes through
                // WriteSoftwareFile, and a flashstrap lands right after the codeplug region, e.g.
                // codeplug at 0x100000 of size 0x20000 puts it at 0x120000. Other file types are
                // skipped.
                if (pbaObject.UpdateData != null && pbaObject.UpdateData.MemoryImages != null)
                {
                    foreach (RadioImage image in pbaObject.UpdateData.MemoryImages)
                    {
                        if (image.FileType == RadioImage.UpdateFileType.TETRA_SW_IMAGE)
                        {
                            WriteSoftwareFile(radio, image.FilePath);
                        }
                        else if (image.FileType == RadioImage.UpdateFileType.FLASH_STRAP)
                        {
                            FlashFile(radio, image.FilePath, radio.CodeplugAddress + radio.CodeplugSize);
                        }
                    }
                }
                // Packs are stored before the codeplug. The codeplug write comes last, so its
                // SetIdentity can take the target version and serial number of the update's
                // TetraMemoryImage.
                if (pbaObject.LanguagePackData != null)
                {
                    radio.Files[LanguagePacksFile] = Serialize(pbaObject.LanguagePackData);
                }
                WriteCodeplug(radio, devInfo, pbaObject);
                Progress(100, ProgressStatus.Succeeded);
            });
        }

        public byte[] ReadCPData(DeviceInfo devInfo, string blockID, uint offset, uint size)
        {
            return Call(() =>
            {
                // blockID must be a decimal block number ("12" is block 12). Convert.ToUInt16
                // throws on other text, and that exception passes through Call unconverted.
                ushort id = Convert.ToUInt16(blockID);
                foreach (KeyValuePair<ushort, byte[]> block in Radio(devInfo).ReadCodeplug())
                {
                    if (block.Key == id)
                    {
                        // For a 64-byte block, offset 60 with size 4 passes (60 + 4 = 64), but
                        // size 5 is refused.
                        if (offset + size > block.Value.Length)
                        {
                            throw new SimulatedRadioException(CommRC.INVALID_INPUT.ToString(), "The range is outside block " + blockID);
                        }
                        byte[] data = new byte[size];
                        Array.Copy(block.Value, offset, data, 0, size);
                        return data;
                    }
                }
                // Reached only when no block in the codeplug carries the id.
                throw new SimulatedRadioException(CommRC.INVALID_MAP_ZONE.ToString(), "The codeplug has no block " + blockID);
            });
        }

        public bool LLPIsAvailable(DeviceInfo devInfo)
        {
            // Availability means only that the radio holds LLP bytes.
            return Call(() => Radio(devInfo).Llp != null);
        }

        public MemoryImage ReadImageByAddress(DeviceInfo devInfo, uint startAddress, uint size)
        {
            return Call(() =>
            {
                Progress(0, ProgressStatus.Reading);
                // The bytes read form one flash unit starting at startAddress, which is the single
                // item of the returned image.
                FlashMemoryUnit unit = new FlashMemoryUnit();
                unit.ChargeUnit(startAddress, Radio(devInfo).Read(startAddress, size));
                MemoryImage image = new MemoryImage();
                image.AddItem(unit);
                Progress(100, ProgressStatus.Succeeded);
                return image;
            });
        }

        public void WriteImage(DeviceInfo devInfo, MemoryImage image)
        {
            Call(() =>
            {
                SimulatedRadio radio = Radio(devInfo);
                for (int i = 0; i < image.Count; i++)
                {
                    // Progress before each item is its share of the total by integer division:
                    // with 4 items the reports are 0, 25, 50 and 75, then 100 at the end.
                    Progress(i * 100 / image.Count, ProgressStatus.Writing);
                    radio.Write(image[i].Address, image[i].Data);
                }
                Progress(100, ProgressStatus.Succeeded);
            });
        }

        /// <summary>
        /// Sections: a name containing CODEPLUG erases the codeplug region, ENTIRE the flash, KEY the
        /// keys, SOFTWARE the software region (firmware and packs, below the codeplug region).
        /// </summary>
        public void EraseRadio(DeviceInfo devInfo, List<string> sections)
        {
            Call(() =>
            {
                SimulatedRadio radio = Radio(devInfo);
                foreach (string section in sections)
                {
                    // Names match by substring, ignoring case, and are tested in the order ENTIRE,
                    // CODEPLUG, KEY, SOFTWARE, so a name holding several of them takes the first.
                    // Sections run in list order, and an unknown one throws before the rest are
                    // handled.
                    string name = section.ToUpperInvariant();
                    if (name.Contains("ENTIRE"))
                    {
                        radio.Erase(0, radio.FlashSize);
                    }
                    else if (name.Contains("CODEPLUG"))
                    {
                        radio.Erase(radio.CodeplugAddress, radio.CodeplugSize);
                    }
                    else if (name.Contains("KEY"))
                    {
                        // Clears the radio's key collection; no flash range is erased for this
                        // section.
                        radio.Keys.Clear();
                    }
                    else if (name.Contains("SOFTWARE"))
                    {
                        // The software region runs from address 0 up to CodeplugAddress.
                        radio.Erase(0, radio.CodeplugAddress);
                    }
                    else
                    {
                        throw new SimulatedRadioException(CommRC.INVALID_MAP_ZONE.ToString(), "Unknown memory section " + section);
                    }
                }
            });
        }

        public void EraseRadioFromTo(DeviceInfo devInfo, uint startAddress, uint size)
        {
            Call(() =>
            {
                Progress(0, ProgressStatus.Erasing);
                Radio(devInfo).Erase(startAddress, size);
                Progress(100, ProgressStatus.Succeeded);
            });
        }

        public FDTInfo GetFdtInfo(DeviceInfo devInfo, FDTType fdtType)
        {
            return Call(() =>
            {
                // The entry is looked up by the enum's name. Its fields are version, model type,
                // info text and health flag at positions 0 to 3, and HealthState is true only for
                // "1". A missing entry gives empty text, model type 0 and HealthState false.
                string[] entry = Radio(devInfo).GetFdt(fdtType.ToString());
                FDTInfo info = new FDTInfo();
                info.HealthState = entry != null && entry[3] == "1";
                info.Version = entry == null ? string.Empty : entry[0];
                info.ModelType = entry == null ? (ushort)0 : Convert.ToUInt16(entry[1]);
                info.Info = entry == null ? string.Empty : entry[2];
                return info;
            });
        }
        #endregion

        #region Firmware and packs
        public void WriteSoftware(DeviceInfo devInfo, PbaObject pbaObject)
        {
            // The PBA's firmware path goes through WriteSoftwareFile: an existing .z19 file is
            // loaded as firmware, and any other existing file is flashed from address 0.
            Call(() => WriteSoftwareFile(Radio(devInfo), pbaObject.FWpath));
        }

        public void UpgradeFlashStrap(DeviceInfo devInfo, PbaObject pbaObject)
        {
            Call(() =>
            {
                SimulatedRadio radio = Radio(devInfo);
                // Same placement as a flashstrap image in UpdateDevice: directly after the
                // codeplug region.
                FlashFile(radio, pbaObject.FlashStrapPath, radio.CodeplugAddress + radio.CodeplugSize);
            });
        }

        public LanguagePackData ReadLanguagePacksInfo(DeviceInfo devInfo)
        {
            return Call(() =>
            {
                byte[] packs;
                // A radio never given language packs reports an empty pack list instead of null.
                if (Radio(devInfo).Files.TryGetValue(LanguagePacksFile, out packs))
                {
                    return (LanguagePackData)Deserialize(packs);
                }
                LanguagePackData none = new LanguagePackData();
                none.LanguagePacks = new List<LanguagePackBase>();
                return none;
            });
        }

        public void WriteLanguagePacks(DeviceInfo devInfo, LanguagePackData langPackData)
        {
            Call(() => { Radio(devInfo).Files[LanguagePacksFile] = Serialize(langPackData); });
        }

        public LanguagePackData ReadRadioFirmwareDefinedFlashPacks(DeviceInfo devInfo)
        {
            // Returns the same stored pack data as ReadLanguagePacksInfo; the simulated radio
            // keeps no separate firmware-defined set.
            return ReadLanguagePacksInfo(devInfo);
        }
        #endregion

        #region Mode and power
        public void SwitchRadioMode(DeviceInfo devInfo, DeviceMode mode)
        {
            // The mode reaches the service by its enum name.
            Call(() => _service.SwitchMode(devInfo.RadioID, mode.ToString()));
        }

        public bool TurnOffRadio(DeviceInfo devInfo)
        {
            // The result is whatever the service's PowerOff returns.
            return Call(() => _service.PowerOff(devInfo.RadioID));
        }
        #endregion

        public byte[] GeneralOperation(DeviceInfo devInfo, PbaObject pbaObject)
        {
            return Call(() =>
            {
                // Input and output travel as binary-serialized objects. The input buffer is
                // deserialized, SimulatedGeneralCommand.Run handles the command code, and a
                // non-null result is serialized back; a null result gives a null buffer.
                object input = pbaObject.GeneralInputBuffer == null ? null : Deserialize(pbaObject.GeneralInputBuffer);
                object output = SimulatedGeneralCommand.Run(_service, Radio(devInfo), pbaObject.GeneralCommandCode, input);
                return output == null ? null : Serialize(output);
            });
        }

        #region SDS OTAP gateway
        /// <summary>
        /// The simulated radio works as gateway between OtapListen and OtapStopListen; the OTAP
        /// login calls are answered by its password state (no passphrase record: 0).
        /// </summary>
        public void OtapListen(DeviceInfo devInfo) { Call(() => Radio(devInfo).OtapListen()); }
        public void OtapStopListen(DeviceInfo devInfo) { Call(() => Radio(devInfo).OtapStopListen()); }
        public string OtapSend(DeviceInfo devInfo, string addrType, string address, string payload) { return Call(() => _service.OtapSend(devInfo.RadioID, addrType, address, payload)); }
        public void OtapChangePort(DeviceInfo devInfo, string newPortName) { Call(() => Radio(devInfo).OtapChangePort(newPortName)); }
        /// <summary>
        /// Succeeds only while the radio listens as gateway and its password state is not "Locked".
        /// </summary>
        public bool OtapAuthenticate(DeviceInfo devInfo) { return Call(() => Radio(devInfo).OtapListening && Radio(devInfo).PasswordState != "Locked"); }
        /// <summary>
        /// 0 only for NOT_PROTECTED; every other state, Locked and unknown ones included, gives 1.
        /// </summary>
        public int IsUserPassphraseRecordCreated(DeviceInfo devInfo) { return Call(() => Radio(devInfo).PasswordState == "NOT_PROTECTED" ? 0 : 1); }
        public int OtapLogin(DeviceInfo devInfo, string passphrase, bool createPassword)
        {
            return Call(() =>
            {
                SimulatedRadio radio = Radio(devInfo);
                // A null passphrase is hashed as the empty string. With createPassword the hash
                // first becomes the radio's password (no old hash given) and then authenticates.
                // The result is always 0, so a refusal can only surface as an exception from these
                // calls.
                byte[] hash = SimulatedRadio.HashPassword(passphrase ?? string.Empty);
                if (createPassword)
                {
                    radio.ChangePassword(hash, null);
                }
                radio.Authenticate(hash);
                return 0;
            });
        }
        #endregion

        #region Helpers
        /// <summary>The TetraDeviceInfo the service reports for a simulated radio.</summary>
        internal static TetraDeviceInfo ToDeviceInfo(RadioDescription radio)
        {
            TetraDeviceInfo info = new TetraDeviceInfo();
            info.RadioID = radio.RadioId;
            info.CpuID = radio.CpuId;
            info.CpuType = radio.CpuType;
            info.HwID = radio.HwId;
            // A hardware id of 0 counts as no valid id.
            info.HardwareIdIsValid = radio.HwId != 0;
            info.Family = ProductFamily.Tetra;
            info.Location = radio.Location;
            info.CompositeDeviceLocation = string.Empty;
            info.ConnectionInfo = new ConnectionInfo();
            // A radio on a serial port is addressed by its port and marked UARTdirect, which
            // OpenSession routes to ConnectSerialRadio. Any other radio is a GEM2COMPort at its
            // location.
            info.ConnectionInfo.Location = radio.Port ?? radio.Location;
            info.ConnectionInfo.ConnectionType = radio.Port != null ? ConnectionType.UARTdirect : ConnectionType.GEM2COMPort;
            info.PID = radio.Pid;
            info.VID = radio.Vid;
            // Text fields map to enums by name, ignoring case. A missing or unknown name falls
            // back to the given default, e.g. a mode "bogus" becomes DeviceMode.Unknown.
            info.RadioType = ParseEnum(radio.RadioType, TetraRadioType.Radio);
            info.DeviceMode = ParseEnum(radio.Mode, DeviceMode.Unknown);
            info.ActiveTransRadioType = ActiveTransRadioType.ActiveRadio;
            info.ModelNumber = radio.ModelNumber;
            info.HomeMCC = radio.HomeMcc;
            info.HomeMNC = radio.HomeMnc;
            info.CodeplugVersion = radio.CodeplugVersion;
            info.SoftwareVersion = radio.SoftwareVersion;
            info.SerialNumber = radio.SerialNumber;
            info.TEI = radio.Tei;
            info.ESN = radio.Esn;
            info.Issi = radio.Issi;
            info.BatteryLevel = radio.BatteryLevel;
            // The partition health fills both the current and the original health state, so the
            // two start equal.
            info.PartionHealthState = radio.PartitionHealth;
            info.OriginalHealthState = radio.PartitionHealth;
            info.PwdAuthState = ParseEnum(radio.PasswordState, RadioPwdAuthState.Unknown);
            // Authentication counts as enabled for every state except NOT_PROTECTED, including
            // Unknown.
            info.IsCodeplugAuthenticationEnabled = info.PwdAuthState != RadioPwdAuthState.NOT_PROTECTED;
            info.HwConfigList = new List<HwConfigSection>();
            // A flash id of 0 adds no Flash section, so the list stays empty.
            if (radio.FlashId != 0)
            {
                info.HwConfigList.Add(new HwConfigSection(HwConfigSectionType.Flash, radio.FlashId.ToString()));
            }
            return info;
        }

        private static T ParseEnum<T>(string name, T fallback) where T : struct
        {
            T value;
            return Enum.TryParse(name, true, out value) ? value : fallback;
        }

        private SimulatedRadio Radio(DeviceInfo devInfo)
        {
            // Every radio operation here resolves its radio through this lookup, so what happens
            // for an unknown RadioID is up to the service.
            return _service.GetSessionRadio(devInfo.RadioID);
        }

        /// <summary>
        /// Shared by WriteDevice and UpdateDevice. It writes the codeplug blocks, a copy of the LLP
        /// (so later changes to the PBA's array do not reach the radio) and the audio files, then
        /// sets the radio's identity.
        /// </summary>
        private static void WriteCodeplug(SimulatedRadio radio, DeviceInfo devInfo, PbaObject pbaObject)
        {
            if (pbaObject.HasCodeplug)
            {
                List<KeyValuePair<ushort, byte[]>> blocks = pbaObject.GetCodeplugInFbiBlockList();
                radio.WriteCodeplug(blocks);
                // The radio reports the codeplug version and model number of its root block.
                byte[] root = BELVEVEX.CPService.ParseCpImage.GetCpRootBlock(blocks);
                if (root != null)
                {
                    radio.SetIdentity(BELVEVEX.CPService.ParseCpImage.GetCodeplugVersion(root, 0, true), BELVEVEX.CPService.ParseCpImage.GetModelNumber(root, 0), null);
                }
            }
            if (pbaObject.GetLlpData() != null)
            {
                radio.Llp = (byte[])pbaObject.GetLlpData().Clone();
            }
            foreach (string type in pbaObject.AudioFileTypes)
            {
                radio.Files[AudioPrefix + type] = pbaObject.GetAudioFile(type);
            }
            // This second SetIdentity follows the root-block one. Version and serial number come
            // from the update's TetraMemoryImage when there is one, otherwise from the DeviceInfo;
            // the model number always comes from the DeviceInfo.
            TetraMemoryImage record = null;
            if (pbaObject.UpdateData != null && pbaObject.UpdateData.MemoryImages != null)
            {
                // Only the first TetraMemoryImage in the list is used.
                record = pbaObject.UpdateData.MemoryImages.Find(i => i is TetraMemoryImage) as TetraMemoryImage;
            }
            radio.SetIdentity(record != null ? record.TargetCPVersion : devInfo.CodeplugVersion,
                devInfo.ModelNumber, record != null ? record.TargetSerialNumber : devInfo.SerialNumber);
        }

        /// <summary>
        /// Writes software: a firmware file (*.z19) goes into the flash as the radio's firmware and
        /// packs (LoadFirmware), any other file as it is from address 0.
        /// </summary>
        private void WriteSoftwareFile(SimulatedRadio radio, string path)
        {
            // An empty, missing or non-.z19 path goes to FlashFile. That method throws
            // INVALID_SW_FILE_ERROR for an empty or missing path, so only an existing non-.z19
            // file is flashed raw at address 0.
            if (string.IsNullOrEmpty(path) || !path.EndsWith(".z19", StringComparison.OrdinalIgnoreCase) || !File.Exists(path))
            {
                FlashFile(radio, path, 0);
                return;
            }
            Progress(0, ProgressStatus.Writing);
            radio.LoadFirmware(path);
            Progress(100, ProgressStatus.Succeeded);
        }

        /// <summary>Writes a firmware or flashstrap file into the flash at the address (as far as it fits).</summary>
        private void FlashFile(SimulatedRadio radio, string path, uint address)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new SimulatedRadioException(CommRC.INVALID_SW_FILE_ERROR.ToString(), "No file " + path);
            }
            byte[] data = File.ReadAllBytes(path);
            // Room runs to the end of the region holding the address: CodeplugAddress when below
            // it, otherwise the end of flash. Example: flash 0x200000 with codeplug 0x100000 of
            // size 0x20000 leaves 0xE0000 bytes for a flashstrap at 0x120000.
            uint room = (address < radio.CodeplugAddress ? radio.CodeplugAddress : radio.FlashSize) - address;
            if (data.Length > room)
            {
                throw new SimulatedRadioException(CommRC.TOO_LARGE_FOR_FLAH.ToString(), "The file does not fit the region");
            }
            Progress(0, ProgressStatus.Erasing);
            // The whole room is erased, not just the file's length, so nothing of an earlier
            // longer image remains behind the new data.
            radio.Erase(address, room);
            Progress(50, ProgressStatus.Writing);
            radio.Write(address, data);
            Progress(100, ProgressStatus.Succeeded);
        }

        private void CheckCancelled(string operationId)
        {
            lock (_cancelled)
            {
                // A null or empty id never cancels. A matching id is removed, so one cancel
                // request stops one check only.
                if (!string.IsNullOrEmpty(operationId) && _cancelled.Remove(operationId))
                {
                    throw new SimulatedRadioException(CommRC.FAILED.ToString(), "The operation was cancelled");
                }
            }
        }

        private void Progress(int percent, ProgressStatus status)
        {
            if (_callback != null)
            {
                _callback.OnProgress(percent, status);
            }
        }

        /// <summary>
        /// BinaryFormatter round trip for serializable objects; this pair stores language packs and
        /// carries general command buffers.
        /// </summary>
        internal static byte[] Serialize(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }

        internal static object Deserialize(byte[] buffer)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        private static void Call(Action action)
        {
            // The void form reuses the generic one, discarding a null result.
            Call<object>(() => { action(); return null; });
        }

        /// <summary>Runs a call on the simulated radio, reporting its failure as the service does.</summary>
        private static T Call<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (SimulatedRadioException ex)
            {
                // The radio's error id becomes a CCustomException inside a CommonException.
                // Exceptions of any other type pass through unchanged.
                throw new CommonException(ex.Message, new CCustomException(ex.ErrorId, ex.Message, ex));
            }
        }
        #endregion
    }
}
