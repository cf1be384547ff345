using System;
using System.Collections.Generic;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Book-keeping of radio creations on serial (RS232) ports: the state of each creation
    /// (key: port name + start time stamp; callers lock RS232DevCreateStatusDic around a
    /// read-then-update) and the ports a creation holds open, so that a cancel can close them.
    /// </summary>
    public class RS232DevCreateUtility
    {
        #region Fields

        private static readonly RS232DevCreateUtility _instance = new RS232DevCreateUtility();
        private readonly Dictionary<string, IDisposable> _openingPorts = new Dictionary<string, IDisposable>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructors

        private RS232DevCreateUtility()
        {
            RS232DevCreateStatusDic = new Dictionary<string, RS232DeviceCreateStatus>();
        }

        #endregion

        #region Properties

        public static RS232DevCreateUtility Instance
        {
            get { return _instance; }
        }

        /// <summary>Creation key -> state.</summary>
        public Dictionary<string, RS232DeviceCreateStatus> RS232DevCreateStatusDic { get; private set; }

        #endregion

        #region Creation states

        public void UpdateRS232DevCreateStatus(string key, RS232DeviceCreateStatus status)
        {
            lock (RS232DevCreateStatusDic)
            {
                RS232DevCreateStatusDic[key] = status;
            }
        }

        /// <summary>The state of a creation; None when there is none under the key.</summary>
        public RS232DeviceCreateStatus GetRS232DevCreateStatus(string key)
        {
            lock (RS232DevCreateStatusDic)
            {
                RS232DeviceCreateStatus status;
                return RS232DevCreateStatusDic.TryGetValue(key, out status) ? status : RS232DeviceCreateStatus.None;
            }
        }

        public void RemoveRS232DevCreateStatus(string key)
        {
            lock (RS232DevCreateStatusDic)
            {
                RS232DevCreateStatusDic.Remove(key);
            }
        }

        #endregion

        #region Opening ports

        /// <summary>
        /// Closes the port a creation holds open, which makes the creation fail; true when it is
        /// closed (or none is open), false when closing failed.
        /// </summary>
        public bool CloseOpeningRS232Port(string portName)
        {
            IDisposable port;
            lock (_openingPorts)
            {
                if (!_openingPorts.TryGetValue(portName, out port))
                {
                    return true;
                }
            }
            try
            {
                port.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void RemoveOpeningRS232Port(string portName)
        {
            lock (_openingPorts)
            {
                _openingPorts.Remove(portName);
            }
        }

        #endregion
    }
}
