/*
 * Gives each USB location string a stable port number and keeps the mapping in a SOAP-serialized
 * file in the bin directory, so the numbers survive restarts. The instance is created on first
 * access and loads the file once. GetPort then returns the stored number, or assigns the next one
 * and saves the file at once. The map object is also the lock for reading, assigning and saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.Communication.TetraUtility;
using System.IO;
using System.Runtime.Serialization;
using Pritatro.Common.Communication.SequenceManager;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.Comm.Proxy
{
    using System.Runtime.Serialization.Formatters.Soap;

    public class USBInstInfo
    {
        /// <summary>
        /// Holds the highest port number loaded or assigned so far. A new port gets maxPort + 1:
        /// with an empty file the first port is 1, and with stored ports 2 and 5 the next is 6.
        /// Gaps are never reused.
        /// </summary>
        private int maxPort=0;
        private static USBInstInfo _instance;
        private string serLocation = Path.Combine(FileSystem.BinDir, "UsbPortCfg.bin");
        private Dictionary<string, int> _loc2PortMap = new Dictionary<string, int>();

        private USBInstInfo()
        {

        }

        /// <summary>
        /// The universal settings for rcp proxy.
        /// </summary>
        public static USBInstInfo Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Load runs before the new instance is returned, so the first GetPort call
                    // already sees the persisted numbers.
                    _instance = new USBInstInfo();
                    _instance.Load();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The map is written back whenever a new port is assigned, and again when the finalizer runs.
        /// </summary>
        ~USBInstInfo()
        {
            Save();
        }

        /// <summary>
        /// Get a persistent port number for a USB location that is currently a device.
        /// </summary>
        /// <param name="location">The location of a USB device.</param>
        /// <returns>The port number.</returns>
        public int GetPort(string location)
        {
            int port;
            lock (_loc2PortMap)
            {
                if (_loc2PortMap.ContainsKey(location))
                {
                    port = _loc2PortMap[location];
                }
                else
                {
                    // The counter is incremented inside the lock, so two new locations cannot
                    // receive the same number.
                    ++maxPort;
                    port = maxPort;
                    _loc2PortMap.Add(location, port);
                    // Save takes the same lock again, which is allowed because the lock is
                    // reentrant. The file is written before the new port is returned.
                    Save();
                }
            }
            return port;
        }

        private void Save()
        {
            lock (_loc2PortMap)
            {
                IFormatter formatter = new SoapFormatter();
                // FileMode.Create truncates any existing file, so each save writes the complete
                // map rather than appending.
                using (Stream stream = new FileStream(serLocation, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    List<USBInfo> usbInfos = new List<USBInfo>();
                    foreach (var pair in _loc2PortMap)
                    {
                        USBInfo info = new USBInfo
                        {
                            Location = pair.Key,
                            PortID = pair.Value
                        };
                        usbInfos.Add(info);
                    }
                    formatter.Serialize(stream, usbInfos.ToArray());
                }
            }
        }

        private void Load()
        {
            lock (_loc2PortMap)
            {
                _loc2PortMap.Clear();
                if (!File.Exists(serLocation))
                {
                    maxPort=0;
                    return;
                }
                try
                {
                    IFormatter formatter = new SoapFormatter();
                    USBInfo[] usbInfos = new USBInfo[0];
                    using (Stream stream = new FileStream(serLocation, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        usbInfos = (USBInfo[])formatter.Deserialize(stream);
                    }
                    foreach (var info in usbInfos)
                    {
                        // A location that appears twice in the file makes Add throw. The catch
                        // below then discards the whole map.
                        _loc2PortMap.Add(info.Location, info.PortID);
                        if (maxPort < info.PortID)
                        {
                            maxPort = info.PortID;
                        }
                    }

                }
                catch (Exception exc)
                {
                    // Any read or format error is logged, and the map starts empty with maxPort 0,
                    // so numbering restarts at 1.
                    CommLoggerManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error("Load USB Device Mapping file error", exc);
                    _loc2PortMap.Clear();
                    maxPort=0;
                }
            }
        }

        /// <summary>
        /// SoapFormatter serializes only types marked Serializable.
        /// </summary>
        [Serializable]
        private class USBInfo
        {
            public string Location { get;set; }
            public int PortID { get;set; }
        }
    }
}
