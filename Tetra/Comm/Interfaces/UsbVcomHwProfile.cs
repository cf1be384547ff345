/*
 * Holds one radio interface's identity and USB location, seen as a virtual COM port. Every string
 * property starts empty rather than null, and the creation time is stamped once in the
 * constructor. Clone gives a shallow member-by-member copy.
 */
using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Profile of a radio interface seen as a USB virtual COM port.
    /// </summary>
    [Serializable]
    public class UsbVcomHwProfile : IHwProfile
    {
        public UsbVcomHwProfile()
        {
            // Local time from DateTime.Now, not UTC, so comparisons across time-zone changes can
            // shift.
            CreatedTimeStamp = DateTime.Now;
            RadioID = string.Empty;
            PhysicalLocation = string.Empty;
            UniqueLocation = string.Empty;
            Path = string.Empty;
            PID = string.Empty;
            VID = string.Empty;
        }

        public string RadioID { get; set; }
        public string PhysicalLocation { get; set; }
        public string UniqueLocation { get; set; }
        public string Path { get; set; }
        public string PID { get; set; }
        public string VID { get; set; }
        public uint HwID { get; set; }
        public DeviceMode DeviceMode { get; set; }
        public TetraRadioType RadioType { get; set; }
        public TetraTransSubType TransSubType { get; set; }
        public ActiveTransRadioType PairedActiveRadioType { get; set; }
        public uint DevInstanceNum { get; set; }
        public uint ParentDevInstanceNum { get; set; }
        public bool PreAttached { get; set; }
        public uint UsbHubInstance { get; set; }
        public uint UsbHubPortNum { get; set; }
        public DateTime CreatedTimeStamp { get; set; }

        public object Clone()
        {
            // The copy keeps the original's CreatedTimeStamp, because the constructor does not run
            // for a memberwise clone.
            return MemberwiseClone();
        }
    }
}
