using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Where and through which session an operation reaches its device.
    /// </summary>
    [Serializable]
    public class ConnectionInfo
    {
        /// <summary>Location (port) of the device as reported by discovery.</summary>
        public string Location { get; set; }

        /// <summary>Address for connections that are not plug-and-play (port name or "IP.PORT").</summary>
        public string UniqueAddress { get; set; }

        public ConnectionType ConnectionType { get; set; }

        /// <summary>Session handed out by OpenSession; 0 for a created non-PnP radio.</summary>
        public ushort SessionID { get; set; }
    }
}
