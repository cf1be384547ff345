/*
 * Connects to a device discovery service, starts discovery of Tetra radios, and turns its attach
 * and detach callbacks into changes to the DeviceAdaptor cache and into DeviceChanged and
 * DeviceInfoUpdate notifications. StartCCC makes that connection on a background worker, while
 * SynStartCCC does it on the caller's thread and reports failure as false. Every incoming device
 * record passes through IfUpdatedDeviceInfo, which sets its display name and lets through only
 * records that are new or differ from the cache. Real radios are kept in the base class's
 * _radioList keyed by CPU ID, guarded by a lock on that list.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ComponentModel;
using Tetra.Comm.Interfaces;
using Tetra.Comm.CccProxy;
using Pritatro.Common.CustomException;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.ServiceContract;
using Pritatro.Common.Communication.CommonUtil;



namespace Tetra.Comm.Proxy
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class DeviceManagerHL : DeviceManagerBase
    {
        /// <summary>
        /// Worker that runs the service connection; its handlers are attached only in StartCCC, so
        /// DeviceLost's restart depends on StartCCC having run first.
        /// </summary>
        private CultureSafeBackGroundWorker _bgConnServer = new CultureSafeBackGroundWorker();
        /// <summary>
        /// Discovery client; null means there is no working connection, which
        /// bgConnServer_RunWorkerCompleted treats as failure.
        /// </summary>
        private IDeviceDiscovery _deviceDiscovery;
        /// <summary>
        /// Callback object passed to the service; its DeviceDiscoveryEvent carries each attach or
        /// detach record into this manager.
        /// </summary>
        DeviceDiscoveryHandler _discoveryHandler;

        #region [Constructors]
        /// <summary>
        /// Subscribes to discovery events and to the plug-and-play monitor before any discovery is
        /// started, so no early callback is missed.
        /// </summary>
        public DeviceManagerHL()
        {
             _discoveryHandler = new DeviceDiscoveryHandler();
             _discoveryHandler.DeviceDiscoveryEvent += new EventHandler<CpsDeviceInfoEventArgs>(_discoveryHandler_DeviceDiscoveryEvent);
             TetraPnPMonitor.Instance.OriginalDevChanged += new EventHandler<TetraPnPMsgEventArgs>(Instance_OriginalDevChanged);
        }
        #endregion [Constructors]

        #region overriden methods
        		
        /// <summary>
        /// Returns the radio already registered for cpuID after replacing its DevInfo with di;
        /// otherwise creates a RadioHL and registers it. The lock keeps this from interleaving with
        /// the removal in OnDeviceLost.
        /// </summary>
        public override IRadio ConnectRealRadio(string cpuID, CpsDeviceInfoEventArgs di)
        {
            lock (_radioList)
            {
                if (_radioList.Keys.Contains(cpuID))
                {
                    (_radioList[cpuID] as  RadioHL).DevInfo = di;
                    return _radioList[cpuID];
                }

                RadioHL radio = new RadioHL(di);
                _radioList.Add(cpuID, radio);
                return radio;
            }
        }

        /// <summary>
        /// UART and dummy radios are not added to _radioList, so each call yields a new instance
        /// that OnDeviceLost never removes.
        /// </summary>
        public override IRadio ConnectUARTRadio(CpsDeviceInfoEventArgs di)
        {
            IRadio radio = new RadioHL(di);           
            return radio;
        }
        public override IRadio ConnectDummyRPRadio(CpsDeviceInfoEventArgs di)
        {
            IRadio radio = new RadioHL(di);
            return radio;
        }

        /// <summary>
        /// Copies the CPU ID from the cached device info for this radio's ID; with no cache entry
        /// the radio's CpuID is left unchanged.
        /// </summary>
        public void UpdateRadioCpuId(IRadio radio)
        {
            CpsDeviceInfoEventArgs devInfo = DeviceAdaptor.GetDeviceInfo(radio.Profile.RadioID);
            if (devInfo != null)
            {
                radio.CpuID = devInfo.CpuID;
            }
        }
        /// <summary>
        /// Returns at once; a failure inside the DoWork handler reaches
        /// bgConnServer_RunWorkerCompleted through e.Error.
        /// </summary>
        public override void StartCCC()
        {
            _bgConnServer.DoWork += new DoWorkEventHandler(bgStartCCC_DoWork);
            _bgConnServer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgConnServer_RunWorkerCompleted);
            _bgConnServer.RunWorkerAsync();
        }

        /// <summary>
        /// Unlike the background path, failures here are not rethrown: any exception clears
        /// _deviceDiscovery and yields false.
        /// </summary>
        public override bool SynStartCCC()
        {
            bool bRtn = true;

            try
            {
                _deviceDiscovery = DeviceServiceManager.Instance().GetDeviceDiscoveryClient(_discoveryHandler);

                if (_deviceDiscovery == null)
                {
                    bRtn = false;
                }
                else
                {
                    _deviceDiscovery.StartDiscovery(ProductFamily.TetraRadio, WorkMode.nonVSP);
                }
            }
            catch (FaultException<CommonExceptionData>)
            {
                _deviceDiscovery = null;
                bRtn = false;
            }
            catch (Exception)
            {
                _deviceDiscovery =null;
                bRtn = false;
            }

            return bRtn;
        }

        /// <summary>
        /// Reads fresh extended info from the radio, marks it attached and hands it to
        /// OnRefreshRadioInfo, which does nothing when the info matches the cache.
        /// </summary>
        public override void ResetDeviceInfo(IRadio radio, bool  bNotifyDevChange , bool bNotifyInfoChange, InfoUpdateSource updateSource)
        {
            CpsDeviceInfoEventArgs devInfo = radio.ReadExtendedDeviceInfo();
            if (devInfo != null)
            {
                devInfo.Attached = true;

                OnRefreshRadioInfo(devInfo, bNotifyDevChange, bNotifyInfoChange, updateSource);
            }            
        }
        /// <summary>
        /// true sends both notifications, false only updates the cache; both use KERNEL_PROCESS as
        /// the source.
        /// </summary>
        public override void ResetDeviceInfo(IRadio radio, bool bNotifyAll)
        {
            if (bNotifyAll)
            {
                ResetDeviceInfo(radio, true, true, InfoUpdateSource.KERNEL_PROCESS);
            }
            else
            {
                ResetDeviceInfo(radio, false, false, InfoUpdateSource.KERNEL_PROCESS);
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// If GetDeviceDiscoveryClient returns null, StartDiscovery throws and the general catch
        /// reports it as RC0001; either catch leaves _deviceDiscovery null for the completed
        /// handler.
        /// </summary>
        void bgStartCCC_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _deviceDiscovery = DeviceServiceManager.Instance().GetDeviceDiscoveryClient(_discoveryHandler);

                _deviceDiscovery.StartDiscovery(ProductFamily.TetraRadio, WorkMode.nonVSP);

                string TestInit = CommConfigManager.Instance.ToString();
            }
            catch (FaultException<CommonExceptionData> ex)
            {
                _deviceDiscovery = null;
                throw new CCustomException(ex.Detail.ErrorCode.ToString(), ex.Message, ex);
            }
            catch (Exception ex)
            {
                _deviceDiscovery =null;
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex);
            }
        }

        /// <summary>
        /// A successful start needs no action here; on failure the worker's error is kept as the
        /// inner exception of the RC0002 exception.
        /// </summary>
        void bgConnServer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_deviceDiscovery == null)
            {
                throw new CCustomException(RCErrorCode.RC0002_ProxyConnection.ToString(),
                    "Application could not connect to Common Comunication Module. Common Communication Module is unavailable now", e.Error);
            }
        }

        /// <summary>
        /// Routes each service record by its Attached flag.
        /// </summary>
        void _discoveryHandler_DeviceDiscoveryEvent(object sender, CpsDeviceInfoEventArgs info)
        {
            if (info.Attached == true)
            {                   
                OnDeviceConnected(info);
            }
            else
            {
                OnDeviceLost(info);
            }            
        }

        /// <summary>
        /// A radio being switched by the kernel is cached with state Unknow. The cache is updated
        /// before the block check, so suppressed events still refresh it. Listeners get clones, not
        /// dvInfo itself.
        /// </summary>
        private void OnDeviceConnected(CpsDeviceInfoEventArgs dvInfo)
        {
            if (dvInfo != null && IfUpdatedDeviceInfo(dvInfo))
            {
                if (SwitchModeInfo.Instance.IsKernelRadioSwitching( dvInfo.Profile.RadioID))
                {
                    dvInfo.State = CpsRadioState.Unknow;
                }

                DeviceAdaptor.AddDeviceInfo(dvInfo);

                if (SwitchModeInfo.Instance.CheckIfBlockKernelAttachDetachEvent(dvInfo))
                {
                    return;
                } 
                DeviceChangedEventHandler(null, dvInfo.Clone() as CpsDeviceInfoEventArgs);

                //Resend deviceinfoupdateevent when an attached event fired on inactived radio
                if (dvInfo.Profile.DeviceMode == DeviceMode.Inactive)
                {
                    DeviceInfoUpdateEventHandler(null, new DeviceInfoUpdateEventArgs(dvInfo.Clone() as CpsDeviceInfoEventArgs, InfoUpdateSource.KERNEL_PROCESS));
                } 
            }
        }
        /// <summary>
        /// Each notification flag is honoured only when the info differs from the cache.
        /// </summary>
        private void OnRefreshRadioInfo(CpsDeviceInfoEventArgs dvInfo, bool bNotifyDevChange, bool bNotifyInfoChange, InfoUpdateSource updateSource)
        {
            if (dvInfo != null && IfUpdatedDeviceInfo(dvInfo))
            {
                DeviceAdaptor.UpdateDeviceInfo(dvInfo,true);
                if (bNotifyDevChange)
                {
                    DeviceChangedEventHandler(null, dvInfo.Clone() as CpsDeviceInfoEventArgs);                    
                }
                if (bNotifyInfoChange)
                {
                    DeviceInfoUpdateEventHandler(null, new DeviceInfoUpdateEventArgs(dvInfo.Clone() as CpsDeviceInfoEventArgs, updateSource));
                }
                
            } 
        }
        /// <summary>
        /// Cleans up by two keys: the cache entry by radio ID and the radio by CPU ID. Locks nest
        /// as _radioList first, then each event map.
        /// </summary>
        private void OnDeviceLost(CpsDeviceInfoEventArgs dvInfo)
        {
            
            if (dvInfo != null && IfUpdatedDeviceInfo(dvInfo))
            {
                DeviceAdaptor.RemoveDeviceInfo(dvInfo.Profile.RadioID);


                lock (_radioList)
                {
                    if (_radioList.Keys.Contains(dvInfo.CpuID ))
                    {
                        IRadio radio = _radioList[dvInfo.CpuID];

                        lock (_autoResetEventMap)
                        {
                            if (_autoResetEventMap.ContainsKey(dvInfo.Profile.RadioID))
                            {
                                _autoResetEventMap.Remove(dvInfo.Profile.RadioID);
                            }
                        }

                        lock( _manualResetEventMap)
                        {
                            if(_manualResetEventMap.ContainsKey(dvInfo.Profile.RadioID))
                            {
                                // Set before removing, so any thread waiting on this radio's
                                // manual-reset event wakes instead of blocking on an event no
                                // longer in the map.
                                _manualResetEventMap[dvInfo.Profile.RadioID].Set();
                                _manualResetEventMap.Remove(dvInfo.Profile.RadioID);
                            }
                        }

                        _radioList.Remove(dvInfo.CpuID);
                    }
                }

                // The block check comes after cleanup, so the cache and radio list are cleared
                // even when the notification is suppressed.
                if (SwitchModeInfo.Instance.CheckIfBlockKernelAttachDetachEvent(dvInfo))
                {

                    return;
                } 
                
               
                DeviceChangedEventHandler(null, dvInfo.Clone() as CpsDeviceInfoEventArgs);

                //Resend deviceinfoupdateevent when a detached event fired on inactived radio
                if (dvInfo.Profile.DeviceMode == DeviceMode.Inactive)
                {
                    DeviceInfoUpdateEventHandler(null, new DeviceInfoUpdateEventArgs(dvInfo.Clone() as CpsDeviceInfoEventArgs, InfoUpdateSource.KERNEL_PROCESS));
                }  
            }
        }
        /// <summary>
        /// Sets DisplayName as a side effect before comparing: UART_PIPE or Dummy locations use the
        /// profile path, others use USB plus the port, e.g. a port of 3 gives USB3. Returns true
        /// when nothing is cached for the radio ID or ComparedSame reports a difference.
        /// </summary>
        bool IfUpdatedDeviceInfo(CpsDeviceInfoEventArgs info)
        {
            CpsDeviceInfoEventArgs cache = DeviceAdaptor.GetDeviceInfo(info.Profile.RadioID);

            if (info.Profile.UniqueLocation.Contains("UART_PIPE") || info.Profile.UniqueLocation.Contains("Dummy"))
            {
                info.DisplayName = info.Profile.Path;
            }
            else
            {
                info.DisplayName = "USB" + USBInstInfo.Instance.GetPort(info.Profile.UniqueLocation);
            }

            TransportLogger.WriteInfo(info.Profile.Path, "Got Radio TEI is: " + info.TEI);

            if (cache == null)
            {
                return true;
            }

            if (!cache.ComparedSame(info))
            {
                return true;
            }
         

            return false;
        }
        #endregion


        #region private methods

        /// <summary>
        /// Adds one attribute per public property of type, named after the property and holding its
        /// ToString value; a null property value throws NullReferenceException.
        /// </summary>
        private void SetProperty2Xml(XmlElement xEle, object obj, Type type)
        {
            foreach (PropertyInfo info in type.GetProperties())
            {
                object val = info.GetValue(obj, null);
                XmlAttribute attr =  xEle.OwnerDocument.CreateAttribute(info.Name);
                attr.Value = val.ToString();
                xEle.Attributes.Append(attr);
            }
        }


        /// <summary>
        /// Converts every listed device before raising any event, then feeds each through
        /// OnDeviceConnected, so records matching the cache cause no notification.
        /// </summary>
        private void ListConnectedDevice()
        {
            List<CpsDeviceInfoEventArgs> dvInfoList = new List<CpsDeviceInfoEventArgs>();
            try
            {
                List<DeviceInfo> devInfoList = _deviceDiscovery.ListConnectedDevices(1);
                if (devInfoList != null)
                {
                    foreach (DeviceInfo info in devInfoList)
                    {                        
                        CpsDeviceInfoEventArgs item = DeviceDiscoveryHandler.CvtDeviceInfo(info);
                        item.Attached = true;
                        dvInfoList.Add(item);
                    }
                }

                foreach (CpsDeviceInfoEventArgs item in dvInfoList)
                { 
                    OnDeviceConnected(item);
                }
            }
            catch (FaultException<CommonExceptionData> ex)
            {
                // Keeps the service's own error code; other failures become RC0001.
                throw new CCustomException(ex.Detail.ErrorCode.ToString(), ex.Message);
            }
            catch (Exception ex)
            {
                throw new CCustomException(RCErrorCode.RC0001_ProxyOperation.ToString(), ex);
            }
        }
        /// <summary>
        /// Marks every known device detached and runs the normal loss path for each.
        /// </summary>
        private void DeviceLost()
        {
           List<CpsDeviceInfoEventArgs> infoList = GetDeviceInfoList();
           foreach (CpsDeviceInfoEventArgs info in infoList)
           {
               info.Attached = false;
               OnDeviceLost(info);
           }
           // When the worker is idle it restarts the connection and throws RC0002; when it is busy
           // the method returns without throwing.
           if (!_bgConnServer.IsBusy)
           {
               _bgConnServer.RunWorkerAsync();
               throw new CCustomException(RCErrorCode.RC0002_ProxyConnection.ToString(), "Lost Connection");
           }
        }
        #endregion

        /// <summary>
        /// Ignores null and swallows any release failure; the radio stays in _radioList, which only
        /// OnDeviceLost clears.
        /// </summary>
        protected override void DisconnectRealRadio(IRadio radio)
        {
            
            if (radio != null)
            {
                try
                {
                    radio.ReleaseRadio();
                }
                catch (Exception)
                {
                }
            }   
        }
   
    }
}
