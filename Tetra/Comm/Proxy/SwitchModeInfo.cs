/*
 * Keeps one process-wide record of radios registered for a kernel or flashstrap reboot, and tells
 * callers whether attach, detach or PnP events for those radios should be blocked. Callers
 * register a radio with AddKernelRadioForReboot or AddFlashstrapRadioForReboot, consult
 * CheckIfBlockKernelAttachDetachEvent or CheckIfBlockFlashstrapPnPMsg as events arrive, then
 * remove the radio. For a kernel radio, the last attach event is kept so that
 * IsKernelRadioSwitchBack can return it. Both dictionaries share the single accessLock.
 */
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SequenceManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using System.Collections.Generic;

namespace Tetra.Comm.Proxy
{
    public class SwitchModeInfo
    {
        /// <summary>
        /// Guards both dictionaries. IsKernelRadioSwitchBack and
        /// CheckIfBlockKernelAttachDetachEvent call IsKernelRadioSwitching while already holding
        /// this lock, which works because Monitor locks are reentrant.
        /// </summary>
        private object accessLock = new object();
        /// <summary>
        /// Created during type initialization, which the runtime runs once, so every caller of
        /// Instance gets the same object.
        /// </summary>
        private static SwitchModeInfo _instance = new SwitchModeInfo();

        /// <summary>
        /// A radio ID counts as switching for exactly as long as it is a key here.
        /// </summary>
        private IDictionary<string, RebootRadioInfo> _rebootKernelRadioIDList = new Dictionary<string, RebootRadioInfo>();
        private IDictionary<string, RebootRadioInfo> _rebootFlashstrapRadioIDList = new Dictionary<string, RebootRadioInfo>();

        /// <summary>
        /// The block flags are fixed at registration. DeviceInfo stays null until an attach event
        /// for the radio is checked.
        /// </summary>
        private class RebootRadioInfo
        {
            public RebootRadioInfo(bool blockAttachEvent, bool blockDetachEvent)
            {
                BlockAttachEvent = blockAttachEvent;

                BlockDettachEvent = blockDetachEvent;
            }

            public bool BlockAttachEvent { get; private set; }

            public bool BlockDettachEvent { get; private set; }

            public CpsDeviceInfoEventArgs DeviceInfo { get; set; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private SwitchModeInfo()
        {

        }
        /// <summary>
        /// Get the singleton instance.
        /// </summary>
        /// <returns>the singleton instance</returns>
        public static SwitchModeInfo Instance
        {
            get
            {
                return SwitchModeInfo._instance;
            }
        }
        #region Kernel status related

        /// <summary>
        /// Identify whether a kernel radio is on CPS. If a kernel radio enters CPS it is switching. 
        /// </summary>
        /// <param name="radioId"></param>
        /// <returns></returns>
        public bool IsKernelRadioSwitching(string radioId)
        {
            lock (accessLock)
            {
                return _rebootKernelRadioIDList.ContainsKey(radioId);
            }
        }

        /// <summary>
        /// Identify whether a kernel radio is switched back from switching.
        /// </summary>
        /// <param name="radioId"></param>
        /// <returns></returns>
        public CpsDeviceInfoEventArgs IsKernelRadioSwitchBack(string radioId)
        {
            lock (accessLock)
            {
                // Returns null both for an unregistered radio and for a registered radio whose
                // attach has not been seen yet.
                if (!this.IsKernelRadioSwitching(radioId))
                {
                    return null;
                }
                return this._rebootKernelRadioIDList[radioId].DeviceInfo;
            }
        }
        /// <summary>
        /// Called at attach and detach events indicating whether the attach event or detach event is a part of switch.
        /// </summary>
        /// <param name="dvInfo"> Device info argument </param>
        /// <returns></returns>
        public bool CheckIfBlockKernelAttachDetachEvent(CpsDeviceInfoEventArgs dvInfo)
        {
            if (dvInfo == null)
            {
                return false;
            }
            // Profile is dereferenced before the lock is taken, so dvInfo.Profile must not be
            // null.
            var radioId = dvInfo.Profile.RadioID;
            lock (accessLock)
            {
                if (!IsKernelRadioSwitching(radioId))
                {
                    return false;
                }
                // Only attach events store their arguments; a detach returns its flag and leaves
                // the stored DeviceInfo unchanged.
                if (dvInfo.Attached)
                {
                    this._rebootKernelRadioIDList[radioId].DeviceInfo = dvInfo;

                    return this._rebootKernelRadioIDList[radioId].BlockAttachEvent;
                }
               
                return this._rebootKernelRadioIDList[radioId].BlockDettachEvent;
            }
        }
        #endregion
        #region Flashstrap status related

        public bool CheckIfBlockFlashstrapPnPMsg(string radioID)
        {
            // Unlike the add and remove paths, which return quietly on a blank ID, this method
            // throws.
            if (string.IsNullOrWhiteSpace(radioID))
            {
                throw new CCustomException(CommRC.RC0005_NullPointer.ToString(),
                    "The radio ID must not be an empty string!");
            }

            lock (accessLock)
            {
                // Only the presence of the ID decides the answer here.
                if (this._rebootFlashstrapRadioIDList.ContainsKey(radioID))
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region Manage radio for reboot
        public void AddKernelRadioForReboot(string radioID, bool blockAttachEvent, bool blockDetachEvent)
        {
            AddRadioForReboot(radioID, this._rebootKernelRadioIDList, blockAttachEvent, blockDetachEvent);
        }
        public void AddFlashstrapRadioForReboot(string radioID, bool blockAttachEvent, bool blockDetachEvent)
        {
            AddRadioForReboot(radioID, this._rebootFlashstrapRadioIDList, blockAttachEvent, blockDetachEvent);
        }

        public void RemoveKernelRadioForReboot(string radioID)
        {
            RemoveRadioForReboot(radioID, this._rebootKernelRadioIDList);
        }
        public void RemoveFlashstrapRadioForReboot(string radioID)
        {
            RemoveRadioForReboot(radioID, this._rebootFlashstrapRadioIDList);
        }

        private void AddRadioForReboot(string radioID, IDictionary<string, RebootRadioInfo> rebootDictionary, bool blockAttachEvent, bool blockDetachEvent)
        {
            lock (accessLock)
            {
                // A null, empty or whitespace ID is ignored, and nothing is registered.
                if (string.IsNullOrWhiteSpace(radioID))
                {
                    return;
                }
                // Registering the same ID again replaces the old entry, dropping its flags and any
                // stored DeviceInfo.
                if (rebootDictionary.ContainsKey(radioID))
                {
                    rebootDictionary.Remove(radioID);
                }

                var rebootInfo = new RebootRadioInfo(blockAttachEvent, blockDetachEvent);
                rebootDictionary.Add(radioID, rebootInfo);
            }
        }
        private void RemoveRadioForReboot(string radioID, IDictionary<string, RebootRadioInfo> rebootDictionary)
        {
            lock (accessLock)
            {
                // Removing an ID that is not registered does nothing. A null ID makes ContainsKey
                // throw ArgumentNullException.
                if (rebootDictionary.ContainsKey(radioID))
                {
                    rebootDictionary.Remove(radioID);
                }
            }
        }

        #endregion
    }
}
