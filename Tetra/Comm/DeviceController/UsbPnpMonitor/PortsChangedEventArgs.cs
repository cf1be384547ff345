using System;
using System.Collections.Generic;

namespace Tetra.Comm.DeviceController.UsbPnpMonitor
{
    /// <summary>
    /// Serial ports that arrived and went away since the last look.
    /// </summary>
    public class PortsChangedEventArgs : EventArgs
    {
        public PortsChangedEventArgs(IList<string> arrived, IList<string> removed)
        {
            Arrived = arrived;
            Removed = removed;
        }

        public IList<string> Arrived { get; private set; }

        public IList<string> Removed { get; private set; }
    }
}
