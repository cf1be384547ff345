/*
 * Receives device connect and loss callbacks from the discovery service and turns each device
 * record into a CpsDeviceInfoEventArgs, raising DeviceDiscoveryEvent with Attached set to true or
 * false. Conversion is done by the static CvtDeviceInfo, which copies hardware, codeplug,
 * authentication and USB profile fields and derives the unique location and, in programming mode,
 * the common model number and model type. Records that are null or not TetraDeviceInfo are
 * dropped. Because CallbackBehavior turns off the synchronization context, the callbacks may run
 * on any thread, and subscribers must handle that.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;


using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.ServiceContract;
using BELVEVEX.ResourceManager;
using Tetra.Comm.Utility;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Comm.Proxy
{
    /// <summary>
    /// The service handler for device discovery event.    
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class DeviceDiscoveryHandler : IDiscoveryServiceEvent
    {
        /// <summary>
        /// Specify the delegate to handle the device attached or removed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event EventHandler<CpsDeviceInfoEventArgs> DeviceDiscoveryEvent;

        public void OnDeviceConnected(DeviceEventArgs args)
        {
            // Resets the culture of the callback thread before conversion and event handling.
            ResourceServiceSingleton.ResetCurrentThreadCulture();
            var info = DeviceDiscoveryHandler.CvtDeviceInfo(args.DeviceInfo);
            // A null result means the record was null or not a TetraDeviceInfo, and no event is
            // raised.
            if (info != null)
            {
                info.Attached = true;

                if (DeviceDiscoveryEvent != null)
                {
                    DeviceDiscoveryEvent(this, info);
                }
            }
        }

        public void OnDeviceLost(DeviceEventArgs args)
        {
            var info = DeviceDiscoveryHandler.CvtDeviceInfo(args.DeviceInfo);
            if (info != null)
            {
                // Lost devices go through the same event as connected ones; subscribers tell them
                // apart by Attached being false.
                info.Attached = false;
                if (DeviceDiscoveryEvent != null)
                {
                    DeviceDiscoveryEvent(this, info);
                }
            }

        }
        /// <summary>
        /// Converts Device info returned from DiscoveryService to CpsDeviceInfoEventArgs.
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public static CpsDeviceInfoEventArgs CvtDeviceInfo(DeviceInfo deviceInfo)
        {
            // Created before the try block so that the catch can return what was filled so far;
            // any exception yields a partially populated object instead of null.
            var cpsInfo = new CpsDeviceInfoEventArgs();
            cpsInfo.Profile = new UsbVcomHwProfile();
            try
            {
                if (deviceInfo == null) return null;
                var info = deviceInfo as TetraDeviceInfo;
                if (info == null) return null;

                if (info.HwConfigList != null)
                {
                    // Copied into a new list so that later changes to the source list do not reach
                    // this object.
                    cpsInfo.HwConfigSections = new List<HwConfigSection>(info.HwConfigList);
                }
                
                cpsInfo.IsCodeplugAuthenticationEnabled = info.IsCodeplugAuthenticationEnabled;
                // Byte arrays are cloned so the event args do not share the arrays of the
                // discovery record.
                cpsInfo.ARP = (info.ARP == null ? null : info.ARP.Clone()) as byte[];
                cpsInfo.DUP = (info.DUP == null ? null : info.DUP.Clone()) as byte[];
                cpsInfo.BatteryLevel = info.BatteryLevel;
                cpsInfo.PowerStatus = info.PowerStatus;
                

                cpsInfo.HardwareIdIsValid = info.HardwareIdIsValid;

                cpsInfo.ModelNumber = info.ModelNumber;
                cpsInfo.ProductFamily = info.Family;

                cpsInfo.CpuID = info.CpuID;
                cpsInfo.ESN = info.ESN;
                cpsInfo.CpuType = info.CpuType;
                cpsInfo.CPVersion = info.CodeplugVersion;
                // Location and Profile.Path come from ConnectionInfo.Location, while
                // Profile.PhysicalLocation below uses the record's own Location.
                cpsInfo.Location = info.ConnectionInfo.Location;

                // A codeplug version of "0" is stored as an empty string.
                if (info.CodeplugVersion == "0")
                {
                    cpsInfo.CPVersion = string.Empty;
                }

                cpsInfo.HomeMCC = (uint)info.HomeMCC;
                cpsInfo.HomeMNC = (uint)info.HomeMNC;
                cpsInfo.PwdAuthState = info.PwdAuthState; //device authentication state
                cpsInfo.HwID = info.HwID;

                //Populate FlashID and LcdID
                if (info.HwConfigList != null)
                {
                    foreach (HwConfigSection section in info.HwConfigList)
                    {
                        // If several sections share a type, the last one wins; a Flash value that
                        // Convert.ToUInt32 cannot parse throws and ends conversion through the
                        // catch.
                        if (section.SectionType == HwConfigSectionType.Flash)
                        {
                            cpsInfo.FlashID = Convert.ToUInt32(section.Value);
                        }

                        if (section.SectionType == HwConfigSectionType.Lcd)
                        {
                            cpsInfo.LcdID = section.Value;
                        }
                    }
                }
                cpsInfo.PartionHealthState = info.PartionHealthState;
                cpsInfo.OriginalHealthState = info.OriginalHealthState;
                cpsInfo.RadioVersion = info.SoftwareVersion;
                cpsInfo.SerialNumber = info.SerialNumber;
                cpsInfo.TEI = info.TEI;
                
                cpsInfo.Profile.RadioType = info.RadioType;
                
                cpsInfo.Profile.TransSubType = info.TransSubType;
                cpsInfo.Profile.PhysicalLocation = info.Location;
                cpsInfo.Profile.RadioID = info.RadioID;
                cpsInfo.Profile.DevInstanceNum = info.DevInstanceNum;
                cpsInfo.Profile.ParentDevInstanceNum = info.ParentDevInstanceNum;
                cpsInfo.Profile.PID = info.PID;
                cpsInfo.Profile.VID = info.VID;
                cpsInfo.Profile.Path = info.ConnectionInfo.Location;
                cpsInfo.Profile.HwID = info.HwID;
                cpsInfo.Profile.PreAttached = info.PreAttached;
                cpsInfo.Profile.UsbHubInstance = (UInt32)info.UsbHubInstance;
                cpsInfo.Profile.UsbHubPortNum = (UInt32)info.UsbHubPortNumber;
                cpsInfo.Issi = info.Issi;
                
                var raType = info.ActiveTransRadioType;
                ActiveTransRadioType actvrType;
                // The radio type is mapped by name, ignoring case; if no member of that name
                // exists, the error is logged and PairedActiveRadioType keeps its default.
                if (Enum.TryParse<ActiveTransRadioType>(raType.ToString(), true, out actvrType))
                {
                    cpsInfo.Profile.PairedActiveRadioType = actvrType;
                }
                else
                {
                    CommLoggerManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(
                        string.Format("New Device: Device ActiveTransRadioType={0}", info.ActiveTransRadioType.ToString()));
                }

                // device mode
                cpsInfo.DeviceMode = cpsInfo.Profile.DeviceMode = info.DeviceMode;

                // Entries are appended to the map already present on the new object.
                foreach (var transLocation in info.TransLocationMap)
                {
                    cpsInfo.TransLocationMap.Add(transLocation);
                }

                // device

                if (string.IsNullOrEmpty(info.CompositeDeviceLocation))// For non-composite devices
                {
                    cpsInfo.UniqueLocation = cpsInfo.Profile.UniqueLocation = info.Location;
                }
                else
                {
                    // Composite devices compare Location with CompositeDeviceLocation using
                    // current culture and ignoring case. Example: Location "B" with composite
                    // location "A" is a receiver and gets "A"; Location "A" gets its own "A".
                    if (string.Compare(info.Location, info.CompositeDeviceLocation, StringComparison.CurrentCultureIgnoreCase) == 0)// For TX in composite device
                    {
                        cpsInfo.UniqueLocation = cpsInfo.Profile.UniqueLocation = info.Location;
                    }
                    else// For RX in composite devices
                    {
                        cpsInfo.UniqueLocation = cpsInfo.Profile.UniqueLocation = info.CompositeDeviceLocation;

                    }
                }

                // Common modelnumber etc
                if (cpsInfo.Profile.DeviceMode == DeviceMode.ProgMode && !string.IsNullOrEmpty(info.ModelNumber))
                {
                    // Only for programming-mode devices with a model number; the common model
                    // number is composed from the model number and home MCC and then looked up.
                    cpsInfo.CommonModelNumber = CommUtil.ComposeCommonModelNumber(info.ModelNumber, (uint)info.HomeMCC);
                    IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(cpsInfo.CommonModelNumber);
                    // ModelType is left unset when the factory knows no model for that number.
                    if (model != null)
                    {
                        cpsInfo.ModelType = (ushort)model.ModelType;
                    }
                }

                return cpsInfo;
            }
            catch
            {
                return cpsInfo;
            }
        }

        public void OnDeviceSwitchOver(SwitchOverEventArgs args)
        {
        }

        public void OnMasterSystemLost(Pritatro.Common.Communication.CommonUtil.DeviceEventArgs args)
        {
        }
    }
}
