using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SequenceManager;

namespace Tetra.Comm.CccProxy
{
    /// <summary>
    /// Raises the raw plug-and-play messages of radio interfaces, one event per device change
    /// the device service sees; the device manager re-raises them as OriginalDevChanged.
    /// </summary>
    public class TetraPnPMonitor
    {
        private static readonly TetraPnPMonitor _instance = new TetraPnPMonitor();

        private TetraPnPMonitor()
        {
            DeviceServiceManager.Instance().DeviceChanged += OnDeviceChanged;
        }

        public static TetraPnPMonitor Instance
        {
            get { return _instance; }
        }

        /// <summary>Raw device changes, one event per change.</summary>
        public event EventHandler<TetraPnPMsgEventArgs> OriginalDevChanged;

        /// <summary>Raises OriginalDevChanged for the messages (nothing for an empty list).</summary>
        public void Notify(List<TetraPnPMsg> msgList)
        {
            EventHandler<TetraPnPMsgEventArgs> handler = OriginalDevChanged;
            if (handler != null && msgList != null && msgList.Count > 0)
            {
                handler(this, new TetraPnPMsgEventArgs(msgList));
            }
        }

        private void OnDeviceChanged(TetraDeviceInfo info, bool attached)
        {
            TetraPnPMsg msg = new TetraPnPMsg();
            msg.PnPType = attached ? TetraPnPMsg.DevPnPAction.DevConnect : TetraPnPMsg.DevPnPAction.DevDisConnect;
            msg.DevMode = info.DeviceMode;
            msg.RadioType = info.RadioType;
            msg.RadioId = info.RadioID;
            msg.PID = info.PID;
            msg.PhysicalLocation = info.Location;
            msg.UniqueLocation = string.IsNullOrEmpty(info.CompositeDeviceLocation) ? info.Location : info.CompositeDeviceLocation;
            msg.PortNumber = info.ConnectionInfo == null ? string.Empty : info.ConnectionInfo.Location;
            Notify(new List<TetraPnPMsg> { msg });
        }
    }
}
