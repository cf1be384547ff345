/*
 * Describes one connected radio for display, with settable fields plus a few read-only flags
 * worked out from them. The constructor marks the hardware id invalid, the family Unknown and the
 * external power status unavailable. Because of these defaults, IsProgrammable, IsPortableRadio
 * and CanShowBatteryIcon all read false until the mode, family and hardware id are filled in.
 * IsProgrammable needs Program mode and a valid hardware id. CanPowerOff hands its decision to
 * NewUtil.CanPowerOff. CanShowBatteryIcon combines the portable family check with the radio mode.
 */
using System;
using System.Linq;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.RadioOperation
{
    public class RadioPanelInfor
    {
        #region public properties
        public string RadioDisplayName { get; set; }
        public string ModelName { get; set; }
        public string CPUID { get; set; }
        public int ModelType { get; set; }
        public string SerialNumber { get; set; }
        public string TEI { get; set; }
        public string RadioVersion { get; set; }
        public string CPVersion { get; set; }

        public int Pos { get; set; }
        public bool IsMobilePartner
        { get; set; }
        public bool IsPrimeTransceiver
        { get; set; }

        private int _dpValue;

        /// <summary>
        /// Backed by _dpValue, with no range check on the value.
        /// </summary>
        public int DisplayPriority
        {
            get { return _dpValue; }
            set { _dpValue = value; }
        }
        public int PartionHealthState { get; set; }
        public string PortStr { get; set; }

        public bool IsCodeplugAuthenticationEnabled { get; set; }

        public UInt32 HomeMcc { get; set; }

        public byte ProtectScope { get; set; }

        public RadioPwdAuthState PwdAuthState { get; set; }

        public Int32 BatteryLevel { get; set; }

        public bool HavePendingFeatures { get; set; }

        public PowerSupplyStatus PWStatus { get; set; }

        public String RadioPID { get; set; }

        public TetraRadioType RadioType { get; set; }

        public DeviceMode RadioMode { get; set; }

        public Boolean HwIdIsValid { get; set; }

        public UInt32 HwId { get; set; }

        public String PhysicalLocation { get; set; }

        public String UniqueLocation { get; set; }

        /// <summary>
        /// Only code in this assembly can set it. It drives IsPortableRadio.
        /// </summary>
        internal RadioFamily FamilyMember { get; set; }

        #endregion public properties

        #region default initialization
        public RadioPanelInfor()
        {
            HwIdIsValid = false;
            FamilyMember = RadioFamily.Unknown;
            PWStatus = PowerSupplyStatus.PowerManagement_STATUS_EXT_UNAVAILABLE;
        }
        #endregion default initialization


        #region logical properties
        public bool IsProgrammable 
        {
            get
            {
                return ((RadioMode == DeviceMode.Program) && HwIdIsValid);
            }
        }

        public bool CanPowerOff 
        {
            get
            {
                // NewUtil.CanPowerOff decides the result from the hardware-id flag, the mode and
                // the PID.
                return NewUtil.CanPowerOff(HwIdIsValid, RadioMode, RadioPID);
            }
        }

        public bool CanDisconnectRS232Radio
        {
            get
            {
                // This is a case-sensitive substring test, so a name such as "COM3" counts.
                // RadioDisplayName must be set before this is read.
                return RadioDisplayName.Contains("COM");
            }
        }

        public bool IsPortableRadio
        {
            get
            {
                // Six families count as portable; Unknown, the default, does not.
                return (FamilyMember == RadioFamily.Legacy_Portable || FamilyMember == RadioFamily.Boromir 
                    || FamilyMember == RadioFamily.Aragon || FamilyMember == RadioFamily.Monte || FamilyMember == RadioFamily.Pager
                        || FamilyMember == RadioFamily.Wolverine);
            }
        }

        public bool CanShowBatteryIcon
        {
            get
            {
                // Example: a Boromir radio in Normal mode gives true, but the same radio in
                // Program mode gives false.
                return (IsPortableRadio ) && (RadioMode==DeviceMode.Normal || RadioMode==DeviceMode.PortableBypass);
            }
        }

        #endregion logical properties
    }
}
