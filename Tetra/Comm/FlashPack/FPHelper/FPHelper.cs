using System;
using System.Collections.Generic;
using System.IO;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using Tetra.Comm.FlashPack.FPCommonUtil;

namespace Tetra.Comm.FlashPack.FPHelper
{
    /// <summary>
    /// FPHelper is TetraClientCps dll, uses for read/write/update FP.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public static class FPHelper
    {

        /// <summary>
        /// whether radio model supports FP
        /// </summary>
        /// <param name="modelNumber"></param>
        /// <param name="cpVersion"></param>
        /// <returns></returns>
        public static bool IsRadioSupportFP(string modelNumber, string cpVersion)
        {
            return CommUtil.CheckFPExisting(modelNumber, cpVersion);
        }

        /// <summary>
        /// whether frodo model supports FP
        /// </summary>
        /// <param name="radio"></param>
        /// <returns></returns>
        public static bool IsFrodoSupportFP(IRadio radio)
        {
            if (null == radio || null == radio.ModelInfo)
            {
                return false;
            }
            // Both sides are lower-cased and also compared ignoring case, so any casing of the
            // product line matches; a null ProductLine throws here rather than returning false.
            if (String.Compare(radio.ModelInfo.ProductLine.ToLowerInvariant(), ProductName.Frodo.ToString().ToLowerInvariant(), StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                if (IsRadioSupportFP(radio.CommonModelNumber, radio.CPVersion))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// get pack headers from fw file
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="packs"></param>
        /// <param name="swVer"></param>
        /// <param name="byteOrder"></param>
        /// <param name="modelType"></param>
        /// <param name="hwID"></param>
        /// <param name="hwConfigStr"></param>
        public static void ReadFlashPacksFromFile(string filePath, out List<PackHeader> packs, string swVer,
            ByteOrder byteOrder, uint modelType, uint hwID, string hwConfigStr)
        {
            packs = new List<PackHeader>();
            ReleaseID releaseId = null;
            Z19File z19File = LoadSoftwareFile(filePath, swVer);
            if (z19File == null) return;
            releaseId = FPOperation.CreateReleaseID(z19File, modelType, byteOrder, hwID);
            if (releaseId == null) return;
            FPOperation.ScanInfo(z19File, out packs, releaseId, hwConfigStr);
            // Every pack read from the file starts unselected, so the caller chooses packs
            // explicitly.
            for (int i = packs.Count - 1; i >= 0; i--)
            {
                packs[i].select = false;//default no pack is selected.
            }
        }

        /// <summary>
        /// get sw pathname from com firmware file by swVer
        /// </summary>
        /// <param name="swVer"></param>
        /// <returns></returns>
        public static string GetSwPathViaSwName(string swVer)
        {
            string swfn = string.Empty;
            string fwDir = CommConstants.CommFirmwareDir;
            // The path is built by plain concatenation, so the directory needs a trailing
            // backslash before the file name is appended.
            if (!fwDir.EndsWith("\\", StringComparison.InvariantCulture))
            {
                fwDir += "\\";
            }
            // Dots are removed so the version matches the file naming, for example "1.2.3" looks
            // for "123.z19" in the firmware directory.
            swVer = string.Concat(swVer.Split('.'));
            string fullPath = fwDir + swVer + ".z19";
            if (File.Exists(fullPath))
            {
                swfn = fullPath;
            }
            else if (swVer.Length >= 6)
            {
                //Optional SW must begin with a zero (0) followed by five (5) alphabetic variables 
                //and one (1) or more numeric variables (9999) and ends with the variable .z19 
                //and [X.X.X] ASCII equals software release number. Example: 0XTVQ9999.Z19. 
                //Where "T" and "V" = US Service Shop numbers.
                string swFilter = swVer.Substring(0, 3) + "*" + swVer.Substring(6) + ".z19";
                string[] files = Directory.GetFiles(fwDir, swFilter);
                foreach (string file in files)
                {
                    //find the sw firmware file with the exact length of optional sw.
                    if (Path.GetFileNameWithoutExtension(file).Length == swVer.Length)
                    {
                        swfn = file;
                        break;
                    }
                }
            }
            // Returns an empty string when no file matches; callers pass that on to the file
            // loader as the path.
            return swfn;
        }

        /// <summary>
        /// load and analyzes the file loctaed by file path, get z19 file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="swVer"></param>
        /// <returns></returns>
        public static Z19File LoadSoftwareFile(string filePath, string swVer)
        {
            Z19File z19File = null;
            // Only an empty path triggers the lookup by version; a given path is used as it is
            // even when swVer is also set.
            if (string.IsNullOrEmpty(filePath))
            {
                filePath = GetSwPathViaSwName(swVer);
            }
            z19File = FPTools.LoadSoftwareFile(ref filePath, swVer);
            return z19File;
        }

        /// <summary>
        /// read pack headers from file
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="packs"></param>
        /// <param name="swVer"></param>
        /// <param name="byteOrder"></param>
        /// <param name="modelType"></param>
        /// <param name="hwID"></param>
        /// <param name="hwConfigStr"></param>
        public static void ReadLanguagePacksFromFile(string filePath, out List<PackHeader> packs, string swVer,
            ByteOrder byteOrder, uint modelType, uint hwID, string hwConfigStr)
        {
            packs = new List<PackHeader>();
            ReleaseID releaseId = null;
            Z19File z19File = LoadSoftwareFile(filePath, swVer);
            if (z19File == null) return;
            releaseId = FPOperation.CreateReleaseID(z19File, modelType, byteOrder, hwID);
            if (releaseId == null) return;
            FPOperation.ScanInfo(z19File, out packs, releaseId, hwConfigStr);
            for (int i = packs.Count - 1; i >= 0; i--)
            {
                packs[i].select = false;
            }
        }

        /// <summary>
        /// Whether the pack is mandatory.
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public static bool IsMandatoryPack(PackHeader pack)
        {
            // Packs of these three types count as optional; every other type, including unknown
            // ones, is treated as mandatory.
            if (pack.type == fp_pack_type_t.FPPackAppFPDRV || pack.type == fp_pack_type_t.FPPackAppFPMNGR ||
                pack.type == fp_pack_type_t.FPPackLanguage)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Merge the pack headers read from radio and file
        /// </summary>
        /// <param name="radioPack">Pack header read from radio.</param>
        /// <param name="filePack">Pack header read from file.</param>
        /// <param name="returnPack">the merged result.</param>
        public static void MergePackHeaders(List<PackHeader> radioPack, List<PackHeader> filePack, out List<PackHeader> returnPack)
        {
            returnPack = new List<PackHeader>();
            if (radioPack == null || filePack == null)
            {
                return;
            }
            // Mandatory packs are dropped from the file list only when the radio already reports
            // packs, so a radio with no packs gets the file's full list.
            if (radioPack.Count > 0)
            {
                for (int i = filePack.Count - 1; i >= 0; i--)
                {
                    if (IsMandatoryPack(filePack[i]))
                    {
                        // This removes items from the caller's filePack list in place, so the
                        // caller sees the shortened list after the merge.
                        filePack.RemoveAt(i);
                    }
                }
            }
            // Any file pack whose image name matches a radio pack is dropped, so the radio's copy
            // takes precedence in the result.
            for (int i = 0; i < radioPack.Count; i++)
            {
                for (int j = filePack.Count - 1; j >= 0; j--)
                {
                    if (string.Equals(radioPack[i].imageName, filePack[j].imageName))
                    {
                        filePack.RemoveAt(j);
                    }
                }
            }
            // The result holds clones, with radio packs first and the remaining file packs after,
            // so later changes to it do not touch the input headers.
            foreach (PackHeader ph in radioPack)
            {
                returnPack.Add((PackHeader)ph.Clone());
            }
            foreach (PackHeader ph in filePack)
            {
                returnPack.Add((PackHeader)ph.Clone());
            }
        }

        /// <summary>
        /// Merge the pack headers for delete.
        /// </summary>
        /// <param name="newPacks"></param>
        /// <param name="curPacks"></param>
        /// <param name="delPacks"></param>
        public static void MergepackHeadersForDelete(List<PackHeader> newPacks, List<PackHeader> curPacks, out List<PackHeader> delPacks)
        {
            delPacks = new List<PackHeader>();
            bool foundFlag;
            foreach (PackHeader curPack in curPacks)
            {
                // Only selected, non-language packs are candidates; language packs are never
                // listed for deletion here.
                if (curPack.select && curPack.type != fp_pack_type_t.FPPackLanguage)
                {
                    foundFlag = true;
                    foreach (PackHeader newPack in newPacks)
                    {
                        //already exist...
                        if (string.Equals(curPack.imageName, newPack.imageName))
                        {
                            foundFlag = false;
                            break;
                        }
                    }
                    // The flag is true when no new pack has the same image name, and only then is
                    // the current pack queued for deletion.
                    if (foundFlag)//not found.
                    {
                        delPacks.Add(curPack.Clone() as PackHeader);
                    }
                }
            }
        }

        /// <summary>
        /// Construct the pack list according to the pack of source pack.
        /// </summary>
        /// <param name="packs"></param>
        /// <param name="allpacks"></param>
        /// <returns></returns>
        public static List<PackHeader> ConstructPackList(List<PackHeader> packs, List<PackHeader> allpacks)
        {
            return FPOperation.ConstructPackList(packs, allpacks);
        }

        /// <summary>
        /// check whether packs can be written into radio.
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="packs"></param>
        /// <param name="allPacks">all packs in current file!</param>
        /// <param name="toFwFilePathName"></param>
        /// <param name="swVer"></param>
        /// <param name="byteOrder"></param>
        /// <param name="modelType"></param>
        /// <param name="hwID"></param>
        /// <returns></returns>
        public static bool CanWriteLanguagePacks(IRadio radio, List<PackHeader> packs, List<PackHeader> allPacks, string toFwFilePathName,
            string swVer, ByteOrder byteOrder, uint modelType, uint hwID)
        {
            bool ret = false;
            // With no target firmware file, the check uses the packs already on the radio instead
            // of a file's layout.
            if (String.IsNullOrEmpty(toFwFilePathName))
            {
                ret = FPOperation.VerifyLanguagePacks(radio, packs, allPacks);
            }
            else
            {
                ReleaseID rid = null;
                Z19File z19File = LoadSoftwareFile(toFwFilePathName, swVer);
                // A file that fails to load or yields no release ID means the packs cannot be
                // written, so false is returned.
                if (z19File == null) return false;
                rid = FPOperation.CreateReleaseID(z19File, modelType, byteOrder, hwID);
                if (rid == null) return false;
                List<PackHeader> tmpPacks, originalFilePacks, languagePacks;
                // The headers are read with the radio's byte order and hardware ID rather than the
                // byteOrder and hwID parameters, while the release ID above uses the parameters.
                ReadFlashPacksFromFile(toFwFilePathName, out tmpPacks, swVer, radio.ByteOrder, modelType, radio.HwID,
                    radio.HwConfigString);
                FPOperation.SplitPacksFromFile(tmpPacks, out originalFilePacks, out languagePacks);
                // The available space is the span between the flash pack start and end addresses
                // of the target release, for example end 0x500000 minus start 0x100000 gives
                // 0x400000 bytes.
                ret = FPOperation.VerifyLanguagePacks(packs, allPacks, originalFilePacks, rid.FPInfo.pFPEndAdd - rid.FPInfo.pFPStartAdd);
            }
            return ret;
        }


        /// <summary>
        ///  check whether packs can be written into radio.
        /// </summary>
        /// <param name="radio"></param>
        /// <param name="packs"></param>
        /// <param name="allPacks">all packs in current file!</param>
        /// <param name="toFwFilePathName"></param>
        /// <param name="swVer"></param>
        /// <returns></returns>
        public static bool CanWriteGemstoneBMPFP(IRadio radio, List<PackHeader> packs, List<PackHeader> allPacks, string toFwFilePathName,
            string swVer)
        {
            // Starts true, unlike the language pack check; every path below assigns or returns a
            // result anyway.
            bool ret = true;
            if (String.IsNullOrEmpty(toFwFilePathName))
            {
                ret = FPOperation.VerifyGemstoneBMPLanguagePacks(radio, packs, allPacks);
            }
            else
            {
                ReleaseID rid = null;
                uint modelType = 0;
                Z19File z19File = LoadSoftwareFile(toFwFilePathName, swVer);
                if (z19File == null) return false;
                // A model type the radio cannot supply falls back to 0 instead of aborting the
                // check.
                try
                {
                    modelType = radio.ModelType;
                }
                catch
                {
                    modelType = 0;
                }
                rid = FPOperation.CreateReleaseID(z19File, modelType, radio.ByteOrder, radio.HwID);
                if (rid == null) return false;
                List<PackHeader> tmpPacks, originalFilePacks, languagePacks;
                ReadFlashPacksFromFile(toFwFilePathName, out tmpPacks, swVer, radio.ByteOrder, modelType, radio.HwID,
                    radio.HwConfigString);
                FPOperation.SplitPacksFromFile(tmpPacks, out originalFilePacks, out languagePacks);
                // Only the file's non-language packs take part in the space check against the
                // flash pack region size.
                ret = FPOperation.VerifyGemstoneBMPLanguagePacks(packs, allPacks, originalFilePacks, rid.FPInfo.pFPEndAdd - rid.FPInfo.pFPStartAdd);
            }
            return ret;
        }
    }
}
