using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Hardware (USB) profile of one radio interface. The interfaces of one mobile share their
    /// UniqueLocation; a self-contained radio has UniqueLocation == PhysicalLocation.
    /// </summary>
    public interface IHwProfile : ICloneable
    {
        /// <summary>Device key of the device service; stable across mode switches.</summary>
        string RadioID { get; set; }
        string PhysicalLocation { get; set; }
        string UniqueLocation { get; set; }
        /// <summary>Port of the interface (COM port, pipe or address).</summary>
        string Path { get; set; }
        string PID { get; set; }
        string VID { get; set; }
        uint HwID { get; set; }
        DeviceMode DeviceMode { get; set; }
        TetraRadioType RadioType { get; set; }
        TetraTransSubType TransSubType { get; set; }
        ActiveTransRadioType PairedActiveRadioType { get; set; }
        uint DevInstanceNum { get; set; }
        uint ParentDevInstanceNum { get; set; }
        bool PreAttached { get; set; }
        uint UsbHubInstance { get; set; }
        uint UsbHubPortNum { get; set; }
        /// <summary>When this profile was created (attach time).</summary>
        DateTime CreatedTimeStamp { get; set; }
    }
}
