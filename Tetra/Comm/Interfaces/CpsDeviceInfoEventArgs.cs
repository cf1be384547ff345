using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CustomException;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// What CPS knows about one attached radio interface: the identity reported by the device
    /// service, its USB profile and the CPS-side state (Available/Busy, failed authentications).
    /// </summary>
    [Serializable]
    public class CpsDeviceInfoEventArgs : EventArgs, ICloneable, IDeviceInfo
    {
        public CpsDeviceInfoEventArgs()
        {
            Profile = new UsbVcomHwProfile();
            TransLocationMap = new List<KeyValuePair<string, string>>();
            State = CpsRadioState.Available;
            CpuID = string.Empty;
            DisplayName = string.Empty;
            Location = string.Empty;
            UniqueLocation = string.Empty;
        }

        #region Identity
        public string CpuID { get; set; }
        public string CpuType { get; set; }
        public uint HwID { get; set; }
        public bool HardwareIdIsValid { get; set; }
        public string ESN { get; set; }
        public string TEI { get; set; }
        public uint Issi { get; set; }
        public string SerialNumber { get; set; }
        public string ModelNumber { get; set; }
        /// <summary>Model number combined with the home MCC, the key of the model configuration.</summary>
        public string CommonModelNumber { get; set; }
        public ushort ModelType { get; set; }
        public string CPVersion { get; set; }
        public string RadioVersion { get; set; }
        public uint HomeMCC { get; set; }
        public uint HomeMNC { get; set; }
        public ProductFamily ProductFamily { get; set; }
        public List<HwConfigSection> HwConfigSections { get; set; }
        /// <summary>Flash vendor (high 16 bits) and flash id (low 16 bits).</summary>
        public uint FlashID { get; set; }
        public string LcdID { get; set; }
        #endregion

        #region Connection
        /// <summary>Port or address of the interface; for a UART radio the port name.</summary>
        public string Location { get; set; }
        public string UniqueLocation { get; set; }
        public string DisplayName { get; set; }
        public IHwProfile Profile { get; set; }
        public DeviceMode DeviceMode { get; set; }
        public bool Attached { get; set; }
        /// <summary>Transceivers of a mobile (id -> location); its count is the number of partners.</summary>
        public List<KeyValuePair<string, string>> TransLocationMap { get; set; }
        /// <summary>Seed of a UART radio's operation id.</summary>
        public string TimeTicksStr { get; set; }
        #endregion

        #region State
        /// <summary>Available or Busy (taken by a ConnectRadio), kept by CPS.</summary>
        public CpsRadioState State { get; set; }
        public int PartionHealthState { get; set; }
        public int OriginalHealthState { get; set; }
        public int BatteryLevel { get; set; }
        public PowerSupplyStatus PowerStatus { get; set; }
        public RadioPwdAuthState PwdAuthState { get; set; }
        public bool IsCodeplugAuthenticationEnabled { get; set; }
        public byte[] ARP { get; set; }
        public byte[] DUP { get; set; }
        /// <summary>Failed authentications in this session.</summary>
        public int AuthenticatedTimes { get; set; }
        #endregion

        /// <summary>
        /// A codeplug can be read from or written to this interface: it is attached, in
        /// programming mode, and not a bare transceiver or control head of a mobile.
        /// </summary>
        public bool ProgrammableDevice
        {
            get
            {
                if (!Attached || DeviceMode != DeviceMode.ProgMode || Profile == null)
                {
                    return false;
                }
                switch (Profile.RadioType)
                {
                    case TetraRadioType.TR:
                    case TetraRadioType.Ch:
                    case TetraRadioType.CTRH:
                    case TetraRadioType.Uai2:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// True when other reports the same device in the same condition (identity, mode, location,
        /// password and health); the CPS-side State and failure count are not compared.
        /// </summary>
        public bool ComparedSame(CpsDeviceInfoEventArgs other)
        {
            if (other == null)
            {
                return false;
            }
            return CpuID == other.CpuID && Attached == other.Attached && DeviceMode == other.DeviceMode
                && TEI == other.TEI && SerialNumber == other.SerialNumber && ESN == other.ESN
                && CPVersion == other.CPVersion && RadioVersion == other.RadioVersion
                && ModelNumber == other.ModelNumber && HwID == other.HwID
                && HomeMCC == other.HomeMCC && HomeMNC == other.HomeMNC && Issi == other.Issi
                && PwdAuthState == other.PwdAuthState && PartionHealthState == other.PartionHealthState
                && BatteryLevel == other.BatteryLevel && PowerStatus == other.PowerStatus
                && Location == other.Location && UniqueLocation == other.UniqueLocation
                && SameBytes(ARP, other.ARP) && SameBytes(DUP, other.DUP)
                && (Profile == null) == (other.Profile == null)
                && (Profile == null || (Profile.DeviceMode == other.Profile.DeviceMode
                    && Profile.PhysicalLocation == other.Profile.PhysicalLocation
                    && Profile.RadioID == other.Profile.RadioID));
        }

        /// <summary>A deep copy: the profile, lists and key arrays are copied too.</summary>
        public object Clone()
        {
            CpsDeviceInfoEventArgs copy = (CpsDeviceInfoEventArgs)MemberwiseClone();
            copy.Profile = Profile == null ? null : (IHwProfile)Profile.Clone();
            copy.TransLocationMap = TransLocationMap == null ? null : new List<KeyValuePair<string, string>>(TransLocationMap);
            copy.HwConfigSections = HwConfigSections == null ? null : new List<HwConfigSection>(HwConfigSections);
            copy.ARP = ARP == null ? null : (byte[])ARP.Clone();
            copy.DUP = DUP == null ? null : (byte[])DUP.Clone();
            return copy;
        }

        private static bool SameBytes(byte[] a, byte[] b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            return a.SequenceEqual(b);
        }
    }
}
