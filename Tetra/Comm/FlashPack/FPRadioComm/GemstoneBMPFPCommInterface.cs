/*
 * Reads and writes the language packs kept in a radio's flash pack area, working from a table of
 * slot start addresses and the release ID that the base class builds. Each public method passes
 * the radio, release ID and slot table to GemstoneBMPFPRadioOperation and wraps that call in the
 * same error handling. A CCustomException is logged with its error ID and rethrown, and any other
 * exception is logged and rethrown as a CCustomException with ID RD0001 that holds the original.
 * ReadRadioLPHeader goes through FlashPackManager so a cached layout is used when present, while
 * ReadRadioInfo always reads the radio and is the fallback FlashPackManager uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BELVEVEX.Utility;

using Tetra.Comm.Interfaces;
using Tetra.Comm.FlashPack.FPCommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace Tetra.Comm.FlashPack.FPRadioComm
{
    public class GemstoneBMPFPCommInterface: BaseFPCommInterface
    {

        #region}

        /// <summary>
        /// One start address per slot. The array is allocated before the base constructor runs but
        /// is filled only after it, by CreateFPSlot.
        /// </summary>
        protected uint[] _fpSlots = new uint[CommConstants.FLASHPACK_SLOTS_NUMBER];

        #endregion}

        /// <summary>
        /// The base constructor reads the release ID image from the radio first and throws for a
        /// big-endian radio or a failed init, so in those cases no slot table is built.
        /// </summary>
        public GemstoneBMPFPCommInterface(IRadio radio)
            :base(radio)
        {
            CreateFPSlot();
        }

        /// <summary>
        /// Lays the slots out back to back, so slot i starts at FLASHPACK_START_ADDRESS plus i
        /// times FLASHPACK_SLOT_SIZE. With a start of 0x1000 and a size of 0x100, slots 0, 1 and 2
        /// start at 0x1000, 0x1100 and 0x1200.
        /// </summary>
        private void CreateFPSlot()
        {
            uint previousSlot = CommConstants.FLASHPACK_START_ADDRESS;
            _fpSlots[0] = CommConstants.FLASHPACK_START_ADDRESS;
            for (int slot = 1; slot < CommConstants.FLASHPACK_SLOTS_NUMBER; slot++)
            {
                _fpSlots[slot] = (previousSlot + CommConstants.FLASHPACK_SLOT_SIZE);
                previousSlot = _fpSlots[slot];
            }
        }

        public override bool IsLLPAvailable()
        {
            try
            {
                FPLocalLanguage fp = null;
                GemstoneBMPFPRadioOperation.ReadLLP(_radio, _releaseID, _fpSlots, out fp);

                // A pack that is found but has another type does not count as an LLP.
                if (fp != null && fp.PackType == (ushort)LanguagePackType.LLP)
                {
                    return true;
                }

                return false;
            }
            catch (CCustomException e)
            {
                // A CCustomException is logged with its ID and passed on unchanged; every method
                // below follows the same pattern.
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, e.ErrorID);
                throw;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, "Generic Error");
                // Any other failure is logged and wrapped, with the original kept as the inner
                // exception.
                throw new CCustomException("RD0001", "Generic exception", e);
            }
        }

        public override void ReadRadioLLPHeader(out PackHeader packHeader)
        {
            try
            {
                // Set first so that a radio without an LLP returns null.
                packHeader = null;

                FPLocalLanguage pack = null;
                GemstoneBMPFPRadioOperation.ReadLLP(_radio, _releaseID, _fpSlots, out pack);

                if (pack != null)
                {
                    packHeader = pack.PackHeader;
                }
            }
            catch (CCustomException e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, e.ErrorID);
                throw;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", e);
            }
        }

        public override void ReadRadioLPHeader(out List<PackHeader> packHeader)
        {
            try
            {
                packHeader = new List<PackHeader>();

                Dictionary<uint, PackHeader> tempHeader = null;
                List<uint> emptyAddr = null;
                // Uses the cached layout for this radio's CPU id when there is one, and otherwise
                // reads the radio.
                FlashPackManager.Instance.ReadRadioFPInfo(_radio, _releaseID, _fpSlots, out tempHeader, out emptyAddr);
                 
                foreach (PackHeader pack in tempHeader.Values)
                {
                    packHeader.Add(pack);
                }
                // Marks every header as selected. On a cache hit these are the cached objects, so
                // the flag also stays set in FlashPackManager's cache.
                for (int i = packHeader.Count - 1; i >= 0; i--)
                {
                    packHeader[i].select = true;
                }
            }
            catch (CCustomException e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, e.ErrorID);
                throw;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", e);
            }
        }

        /// <summary>
        /// Always reads the radio and never the cache; FlashPackManager calls this when it has no
        /// usable entry.
        /// </summary>
        public void ReadRadioInfo(out Dictionary<uint, PackHeader> packHeaders,
                                            out List<uint> emptySlots)
        {
            try
            {
                GemstoneBMPFPRadioOperation.ReadInfo(_radio, _releaseID,
                    _fpSlots, out packHeaders, out emptySlots);
            }
            catch (CCustomException e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, e.ErrorID);
                throw;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", e);
            }
        }

        public override byte[] ReadRadioLLP()
        {
            try
            {
                FPLocalLanguage pack = null;
                GemstoneBMPFPRadioOperation.ReadLLP(_radio, _releaseID, _fpSlots, out pack);
                if (pack != null)
                {
                    return pack.Data;
                }
                // Null when no LLP pack is found on the radio.
                return null;
            }
            catch (CCustomException e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, e.ErrorID);
                throw;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", e);
            }
        }

        public override void WriteRadioLP(List<PackHeader> packs, string swUrl, ProgressChangedEventHandler handler)
        {
            try
            {
                // Passes the release ID and the slot table built in the constructor, so the write
                // targets the same slot addresses the reads use; handler is passed along for
                // progress reports.
                GemstoneBMPFPRadioOperation.WriteLP(_radio, _releaseID, _fpSlots, packs, swUrl, handler);
            }
            catch (CCustomException e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, e.ErrorID);
                throw;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", e);
            }
        }

        public override void WriteRadioLLP(byte[] llp)
        {
            try
            {
                // Like WriteRadioLP, hands the data straight to the radio operation together with
                // this instance's release ID and slot table.
                GemstoneBMPFPRadioOperation.WriteLLP(_radio, _releaseID, _fpSlots, llp);
            }
            catch (CCustomException e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, e.ErrorID);
                throw;
            }
            catch (Exception e)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(e, "Generic Error");
                throw new CCustomException("RD0001", "Generic exception", e);
            }
        }
    }
}
