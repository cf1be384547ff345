/*
 * Keeps an in-memory list of device information entries, each identified by its Profile.RadioID,
 * and guards every read and write with a lock on that list. Adding or updating an entry first
 * removes any entry with the same RadioID and then appends the new one, so these paths leave one
 * entry per RadioID. State changes are restricted to Busy/Available transitions, and a separate
 * lookup by CpuID counts authentication failures. Callers get a new list of cloned entries through
 * DeviceInfoListClone instead of the live list.
 */
using System.Collections.Generic;

using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.SequenceManager;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Utility;

using System.Linq.Expressions;



namespace Tetra.Comm.Proxy
{
    /// <summary>
    /// provide thread safe methods to obtain and modify device infomation list.
    /// </summary>
    public class DeviceAdapter
    {
        /// <summary>
        /// Shared store for all members, also used as the lock object by every method so that
        /// scans, removals and appends never interleave.
        /// </summary>
        List<CpsDeviceInfoEventArgs> _deviceInfoList = new List<CpsDeviceInfoEventArgs>();

        #region methods add,get device depending on radioId
        /// <summary>
        /// Provide thread safe methods to obtain device information according to location.
        /// </summary>
        /// <param name="location">device radioId string. </param>
        /// <returns></returns>
        public CpsDeviceInfoEventArgs GetDeviceInfo(string location)
        {
            lock (_deviceInfoList)
            {
                // A null or empty RadioID returns null without scanning, since entries with an
                // empty RadioID are never added.
                if (string.IsNullOrEmpty(location))
                {
                    return null;
                }
                foreach (CpsDeviceInfoEventArgs info in _deviceInfoList)
                {
                    // Returns the stored instance itself, not a copy, so a caller that changes it
                    // changes the entry held here.
                    if (info.Profile.RadioID == location)
                    {
                        return info;
                    }
                }
                return null;
            }
        }


        public void RemoveDeviceInfo(string location)
        {
            lock (_deviceInfoList)
            {
                if (string.IsNullOrEmpty(location))
                {
                    return;
                }
                // Scans from the end and stops after the first match, removing one entry; the add
                // paths remove before appending, which keeps RadioIDs unique.
                for (int i = _deviceInfoList.Count - 1; i >= 0; i--)
                {
                    if (_deviceInfoList[i].Profile.RadioID == location)
                    {
                        _deviceInfoList.RemoveAt(i);
                        return;
                    }
                }
            }
        }


        public void AddDeviceInfo(CpsDeviceInfoEventArgs info)
        {
            if (info == null) return;

            lock (_deviceInfoList)
            {
                // Entries without a RadioID are dropped silently because every lookup and removal
                // is keyed on it.
                if (string.IsNullOrEmpty(info.Profile.RadioID))
                {
                    return;
                }
                
                // RemoveDeviceInfo locks the same list again; Monitor locks are re-entrant for the
                // owning thread, so this does not deadlock. The replacement goes to the end of the
                // list.
                RemoveDeviceInfo(info.Profile.RadioID);
                _deviceInfoList.Add(info);
            }
        }
        public void UpdateDeviceInfo(CpsDeviceInfoEventArgs info, bool keepState)
        {
            if (info == null) return;

            lock (_deviceInfoList)
            {
                if (string.IsNullOrEmpty(info.Profile.RadioID))
                {
                    return;
                }
                // When keepState is true, the incoming info takes the State of the existing entry
                // before it is replaced, so a Busy radio stays Busy after a refresh; if no entry
                // matches, info keeps its own State.
                if (keepState)
                {
                    foreach (CpsDeviceInfoEventArgs  argse in _deviceInfoList)
                    {
                        if(argse.Profile.RadioID == info.Profile.RadioID)
                        {
                            info.State = argse.State;
                            break;
                        } 
                    }

                }
                RemoveDeviceInfo(info.Profile.RadioID);
                _deviceInfoList.Add(info);
            }
        }

        /// <summary>
        /// Replaces any entry with the same RadioID, taking the incoming State as is.
        /// </summary>
        public void UpdateDeviceInfo(CpsDeviceInfoEventArgs info)
        {
            if (info == null) return;

            lock (_deviceInfoList)
            {
                if (string.IsNullOrEmpty(info.Profile.RadioID))
                {
                    return;
                }

                RemoveDeviceInfo(info.Profile.RadioID);
                _deviceInfoList.Add(info);
            }
        }

        /// <summary>
        /// Returns true only for a real transition, Busy to Available or Available to Busy; a
        /// missing or empty location, an unknown RadioID or any other state gives false.
        /// </summary>
        public bool UpdateDeviceState(string location, CpsRadioState state)
        {
            lock (_deviceInfoList)
            {
                if (string.IsNullOrEmpty(location))
                {
                    return false;
                }

                for (int i = _deviceInfoList.Count - 1; i >= 0; i--)
                {
                    if (_deviceInfoList[i].Profile.RadioID == location)
                    {
                        switch (state)
                        {
                            // Example: an entry that is already Available and is asked to become
                            // Available stays unchanged and false is returned.
                            case CpsRadioState.Available:
                                if (_deviceInfoList[i].State == CpsRadioState.Busy)
                                {
                                    _deviceInfoList[i].State = CpsRadioState.Available;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            case CpsRadioState.Busy:
                                if (_deviceInfoList[i].State == CpsRadioState.Available)
                                {
                                    _deviceInfoList[i].State = CpsRadioState.Busy;
                                    return true;
                                }
                                else
                                {
                                    // Busy is set whatever the previous state was, but false is
                                    // returned and an error is logged, so the caller can tell the
                                    // entry was not Available before.
                                    _deviceInfoList[i].State = CpsRadioState.Busy;
                                    CommLoggerManager.GetLogger(location, CommConstants.COMM_LOGGER_NAME).Error(
                                        "DeviceAdapter::UpdateDeviceState: DeviceInfo is set to Idle but its original state is not InUse.");
                                    return false;
                                }
                            // Any other requested state leaves the entry untouched.
                            default://should not be reached
                                CommLoggerManager.GetLogger(location, CommConstants.COMM_LOGGER_NAME).Error(
                                    "DeviceAdapter::UpdateDeviceState: Unknown State Change.");
                                return false;
                        } //switch
                    }
                }


                return false;
            }
        }


        /// <summary>
        /// Provide method to clone the current device info list
        /// </summary>
        public List<CpsDeviceInfoEventArgs> DeviceInfoListClone
        {
            get
            {
                lock (_deviceInfoList)
                {
                    // The outer list is new on each call, so callers can add or remove items
                    // without affecting the stored list; each item is whatever Clone() returns,
                    // cast back to the entry type.
                    List<CpsDeviceInfoEventArgs> clone = new List<CpsDeviceInfoEventArgs>();
                    foreach (CpsDeviceInfoEventArgs args in _deviceInfoList)
                    {
                        clone.Add(args.Clone() as CpsDeviceInfoEventArgs);
                    }
                    return clone;
                }
            }
        }
        #endregion

        #region methods add,get device by CpuID
        /// <summary>
        /// Provide thread safe methods to increase authenticate failures depending on CpuID.
        /// </summary>
        /// <param name="cpuId"></param>
        public void IncreaseAuthenticateTimes(string cpuId)
        {
            lock (_deviceInfoList)
            {
                // Only the first entry whose CpuID equals cpuId is counted; if none matches,
                // nothing changes.
                foreach (CpsDeviceInfoEventArgs _deviceInfo in _deviceInfoList)
                {
                    if (_deviceInfo.CpuID == cpuId)
                    {
                        _deviceInfo.AuthenticatedTimes++;
                        return;
                    }
                }

                return;
            }
        }
        #endregion
    }
}
