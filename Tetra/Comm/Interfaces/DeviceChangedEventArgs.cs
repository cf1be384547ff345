using System;
using System.Collections.Generic;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A radio attached or detached: the profile of each of its interfaces, keyed by CPU ID.
    /// </summary>
    public class DeviceChangedEventArgs : EventArgs
    {
        public DeviceChangedEventArgs()
        {
            HwInfoList = new List<KeyValuePair<string, IHwProfile>>();
        }

        public DeviceEventType AttachType { get; set; }

        public List<KeyValuePair<string, IHwProfile>> HwInfoList { get; set; }
    }
}
