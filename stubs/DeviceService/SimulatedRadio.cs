// Stand-in for the device service (see SimulatedDeviceService.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Stubs.DeviceService
{
    /// <summary>
    /// One simulated radio: its identity from the settings file, a flash memory (erased = 0xFF)
    /// whose codeplug region holds the codeplug as FDI blocks, keys, an FDT table, the mode, the
    /// power state and the password. Every access works on that memory.
    /// </summary>
    public class SimulatedRadio
    {
        private readonly byte[] _flash;
        private readonly Dictionary<uint, byte[]> _keys = new Dictionary<uint, byte[]>();
        private readonly Dictionary<string, string[]> _fdt = new Dictionary<string, string[]>();
        /// <summary>FDT type of the reset log entry.</summary>
        private const string ResetLogFdt = "application_reset_log";
        private byte[] _passwordHash;

        #region Settings
        public string RadioId { get; private set; }
        public string CpuId { get; private set; }
        public string CpuType { get; private set; }
        public uint HwId { get; private set; }
        public string Location { get; private set; }
        public string Pid { get; private set; }
        public string RadioType { get; private set; }
        public string ModelNumber { get; private set; }
        public int HomeMcc { get; private set; }
        public int HomeMnc { get; private set; }
        public string CodeplugVersion { get; private set; }
        public string SoftwareVersion { get; private set; }
        public string SerialNumber { get; private set; }
        public string Tei { get; private set; }
        public string Esn { get; private set; }
        public uint Issi { get; private set; }
        public uint FlashId { get; private set; }
        /// <summary>Start and length of the codeplug region of the flash.</summary>
        public uint CodeplugAddress { get; private set; }
        public uint CodeplugSize { get; private set; }
        /// <summary>Versions of the platform parts (BL2, BL3-1, BL3-2, UK-1, UK-2).</summary>
        public Dictionary<string, string> PlatformInfo { get; private set; }
        /// <summary>The serial port the radio is on ("COM3"), null for a radio on USB.</summary>
        public string SerialPort { get; private set; }
        #endregion

        #region State
        public string Mode { get; set; }
        /// <summary>The mode of the settings: a radio on a serial port runs it whenever it runs its firmware.</summary>
        public string StartMode { get; private set; }
        public bool PoweredOn { get; set; }
        public bool Authenticated { get; private set; }
        public int FailedAuthentications { get; private set; }
        /// <summary>Bit 0: codeplug partition corrupted.</summary>
        public int PartitionHealth { get; set; }
        public int BatteryLevel { get; set; }
        /// <summary>The user-defined language pack, or null.</summary>
        public byte[] Llp { get; set; }
        /// <summary>The radio's file system (audio files, language packs, logs, DMS data), by name.</summary>
        public Dictionary<string, byte[]> Files { get; private set; }

        /// <summary>Access code of the DMS data.</summary>
        public string DmsAccessCode { get; set; }

        public bool InEmergency { get; set; }

        /// <summary>A radio on a serial port: the service has made it its radio on that port (announced).</summary>
        public bool SerialConnected { get; set; }

        /// <summary>The boot ROM on the radio's serial line; it runs a kernel downloaded over it.</summary>
        public SimulatedBootRom BootRom { get; private set; }
        #endregion

        public SimulatedRadio(XmlElement radio, string baseDirectory)
        {
            RadioId = Attr(radio, "radioId", "SIM-" + Attr(radio, "cpuId", "0"));
            CpuId = Attr(radio, "cpuId", RadioId);
            CpuType = Attr(radio, "cpuType", string.Empty);
            HwId = ParseUInt(Attr(radio, "hwId", "0"));
            SerialPort = Attr(radio, "serialPort", null);
            Location = Attr(radio, "location", SerialPort != null ? "UART_PIPE\\" + SerialPort : RadioId);
            Pid = Attr(radio, "pid", "9001");
            RadioType = Attr(radio, "radioType", "Radio");
            ModelNumber = Attr(radio, "model", string.Empty);
            HomeMcc = (int)ParseUInt(Attr(radio, "homeMcc", "0"));
            HomeMnc = (int)ParseUInt(Attr(radio, "homeMnc", "0"));
            CodeplugVersion = Attr(radio, "codeplugVersion", string.Empty);
            SoftwareVersion = Attr(radio, "softwareVersion", string.Empty);
            SerialNumber = Attr(radio, "serialNumber", string.Empty);
            Tei = Attr(radio, "tei", string.Empty);
            Esn = Attr(radio, "esn", string.Empty);
            Issi = ParseUInt(Attr(radio, "issi", "0"));
            FlashId = ParseUInt(Attr(radio, "flashId", "0"));
            Mode = StartMode = Attr(radio, "mode", "Normal");
            BatteryLevel = (int)ParseUInt(Attr(radio, "batteryLevel", "100"));
            PoweredOn = Attr(radio, "poweredOn", "true") == "true";
            SetPassword(Attr(radio, "password", string.Empty));
            _flash = new byte[ParseUInt(Attr(radio, "flashSize", "0x100000"))];
            for (int i = 0; i < _flash.Length; i++)
            {
                _flash[i] = 0xFF;
            }
            CodeplugAddress = ParseUInt(Attr(radio, "codeplugAddress", "0x80000"));
            CodeplugSize = ParseUInt(Attr(radio, "codeplugSize", "0x40000"));
            PlatformInfo = new Dictionary<string, string>();
            foreach (string part in new[] { "BL2", "BL3-1", "BL3-2", "UK-1", "UK-2", "BL2B" })
            {
                string version = Attr(radio, part.Replace("-", "_"), null);
                if (version != null)
                {
                    PlatformInfo[part] = version;
                }
            }
            Files = new Dictionary<string, byte[]>();
            DmsAccessCode = Attr(radio, "dmsAccessCode", "0000");
            InEmergency = Attr(radio, "emergency", "false") == "true";
            List<KeyValuePair<ushort, byte[]>> blocks = new List<KeyValuePair<ushort, byte[]>>();
            foreach (XmlElement block in radio.GetElementsByTagName("CodeplugBlock"))
            {
                byte[] data = File.ReadAllBytes(Path.Combine(baseDirectory, block.GetAttribute("file")));
                blocks.Add(new KeyValuePair<ushort, byte[]>((ushort)ParseUInt(block.GetAttribute("id")), data));
            }
            if (blocks.Count > 0)
            {
                WriteCodeplug(blocks);
            }
            BootRom = new SimulatedBootRom();
            PackAddress = ParseUInt(Attr(radio, "packAddress", "0"));
            string firmware = Attr(radio, "firmware", null);
            if (firmware != null)
            {
                LoadFirmware(Path.Combine(Path.Combine(baseDirectory, "Firmware"), firmware));
                Restarted = false;
            }
            // The reset log: a flash region that its FDT entry names by address and size (hex).
            string resetLog = Attr(radio, "resetLogAddress", null);
            if (resetLog != null)
            {
                SetFdt(ResetLogFdt, resetLog, 0, Attr(radio, "resetLogSize", "0x0"), true);
                LogReset("power on");
            }
            PartitionHealth = (int)ParseUInt(Attr(radio, "partitionHealth", "0"));
        }

        /// <summary>
        /// Appends a line on a reset to the reset log, at its first erased byte; a full log (or a
        /// radio without one) takes no more.
        /// </summary>
        public void LogReset(string reason)
        {
            string[] entry = GetFdt(ResetLogFdt);
            if (entry == null)
            {
                return;
            }
            uint start = ParseUInt(entry[0]);
            uint end = start + ParseUInt(entry[2]);
            byte[] line = Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} reset: {1}\n", DateTime.Now, reason));
            uint at = start;
            while (at < end && _flash[at] != 0xFF)
            {
                at++;
            }
            if (at + line.Length <= end)
            {
                Write(at, line);
            }
        }

        /// <summary>Where the radio keeps its flash packs, one after another (0: it keeps none).</summary>
        public uint PackAddress { get; private set; }

        /// <summary>
        /// Puts a firmware file into the flash as the factory does: the firmware records at their
        /// addresses (its release ID names the flash pack area) and its packs one after another
        /// from PackAddress; the radio then runs the release of the firmware's signature.
        /// </summary>
        public void LoadFirmware(string path)
        {
            List<KeyValuePair<uint, byte[]>> records;
            List<byte[]> packs;
            string release;
            FirmwareFile.Read(path, out records, out packs, out release);
            foreach (KeyValuePair<uint, byte[]> record in records)
            {
                Write(record.Key, record.Value);
            }
            uint packAddress = PackAddress;
            for (int i = 0; packAddress != 0 && i < packs.Count; i++)
            {
                Write(packAddress, packs[i]);
                packAddress += (uint)packs[i].Length;
            }
            if (release.Length > 0)
            {
                SoftwareVersion = release;
            }
            Restarted = true;
        }

        /// <summary>Set when new firmware was written: the radio starts it once the session ends.</summary>
        public bool Restarted { get; set; }

        #region Memory
        public byte[] Read(uint address, uint size)
        {
            CheckRange(address, size);
            byte[] data = new byte[size];
            Array.Copy(_flash, address, data, 0, size);
            return data;
        }

        public void Write(uint address, byte[] data)
        {
            CheckRange(address, (uint)data.Length);
            Array.Copy(data, 0, _flash, address, data.Length);
        }

        public void Erase(uint address, uint size)
        {
            CheckRange(address, size);
            for (uint i = 0; i < size; i++)
            {
                _flash[address + i] = 0xFF;
            }
        }

        public uint FlashSize
        {
            get { return (uint)_flash.Length; }
        }

        private void CheckRange(uint address, uint size)
        {
            if ((ulong)address + size > (ulong)_flash.Length)
            {
                throw new SimulatedRadioException("INCONSISTENT_START_END_ADDRESS",
                    string.Format(CultureInfo.InvariantCulture, "0x{0:X}+0x{1:X} is outside the flash (0x{2:X} bytes)", address, size, _flash.Length));
            }
        }
        #endregion

        #region Codeplug
        /// <summary>
        /// Stores the blocks in the codeplug region: a block count (2 bytes), then per block its id
        /// (2 bytes), length (4 bytes) and data, little-endian; the rest stays erased.
        /// </summary>
        public void WriteCodeplug(List<KeyValuePair<ushort, byte[]>> blocks)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((ushort)blocks.Count);
            foreach (KeyValuePair<ushort, byte[]> block in blocks)
            {
                writer.Write(block.Key);
                writer.Write(block.Value.Length);
                writer.Write(block.Value);
            }
            if (stream.Length > CodeplugSize)
            {
                throw new SimulatedRadioException("TOO_LARGE_FOR_FLAH", "The codeplug does not fit the codeplug region");
            }
            Erase(CodeplugAddress, CodeplugSize);
            Write(CodeplugAddress, stream.ToArray());
        }

        /// <summary>The blocks of the codeplug region; none when the region is erased.</summary>
        public List<KeyValuePair<ushort, byte[]>> ReadCodeplug()
        {
            List<KeyValuePair<ushort, byte[]>> blocks = new List<KeyValuePair<ushort, byte[]>>();
            BinaryReader reader = new BinaryReader(new MemoryStream(Read(CodeplugAddress, CodeplugSize)));
            ushort count = reader.ReadUInt16();
            if (count == 0xFFFF)
            {
                return blocks;
            }
            for (int i = 0; i < count; i++)
            {
                ushort id = reader.ReadUInt16();
                int length = reader.ReadInt32();
                if (length < 0 || length > CodeplugSize)
                {
                    throw new SimulatedRadioException("CPLUGIN_BIN_INVALID", "The codeplug region is corrupted");
                }
                blocks.Add(new KeyValuePair<ushort, byte[]>(id, reader.ReadBytes(length)));
            }
            return blocks;
        }

        public void SetIdentity(string codeplugVersion, string modelNumber, string serialNumber)
        {
            if (!string.IsNullOrEmpty(codeplugVersion))
            {
                CodeplugVersion = codeplugVersion;
            }
            if (!string.IsNullOrEmpty(modelNumber))
            {
                ModelNumber = modelNumber;
            }
            if (!string.IsNullOrEmpty(serialNumber))
            {
                SerialNumber = serialNumber;
            }
        }
        #endregion

        #region Keys and FDT
        public Dictionary<uint, byte[]> Keys
        {
            get { return _keys; }
        }

        /// <summary>
        /// Entry of the flash descriptor table: version, model type, info and "1" when healthy
        /// ("0" while an update is under way); null when absent.
        /// </summary>
        public string[] GetFdt(string type)
        {
            string[] entry;
            return _fdt.TryGetValue(type, out entry) ? (string[])entry.Clone() : null;
        }

        public void SetFdt(string type, string version, ushort modelType, string info, bool healthy)
        {
            _fdt[type] = new[] { version, modelType.ToString(CultureInfo.InvariantCulture), info, healthy ? "1" : "0" };
        }
        #endregion

        #region Password
        /// <summary>NOT_PROTECTED without a password, else Locked until authenticated (AUTH_OK).</summary>
        public string PasswordState
        {
            get { return _passwordHash == null ? "NOT_PROTECTED" : (Authenticated ? "AUTH_OK" : "Locked"); }
        }

        /// <summary>Checks the SHA-256 hash (of the UTF-8 password) against the radio's password.</summary>
        public void Authenticate(byte[] hash)
        {
            if (_passwordHash != null && !SameBytes(hash, _passwordHash))
            {
                FailedAuthentications++;
                Authenticated = false;
                throw new SimulatedRadioException("RadioPasswordInvalid", "The radio password is wrong");
            }
            FailedAuthentications = 0;
            Authenticated = true;
        }

        public void Deauthenticate()
        {
            Authenticated = false;
        }

        /// <summary>Sets a new password hash (null removes it); the old one must match the current one.</summary>
        public void ChangePassword(byte[] newHash, byte[] oldHash)
        {
            if (_passwordHash != null && !SameBytes(oldHash, _passwordHash))
            {
                throw new SimulatedRadioException("PWD_VERIFY_FAIL", "The old radio password is wrong");
            }
            _passwordHash = newHash == null ? null : (byte[])newHash.Clone();
            Authenticated = _passwordHash != null;
        }

        private void SetPassword(string password)
        {
            _passwordHash = string.IsNullOrEmpty(password) ? null : HashPassword(password);
        }

        /// <summary>SHA-256 of the UTF-8 bytes of a password, as CPS sends it.</summary>
        public static byte[] HashPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(password));
            }
        }

        private static bool SameBytes(byte[] a, byte[] b)
        {
            if (a == null || b == null || a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region SDS OTAP gateway
        private int _lastOtapReference;

        /// <summary>True while the radio works as SDS OTAP gateway (between OtapListen and OtapStopListen).</summary>
        public bool OtapListening { get; private set; }

        /// <summary>The port the gateway link uses.</summary>
        public string OtapPort { get; private set; }

        public void OtapListen()
        {
            OtapListening = true;
            OtapPort = Location;
        }

        public void OtapStopListen()
        {
            OtapListening = false;
        }

        public void OtapChangePort(string newPortName)
        {
            if (!OtapListening || string.IsNullOrEmpty(newPortName))
            {
                throw new SimulatedRadioException("NOT_SUPPORT_ERROR", "The radio is no gateway or the port is empty");
            }
            OtapPort = newPortName;
        }

        /// <summary>The message reference of the next message the gateway sends (1..255, then again 1).</summary>
        internal int NextOtapReference()
        {
            _lastOtapReference = _lastOtapReference % 255 + 1;
            return _lastOtapReference;
        }
        #endregion

        public RadioDescription Describe(bool attached)
        {
            return new RadioDescription
            {
                RadioId = RadioId, CpuId = CpuId, CpuType = CpuType, HwId = HwId, Location = Location, Port = SerialPort, Pid = Pid, Vid = "0CAD",
                RadioType = RadioType, Mode = Mode, ModelNumber = ModelNumber, HomeMcc = HomeMcc, HomeMnc = HomeMnc,
                CodeplugVersion = CodeplugVersion, SoftwareVersion = SoftwareVersion, SerialNumber = SerialNumber, Tei = Tei,
                Esn = Esn, Issi = Issi, BatteryLevel = BatteryLevel, PartitionHealth = PartitionHealth,
                PasswordState = PasswordState, FlashId = FlashId, Attached = attached,
            };
        }

        private static string Attr(XmlElement element, string name, string fallback)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : fallback;
        }

        private static uint ParseUInt(string text)
        {
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return uint.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return uint.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
