using System;
using System.Collections.Generic;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Everything the device service reports about a TETRA radio interface; 017's
    /// DeviceDiscoveryHandler.CvtDeviceInfo turns it into a CpsDeviceInfoEventArgs.
    /// </summary>
    [Serializable]
    public class TetraDeviceInfo : ExtendedDeviceInfo
    {
        public TetraDeviceInfo()
        {
            TransLocationMap = new List<KeyValuePair<string, string>>();
        }

        #region Identity
        public string CpuID { get; set; }
        public string CpuType { get; set; }
        public uint HwID { get; set; }
        public bool HardwareIdIsValid { get; set; }
        public string ESN { get; set; }
        public string TEI { get; set; }
        public uint Issi { get; set; }
        public string SoftwareVersion { get; set; }
        public int HomeMCC { get; set; }
        public int HomeMNC { get; set; }
        public List<HwConfigSection> HwConfigList { get; set; }
        #endregion

        #region State
        public DeviceMode DeviceMode { get; set; }
        public int PartionHealthState { get; set; }
        public int OriginalHealthState { get; set; }
        public int BatteryLevel { get; set; }
        public PowerSupplyStatus PowerStatus { get; set; }
        public RadioPwdAuthState PwdAuthState { get; set; }
        public bool IsCodeplugAuthenticationEnabled { get; set; }
        public byte[] ARP { get; set; }
        public byte[] DUP { get; set; }
        /// <summary>Erase even protected regions (set per operation).</summary>
        public bool ForceErase { get; set; }
        #endregion

        #region USB location
        public string Location { get; set; }
        /// <summary>Location shared by the interfaces of one composite radio; empty otherwise.</summary>
        public string CompositeDeviceLocation { get; set; }
        public string PID { get; set; }
        public string VID { get; set; }
        public uint DevInstanceNum { get; set; }
        public uint ParentDevInstanceNum { get; set; }
        public int UsbHubInstance { get; set; }
        public int UsbHubPortNumber { get; set; }
        public bool PreAttached { get; set; }
        public TetraRadioType RadioType { get; set; }
        public TetraTransSubType TransSubType { get; set; }
        /// <summary>Pairing role as the service names it (matched by name to ActiveTransRadioType).</summary>
        public ActiveTransRadioType ActiveTransRadioType { get; set; }
        /// <summary>Transceivers of a mobile: transceiver id -> location.</summary>
        public List<KeyValuePair<string, string>> TransLocationMap { get; set; }
        #endregion
    }
}
