/*
 * Holds hardware profiles, keyed by physical location, until they are old enough and then hands
 * them back in a batch while dropping them. AddFlashstrapDetachMessage stores a profile,
 * RemoveFlashstrapDetachMessage drops one by location, and GetRemoveList takes out every profile
 * whose CreatedTimeStamp is at least the given number of seconds old. All three methods lock the
 * same dictionary, so they can be called from different threads. Callers reach the single shared
 * object through Instance.
 */
using System;
using System.Collections.Generic;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    #region FlashstrapPnPMsgMgr
    internal class FlashstrapPnPMsgMgr
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static FlashstrapPnPMsgMgr _instance;

        //<physical name,Profile>
        Dictionary<string, IHwProfile> _flashstrapPnPMsgDic = new Dictionary<string, IHwProfile>();

        #region private constructing
        private FlashstrapPnPMsgMgr() { }
        #endregion private constructing

        #region single object
        public static FlashstrapPnPMsgMgr Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FlashstrapPnPMsgMgr();
                    return _instance;
                }
                return _instance;
            }
        }
        #endregion single object

        #region add radio detach msg.
        public void AddFlashstrapDetachMessage(IHwProfile profile)
        {
            if (profile != null && !string.IsNullOrEmpty(profile.PhysicalLocation))//detach message
            {
                lock (_flashstrapPnPMsgDic)
                {
                    // When a location is already present, the stored profile is kept and the new
                    // one is ignored, so its later timestamp does not reset the delay.
                    if (!_flashstrapPnPMsgDic.ContainsKey(profile.PhysicalLocation))
                    {
                        _flashstrapPnPMsgDic.Add(profile.PhysicalLocation, profile);
                    }
                }
            }
        }
        #endregion add radio detach msg.

        #region remove radio detach msg
        public void RemoveFlashstrapDetachMessage(string locationStr)
        {
            if (!string.IsNullOrEmpty(locationStr))//remove detach message
            {
                lock (_flashstrapPnPMsgDic)
                {
                    if (_flashstrapPnPMsgDic.ContainsKey(locationStr))
                    {
                        _flashstrapPnPMsgDic.Remove(locationStr);
                    }
                }
            }
        }
        #endregion remove radio detach msg
        #region Get messages for removing
        /// <summary>
        /// Example: a profile created 3 s ago with a delay of 5 gives 3 - 5 = -2, so it stays;
        /// after 5 s or more it is returned. A delay of zero or less returns every stored profile.
        /// </summary>
        public List<IHwProfile> GetRemoveList(double delayBroadcastSeconds)
        {
            List<IHwProfile> removeList = new List<IHwProfile>();
            lock (_flashstrapPnPMsgDic)
            {
                foreach (string locationKey in _flashstrapPnPMsgDic.Keys)
                {
                    IHwProfile profile = null;
                    _flashstrapPnPMsgDic.TryGetValue(locationKey, out profile);
                    if (profile != null)
                    {
                        if ((DateTime.Now - profile.CreatedTimeStamp).TotalSeconds - delayBroadcastSeconds >= 0)//timeout
                        {
                            removeList.Add(profile);
                        }
                    }
                }
                // Entries are removed in a second loop because removing from the dictionary while
                // enumerating its Keys throws InvalidOperationException.
                foreach (IHwProfile rmpro in removeList)
                {
                    _flashstrapPnPMsgDic.Remove(rmpro.PhysicalLocation);
                }
            }
            return removeList;
        }
        #endregion Get messages for removing
    }
    #endregion FlashstrapPnPMsgMgr    
}
