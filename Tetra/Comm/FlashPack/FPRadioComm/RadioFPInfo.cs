/*
 * Records a radio's flash-pack layout as a sorted list of free slot addresses and a map from pack
 * address to PackHeader. Address 0 is never stored in either collection, since every add path
 * rejects it. Changes to the map are locked on the map itself. AddSlots does not lock the slot
 * list, though DeleteEmptySlot does.
 */
using System;
using System.Collections.Generic;
using Tetra.Comm.Interfaces;

namespace Tetra.Comm.FlashPack.FPRadioComm
{
    public class RadioFPInfo
    {
        /// <summary>
        /// AddSlots keeps this list sorted and free of duplicates.
        /// </summary>
        private List<uint> _emptySlots;

        private Dictionary<uint, PackHeader> _radioInfo;

        public RadioFPInfo()
        {
            _emptySlots = new List<uint>();
            _radioInfo = new Dictionary<uint, PackHeader>();
        }

        /// <summary>
        /// Returns true only when a new non-zero address was added.
        /// </summary>
        public bool AddSlots(uint emptyslot)
        {
            if (emptyslot == 0)
            {
                return false;
            }
            if (!_emptySlots.Contains(emptyslot))
            {
                _emptySlots.Add(emptyslot);
                _emptySlots.Sort();
                return true;
            }
            return false;
        }

        public bool AddRadioFPInfo(uint address, PackHeader pack)
        {
            // A zero address or null pack is refused, and an address already present keeps its
            // first pack.
            if (address == 0 || pack == null) 
            {
                return false;
            }

            lock (_radioInfo)
            {
                if (!_radioInfo.ContainsKey(address))
                {
                    _radioInfo.Add(address, pack);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The old key is removed even when the new address is 0 or already taken, and in those
        /// cases pack is not stored.
        /// </summary>
        public void UpdateRadioFPInfo(uint oldAddr, uint newAddress, PackHeader pack)
        {
            lock (_radioInfo)
            {
                if (_radioInfo.ContainsKey(oldAddr))
                {
                    _radioInfo.Remove(oldAddr);
                }
                if (!_radioInfo.ContainsKey(newAddress) && newAddress != 0) 
                {
                    _radioInfo.Add(newAddress, pack);
                }
            }
        }

        public void DeleteRadioFPInfo(uint address)
        {
            lock (_radioInfo)
            {
                if (_radioInfo.ContainsKey(address))
                {
                    _radioInfo.Remove(address);
                }
            }
        }

        public void DeleteEmptySlot(uint addr)
        {
            lock (_emptySlots)
            {
                if (_emptySlots.Contains(addr))
                {
                    _emptySlots.Remove(addr);
                }
            }
        }

        /// <summary>
        /// Both properties return the live collections, so changes made through them bypass the
        /// sorting and locking above.
        /// </summary>
        public List<uint> EmptySlots
        {
            get { return _emptySlots; }
        }

        public Dictionary<uint,PackHeader> RadioFlashPack
        {
            get { return _radioInfo; }
        }
    }
}
