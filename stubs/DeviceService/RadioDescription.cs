// Stand-in for the device service (see SimulatedDeviceService.cs).
using System;

namespace Stubs.DeviceService
{
    /// <summary>
    /// What the simulated service reports about a radio when it announces it (plain values; CPS
    /// turns them into its TetraDeviceInfo). Enumerations travel as their names.
    /// </summary>
    [Serializable]
    public class RadioDescription
    {
        public string RadioId;
        public string CpuId;
        public string CpuType;
        public uint HwId;
        public string Location;
        /// <summary>The serial port of a radio on one ("COM3"), else null.</summary>
        public string Port;
        public string Pid;
        public string Vid;
        public string RadioType;
        public string Mode;
        public string ModelNumber;
        public int HomeMcc;
        public int HomeMnc;
        public string CodeplugVersion;
        public string SoftwareVersion;
        public string SerialNumber;
        public string Tei;
        public string Esn;
        public uint Issi;
        public int BatteryLevel;
        public int PartitionHealth;
        public string PasswordState;
        public uint FlashId;
        /// <summary>False on a detach.</summary>
        public bool Attached;
    }
}
