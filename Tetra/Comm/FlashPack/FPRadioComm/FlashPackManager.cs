/*
 * Keeps one process-wide cache of flash pack layout per radio, keyed by the radio's CPU id, with
 * each radio's pack headers by slot address and its list of empty slots. The read methods copy
 * from the cached entry when there is one and otherwise read the radio through the Gemstone BMP
 * code, without storing what they read. The cache is filled only by SetRadioInfo, changed in place
 * by UpdateRadioInfo and emptied entry by entry by DeleteInfo. Those three take a lock on the
 * dictionary, while the read methods look it up without one.
 */
using System;
using System.Collections.Generic;
using Tetra.Comm.Interfaces;
using BELVEVEX.Utility;
using Tetra.Comm.FlashPack.FPCommonUtil;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Comm.FlashPack.FPRadioComm
{
    public class FlashPackManager
    {
        private Dictionary<string, RadioFPInfo> _radioFlashPack;
        /// <summary>
        /// Created when the class is first used, so Instance never returns null and every caller
        /// shares this one cache.
        /// </summary>
        private static FlashPackManager instance = new FlashPackManager();

        private FlashPackManager()
        {
            _radioFlashPack = new Dictionary<string, RadioFPInfo>();
        }

        public static FlashPackManager Instance
        {
            get
            {
                return instance;
            }
        }
        /// <summary>
        /// get radio cpu id lists
        /// </summary>
        public List<string> GetRadioCPUId()
        {
            // Returns null rather than an empty list when nothing is cached, so callers must test
            // for null.
            if (_radioFlashPack == null || _radioFlashPack.Keys.Count == 0)
            {
                return null;
            }

            List<string> cpuIdList = new List<string>();
            foreach(KeyValuePair<string, RadioFPInfo> kvp in _radioFlashPack)
            {
                if (kvp.Key != null)
                {
                    cpuIdList.Add(kvp.Key);
                }
            }
            return cpuIdList;
        }
        /// <summary>
        /// delete the cached flash pack information of a radio
        /// </summary>
        /// <param name="cpuId"></param>
        public void DeleteInfo(string cpuId)
        {
            try
            {
                lock (_radioFlashPack)
                {
                    if (_radioFlashPack.ContainsKey(cpuId))
                    {
                        _radioFlashPack.Remove(cpuId);
                    }
                }
            }
            catch (CCustomException)
            {
                // Only a CCustomException is caught here, and it is replaced by one with ID
                // RD5074, dropping the original; other exceptions pass through unchanged.
                throw new CCustomException("RD5074", "Delete flash pack from catch Failed");
            }
        }

        /// <summary>
        /// Fills new collections from the cache, so callers can change the dictionary and list
        /// without touching the cached ones, though the PackHeader objects inside them are the
        /// cached objects.
        /// </summary>
        public void GetFPInfoForVerify(IRadio radio,
                                    out Dictionary<uint, PackHeader> packsHeader,
                                    out List<uint> emptySlost)
        {
 
            packsHeader = new Dictionary<uint,PackHeader>();
            emptySlost = new List<uint>();
            string cpuID = radio.CpuID;
            if (_radioFlashPack.ContainsKey(cpuID))
            {
                RadioFPInfo fpInfo = _radioFlashPack[cpuID];
                if (fpInfo != null)
                {
                    Dictionary<uint, PackHeader> temp = fpInfo.RadioFlashPack;
                    foreach (KeyValuePair<uint, PackHeader> pack in temp)
                    {
                        packsHeader.Add(pack.Key, pack.Value);
                    }
                    List<uint> slots = fpInfo.EmptySlots;
                    foreach (uint slot in slots)
                    {
                        emptySlost.Add(slot);
                    }
                    // Empty slots come back in ascending address order on this path; on the
                    // live-read paths the order is whatever ReadRadioInfo gives.
                    emptySlost.Sort();
                }
                else
                {
                    // A null entry is treated like no entry. Building a GemstoneBMPFPCommInterface
                    // reads the release ID image from the radio and lays out the slot table, then
                    // ReadRadioInfo reads headers and empty slots live; the out parameters are
                    // replaced and the result is not cached.
                    GemstoneBMPFPCommInterface gf = new GemstoneBMPFPCommInterface(radio);
                    gf.ReadRadioInfo(out packsHeader, out emptySlost);
                }

            }
            else
            {
                // No entry for this CPU id, so the same live read as above is done.
                GemstoneBMPFPCommInterface gf = new GemstoneBMPFPCommInterface(radio);
                gf.ReadRadioInfo(out packsHeader, out emptySlost);
            }
        }

        /// <summary>
        /// Works like GetFPInfoForVerify, but the live read uses the caller's release ID and slot
        /// table directly instead of building a new comm interface, so the release ID image is not
        /// read from the radio again.
        /// </summary>
        public void ReadRadioFPInfo(IRadio radio,
                                            ReleaseID resID,
                                            uint[] fpSlotAddr,
                                            out Dictionary<uint, PackHeader> packs,
                                            out List<uint> emptySlots)
        {
            string cpuID = radio.CpuID;
            packs = new Dictionary<uint, PackHeader>();
            emptySlots = new List<uint>();
            
            try
            {
                if (_radioFlashPack.ContainsKey(cpuID))
                {
                    RadioFPInfo fpinfo = _radioFlashPack[cpuID];
                    if (fpinfo != null)
                    {
                        foreach (KeyValuePair<uint, PackHeader> kvp in fpinfo.RadioFlashPack)
                        {
                            // Adds the cached header objects themselves, so changes a caller makes
                            // to them, such as setting select, also show in the cache.
                            packs.Add(kvp.Key, kvp.Value);
                        }
                        List<uint> slots = fpinfo.EmptySlots;
                        foreach (uint slot in slots)
                        {
                            emptySlots.Add(slot);
                        }
                        emptySlots.Sort();
                      
                    }
                    else
                    {
                        GemstoneBMPFPRadioOperation.ReadInfo(radio, resID, fpSlotAddr, out packs, out emptySlots);
                    }
                }
                else
                {
                    GemstoneBMPFPRadioOperation.ReadInfo(radio, resID, fpSlotAddr, out packs, out emptySlots);
                }
                
            }
            catch (CCustomException)
            {
                // Passes a CCustomException on unchanged, keeping its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when the radio gives no CPU id or no packs are found.
        /// </summary>
        public void GetRadioPackHeader(IRadio radio, out List<PackHeader> packs)
        {
            packs = new List<PackHeader>();

            string cpuID = radio.CpuID;
            if(cpuID == null)
            {
                return;
            }

            if (_radioFlashPack.ContainsKey(cpuID))
            {
                RadioFPInfo fpinfo = _radioFlashPack[cpuID];
                if (fpinfo != null)
                {
                    foreach (PackHeader ph in fpinfo.RadioFlashPack.Values)
                    {
                        // Cached headers go out as the same objects, while both live-read branches
                        // below add clones.
                        packs.Add(ph as PackHeader);
                    }
                }
                else
                {
                    Dictionary<uint, PackHeader> flp = null;
                    List<uint> slots = null;
                    GemstoneBMPFPCommInterface gf = new GemstoneBMPFPCommInterface(radio);
                    gf.ReadRadioInfo(out flp, out slots);

                    
                    if (flp != null && flp.Count != 0)
                    {
                        foreach (PackHeader ph in flp.Values)
                        {
                            packs.Add(ph.Clone() as PackHeader);
                        }
                    }
                }
            }
            else
            {
                Dictionary<uint, PackHeader> flp = null;
                List<uint> slots = null;
                GemstoneBMPFPCommInterface gf = new GemstoneBMPFPCommInterface(radio);
                gf.ReadRadioInfo(out flp, out slots);

                if (flp != null && flp.Count != 0)
                {
                    foreach (PackHeader ph in flp.Values)
                    {
                        packs.Add(ph.Clone() as PackHeader);
                    }
                }
            }
            
        }

        /// <summary>
        /// Null arguments are ignored silently; an existing entry for the id is removed first, so
        /// repeated calls keep only the latest info.
        /// </summary>
        public void SetRadioInfo(string cpuId, RadioFPInfo fpinfo)
        {
            if (cpuId == null || fpinfo == null)
            {
                return;
            }
            
            lock (_radioFlashPack)
            {
                if (_radioFlashPack.ContainsKey(cpuId))
                {
                    _radioFlashPack.Remove(cpuId);
                }
                _radioFlashPack.Add(cpuId, fpinfo);
            }
        }

        /// <summary>
        /// Applies a pack move to the cached layout in three calls under one lock: the entry is
        /// updated from oldAddr to newAddr, newAddr is taken out of the empty-slot list and oldAddr
        /// is added to it. For a move from slot address A to B, B ends up occupied and A free.
        /// </summary>
        public void UpdateRadioInfo(string cpuID, uint oldAddr, uint newAddr, PackHeader pack)
        {
            RadioFPInfo fpInfo;
            lock (_radioFlashPack)
            {
                // A null or empty id does nothing; any other id must already be cached, because
                // the dictionary indexer throws KeyNotFoundException for an unknown key.
                if (!string.IsNullOrEmpty(cpuID))
                {
                    fpInfo = _radioFlashPack[cpuID];
                    fpInfo.UpdateRadioFPInfo(oldAddr, newAddr, pack);
                    fpInfo.DeleteEmptySlot(newAddr);
                    fpInfo.AddSlots(oldAddr);
                }
            }
        }
    }
}
