using System;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Identifies the device (and the operation) of a call to the device service.
    /// </summary>
    [Serializable]
    public class DeviceInfo
    {
        /// <summary>Device key of the device service (the radio ID of the USB device).</summary>
        public string RadioID { get; set; }

        public ProductFamily Family { get; set; }

        public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>Id of a cancellable operation, empty otherwise.</summary>
        public string OperationId { get; set; }

        public string CodeplugVersion { get; set; }

        public string ModelNumber { get; set; }

        public string SerialNumber { get; set; }

        /// <summary>Whether the transfer may be compressed.</summary>
        public bool UseCompress { get; set; }
    }
}
