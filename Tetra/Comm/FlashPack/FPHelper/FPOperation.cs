/*
 * Builds and checks the set of flash packs to program. It reads pack headers from a firmware
 * file's flash-pack records and keeps those matching a release ID block read from the firmware
 * image; it then validates a selection against count, conflict and size limits. ScanInfo needs a
 * ReleaseID such as CreateReleaseID produces, since every header is matched against its pack table
 * and byte order. CheckDependences, ConstructPackList and the Verify methods all look packs up by
 * imageName in the list ScanInfo returns. The Gemstone/BMP checks also compare a selection with
 * what the radio already holds, through SplitRadioPacks and CheckPacksWithRadio. The class is
 * static and keeps no state beyond its constants.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using Tetra.Comm.FlashPack.FPCommonUtil;
using BELVEVEX.Tetra.PackManager;
using System.Diagnostics.CodeAnalysis;

namespace Tetra.Comm.FlashPack.FPHelper
{
    public static class FPOperation
    {
        /// <summary>
        /// Two fixed image addresses that GetReleaseIDImageData tries after the model's own release
        /// ID pointer. Each location is read as a 4-byte pointer to the release ID block rather
        /// than as the block itself.
        /// </summary>
        private const uint RELESE_ID_POINTER_NGCH_NMM = 0xC050040;
        private const uint RELESE_ID_POINTER_NGCH_VNM = 0xC120040;

        /// <summary>
        /// Inclusive upper bound on mandatory plus selected packs in the Gemstone/BMP check that
        /// runs without a radio: 128 packs pass and 129 fail.
        /// </summary>
        private const int FLASHPACK_SLOTS_NUMBER = 128;
        /// <summary>
        /// Bytes added to each pack's declared size when the Gemstone/BMP check sums sizes against
        /// flash-pack memory, so 3 packs of 100 bytes count as 396 bytes.
        /// </summary>
        private const uint FLASHPACK_IMAGE_HEADER_SIZE = 32;

        /// <summary>
        /// For IP and XIP model
        /// </summary>
        public const uint MAX_NUMBER_FLASH_PACKS_WITHOUT_LLP = 35; //50 * 70% = 35

        /// <summary>
        /// For IP and XIP model
        /// </summary>
        public const uint MAX_NUMBER_LANGUAGE_PACKS = 18;  //35 * 50%=  17.5

        /// <summary>
        /// For Gemstone
        /// </summary>
        public const uint GEMSTONE_MAX_NUMBER_LANGUAGE_PACKS = 15;

        /// <summary>
        /// Fills packs with one PackHeader for each flash-pack record that passes the header match
        /// against resID. Records are dropped silently when their image is empty, their header
        /// matches no entry in resID or their pack size is zero. packs is always a new list, so a
        /// file with no flash packs for hwConfigStr gives an empty list, not null.
        /// </summary>
        public static void ScanInfo(Z19File swFile, out List<PackHeader> packs, ReleaseID resID, string hwConfigStr)
        {
            packs = new List<PackHeader>();
            Dictionary<string, SRecord> flashpacks = swFile.FlashPacks(hwConfigStr);
            if (null == flashpacks)
            {
                return;
            }
            // The exact, case-sensitive string "ForiTM" switches to folder-aware selection, where
            // record keys are treated as paths and only some subfolders contribute packs. Every
            // other configuration takes all matching packs in dictionary order.
            if (hwConfigStr == "ForiTM")
            {
                ScanInfoForITM(packs, flashpacks, resID);
            }
            else
            {            
                foreach (KeyValuePair<string, SRecord> kv in flashpacks)
                {
                    PackHeader pInfo = CreateInfo(kv.Value.Image, resID);
                    if (null != pInfo)
                    {
                        packs.Add(pInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Picks packs from a folder layout. Every matching pack whose key has no separator is
        /// kept. For each root-level language pack, the font packs with the same languageFontID are
        /// taken from the single subfolder where their sizes sum highest. All remaining packs that
        /// are not font, language or LLS packs are taken from the single subfolder where those
        /// sizes sum highest. This method never adds language or LLS packs that sit inside
        /// subfolders.
        /// </summary>
        private static void ScanInfoForITM(List<PackHeader> packs, Dictionary<string, SRecord> flashPacks, ReleaseID resID)
        {
            List<PackHeader> rootFiles = new List<PackHeader>();
            Dictionary<string, List<PackHeader>> dicAllSubFolderFiles = new Dictionary<string, List<PackHeader>>();

            PackHeader pInfo;
            foreach (KeyValuePair<string, SRecord> kv in flashPacks)            
            {
                pInfo = CreateInfo(kv.Value.Image, resID);
                if (null != pInfo)
                {
                    // Keys may use either separator. After normalizing, "a/b/f.bin" and
                    // "a\b\f.bin" both give the folder "a\b", while "f.bin" has no separator and
                    // counts as a root file.
                    string filePath = kv.Key.Replace('/', '\\');
                    int index = filePath.LastIndexOf('\\');
                    if (index < 0)
                    {
                        rootFiles.Add(pInfo);
                    }
                    else
                    {
                        // Trim puts folder names that differ only by surrounding spaces into the
                        // same group.
                        string subFolderPath = filePath.Substring(0, index).Trim();
                        if (dicAllSubFolderFiles.ContainsKey(subFolderPath))
                        {
                            dicAllSubFolderFiles[subFolderPath].Add(pInfo);
                        }
                        else
                        {
                            List<PackHeader> oneFolderFiles = new List<PackHeader>();
                            oneFolderFiles.Add(pInfo);
                            dicAllSubFolderFiles.Add(subFolderPath, oneFolderFiles);
                        }
                    }
                }
            }

            // Root files come first in packs, ahead of anything picked from subfolders.
            packs.AddRange(rootFiles);

            if (dicAllSubFolderFiles.Count > 0)
            {
                //have sub folder
                //choose the cover language and font file from the largest folder.
                //if there is more than one largest folder, choose one.
                foreach (PackHeader item in rootFiles)
                {
                    // Only root-level language packs drive the font selection. A root-level font
                    // pack is already in packs through rootFiles and is not weighed against the
                    // subfolders.
                    if (item.type == fp_pack_type_t.LANGUAGE_PACK)
                    {
                        // The comparison below is strict and starts at zero, so a folder with no
                        // matching font packs is never chosen. On a tie, the folder met first in
                        // dictionary enumeration wins. Example: folder A holds matching fonts of
                        // 100 and 50 bytes and folder B one of 200 bytes; B is chosen because 200
                        // > 150.
                        uint languageOrFontFileMaxTotalSize = 0;
                        List<PackHeader> languageOrFontFilesInMaxTotalSizeFolder = new List<PackHeader>();
                        foreach (KeyValuePair<string, List<PackHeader>> pair in dicAllSubFolderFiles)
                        {
                            uint totalSize = 0;
                            List<PackHeader> languageOrFontFilesInOneFolder = new List<PackHeader>();
                            foreach (PackHeader file in pair.Value)
                            {
                                if (file.type == fp_pack_type_t.FONT_PACK && file.languageFontID == item.languageFontID)
                                {
                                    languageOrFontFilesInOneFolder.Add(file);
                                    totalSize += file.size;
                                }
                            }

                            if (totalSize > languageOrFontFileMaxTotalSize)
                            {
                                languageOrFontFileMaxTotalSize = totalSize;
                                languageOrFontFilesInMaxTotalSizeFolder.Clear();
                                languageOrFontFilesInMaxTotalSizeFolder.AddRange(languageOrFontFilesInOneFolder);
                            }
                        }

                        foreach (PackHeader coveredFile in languageOrFontFilesInMaxTotalSizeFolder)
                        {
                            // Two root language packs that share a languageFontID pick the same
                            // folder, so Contains keeps their fonts from being added twice.
                            if (!packs.Contains(coveredFile))
                            {
                                packs.Add(coveredFile);
                            }
                        }
                    }
                }

                //except language pack and font pack, anther type files choosed from the largest file.
                uint tempTotalSize = 0;
                // Applies the same largest-total rule as for fonts, once over all subfolders, to
                // every pack that is not a font, language or LLS pack. If every folder sums to
                // zero, nothing is added. Example: folder X holds code packs of 300 and 400 bytes
                // and folder Y one of 600 bytes; X wins with 700 and both of its packs are
                // appended.
                List<PackHeader> otherFilesOfLargestFolder = new List<PackHeader>();
                foreach (KeyValuePair<string, List<PackHeader>> pair in dicAllSubFolderFiles)
                {
                    uint totalSize = 0;
                    List<PackHeader> otherFilesInOneFolder = new List<PackHeader>();
                    foreach (PackHeader file in pair.Value)
                    {
                        if (file.type != fp_pack_type_t.FONT_PACK && file.type != fp_pack_type_t.LANGUAGE_PACK && file.type != fp_pack_type_t.FLASH_IMAGE_LLS_PACK)
                        {
                            otherFilesInOneFolder.Add(file);
                            totalSize += file.size;
                        }
                    }

                    if (totalSize > tempTotalSize)
                    {
                        tempTotalSize = totalSize;
                        otherFilesOfLargestFolder.Clear();
                        otherFilesOfLargestFolder.AddRange(otherFilesInOneFolder);
                    }
                }
                // These packs are appended without a Contains check.
                packs.AddRange(otherFilesOfLargestFolder);
            }
        }

        /// <summary>
        /// Decides whether a pack header belongs to the release described by resID by scanning
        /// resID.FPInfo.fp_packs for entries of the same pack type. An LLS pack needs an exact
        /// product platform, release and revision. Any other pack needs those three equal, a
        /// sub-revision at least the entry's and a non-zero product platform. The first accepting
        /// entry ends the scan. A mismatching entry just moves on to the next one, so several
        /// entries of one type may be listed.
        /// </summary>
        private static bool AnalizeHeader(fp_header_t header, ReleaseID resID)
        {
            bool bIsLLSPack = false;
            if (header.pack_type == (uint)fp_pack_type_t.FLASH_IMAGE_LLS_PACK)
            {
                bIsLLSPack = true;
            }

            bool bRet = false;
            // All field comparisons below come after HeaderByteReverse is called with
            // resID.ByteOrder.
            FPBase.HeaderByteReverse(header, resID.ByteOrder);

            for (int i = 0; i < resID.FPInfo.fp_packs.Length; i++)
            {
                if (header.pack_type == resID.FPInfo.fp_packs[i].pack_type)
                {
                    // For non-LLS packs the sub-revision is a lower bound. If the entry requires
                    // sub-revision 3, a header carrying 3 or 5 is accepted and one carrying 2 is
                    // rejected. LLS packs ignore the sub-revision.
                    if (bIsLLSPack)
                    {
                        if ((header.pack_product_platform != resID.FPInfo.fp_packs[i].fp_product_platform)
                            || (header.pack_release_number != resID.FPInfo.fp_packs[i].fp_release_num)
                            || (header.pack_revision_number != resID.FPInfo.fp_packs[i].fp_revision_num))
                        {
                            continue;
                        }
                        else
                        {
                            bRet = true;
                            break;
                        }
                    }

                    //Assumption: we don't have released platform with product_platform value '0'
                    if ((header.pack_product_platform == resID.FPInfo.fp_packs[i].fp_product_platform)
                        && (header.pack_release_number == resID.FPInfo.fp_packs[i].fp_release_num)
                        && (header.pack_revision_number == resID.FPInfo.fp_packs[i].fp_revision_num)
                        && (header.pack_sub_revision_num >= resID.FPInfo.fp_packs[i].fp_sub_revision_num)
                        && (header.pack_product_platform != 0))
                    {
                        bRet = true;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Returns null for a missing or empty image, or when the header does not match resID.
        /// Otherwise CompactUnits runs first, and both the header and the type-specific info block
        /// are then read from fpImage[0].Data.
        /// </summary>
        private static PackHeader CreateInfo(MemoryImage fpImage, ReleaseID resID)
        {
            if (fpImage == null || fpImage.Size == 0)
            {
                return null;
            }

            fpImage.CompactUnits();
            fp_header_t header = new fp_header_t();
            header.GetHeaderfromRawData(fpImage[0].Data);
            if (AnalizeHeader(header, resID))
            {
                return CreateInfo(header, fpImage[0].Data, resID.ByteOrder);
            }
            return null;
        }
        
        /// <summary>
        /// Copies the header's type, size, platform, release and revision into a new PackHeader,
        /// then reads the type-specific info block that supplies imageName, packid, compareID and
        /// languageFontID. Empty data or a zero pack_size gives null. Pack types outside the switch
        /// still produce a PackHeader, but with none of those four fields set. Mandatory types set
        /// only imageName and packid.
        /// </summary>
        private static PackHeader CreateInfo(fp_header_t header, byte[] data, ByteOrder byteOrder)
        {
            if (data == null || data.Length == 0 || header.pack_size == 0)
            {
                return null;
            }

            PackHeader packInfo = new PackHeader();
            packInfo.type = (fp_pack_type_t)header.pack_type;
            packInfo.size = header.pack_size;
            packInfo.productPlatform = header.pack_product_platform;
            packInfo.releaseNumber = header.pack_release_number;
            packInfo.revision = header.pack_revision_number;
            packInfo.subRevision = header.pack_sub_revision_num;

            uint byteAlignedAddress;
            // Every info block is read at this same address, the result of
            // GetByteAlignedAddress(0, 16, 4), whatever the pack type.
            byteAlignedAddress = FPBase.GetByteAlignedAddress(0, 16, 4);

            switch (header.pack_type)
            {
                case (uint)fp_pack_type_t.LANGUAGE_PACK:
                    {
                        fp_language_pack_info_t lanInfo = new fp_language_pack_info_t();
                        lanInfo.GetDatafromRaw(data, byteAlignedAddress);
                        // Info blocks are reversed for PRITATRO order, as the header is in
                        // HeaderByteReverse.
                        if (byteOrder == ByteOrder.PRITATRO)
                        {
                            FPLanguagePack.InfoByteReverse(lanInfo);
                        }

                        packInfo.imageName = FPLanguagePack.GetImageName(header, lanInfo);
                        // packid is a type letter followed by a decimal number: language_id 7
                        // gives "L7", font_id 12 gives "F12", and a mandatory pack puts its raw
                        // pack_type after "M". languageFontID is the value ScanInfoForITM uses to
                        // pair root language packs with font packs in subfolders.
                        packInfo.packid = String.Format("L{0:D}", lanInfo.language_id);
                        packInfo.compareID = lanInfo.language_id;
                        packInfo.languageFontID = lanInfo.lang_font_id;
                        break;
                    }
                case (uint)fp_pack_type_t.FONT_PACK:
                    {
                        fp_font_pack_info_t fontInfo = new fp_font_pack_info_t();
                        fontInfo.GetDatafromRaw(data, byteAlignedAddress);
                        if (byteOrder == ByteOrder.PRITATRO)
                        {
                            FPFontPack.InfoByteReverse(fontInfo);
                        }

                        packInfo.imageName = FPFontPack.GetImageName(header, fontInfo);
                        packInfo.packid = String.Format("F{0:D}", fontInfo.font_id);
                        packInfo.compareID = fontInfo.font_id;
                        packInfo.languageFontID = fontInfo.lang_font_id;
                        break;
                    }
                case (uint)fp_pack_type_t.FLASH_IMAGE_LLS_PACK:
                    {
                        fp_lls_pack_info_t llsInfo = new fp_lls_pack_info_t();
                        llsInfo.GetDatafromRaw(data, byteAlignedAddress);
                        if (byteOrder == ByteOrder.PRITATRO)
                        {
                            FPLocalLanguage.InfoByteReverse(llsInfo);
                        }

                        packInfo.imageName = FPLocalLanguage.GetImageName(header, llsInfo);
                        // LLS packs get an empty packid, their based language as compareID and a
                        // languageFontID of 0.
                        packInfo.packid = "";
                        packInfo.compareID = llsInfo.pack_based_language;
                        packInfo.languageFontID = 0;
                        break;
                    }

                // These six types share one handler, and compareID and languageFontID keep
                // whatever value a new PackHeader starts with.
                case (uint)fp_pack_type_t.FPGA_CODE:
                case (uint)fp_pack_type_t.FLASH_BOOT_CODE:
                case (uint)fp_pack_type_t.FLASH_IMAGE_FP_DATA:
                case (uint)fp_pack_type_t.FLASH_IMAGE_FP_CODE:
                case (uint)fp_pack_type_t.RADIO_PAYLOAD:
                case (uint)fp_pack_type_t.BACKUP_MANIFEST:
                    {
                        packInfo.imageName = FPMandatoryPack.GetImageName(header);
                        packInfo.packid = String.Format("M{0:D}", header.pack_type);
                        break;
                    }
            }

            return packInfo;
        }

        /// <summary>
        /// Parses a firmware signature made of key=value parts joined by '^'. Keys match
        /// case-insensitively: v sets version, s sets owner, o sets byte order and m sets model
        /// type. Unknown keys and parts without '=' are ignored. Returns true when at least one
        /// known key was found. Example: "s=abc^v=R1^m=12" yields owner "abc", version "R1", model
        /// 12 and the default INTEL order.
        /// </summary>
        private static bool ParseTitleInfo(string sig, out string owner, out string version, out ByteOrder byteOrder, out uint modelType)
        {
            // The out values are reset first, so a false result, such as for a null or empty
            // signature, still leaves defined defaults.
            owner = "";
            version = "";
            byteOrder = ByteOrder.INTEL;
            modelType = 0;

            if (String.IsNullOrEmpty(sig))
            {
                return false;
            }

            bool bPrased = false;

            string[] parameter = sig.Split('^');
            for (int i = 0; i < parameter.Length; i++)
            {
                string temp = parameter[i];
                int item = temp.IndexOf('=');
                if (item != -1)
                {
                    string leftValue = temp.Substring(0, item);
                    // The value is everything after the first '=', so a value may itself contain
                    // '='.
                    string rightValue = temp.Substring(item + 1);
                    if (String.Compare(leftValue, "v", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        version = rightValue;
                        bPrased = true;
                    }
                    else if (String.Compare(leftValue, "o", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // Convert.ToUInt32 throws on non-numeric or out-of-range text and nothing
                        // here catches it, so a bad o or m value ends with an exception rather
                        // than a false result. Any number other than the two known orders falls
                        // back to INTEL.
                        uint bo = Convert.ToUInt32(rightValue);
                        switch (bo)
                        {
                            case (uint)ByteOrder.PRITATRO: byteOrder = ByteOrder.PRITATRO; break;
                            case (uint)ByteOrder.INTEL: byteOrder = ByteOrder.INTEL; break;
                            default: byteOrder = ByteOrder.INTEL; break;
                        }
                        bPrased = true;
                    }
                    else if (String.Compare(leftValue, "s", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        owner = rightValue;
                        bPrased = true;
                    }
                    else if (String.Compare(leftValue, "m", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        modelType = Convert.ToUInt32(rightValue);
                        bPrased = true;
                    }
                }
            }

            return bPrased;
        }

        /// <summary>
        /// Builds the ReleaseID for a firmware file. The hardware ID must be non-zero and
        /// resolvable through CommUtil.GetHwIDConfig; otherwise, including when the lookup throws,
        /// null is returned. Gemstone-family product types keep the caller's model and byte order,
        /// and every other type takes both from the firmware signature. Null is also returned when
        /// no release ID bytes can be read. If bytes are read but ReleaseID.Init rejects them, a
        /// CCustomException is thrown.
        /// </summary>
        public static ReleaseID CreateReleaseID(Z19File swFile, uint modelType, ByteOrder byteOrder, uint hwID)
        {
            ReleaseID resID = null;

            HwIDRecord hwIDConfig = null;
            try
            {
                // Any exception from the lookup is swallowed and treated the same as an unknown
                // hardware ID.
                hwIDConfig = CommUtil.GetHwIDConfig(hwID);  
            }
	        catch 
	        {
                hwIDConfig = null;  
            }

            if (hwID == 0
                || null == hwIDConfig)
            {
                return resID;
            }

            if (hwIDConfig.ProductType == GemstoneRadioType.Vega
                || hwIDConfig.ProductType == GemstoneRadioType.Gemstone
                || hwIDConfig.ProductType == GemstoneRadioType.GemstoneX)
            {
                // Gemstone-family radios use the given model and byte order, falling back to model
                // 5603 with PRITATRO order only when either one is missing.
                if (modelType == 0 || byteOrder == ByteOrder.NONE)
                {
                    modelType = 5603;
                    byteOrder = ByteOrder.PRITATRO;
                }
            }
            else
            {
                string owner = "";
                string version = "";
                byteOrder = ByteOrder.INTEL;
                modelType = 0;
                // The passed modelType and byteOrder are discarded here. When the signature has no
                // known key or gives model 0, the code settles on INTEL order and model 65065. A
                // signature that sets o but not m therefore still ends on INTEL, because the
                // fallback overwrites the parsed order.
                if (!ParseTitleInfo(swFile.FirmwareRecord.Signature, out owner, out version, out byteOrder, out modelType)
                    || (modelType == 0))
                {
                    byteOrder = ByteOrder.INTEL;
                    modelType = 65065; // For MaRS plus, just hard code now to OCTAL.
                }
            }

            // The resolved modelType and byteOrder go both to the data lookup and to Init, so both
            // see the same values.
            byte[] resID_data = GetReleaseIDImageData(byteOrder, modelType, swFile);
            if (resID_data != null)
            {
                resID = new ReleaseID();
                CommRC ret = CommRC.FAILED;
                if (!resID.Init(byteOrder, modelType, swFile.CPVer, resID_data))
                {
                    throw new CCustomException(CommRC.RELEASE_ID_ERROR_NUMBER.ToString(), "Internal Error is: " + ret.ToString());
                }
            }
            
            return resID;
        }

        /// <summary>
        /// Reads the raw release ID block from the firmware image. Returns null when modelType is
        /// 0, CPVer is empty, the firmware image is null, the byte order is NONE, the model is
        /// unknown, or the release ID type for CPVer and model is Invalid. The block size is
        /// RELEASE_ID_SIZE_WITH_FP for the two BMPWithInformation types and
        /// RELEASE_ID_SIZE_WITHOUT_FP otherwise. Any exception is logged to the communication
        /// logger and becomes null.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static byte[] GetReleaseIDImageData(ByteOrder byteOrder, uint modelType, Z19File swFile)
        {
            try
            {
                if (modelType == 0
                    || String.IsNullOrEmpty(swFile.CPVer)
                    || null == swFile.FirmwareRecord.Image
                    || byteOrder == ByteOrder.NONE)
                {
                    return null;
                }
                //for Gemstone radio
                if (CommUtil.IsGemstonePlatform(BELVEVEX.Tetra.PackManager.ModelHandlerFactorySingleton.GetInstance().GetModel((int)modelType)))
                {
                    uint resIDSize = 0;
                    byte[] data_resID = null;

                    IModel model = BELVEVEX.Tetra.PackManager.ModelHandlerFactorySingleton.GetInstance().GetModel((int)modelType);
                    if (null == model)
                    {
                        return null;
                    }

                    ReleaseIDType resIDType = CommUtil.GetReleaseIDType(swFile.CPVer, model.UniqueModelNumber);
                    if (resIDType == ReleaseIDType.Invalid)
                    {
                        return null;
                    }
                    if ((resIDType == ReleaseIDType.BMPWithInformation) || (resIDType == ReleaseIDType.VEGA_BMPWithInformation))
                    {
                        resIDSize = CommConstants.RELEASE_ID_SIZE_WITH_FP;
                    }
                    else
                    {
                        resIDSize = CommConstants.RELEASE_ID_SIZE_WITHOUT_FP;
                    }

                    //The RelID address we got is the offset address to KernelHeader, SO we need to add the KernelHeader length
                    uint resIDOffset = CommUtil.GetReleaseIDPointer(swFile.CPVer, model.UniqueModelNumber) + CommConstants.GEMSTONE_KERNEL_HEADER;

                    if (byteOrder == ByteOrder.INTEL)
                    {
                        // Only INTEL order reverses the offset's bytes; PRITATRO order uses the
                        // sum as it stands.
                        ByteOrderOp.ReverseBytesRaw(ref resIDOffset);
                    }

                    // A read that succeeds but returns fewer bytes than resIDSize counts as a
                    // failure and gives null.
                    if (swFile.FirmwareRecord.Image.GetData(resIDOffset, resIDSize, out data_resID)
                        && data_resID.Length == resIDSize)
                    {
                        return data_resID;
                    }
                    return null;
                }

                // for other radios……
                // get information of radio
                IModel model2 = BELVEVEX.Tetra.PackManager.ModelHandlerFactorySingleton.GetInstance().GetModel((int)modelType);
                if (null == model2)
                {
                    return null;
                }

                ReleaseIDType resIDType2 = CommUtil.GetReleaseIDType(swFile.CPVer, model2.UniqueModelNumber);
                if (resIDType2 == ReleaseIDType.Invalid)
                {
                    return null;
                }

                // Three pointer locations are tried in order: the model's own release ID pointer,
                // then the two fixed addresses. Each location holds a 4-byte pointer to the block,
                // unlike the Gemstone path, where the computed offset is the block's address
                // itself.
                uint[] resIDOffset2 = new uint[3];
                resIDOffset2[0] = CommUtil.GetReleaseIDPointer(swFile.CPVer, model2.UniqueModelNumber);

                // NMM: 0xC050040
                resIDOffset2[1] = RELESE_ID_POINTER_NGCH_NMM;
                // VNM: 0xC120040
                resIDOffset2[2] = RELESE_ID_POINTER_NGCH_VNM;

                byte[] data_resID2 = null;
                foreach (uint offset in resIDOffset2)
                {
                    // Exceptions from one candidate are swallowed, so the next candidate is still
                    // tried.
                    try
                    {
                        //Get page offset of ReleaseID
                        byte[] tmp_data_ptr = null;
                        // A location that cannot be read, or that yields anything other than 4
                        // bytes, is skipped in favour of the next candidate.
                        if (!swFile.FirmwareRecord.Image.GetData(offset, (uint)4, out tmp_data_ptr))
                        {
                            continue;
                        }
                        if (tmp_data_ptr.Length != 4)
                        {
                            continue;
                        }
                        // BitConverter decodes the 4 bytes in the host's byte order, and the INTEL
                        // case then reverses them before they are used as an image address.
                        uint resIDOffsetTmp = BitConverter.ToUInt32(tmp_data_ptr, 0);
                        if (byteOrder == ByteOrder.INTEL)
                        {
                            ByteOrderOp.ReverseBytesRaw(ref resIDOffsetTmp);
                        }

                        //Get bytes of ReleaseID
                        uint resIDSize = 0;
                        if ((resIDType2 == ReleaseIDType.BMPWithInformation) || (resIDType2 == ReleaseIDType.VEGA_BMPWithInformation))
                        {
                            resIDSize = CommConstants.RELEASE_ID_SIZE_WITH_FP;
                        }
                        else
                        {
                            resIDSize = CommConstants.RELEASE_ID_SIZE_WITHOUT_FP;
                        }

                        // The first candidate whose pointer leads to a full-size block wins, and
                        // the remaining candidates are not tried.
                        if (swFile.FirmwareRecord.Image.GetData(resIDOffsetTmp, resIDSize, out data_resID2)
                            && data_resID2.Length == resIDSize)
                        {
                            return data_resID2;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // When no candidate succeeds, this returns whatever the last GetData call left in
                // data_resID2, which may be null.
                return data_resID2;
            }
            catch (CCustomException ex)
            {
                // A CCustomException is logged with its own error ID and anything else as a
                // generic error; both return null.
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(ex, ex.ErrorID);
                return null;
            }
            catch (Exception ex2)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(ex2, "Generic Error");
                return null;
            }
        }

        /// <summary>
        /// Looks up the pack named imageName in allPacks and asks it, through GetDependence, how
        /// each pack in allPacks is affected when it is selected (selected true) or deselected.
        /// Returns false with arrAffectedPacks null for an empty name or a name not in allPacks.
        /// Otherwise returns true with a list, possibly empty, of the Clone results of affected
        /// packs. Their select and enable flags are set on those Clone results, which are what the
        /// list holds.
        /// </summary>
        public static bool CheckDependences(string imageName, bool selected, out List<PackHeader> arrAffectedPacks, List<PackHeader> allPacks)
        {
            bool bRet = true;
            arrAffectedPacks = null;

            if (String.IsNullOrEmpty(imageName))
            {
                return false;
            }

            PackHeader pInfoTemp = null;
            PackHeader pInfoParent = null;

            pInfoParent = FindInfo(imageName, allPacks);
            if (null == pInfoParent)
            {
                bRet = false;
            }

            if (bRet)
            {
                arrAffectedPacks = new List<PackHeader>();
                // The named pack itself is also passed to GetDependence, so it appears in the list
                // if its dependence on itself is not NONE.
                for (int j = 0; j < allPacks.Count; j++)
                {
                    // The dependence to check.
                    FP_DEPENDENCE_E dependence = pInfoParent.GetDependence(allPacks[j],
                            selected /* flashPack selection/deselection action */);

                    if (dependence != FP_DEPENDENCE_E.FP_DEPENDENCE_ACTION_NONE)
                    {
                        // Clone the dependent 'flashPack' from the position in the list first.
                        pInfoTemp = (PackHeader)allPacks[j].Clone();
                        // Immediately translate the dependence to FlaskPack actions	
                        // select/deselect and enable/disable
                        TranslateDependenceAction(dependence,
                        pInfoTemp);

                        arrAffectedPacks.Add(pInfoTemp);
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// SELECT_AND_DISABLE sets select true and enable false, and DESELECT_AND_ENABLE sets
        /// select false and enable true. Any other dependence value leaves both flags as they came
        /// from Clone.
        /// </summary>
        private static void TranslateDependenceAction(FP_DEPENDENCE_E dependence, PackHeader pInfo)
        {
            switch (dependence)
            {
                case FP_DEPENDENCE_E.FP_DEPENDENCE_ACTION_SELECT_AND_DISABLE:
                    {
                        // The FlashPack should be selected and disabled.
                        pInfo.select = true;
                        pInfo.enable = false;
                        break;
                    }
                case FP_DEPENDENCE_E.FP_DEPENDENCE_ACTION_DESELECT_AND_ENABLE:
                    {
                        // The FlashPack should be de-selected and enabled.
                        pInfo.select = false;
                        pInfo.enable = true;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Linear search that returns the first pack whose imageName equals the given name under
        /// the InvariantCulture comparison, which is case-sensitive. Returns null for an empty name
        /// or when nothing matches.
        /// </summary>
        private static PackHeader FindInfo(string imageName, List<PackHeader> allPacks)
        {
            if (String.IsNullOrEmpty(imageName))
            {
                return null;
            }

            bool bRet = false;

            PackHeader packHeader = null;

            for (int i = 0; i < allPacks.Count; i++)
            {
                packHeader = allPacks[i];

                if (String.Compare(packHeader.imageName, imageName, StringComparison.InvariantCulture) == 0)
                {
                    bRet = true;
                    break;
                }
            }

            if (bRet)
            {
                return packHeader;
            }

            return null;
        }

        /// <summary>
        /// Expands a selection into the list to program. For each requested pack, in order,
        /// CheckDependences gathers the packs that its selection affects; the first name not found
        /// in allPacks stops the loop and makes the whole result null. Affected packs are
        /// deduplicated by imageName, keeping the first, and Clone results of requested packs not
        /// already present are appended afterwards. Example: selecting A, whose dependence selects
        /// and disables B, gives [B, A]. If A was itself affected, that flagged entry stays
        /// instead. Null inputs give null, and an empty packList gives an empty list.
        /// </summary>
        public static List<PackHeader> ConstructPackList(List<PackHeader> packList, List<PackHeader> allPacks)
        {
            if (packList == null || allPacks == null)
            {
                return null;
            }
            bool bRet = true;
            List<PackHeader> affectedPackList = null;
            List<PackHeader> retrunPackList = new List<PackHeader>();

            // The loop condition stops at the first failed lookup, so later requests are not
            // examined.
            for (int i = 0; (i < packList.Count) && (bRet != false); i++)
            {
                bRet = CheckDependences(packList[i].imageName, true, out affectedPackList, allPacks);

                if (bRet && (affectedPackList != null) && (affectedPackList.Count >= 1))
                {
                    //found dependence packs
                    for (int j = 0; j < affectedPackList.Count; j++)
                    {
                        // index reaches retrunPackList.Count only when no entry shares the name,
                        // and that is the signal to add it.
                        int index = 0;
                        for (index = 0; index < retrunPackList.Count; index++)
                        {
                            if (affectedPackList[j].imageName == retrunPackList[index].imageName)
                            {
                                break;
                            }
                        }
                        if (index >= retrunPackList.Count)
                        {
                            retrunPackList.Add(affectedPackList[j]);
                        }
                    }
                }
            }

            if (bRet)
            {
                for (int i = 0; i < packList.Count; i++)
                {
                    int index = 0;
                    for (index = 0; index < retrunPackList.Count; index++)
                    {
                        if (packList[i].imageName == retrunPackList[index].imageName)
                        {
                            break;
                        }
                    }
                    if (index >= retrunPackList.Count)
                    {
                        retrunPackList.Add((PackHeader)packList[i].Clone());
                    }
                }

                return retrunPackList;
            }

            return null;
        }

        /// <summary>
        /// Checks a selection against the general limits, using the radio's current packs for the
        /// mandatory count. It fails when selected plus mandatory packs exceed
        /// MAX_NUMBER_FLASH_PACKS_WITHOUT_LLP, when any two selected packs conflict through
        /// IsConflict, or when more than MAX_NUMBER_LANGUAGE_PACKS selected packs are language
        /// packs. Example: 30 selections and 6 mandatory radio packs make 36, which exceeds 35 and
        /// fails.
        /// </summary>
        public static bool VerifyLanguagePacks(IRadio radio, List<PackHeader> returnPacks, List<PackHeader> allPacks)
        {
            if (returnPacks == null || allPacks == null)
            {
                return false;
            }

            // radio must implement IProgrammRadio, because the explicit cast below throws
            // otherwise.
            List<PackHeader> radioPacks;
            ((IProgrammRadio)radio).ReadRadioPackHeader(out radioPacks);

            List<PackHeader> mandatoryPacks = new List<PackHeader>();
            foreach (PackHeader item in radioPacks)
            {
                if (item.IsMandatoryPack())
                {
                    mandatoryPacks.Add(item);
                }
            }

            bool bRet = true;
            List<PackHeader> notMandatoryPacks = new List<PackHeader>();

            foreach (PackHeader item in returnPacks)
            {
                // Each selection is replaced by its matching entry in allPacks, so the checks use
                // the scanned type and size rather than the values carried in returnPacks.
                notMandatoryPacks.Add(FindInfo(item.imageName, allPacks));
            }

            int j = 0;
            PackHeader temp = null;
            PackHeader temp2;
            if (notMandatoryPacks.Count + mandatoryPacks.Count > MAX_NUMBER_FLASH_PACKS_WITHOUT_LLP)
            {
                bRet = false;
            }

            if (bRet)
            {
                uint languageFileNumber = 0;
                // Every unordered pair is compared once, item i against each item after it: n
                // selections make n(n-1)/2 calls, 45 for 10. The first conflict ends both loops.
                for (int i = 0; i < notMandatoryPacks.Count; i++)
                {
                    temp = notMandatoryPacks[i];
                    j = i + 1;
                    for (; j < notMandatoryPacks.Count; j++)
                    {
                        temp2 = notMandatoryPacks[j];
                        if (temp.IsConflict(temp2))
                        {
                            bRet = false;
                            break;
                        }
                    }

                    if (!bRet)
                    {
                        break;
                    }

                    if (temp.type == fp_pack_type_t.LANGUAGE_PACK)
                    {
                        // Language packs are counted as the outer loop passes them. A conflict
                        // stops the count early, but the result is already false by then.
                        languageFileNumber = languageFileNumber + 1;
                    }
                }

                if (bRet && languageFileNumber > MAX_NUMBER_LANGUAGE_PACKS)
                {
                    bRet = false;
                }
            }

            return bRet;
        }


        /// <summary>
        /// Runs the same count, conflict and language-count checks as the radio overload, with the
        /// mandatory packs supplied by the caller, and adds a size check: selected and mandatory
        /// pack sizes together must not exceed fpSize. Example: selections of 400 and 300 bytes
        /// plus 500 bytes of mandatory packs total 1200, which fails for an fpSize of 1000 and
        /// passes for 1200.
        /// </summary>
        public static bool VerifyLanguagePacks(List<PackHeader> returnPacks, List<PackHeader> allPacks, List<PackHeader> mandatoryPacks, uint fpSize)
        {
            if (returnPacks == null || allPacks == null || mandatoryPacks == null)
            {
                return false;
            }

            bool bRet = true;

            List<PackHeader> notMandatoryPacks = new List<PackHeader>();
            foreach (PackHeader item in returnPacks)
            {
                notMandatoryPacks.Add(FindInfo(item.imageName, allPacks));
            }

            int j = 0;
            PackHeader temp = null;
            PackHeader temp2;

            if (notMandatoryPacks.Count + mandatoryPacks.Count > MAX_NUMBER_FLASH_PACKS_WITHOUT_LLP)
            {
                bRet = false;
            }

            if (bRet)
            {
                uint languageFileNumber = 0;
                for (int i = 0; i < notMandatoryPacks.Count; i++)
                {
                    temp = notMandatoryPacks[i];
                    j = i + 1;
                    for (; j < notMandatoryPacks.Count; j++)
                    {
                        temp2 = notMandatoryPacks[j];
                        if (temp.IsConflict(temp2))
                        {
                            bRet = false;
                            break;
                        }
                    }

                    if (!bRet)
                    {
                        break;
                    }

                    if (temp.type == fp_pack_type_t.LANGUAGE_PACK)
                    {
                        languageFileNumber = languageFileNumber + 1;
                    }
                }

                if (bRet && languageFileNumber > MAX_NUMBER_LANGUAGE_PACKS)
                {
                    bRet = false;
                }

                if (bRet)
                {
                    // The mandatory packs are appended to this local list only for the size sum,
                    // so the caller's lists are not changed.
                    foreach (PackHeader item in mandatoryPacks)
                    {
                        notMandatoryPacks.Add(item);
                    }

                    //assume that the mandatory pack and all of other part of flash pack together are equal to, but not larger than the fpSize .
                    uint partFPSize = 0;
                    for (int i = 0; i < notMandatoryPacks.Count; i++)
                    {
                        // Sizes are summed as uint with no per-pack header overhead, unlike the
                        // Gemstone/BMP check.
                        partFPSize += notMandatoryPacks[i].size;
                    }

                    if (partFPSize > fpSize)
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }


        /// <summary>
        /// Splits packs by IsMandatoryPack, keeping their order. Both out lists are always new, and
        /// both are empty for null or empty input.
        /// </summary>
        public static void SplitPacksFromFile(List<PackHeader> swPacks, out List<PackHeader> mandatoryPacks, out List<PackHeader> notMandatoryPacks)
        {
            mandatoryPacks = new List<PackHeader>();
            notMandatoryPacks = new List<PackHeader>();

            if (null == swPacks || swPacks.Count == 0)
            {
                return;
            }

            foreach (PackHeader packobj in swPacks)
            {
                if (packobj.IsMandatoryPack())
                {
                    mandatoryPacks.Add(packobj);
                }
                else
                {
                    notMandatoryPacks.Add(packobj);
                }
            }
        }

        /// <summary>
        /// Gemstone/BMP check against the radio. The selection must have no pairwise
        /// IsGemstoneBMPFPConflict conflicts and at most GEMSTONE_MAX_NUMBER_LANGUAGE_PACKS
        /// language packs, where the presence of any LLS pack adds one to the count however many
        /// there are. Example: 14 language packs plus an LLS pack count 15 and pass, while 15 plus
        /// an LLS pack count 16 and fail. The selection is then compared with the radio's
        /// non-mandatory packs, and the check fails if more packs need adding than there are
        /// livearea entries plus packs to delete.
        /// </summary>
        public static bool VerifyGemstoneBMPLanguagePacks(IRadio radio, List<PackHeader> packs, List<PackHeader> allpacks)
        {
            bool bRet = true;

            if (null == packs || null == allpacks)
            {
                return false;
            }

            List<PackHeader> seletedPacks = new List<PackHeader>();

            foreach (PackHeader pheader in packs)
            {
                seletedPacks.Add(FindInfo(pheader.imageName, allpacks));
            }

            int j = 0;
            PackHeader temp = null;
            PackHeader temp2;

            // Serve for improving Gemstone Target download performance.
            uint languageFileNumber = 0;
            bool isContainsLLSPack = false;
            for (int i = 0; i < seletedPacks.Count; i++)
            {
                temp = seletedPacks[i];
                for (j = i + 1; j < seletedPacks.Count; j++)
                {
                    temp2 = seletedPacks[j];
                    if (temp.IsGemstoneBMPFPConflict(temp2))
                    {
                        bRet = false;
                        break;
                    }
                }

                if (!bRet)
                {
                    break;
                }

                if (temp.type == fp_pack_type_t.LANGUAGE_PACK)
                {
                    languageFileNumber = languageFileNumber + 1;
                }
                if (temp.type == fp_pack_type_t.FLASH_IMAGE_LLS_PACK)
                {
                    isContainsLLSPack = true;
                }
            }

            if (isContainsLLSPack)
            {
                languageFileNumber = languageFileNumber + 1;
            }


            if (bRet && languageFileNumber > GEMSTONE_MAX_NUMBER_LANGUAGE_PACKS)
            {
                bRet = false;
            }

            // Serve for improving Gemstone Target download performance.
            if (bRet)
            {
                Dictionary<uint, PackHeader> pheaders = null;
                Dictionary<uint, PackHeader> rNotMandatoryPacks = null;
                Dictionary<uint, PackHeader> rMandatoryPacks = null;

                List<PackHeader> needAddedPacks = null;
                Dictionary<uint, PackHeader> needDeletePacks = null;
                List<PackHeader> noChangedPacks = null;
                List<uint> livearea = null;
                int needDeletePacksCount = 0;
                int livearearCount = 0;
                int totalCurrentPacks = 0;


                ((IProgrammRadio)radio).ReadRadioInfo(out pheaders, out livearea);
                // Radio packs are keyed by a uint, and CheckPacksWithRadio keeps that key on each
                // pack it marks for deletion.
                SplitRadioPacks(pheaders, out rNotMandatoryPacks, out rMandatoryPacks);

                CheckPacksWithRadio(seletedPacks, rNotMandatoryPacks, out needAddedPacks, out needDeletePacks, out noChangedPacks);

                if (livearea != null)
                {
                    livearearCount = livearea.Count;
                }

                if (needDeletePacks != null)
                {
                    needDeletePacksCount = needDeletePacks.Count;
                }

                // Example: with 3 livearea entries and 2 radio packs to delete, at most 5 new
                // packs may be added and 6 fail. When nothing needs adding, the result stays true
                // whatever these counts are.
                totalCurrentPacks = livearearCount + needDeletePacksCount;

                if (needAddedPacks != null && needAddedPacks.Count != 0)
                {
                    if (needAddedPacks.Count > totalCurrentPacks)
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Compares a selection with the radio's non-mandatory packs by imageName. Radio packs that
        /// are selected, and every LLS pack, go to noChangedFP; other radio packs go to
        /// needDeletedFP under their original key. Selected packs with no unchanged radio pack of
        /// the same name go to needAddedFP. All three outputs are new collections. A null or empty
        /// selection marks every non-LLS radio pack for deletion, and an empty radio list marks
        /// every selection for adding.
        /// </summary>
        public static void CheckPacksWithRadio(List<PackHeader> arrNeedVerify, Dictionary<uint, PackHeader> notMandatoryFP,
                       out List<PackHeader> needAddedFP,
                       out Dictionary<uint, PackHeader> needDeletedFP, out List<PackHeader> noChangedFP)
        {
            needAddedFP = new List<PackHeader>();
            noChangedFP = new List<PackHeader>();
            needDeletedFP = new Dictionary<uint, PackHeader>();

            if (null == arrNeedVerify || arrNeedVerify.Count == 0)
            {
                foreach (KeyValuePair<uint, PackHeader> kv in notMandatoryFP)
                {
                    if (kv.Value.type != fp_pack_type_t.FLASH_IMAGE_LLS_PACK)
                    {
                        needDeletedFP.Add(kv.Key, kv.Value);
                    }
                }
                return;
            }

            if (null == notMandatoryFP || notMandatoryFP.Count == 0)
            {
                foreach (PackHeader item in arrNeedVerify)
                {
                    needAddedFP.Add(item);
                }
            }
            else
            {

                List<string> strings = new List<string>();
                foreach (PackHeader item in arrNeedVerify)
                {
                    if (item.imageName != null)
                    {
                        strings.Add(item.imageName);
                    }
                }

                foreach (uint addr in notMandatoryFP.Keys)
                {
                    // String.Equals here is ordinal and case-sensitive. Selections with a null
                    // imageName were left out of strings, so they never keep a radio pack.
                    if (strings.Exists(x => String.Equals(x, notMandatoryFP[addr].imageName)) ||
                        notMandatoryFP[addr].type == fp_pack_type_t.FLASH_IMAGE_LLS_PACK)
                    {
                        // Kept and deleted radio packs are stored as Clone results, while
                        // needAddedFP holds the selection's own objects.
                        noChangedFP.Add((PackHeader)notMandatoryFP[addr].Clone());
                    }
                    else
                    {
                        needDeletedFP.Add(addr, (PackHeader)notMandatoryFP[addr].Clone());
                    }
                }

                foreach (PackHeader packobj in arrNeedVerify)
                {
                    bool added = true;
                    // With no unchanged packs the inner loop would find no match anyway, so this
                    // branch gives the same outcome as the general one.
                    if (noChangedFP.Count == 0)
                    {
                        needAddedFP.Add(packobj);
                    }
                    else
                    {
                        foreach (PackHeader packobj1 in noChangedFP)
                        {
                            // A selection whose name matches a radio LLS pack is not added either,
                            // because LLS packs were put into noChangedFP.
                            if (packobj1.imageName == packobj.imageName)
                            {
                                added = false;
                                break;
                            }
                        }

                        if (added)
                        {
                            needAddedFP.Add(packobj);
                        }
                    }
                }
            }



        }

        /// <summary>
        /// Splits radio packs by IsMandatoryPack and keeps each pack under its original key. Both
        /// outputs are new dictionaries, and both are empty for null or empty input. Duplicate keys
        /// cannot arise, since the source is itself a dictionary.
        /// </summary>
        public static void SplitRadioPacks(Dictionary<uint, PackHeader> radioFP, out Dictionary<uint, PackHeader> notMandatoryFP, out Dictionary<uint, PackHeader> MandatoryFP)
        {
            notMandatoryFP = new Dictionary<uint, PackHeader>();
            MandatoryFP = new Dictionary<uint, PackHeader>();

            try
            {
                if ((null == radioFP) || (radioFP.Values.Count == 0))
                {
                    return;
                }

                foreach (KeyValuePair<uint, PackHeader> kv in radioFP)
                {
                    if (kv.Value.IsMandatoryPack())
                    {
                        MandatoryFP.Add(kv.Key, kv.Value);
                    }
                    else
                    {
                        notMandatoryFP.Add(kv.Key, kv.Value);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// To verify Gemstone or BMP or MaRS radio pack name is conflict? Or Pack Size is over limit.
        /// </summary>
        /// <param name="packs">seleted to be pack</param>
        /// <param name="allPacks">parse from file or radio</param>
        /// <returns>true,seleted pack name is not conflit and Pack Size is not over limit; false,others</returns>
        public static bool VerifyGemstoneBMPLanguagePacks(List<PackHeader> packs, List<PackHeader> allPacks, List<PackHeader> mandatoryPacks, uint flashPackMemorySize)
        {
            // Uses the same conflict and language-count rules as the radio overload, including the
            // one extra count for any LLS pack. Here the pack limit is FLASHPACK_SLOTS_NUMBER for
            // selected plus mandatory packs, and the size limit counts each pack as its size plus
            // FLASHPACK_IMAGE_HEADER_SIZE. Example: 10 packs of 1000 bytes need 10 × 1032 = 10320
            // bytes, so flashPackMemorySize must be at least that.
            bool bRet = true;

            if (packs == null || allPacks == null)
            {
                return false;
            }

            List<PackHeader> notMandatoryPacks = new List<PackHeader>();

            foreach (PackHeader item in packs)
            {
                notMandatoryPacks.Add(FindInfo(item.imageName, allPacks));
            }

            int j = 0;
            PackHeader temp = null;
            PackHeader temp2;

            // Serve for improving Gemstone Target download performance.
            uint languageFileNumber = 0;
            bool isContainsLLSPack = false;
            if (bRet)
            {
                for (int i = 0; i < notMandatoryPacks.Count; i++)
                {
                    temp = notMandatoryPacks[i];
                    for (j = i + 1; j < notMandatoryPacks.Count; j++)
                    {
                        temp2 = notMandatoryPacks[j];
                        if (temp.IsGemstoneBMPFPConflict(temp2))
                        {
                            bRet = false;
                            break;
                        }
                    }

                    if (!bRet)
                    {
                        break;
                    }

                    if (temp.type == fp_pack_type_t.LANGUAGE_PACK)
                    {
                        languageFileNumber = languageFileNumber + 1;
                    }

                    if (temp.type == fp_pack_type_t.FLASH_IMAGE_LLS_PACK)
                    {
                        isContainsLLSPack = true;
                    }
                }
            }

            if (isContainsLLSPack)
            {
                languageFileNumber = languageFileNumber + 1;
            }

            if (bRet && (languageFileNumber > GEMSTONE_MAX_NUMBER_LANGUAGE_PACKS))
            {
                bRet = false;
            }

            if (bRet)
            {
                int totalPacksCount = 0;

                totalPacksCount = notMandatoryPacks.Count + mandatoryPacks.Count;
                if (totalPacksCount <= FLASHPACK_SLOTS_NUMBER)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }

                if (bRet)
                {
                    uint partFPSize = 0;

                    if (null != notMandatoryPacks && notMandatoryPacks.Count != 0)
                    {
                        foreach (PackHeader item in notMandatoryPacks)
                        {
                            // The 32-byte overhead is added for every pack, mandatory ones
                            // included.
                            partFPSize += (item.size + FLASHPACK_IMAGE_HEADER_SIZE);
                        }
                    }

                    if (null != mandatoryPacks && mandatoryPacks.Count != 0)
                    {
                        foreach (PackHeader item in mandatoryPacks)
                        {
                            partFPSize += (item.size + FLASHPACK_IMAGE_HEADER_SIZE);
                        }
                    }

                    if (partFPSize > flashPackMemorySize)
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }
    }
}
