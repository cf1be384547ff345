/*
 * Reads, rebuilds and writes a radio's flash-pack area, which is a chain of language, font and
 * local-language packs laid end to end from resID.FPInfo.pFPStartAdd. ReadAnalizeInfo and
 * ReadAnalizePack each read a 16-byte header and accept it only if AnalizeHeader matches it to an
 * entry in the release ID. Each then returns the pack and advances the address by pack_size, or
 * sets the address to 0 to end the caller's walk. WriteLP and WriteLLP gather packs from the radio
 * or from a software file, put the local-language pack first, and hand the image to WriteRadio.
 * Write progress is forwarded through the static _fpOperation, which SetProcessChanged fills
 * before the write and clears after it.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.Utility;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Utility;
using Tetra.Comm.FlashPack.FPCommonUtil;
using System.ComponentModel;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.Comm.FlashPack.FPRadioComm
{
    public class FPRadioOperation
    {
        #region Fields

        /// <summary>
        /// Fixed release-ID pointer addresses that GetReleaseIDImageData tries after the pointer
        /// CommUtil computes from the CP version and model number.
        /// </summary>
        private const uint RELESE_ID_POINTER_NGCH_NMM = 0x0C050040;
        private const uint RELESE_ID_POINTER_NGCH_VNM = 0x0C120040;
        
        #endregion

        #region Static Fields

        /// <summary>
        /// Shared progress state. SetProcessChanged fills it, WriteRadio checks it to decide
        /// whether to hook the radio's progress event, and FPProgressChanged reads it to forward
        /// progress. Being static, it is shared by every caller.
        /// </summary>
        public static FPOPerationStatus _fpOperation;

        #endregion

        public struct FPOPerationStatus
        {
            public ProgressChangedEventHandler ProgressChanged;
            public Operations Oper;
        }

        /// <summary>
        /// Read FlashPack information 
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="resID"></param>
        /// <param name="packs"></param>
        public static void ReadInfo(IRadio radio, ReleaseID resID, out List<PackHeader> packs)
        {
            // The list is created even when the release has no flash packs, so callers get an
            // empty list rather than null.
            packs = new List<PackHeader>();
            if (resID.HasFP)
            {
                uint pointer = resID.FPInfo.pFPStartAdd;
                PackHeader pack = null;
                // ReadAnalizeInfo sets pointer to 0 at the first header that is out of range,
                // rejected or zero-sized, so the walk stops there and only the packs before it are
                // returned.
                while (pointer > 0)
                {
                    pack = ReadAnalizeInfo(radio, ref pointer, resID);
                    if (pointer != 0 && pack != null)
                    {
                        packs.Add(pack);
                    }
                }
            }
        }

        /// <summary>
        /// Read LLP 
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="llpPack"></param>
        /// <param name="resID"></param>
        public static void ReadLLP(IRadio radio, out FPLocalLanguage llpPack, ReleaseID resID)
        {
            llpPack = null;
            if (resID.HasFP)
            {
                uint pointer = resID.FPInfo.pFPStartAdd;
                uint tempPointer = 0;
                PackHeader pack = null;
                while (pointer > 0)
                {
                    // The pack's start is saved because ReadAnalizeInfo advances pointer past the
                    // pack, and ReadAnalizePack must reread the whole pack from its beginning.
                    tempPointer = pointer;
                    pack = ReadAnalizeInfo(radio, ref pointer, resID);
                    if (pack != null && pack.type == fp_pack_type_t.FP_TYPE_LOCAL_LANGUAGE)
                    {
                        // If the full parse gives null, the loop continues from the pointer that
                        // ReadAnalizeInfo already advanced, so a later local-language pack can
                        // still be found.
                        llpPack = (FPLocalLanguage)ReadAnalizePack(radio, ref tempPointer, resID);
                        if (llpPack != null)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one pack's header and its 48-byte info area at addr and builds a PackHeader. On
        /// success addr moves to the next pack (addr + pack_size). On any failure addr becomes 0
        /// and null is returned, which is what ends the callers' while loops.
        /// </summary>
        private static PackHeader ReadAnalizeInfo(IRadio radio, ref uint addr, ReleaseID resID)
        {
            PackHeader pack = null;
            FlashAttribute flashAttribute;
            if (!CommUtil.GetFlashAttributes(radio, out flashAttribute))
            {
                addr = 0;
                return pack;
            }

            // An address outside [startAddr, lastAddr) is treated as the end of the chain, which
            // also stops a walk that has run past flash.
            if (addr < flashAttribute.startAddr ||
                addr >= flashAttribute.lastAddr)
            {
                addr = 0;
                return pack;
            }

            byte[] dataBuffer = null;
            bool result = true;
            fp_header_t fpHeader = new fp_header_t();
            if (result && !ReadHeader(radio, addr, fpHeader))
            {
                result = false;
            }

            if (result && !AnalizeHeader(radio, fpHeader, resID))
            {
                result = false;
            }

            // A zero pack_size would leave addr unchanged and make the caller loop on the same
            // pack, so it is treated as the end of the chain.
            if (result && fpHeader.pack_size == 0)
            {
                result = false;
            }

            // Only the header and its info record are read; CreateInfo needs no pack body.
            if (result && !ReadPack(radio, addr, 48, //Info Pack Size
                out dataBuffer))
            {
                result = false;
            }

            if (result)
            {
                pack = CreateInfo(fpHeader, dataBuffer, resID);
            }

            if (result && pack != null)
            {
                // Example: a pack at 0x1000 with pack_size 0x800 moves addr to 0x1800, where the
                // next header is read.
                addr = addr + fpHeader.pack_size;
            }
            else
            {
                addr = 0;
                pack = null;
            }

            return pack;
        }


        /// <summary>
        /// Read FlashPack information 
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="addr"></param>
        /// <param name="resID"></param>
        /// <returns></returns>
        private static FPBase ReadAnalizePack(IRadio radio, ref uint addr, ReleaseID resID)
        {
            // Same walk step as ReadAnalizeInfo, but it reads the whole pack (pack_size bytes) and
            // builds the full FPBase through CreatePack. ReadRadio and ReadLLP use it.
            FPBase pack = null;
            FlashAttribute flashAttribute;
            if (!CommUtil.GetFlashAttributes(radio, out flashAttribute))
            {
                addr = 0;
                return pack;
            }

            if (addr < flashAttribute.startAddr ||
                addr >= flashAttribute.lastAddr)
            {
                addr = 0;
                return pack;
            }


            byte[] dataBuffer = null;
            bool result = true;

            fp_header_t fpHeader = new fp_header_t();
            if (result && !ReadHeader(radio, addr, fpHeader))
            {
                result = false;
            }

            if (result && !AnalizeHeader(radio, fpHeader, resID))
            {
                result = false;
            }

            if (result && fpHeader.pack_size == 0)
            {
                result = false;
            }

            if (result && !ReadPack(radio, addr, fpHeader.pack_size,
                out dataBuffer))
            {
                result = false;
            }

            if (result)
            {
                pack = CreatePack(fpHeader, dataBuffer, radio);
            }

            if (result && pack != null)
            {
                addr = addr + fpHeader.pack_size;
            }
            else
            {
                addr = 0;
                pack = null;
            }

            return pack;
        }

        protected static bool ReadHeader(IRadio radio, uint addr, fp_header_t header)
        {
            // The result is always true. This step can only fail through an exception from the
            // read or the parse.
            MemoryImage readImage = radio.ReadImage(addr.ToString(), 16);
            readImage.CompactUnits();
            header.GetHeaderfromRawData(readImage[0].Data);
            return true;
        }

        protected static bool AnalizeHeader(IRadio radio, fp_header_t header, ReleaseID resID)
        {
            bool isFL = false;
            // This test uses the single-byte pack type, which byte order does not affect.
            if (header.pack_type == (byte)PackType.PACK_TYPE_LOCAL_LANGUAGE)
            {
                isFL = true;
            }

            bool isExist = false;
            // Big-endian radios never match, so every walk over such a radio ends at its first
            // pack.
            if (radio.ByteOrder == ByteOrder.BigEndian)
            {
                return isExist;
            }
            else
            {
                // The comparisons below use the header after FPBase.HeaderByteReverse has applied
                // the radio's byte order.
                FPBase.HeaderByteReverse(header, radio.ByteOrder);
                for (int i = 0; i < resID.FPInfo.fp_packs.Length; i++)
                {
                    // A header matches when it agrees with a release entry on pack type, product
                    // platform, release and revision. Packs other than local-language ones also
                    // need a sub revision at or above the entry's and a non-zero platform. For
                    // example, sub revision 3 passes against a required 2, but 1 does not.
                    if (header.pack_type == (byte)resID.FPInfo.fp_packs[i].pack_type)
                    {
                        if (isFL)
                        {
                            if (header.pack_product_platform == resID.FPInfo.fp_packs[i].fp_product_platform &&
                            header.pack_release_number == resID.FPInfo.fp_packs[i].fp_release_num &&
                            header.pack_revision_number == resID.FPInfo.fp_packs[i].fp_revision_num)
                            {
                                isExist = true;
                                break;
                            }
                        }
                        else
                        {
                            if (header.pack_product_platform == resID.FPInfo.fp_packs[i].fp_product_platform &&
                            header.pack_release_number == resID.FPInfo.fp_packs[i].fp_release_num &&
                            header.pack_revision_number == resID.FPInfo.fp_packs[i].fp_revision_num &&
                            header.pack_sub_revision_num >= resID.FPInfo.fp_packs[i].fp_sub_revision_num &&
                            header.pack_product_platform != 0)
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isExist;
        }

        protected static bool ReadPack(IRadio radio, uint addr, uint size, out byte[] buffer)
        {
            buffer = null;
            // Reads size bytes at addr and returns the first unit's data. The result is true
            // whenever no exception is raised.
            MemoryImage readImage = radio.ReadImage(addr.ToString(), size);
            readImage.CompactUnits();
            buffer = readImage[0].Data;
            return true;
        }

        /// <summary>
        /// create package header information
        /// </summary>
        /// <param name="header"></param>
        /// <param name="data"></param>
        /// <param name="resID"></param>
        /// <returns></returns>
        protected static PackHeader CreateInfo(fp_header_t header, byte[] data, ReleaseID resID)
        {
            // Empty data or a zero size gives null. A pack type outside the three cases below
            // keeps only the header fields copied next.
            if (data == null || data.Length == 0 || header.pack_size == 0)
            {
                return null;
            }

            PackHeader pack = new PackHeader();
            pack.type = (fp_pack_type_t)header.pack_type;
            pack.size = header.pack_size;
            pack.productPlatform = header.pack_product_platform;
            pack.releaseNumber = header.pack_release_number;
            pack.revision = header.pack_revision_number;
            pack.subRevision = header.pack_sub_revision_num;

            // The info record is read at the offset that FPBase.GetByteAlignedAddress gives for
            // the 16-byte header at 0.
            uint dataOffset = FPBase.GetByteAlignedAddress(0, 16, 4);

            switch (header.pack_type)
            {
                case (byte)PackType.PACK_TYPE_LANGUAGE:
                    fp_language_pack_info_t lInfo = new fp_language_pack_info_t();
                    lInfo.GetDatafromRaw(data, dataOffset);
                    // Info fields are swapped by the release ID's byte order, not by the radio's
                    // byte order as in AnalizeHeader.
                    if (resID.ByteOrder == ByteOrder.BigEndian)
                    {
                        FPLanguagePack.InfoByteReverse(lInfo);
                    }
                    pack.imageName = FPLanguagePack.GetImageName(header, lInfo);
                    // Example: language_id 7 gives packid "L7". Font packs use "F" in the same
                    // way.
                    pack.packid = string.Format("L{0:D}", lInfo.language_id);
                    pack.compareID = lInfo.language_id;
                    pack.languageFontID = lInfo.lang_font_id;
                    break;
                case (byte)PackType.PACK_TYPE_FONT:
                    fp_font_pack_info_t fInfo = new fp_font_pack_info_t();
                    fInfo.GetDatafromRaw(data, dataOffset);
                    if (resID.ByteOrder == ByteOrder.BigEndian)
                    {
                        FPFontPack.InfoByteReverse(fInfo); //Byte Swap The Min Max Char ID
                    }
                    pack.imageName = FPFontPack.GetImageName(header, fInfo);
                    pack.packid = string.Format("F{0:D}", fInfo.font_id);
                    pack.compareID = fInfo.font_id;
                    pack.languageFontID = fInfo.lang_font_id;
                    break;
                case (byte)PackType.PACK_TYPE_LOCAL_LANGUAGE:
                    fp_lls_pack_info_t llsInfo = new fp_lls_pack_info_t();
                    llsInfo.GetDatafromRaw(data, dataOffset);
                    if (resID.ByteOrder == ByteOrder.BigEndian)
                    {
                        FPLocalLanguage.InfoByteReverse(llsInfo);
                    }
                    pack.imageName = FPLocalLanguage.GetImageName(header, llsInfo);
                    // A local-language pack has no id string. Its compareID is the language it is
                    // based on.
                    pack.packid = "";
                    pack.compareID = llsInfo.pack_based_language;
                    pack.languageFontID = 0;
                    break;
            }

            return pack;
        }

        /// <summary>
        /// create flashpack
        /// </summary>
        /// <param name="header"></param>
        /// <param name="data"></param>
        /// <param name="radio"></param>
        /// <returns></returns>
        protected static FPBase CreatePack(fp_header_t header, byte[] data, IRadio radio)
        {
            // Builds the typed pack from a full pack buffer. Unknown pack types, and packs whose
            // InitData fails, give null, which callers treat as the end of the chain or as a bad
            // image.
            if (data == null || data.Length == 0 || header.pack_size == 0)
            {
                return null;
            }

            FPBase pack = null;
            switch (header.pack_type)
            {
                case (byte)PackType.PACK_TYPE_LANGUAGE:
                    pack = new FPLanguagePack(data, header.pack_size, radio.ByteOrder);
                    break;
                case (byte)PackType.PACK_TYPE_FONT:
                    pack = new FPFontPack(data, header.pack_size, radio.ByteOrder);
                    break;
                case (byte)PackType.PACK_TYPE_LOCAL_LANGUAGE:
                    pack = new FPLocalLanguage(data, header.pack_size, radio.ByteOrder);
                    break;
                default:
                    break;
            }

            if (pack != null && !pack.InitData())
            {
                pack = null;
            }

            return pack;
        }

        /// <summary>
        /// Write flash pack image into radio
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="imgToWrite">image to write</param>
        public static bool WriteRadio(
            bool eraseAllPacks,
            IRadio radio,
            ReleaseID resID,
            MemoryImage imgToWrite)
        {
            bool flag = true;
            // The fit test uses the full area length pFPEndAdd - pFPStartAdd, whatever address the
            // image starts at. A larger image throws before anything is erased.
            if (imgToWrite.Size > resID.FPInfo.pFPEndAdd - resID.FPInfo.pFPStartAdd)
            {
                throw new CCustomException(CommRC.TOO_LARGE_FOR_FLAH.ToString(), "FlashPack area exceeded,Write llp error");
            }
             
            if (flag)
            {
                radio.BeginUpdateFDT(FDTType.FDT_FLASH_PACK, radio.CPVersion, radio.ModelType,
                    "", true);

                // Erasing the whole area clears any packs the new image does not overwrite.
                // WriteLLP skips the erase when it only replaces the existing local-language pack
                // in place.
                if (eraseAllPacks)
                {
                    radio.EraseFromTo(resID.FPInfo.pFPStartAdd.ToString(),
                        resID.FPInfo.pFPEndAdd.ToString());
                }

                // The radio's progress event is forwarded only for a write set up by
                // SetProcessChanged with WRITE_LANGUAGES_WRITE and a handler.
                if(_fpOperation.Oper == Operations.WRITE_LANGUAGES_WRITE && _fpOperation.ProgressChanged!=null)
                {
                    radio.ProgressChanged += new ProgressChangedEventHandler(FPProgressChanged);
                }
                try
                {
                    // An empty image writes nothing, but the erase and the FDT update calls still
                    // run.
                    if (imgToWrite.Count >= 1)
                    {
                        radio.WriteImage(imgToWrite);
                    } 
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (_fpOperation.Oper == Operations.WRITE_LANGUAGES_WRITE && _fpOperation.ProgressChanged != null)
                    {
                        // Removing a new delegate for the same static method detaches the one
                        // added above, because delegates compare by target and method.
                        radio.ProgressChanged -= new ProgressChangedEventHandler(FPProgressChanged);
                    }
                }

                radio.EndUpdateFDT(FDTType.FDT_FLASH_PACK, radio.CPVersion, radio.ModelType, "");
            }
            // flag never changes from true, so the result is true whenever the method finishes
            // without throwing.
            return flag;
        }


        /// <summary>
        /// write llp into radio
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="llpData"></param>
        public static void WriteLLP(IRadio radio, ReleaseID resID, byte[] llpData)
        {
            // There are two paths. If the radio already has a local-language pack of exactly
            // llpData.Length bytes, llpData overwrites pFPStartAdd with no erase. Otherwise the
            // radio's packs are read back, the new data is placed at pFPStartAdd with the other
            // packs following it, and the whole area is erased and rewritten.
            FPLocalLanguage llp = null;
            List<FPBase> radioPacks = null;

            ReadLLP(radio, out llp, resID);
            if (llp != null && llp.PackSize == llpData.Length)
            {
                MemoryImage image = new MemoryImage();
                uint llpAddr = resID.FPInfo.pFPStartAdd;
                FlashMemoryUnit unit = new FlashMemoryUnit();
                unit.ChargeUnit(llpAddr.ToString(), llpData);
                image.AddItem(unit);
                image.CompactUnits();
                WriteRadio(false, radio, resID, image);
            }
            else
            {
                // ReadRadio collects packs only up to the first one it cannot read or accept, so
                // only those packs are rewritten after the erase.
                if (ReadRadio(radio, resID, out radioPacks))
                {
                    MemoryImage image = new MemoryImage();
                    uint llpAddr = resID.FPInfo.pFPStartAdd;
                    FlashMemoryUnit unitLLP = new FlashMemoryUnit();
                    unitLLP.ChargeUnit(llpAddr.ToString(), llpData);
                    image.AddItem(unitLLP);
                    // Example: with 0x400 bytes of llpData, the first other pack goes to
                    // pFPStartAdd + 0x400. If that pack is 0x2000 bytes, the next one goes to
                    // pFPStartAdd + 0x2400.
                    uint nextPackAddr = (uint)llpData.Length;
                    llpAddr += nextPackAddr;

                    foreach (FPBase pack in radioPacks)
                    {
                        // The radio's old local-language pack is left out because llpData replaces
                        // it.
                        if ((byte)pack.PackType == (byte)PackType.PACK_TYPE_LOCAL_LANGUAGE)
                        {
                            continue;
                        }
                        FlashMemoryUnit nextUnit = new FlashMemoryUnit();
                        nextUnit.ChargeUnit(llpAddr.ToString(), pack.Data);
                        image.AddItem(nextUnit);
                        llpAddr += pack.PackSize;
                    }
                    image.CompactUnits();
                    if (!WriteRadio(true, radio, resID, image))
                    {
                        throw new CCustomException("RD5050", "Write pack error");
                    }
                }
            }   
        }

        /// <summary>
        /// Read all pack info from radio
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="resID"></param>
        /// <param name="radioPacks"></param>
        /// <returns></returns>
        public static bool ReadRadio(IRadio radio, ReleaseID resID, 
            out List<FPBase> radioPacks)
        {
            radioPacks = new List<FPBase>();

            // The walk matches ReadInfo's but keeps full pack objects. res is never changed, so
            // the result is always true.
            bool res = true;
            uint pointer = resID.FPInfo.pFPStartAdd;
            FPBase pack = null;
            while (pointer > 0)
            {
                pack = ReadAnalizePack(radio, ref pointer, resID);
                if (pointer != 0 && pack != null)
                {
                    radioPacks.Add(pack);
                }
            }
            return res;
        }



        /// <summary>
        /// Get Image Release ID information from Radio's pointer 
        /// </summary>
        /// <param name="radio"></param>
        /// <returns></returns>
        public static byte[] GetReleaseIDImageData(IRadio radio)
        {
            // Returns null when flash attributes are unavailable, when the radio is big-endian, or
            // when none of the three pointers yields a full release-ID block inside flash.
            FlashAttribute flashAttribute;
            if (!CommUtil.GetFlashAttributes(radio, out flashAttribute))
            {
                return null;
            }

            // Candidate pointers are tried in this order, and the first one that yields a full
            // block wins.
            uint[] releaseIDPtrs = new uint[3];
            releaseIDPtrs[0] = CommUtil.GetReleaseIDPointer(Convert.ToUInt32(radio.CPVersion, 16), radio.CommonModelNumber);
            releaseIDPtrs[1] = RELESE_ID_POINTER_NGCH_NMM;
            releaseIDPtrs[2] = RELESE_ID_POINTER_NGCH_VNM;
            byte[] data = null;
            foreach (uint releaseIDPtr in releaseIDPtrs)
            {
                // Any exception while handling one pointer is swallowed, and the next pointer is
                // tried.
                try
                {
                    uint infoAddr = 0;
                    bool isFrodoRadio = CommUtil.IsFrodoRadio(radio);
                    bool isGemstoneBMPRadio = CommUtil.IsGemstoneBMPRadio(radio);
                    // For most radios the pointer addresses a 4-byte word that holds the info
                    // address. When CommUtil.IsFrodoRadio or IsGemstoneBMPRadio is true, the
                    // pointer itself is the info address.
                    if (!isFrodoRadio && !isGemstoneBMPRadio)
                    {
                        MemoryImage image = radio.ReadImage(releaseIDPtr.ToString(), 4);
                        image.CompactUnits();
                        if (image.Count != 1 || image[0].Data.Length != 4)
                        {
                            continue;
                        }
                        infoAddr = BitConverter.ToUInt32(image[0].Data, 0);
                    }
                    else
                    {
                        infoAddr = releaseIDPtr;
                    }
                    if (radio.ByteOrder == ByteOrder.BigEndian)
                    {
                        // data is still null here, so a big-endian radio returns null on the first
                        // pointer tried.
                        return data;
                    }
                    else
                    {
                        if (radio.ByteOrder == ByteOrder.LittleEndian)
                        {
                            // On little-endian radios the bytes of infoAddr are reversed, even
                            // when infoAddr was taken directly from the pointer table.
                            ByteOrderOp.ReverseBytesRaw(ref infoAddr);
                        }
                        uint relIDSize = 0;
                        bool hasFP = CommUtil.CheckFPExisting(radio.CommonModelNumber);
                        if (hasFP)
                        {
                            relIDSize = CommConstants.RELEASE_ID_SIZE_WITH_FP;
                        }
                        else
                        {
                            relIDSize = CommConstants.RELEASE_ID_SIZE_WITHOUT_FP;
                        }
                        // The whole block must lie in flash, so infoAddr must fall between
                        // startAddr and lastAddr - relIDSize.
                        if (flashAttribute.startAddr <= infoAddr && infoAddr <= flashAttribute.lastAddr - relIDSize)
                        {
                            MemoryImage image = radio.ReadImage(infoAddr.ToString(), relIDSize);
                            image.CompactUnits();
                            if (image.Count != 1 || image[0].Data.Length != relIDSize)
                            {
                                continue;
                            }
                            data = image[0].Data;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }

            return data;
        }

        /// <summary>
        /// scan radio software to get a packages catalog
        /// </summary>
        /// <param name="swFile"></param>
        /// <param name="packs"></param>
        public static void ScanPacks(Z19File swFile,
            ReleaseID resID, out List<FPBase> packs, IRadio radio)
        {
            try
            {
                // Every flash-pack S-record in the file must parse and match the release ID. The
                // first one that does not aborts the scan with RD0003. A file with no flash packs
                // gives an empty list.
                packs = new List<FPBase>();
                if (swFile.FlashPacks(null) == null)
                {
                    return;
                }

                foreach (KeyValuePair<string, SRecord> keyVal in swFile.FlashPacks(null))
                {
                    FPBase pack = CreatePack(keyVal.Value.Image, radio, resID);
                    if (pack == null)
                    {
                        throw new CCustomException("RD0003", "Common error, bad software image");
                    }
                    packs.Add(pack);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// create flashpack instance
        /// </summary>
        /// <param name="fpImage"></param>
        /// <param name="radio"></param>
        /// <param name="resID"></param>
        /// <returns></returns>
        protected static FPBase CreatePack(MemoryImage fpImage, IRadio radio, ReleaseID resID)
        {
            // Parses the header from the first unit of the compacted image and builds the pack
            // only when AnalizeHeader accepts it. That unit's data is taken as the whole pack.
            if (fpImage == null || fpImage.Size == 0)
            {
                return null;
            }

            fpImage.CompactUnits();
            fp_header_t header = new fp_header_t();
            header.GetHeaderfromRawData(fpImage[0].Data);

            if (AnalizeHeader(radio, header, resID))
            {
                return CreatePack(header, fpImage[0].Data, radio);
            }

            return null;
        }

        /// <summary>
        /// Create FP image to write
        /// </summary>
        /// <param name="startAddr"></param>
        /// <param name="packs"></param>
        /// <param name="image"></param>
        public static void CreateFPImage2Write(uint startAddr,
            List<PackHeader> packs, List<FPBase> packsList,
            out MemoryImage image,
            ReleaseID resID)
        {
            // Packs are laid out back to back in the order of packs. Each takes the data of the
            // first file pack with the same image name, and headers with no match are skipped
            // without leaving a gap.
            image = new MemoryImage();
            FlashMemoryUnit unit = null;
            FPBase filePack = null;
            // A startAddr of 0 means the layout starts at the beginning of the area.
            uint addr = startAddr > 0 ? startAddr : resID.FPInfo.pFPStartAdd;
            for (int i = 0; i < packs.Count; i++)
            {
                unit = null;
                for (int j = 0; j < packsList.Count; j++)
                {
                    filePack = packsList[j];
                    if (filePack != null && string.Compare(filePack.GetImageName(), packs[i].imageName) == 0)
                    {
                        unit = new FlashMemoryUnit();
                        unit.ChargeUnit(addr.ToString(), filePack.Data);
                        break;
                    }
                }
                if (unit != null)
                {
                    image.AddItem(unit);
                    // Example: starting at 0x1000, packs of 0x400 and 0x800 bytes land at 0x1000
                    // and 0x1400.
                    addr += filePack.PackSize;
                }
            }
            // The total is checked against the area length whatever startAddr was.
            if (image.Size > resID.FPInfo.pFPEndAdd - resID.FPInfo.pFPStartAdd)
            {
                throw new CCustomException("RD5051", "FlashPack area exceeded.");
            }
            image.CompactUnits();
        }

        #region 重定-义进-度的变化的处理

        static void FPProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress is forwarded to the stored handler, with the current operation as user
            // state. A read reports 0 percent, and a write passes the radio's percentage through.
            if ((_fpOperation.Oper == Operations.NONE) || (_fpOperation.ProgressChanged == null))
            {
                return;
            }

            switch (_fpOperation.Oper)
            {
                case Operations.WRITE_LANGUAGES_READ:

                    ProgressChangedEventArgs process
                    = new ProgressChangedEventArgs(0, Operations.WRITE_LANGUAGES_READ);
                    _fpOperation.ProgressChanged(sender, process);
                    break;

                case Operations.WRITE_LANGUAGES_WRITE:

                    ProgressChangedEventArgs process1
                    = new ProgressChangedEventArgs(e.ProgressPercentage, Operations.WRITE_LANGUAGES_WRITE);
                    _fpOperation.ProgressChanged(sender, process1);
                    break;

                default:
                    break;
            }
        }

        public static void SetProcessChanged(Operations op, bool pc, ProgressChangedEventHandler handler)
        {
            // A null handler makes the call do nothing, so clearing the state also needs a
            // non-null handler. pc true stores op and handler, and pc false resets both.
            if (handler == null)
            {
                return;
            }

            if (pc)
            {
                _fpOperation.Oper = op;
                _fpOperation.ProgressChanged = handler;
            }
            else
            {
                _fpOperation.Oper = Operations.NONE;
                _fpOperation.ProgressChanged = null;
            }
        }
        #endregion

        public static void CheckPackExists(List<PackHeader> packs, List<FPBase> packsList)
        {
            // An empty request passes. A non-empty request against no available packs throws.
            if (packs == null || packs.Count == 0)
            {
                return;
            }

            if (packsList == null || packsList.Count == 0)
            {
                throw new CCustomException("RD5056", "Invalid flash packs selected.");
            }
            List<string> images = new List<string>();
            foreach (FPBase pack in packsList)
            {
                images.Add(pack.GetImageName());
            }

            // Each requested image name must equal an available pack's name exactly, with case
            // counted.
            for (int i = 0; i < packs.Count; i++)
            {
                if (!images.Exists(delegate(string p) { return string.Equals(p, packs[i].imageName); }))
                {
                    throw new CCustomException("RD5056", "Invalid flash packs selected.");
                }
            }
        }

        public static void WriteLP(IRadio radio, ReleaseID releaseID, List<PackHeader> packs, string swUrl, ProgressChangedEventHandler handler)
        {
            try
            {
                List<FPBase> packsList = null;
                // Packs come from the radio when swUrl is empty, and otherwise from the software
                // file it names.
                if (string.IsNullOrEmpty(swUrl))
                {//read
                    ReadRadio(radio, releaseID, out packsList);
                    // The radio's local-language pack is dropped here because ReadLLP adds it back
                    // below.
                    for (int i = packsList.Count - 1; i >= 0; i--)
                    {
                        if ((byte)packsList[i].PackType == (byte)PackType.PACK_TYPE_LOCAL_LANGUAGE)
                        {
                            packsList.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    Z19File swFile = FPTools.LoadSoftwareFile(ref swUrl, radio.RadioVersion);
                    ScanPacks(swFile, releaseID, out packsList, radio);
                }

                CheckPackExists(packs, packsList);

                FPLocalLanguage radioLlp = null;
                ReadLLP(radio, out radioLlp, releaseID);
                // When present, the radio's local-language pack is always written. Its header is
                // appended to the caller's packs list, which this method changes.
                if (radioLlp != null)
                {
                    packsList.Add(radioLlp);
                    packs.Add(radioLlp.PackHeader);
                }

                // Local-language headers are moved to the front, so CreateFPImage2Write places
                // that pack at pFPStartAdd, the address WriteLLP writes to.
                for (int i = 0; i < packs.Count; i++)
                {
                    if (packs[i].type == fp_pack_type_t.FP_TYPE_LOCAL_LANGUAGE)
                    {
                        PackHeader localLanguage = packs[i];
                        packs.RemoveAt(i);
                        packs.Insert(0, localLanguage);
                    }
                }

                MemoryImage flashPackImage = null;
                // A startAddr of 0 selects releaseID.FPInfo.pFPStartAdd as the first address.
                CreateFPImage2Write(0, packs, packsList, out flashPackImage, releaseID);

                // Progress forwarding is switched on only around the erase and the write.
                SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, true, handler);

                WriteRadio(true, radio, releaseID, flashPackImage);

                SetProcessChanged(Operations.WRITE_LANGUAGES_WRITE, false, handler);
            }
            catch (CCustomException)
            {
                throw;
            }
        }
    }
}
