using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.SequenceManager
{
    /// <summary>
    /// One raw plug-and-play message of the operating system about a radio interface.
    /// </summary>
    [Serializable]
    public class TetraPnPMsg
    {
        /// <summary>What happened to the device.</summary>
        public enum DevPnPAction
        {
            DevConnect = 0,
            DevDisConnect,
        }

        public DevPnPAction PnPType { get; set; }
        public DeviceMode DevMode { get; set; }
        public TetraRadioType RadioType { get; set; }
        public string RadioId { get; set; }
        public string PID { get; set; }
        public string PhysicalLocation { get; set; }
        public string UniqueLocation { get; set; }
        /// <summary>Port (path) of the interface, e.g. a COM port.</summary>
        public string PortNumber { get; set; }
    }
}
