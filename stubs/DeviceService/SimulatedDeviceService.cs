// Stand-in for the out-of-process device service ("Common Communication Module") that talked
// to radios over USB. It simulates the radios listed in a settings file (SimulatedRadios.xml)
// and answers with real work on their memory. CPS reaches it through its DeviceServiceManager,
// which adapts this plain API to the IDeviceOperations/IDeviceDiscovery contracts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;

namespace Stubs.DeviceService
{
    /// <summary>
    /// The simulated device service: the radios of a settings file, their discovery events
    /// (attach after discovery starts and on power on, detach and attach again around a mode switch,
    /// detach on power off) and their sessions.
    /// </summary>
    public class SimulatedDeviceService
    {
        private readonly List<SimulatedRadio> _radios = new List<SimulatedRadio>();
        private readonly Dictionary<string, ushort> _sessions = new Dictionary<string, ushort>();
        private ushort _lastSession;
        private bool _discovering;

        /// <summary>A radio was attached, or is back after a reboot.</summary>
        public event Action<RadioDescription> RadioAttached;

        /// <summary>A radio was detached (power off, reboot).</summary>
        public event Action<RadioDescription> RadioDetached;

        /// <summary>Milliseconds a simulated radio takes to reboot into a new mode.</summary>
        public int RebootDelayMs { get; set; }

        /// <summary>Milliseconds after the reboot until the radio is identified (password state read).</summary>
        public int IdentifyDelayMs { get; set; }

        /// <summary>Reads the radios of the settings file (codeplug block files relative to it).</summary>
        public static SimulatedDeviceService Load(string settingsFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(settingsFile);
            SimulatedDeviceService service = new SimulatedDeviceService();
            string delay = doc.DocumentElement.GetAttribute("rebootDelayMs");
            service.RebootDelayMs = string.IsNullOrEmpty(delay) ? 300 : int.Parse(delay, CultureInfo.InvariantCulture);
            delay = doc.DocumentElement.GetAttribute("identifyDelayMs");
            service.IdentifyDelayMs = string.IsNullOrEmpty(delay) ? 1000 : int.Parse(delay, CultureInfo.InvariantCulture);
            string baseDirectory = Path.GetDirectoryName(Path.GetFullPath(settingsFile));
            foreach (XmlElement radio in doc.DocumentElement.GetElementsByTagName("Radio"))
            {
                service._radios.Add(new SimulatedRadio(radio, baseDirectory));
            }
            Current = service;
            return service;
        }

        /// <summary>The service last loaded (its radios on serial ports answer SimulatedSerialPort).</summary>
        public static SimulatedDeviceService Current { get; private set; }

        #region Discovery
        /// <summary>
        /// Starts reporting; every powered-on radio is announced from a worker thread once it is
        /// identified, IdentifyDelayMs later, as the device service reports radios it found.
        /// </summary>
        public void StartDiscovery()
        {
            _discovering = true;
            Thread announce = new Thread(() =>
            {
                Thread.Sleep(IdentifyDelayMs);
                foreach (RadioDescription radio in ListRadios())
                {
                    Raise(RadioAttached, radio);
                }
            });
            announce.IsBackground = true;
            announce.Start();
        }

        /// <summary>The powered-on radios.</summary>
        public List<RadioDescription> ListRadios()
        {
            List<RadioDescription> list = new List<RadioDescription>();
            lock (_radios)
            {
                foreach (SimulatedRadio radio in _radios)
                {
                    if (radio.PoweredOn && (radio.SerialPort == null || radio.SerialConnected))
                    {
                        list.Add(radio.Describe(true));
                    }
                }
            }
            return list;
        }
        #endregion

        #region Radios and sessions
        /// <summary>The powered-on (and, on a serial port, connected) radio with this id; fails with CommunicationError otherwise.</summary>
        public SimulatedRadio GetRadio(string radioId)
        {
            lock (_radios)
            {
                SimulatedRadio radio = _radios.Find(r => r.RadioId == radioId || r.CpuId == radioId);
                if (radio == null || !radio.PoweredOn || (radio.SerialPort != null && !radio.SerialConnected))
                {
                    throw new SimulatedRadioException("CommunicationError", "No radio " + radioId + " is attached");
                }
                return radio;
            }
        }

        public ushort OpenSession(string radioId)
        {
            SimulatedRadio radio = GetRadio(radioId);
            lock (_sessions)
            {
                _lastSession = (ushort)(_lastSession % ushort.MaxValue + 1);
                _sessions[radio.RadioId] = _lastSession;
                return _lastSession;
            }
        }

        /// <summary>Ends the session; a radio that got new firmware in it reboots into that firmware (SwitchMode).</summary>
        public void CloseSession(string radioId)
        {
            lock (_sessions)
            {
                _sessions.Remove(radioId);
            }
            SimulatedRadio radio;
            lock (_radios)
            {
                radio = _radios.Find(r => r.RadioId == radioId && r.PoweredOn && r.Restarted);
            }
            if (radio != null)
            {
                radio.Restarted = false;
                if (radio.SerialPort != null)
                {
                    radio.BootRom.KernelBooted = false;
                }
                SwitchMode(radio.RadioId, radio.SerialPort != null ? radio.StartMode : radio.Mode);
            }
        }

        /// <summary>Fails with RC0008_ProxyNotOpenSession unless a session is open on the radio.</summary>
        public SimulatedRadio GetSessionRadio(string radioId)
        {
            SimulatedRadio radio = GetRadio(radioId);
            lock (_sessions)
            {
                if (!_sessions.ContainsKey(radio.RadioId))
                {
                    throw new SimulatedRadioException("RC0008_ProxyNotOpenSession", "No session is open on " + radioId);
                }
            }
            return radio;
        }
        #endregion

        #region Radios on serial ports
        /// <summary>
        /// Makes the radio on the serial port the service's radio there, as when CPS asks for a
        /// radio on a port: it is announced in its mode (in boot ROM mode while it runs a kernel
        /// downloaded over the line). Fails with CommunicationError when no radio answers there.
        /// </summary>
        public void ConnectSerialRadio(string portName)
        {
            SimulatedRadio radio = FindSerialRadio(portName);
            if (radio == null)
            {
                throw new SimulatedRadioException("CommunicationError", "No radio answers on " + portName);
            }
            radio.Mode = radio.BootRom.KernelBooted ? "BootRomMode" : radio.StartMode;
            radio.SerialConnected = true;
            Raise(RadioAttached, radio.Describe(true));
        }

        /// <summary>The service lets the radio on a serial port go: it is detached (and stays on).</summary>
        public void DisconnectSerialRadio(string radioId)
        {
            SimulatedRadio radio = GetRadio(radioId);
            CloseSession(radio.RadioId);
            radio.Deauthenticate();
            radio.SerialConnected = false;
            Raise(RadioDetached, radio.Describe(false));
        }

        /// <summary>The boot ROM line of the powered-on radio on the serial port, or null when none is there.</summary>
        public SimulatedBootRom OpenSerialLine(string portName)
        {
            SimulatedRadio radio = FindSerialRadio(portName);
            return radio == null ? null : radio.BootRom;
        }

        private SimulatedRadio FindSerialRadio(string portName)
        {
            lock (_radios)
            {
                return _radios.Find(r => r.PoweredOn && r.SerialPort != null && string.Equals(r.SerialPort, portName, StringComparison.OrdinalIgnoreCase));
            }
        }

        #endregion

        #region Mode and power
        /// <summary>
        /// Reboots the radio into the mode: it is detached now and attached again in the new mode
        /// after RebootDelayMs, first as enumerated (password state not read yet, "Unknown") and
        /// IdentifyDelayMs later once identified; its session ends with the reboot.
        /// </summary>
        public void SwitchMode(string radioId, string mode)
        {
            SimulatedRadio radio = GetRadio(radioId);
            CloseSession(radio.RadioId);
            radio.Deauthenticate();
            Raise(RadioDetached, radio.Describe(false));
            Thread reboot = new Thread(() =>
            {
                Thread.Sleep(RebootDelayMs);
                radio.LogReset("switch to " + mode);
                radio.Mode = mode;
                if (radio.PoweredOn)
                {
                    RadioDescription enumerated = radio.Describe(true);
                    enumerated.PasswordState = "Unknown";
                    Raise(RadioAttached, enumerated);
                }
                Thread.Sleep(IdentifyDelayMs);
                if (radio.PoweredOn && radio.Mode == mode)
                {
                    Raise(RadioAttached, radio.Describe(true));
                }
            });
            reboot.IsBackground = true;
            reboot.Start();
        }

        /// <summary>Powers the radio off: its session ends and it is detached.</summary>
        public bool PowerOff(string radioId)
        {
            SimulatedRadio radio = GetRadio(radioId);
            CloseSession(radio.RadioId);
            radio.Deauthenticate();
            radio.PoweredOn = false;
            Raise(RadioDetached, radio.Describe(false));
            return true;
        }

        #endregion

        #region SDS OTAP gateway
        /// <summary>
        /// Sends an OTAP payload from the listening gateway radio to the radio addressed by its
        /// SSI (addrType "Ssi"), or by TSI/extended TSI, whose last digits are the SSI. Returns
        /// "reference;status": status "00" (message received) when a powered-on simulated radio
        /// has that identity, else empty (no delivery report).
        /// </summary>
        public string OtapSend(string gatewayRadioId, string addrType, string address, string payload)
        {
            SimulatedRadio gateway = GetSessionRadio(gatewayRadioId);
            if (!gateway.OtapListening)
            {
                throw new SimulatedRadioException("NOT_SUPPORT_ERROR", "The radio is not an SDS OTAP gateway");
            }
            if (string.IsNullOrEmpty(address) || address.Trim(new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }).Length != 0 || string.IsNullOrEmpty(payload))
            {
                throw new SimulatedRadioException("InvalidParameter", "Bad OTAP address or empty payload");
            }
            int reference = gateway.NextOtapReference();
            SimulatedRadio target;
            lock (_radios)
            {
                target = _radios.Find(r => r.PoweredOn && r != gateway && r.Issi != 0 &&
                    (addrType == "Ssi" ? address == r.Issi.ToString(CultureInfo.InvariantCulture) : address.EndsWith(r.Issi.ToString("D8", CultureInfo.InvariantCulture), StringComparison.Ordinal)));
            }
            return reference.ToString(CultureInfo.InvariantCulture) + ";" + (target != null ? "00" : string.Empty);
        }
        #endregion

        private void Raise(Action<RadioDescription> handler, RadioDescription radio)
        {
            if (_discovering && handler != null)
            {
                handler(radio);
            }
        }
    }
}
