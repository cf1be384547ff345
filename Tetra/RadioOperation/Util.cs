#region CodeAnalysis

#pragma warning disable 1591 // XML doco comment
#pragma warning disable 1572 // XML param comment
#pragma warning disable 1570 // XML param comment
#pragma warning disable 1734 // XML param comment
#pragma warning disable 1573 // XML param comment

#endregion

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Pritatro.CommonTool.GUI.Controls;
using Pritatro.Common.LogUtility;

using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.MigrationHandler;
using Tetra.UserOptions;
using BELVEVEX.ResourceManager;
using BELVEVEX.Base;


using BELVEVEX.CPService.Interface;
using BELVEVEX.CPService;
using BELVEVEX.DL.Interface;
using BELVEVEX.DL;
using ErrorID = Tetra.Comm.Interfaces.CommConstants.COMMError.ErrorID;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Rename the Util, because the "decendant" of this class in workbench project already named Util, in order to avoid
    /// any confused
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public static class Util
    {

        public static string FormatAddress(UInt32 address)
        {
            // Always eight upper-case hex digits, so 0x1A becomes "0x0000001A".
            return String.Format("0x{0:X8}", address);
        }

        public static void UnpackLabData(IDLDocument doc, byte[] data)
        {
            using (ICPServices cpServices = CPServiceFactory.CreateCPServices(doc.RadioInfor.Version, doc.RadioInfor.Model))
            {
                cpServices.UnpackData(data, doc, false);
            }
        }

        public static void GetAddrInfo(
            string cpuID, 
            bool try2GetModelByHwID,
            out List<KeyValuePair<string, string>> cpAddr, 
            out List<KeyValuePair<string, string>> swAddr,
            out List<KeyValuePair<string, string>> entireAddr)
        {
            cpAddr = new List<KeyValuePair<string, string>>();
            swAddr = new List<KeyValuePair<string, string>>();
            entireAddr = new List<KeyValuePair<string, string>>();

            using (SmartRadioAllocator sRadio = new SmartRadioAllocator(cpuID, -1))
            {
                entireAddr = GetAddress(sRadio.Radio, try2GetModelByHwID, CommConstants.MEM_REGION_ENTIRE);
                cpAddr = GetAddress(sRadio.Radio, try2GetModelByHwID, CommConstants.MEM_REGION_CODEPLUG);
                swAddr = GetAddress(sRadio.Radio, try2GetModelByHwID, CommConstants.MEM_REGION_SOFTWARE);
            }
        }

        private static List<KeyValuePair<string, string>> GetAddress(IRadio radio, 
            bool try2GetModelByHwID, 
            string areaName)
        {
            List<KeyValuePair<string, string>> ret = new List<KeyValuePair<string, string>>();

            List<MemMapUnit> addrInfoList = null;
            try
            {
                // This is the normal path. The catch below is a fallback that builds the map from
                // the hardware ID instead of asking the radio.
                RadioUtilFactory.Instance.GetFlashAddress(radio, areaName, out addrInfoList);
            }
            catch (Exception)
            {
                // Without the fallback flag the original exception reaches the caller unchanged.
                if (!try2GetModelByHwID)
                {
                    throw;
                }

                // A hardware ID of zero cannot select a model, so an empty list is returned rather
                // than an error.
                if (radio.HwID == 0)
                {
                    return ret;
                }

                uint flashSize = 0;
                uint bootloader2Size = 0;
                // The boot-loader 2 size read here is needed by the fallback address calculation
                // below, because the static map alone does not fix the layout.
                RadioUtilFactory.Instance.GetEntireFlashInfo(radio, out flashSize, out bootloader2Size);

                // Please not that if two models shares the same HW ID, the first found will be used in the result.
                string modelNumber = InAccurateGetCommonModelNumberByHwID(radio.HwID);
                if (string.IsNullOrEmpty(modelNumber))
                {
                    return ret;
                }

                // A null version means no particular codeplug version is asked for; only the model
                // number selects the record.
                MemMapVersionMapRecord memoryVMap = CommUtil.GetMemMapVersionMapRecord(null, modelNumber);
                if (memoryVMap == null)
                {
                    return ret;
                }

                MemMapRecord memMapRecord = CommUtil.GetMemMapConfig(memoryVMap.MemMapID);
                // This overload computes the ranges from the configured map instead of reading
                // them from the radio.
                RadioUtilFactory.Instance.GetFlashAddress(memMapRecord, bootloader2Size, radio.HwID, areaName, out addrInfoList);
            }

            for (int i = 0; i < addrInfoList.Count; i++)
            {
                // The end address is inclusive, so the range is Address..Address+Size-1. For
                // example, Address 0x1000 and Size 0x200 give "0x00001000" to "0x000011FF".
                KeyValuePair<string, string> addrRange = new KeyValuePair<string, string>(
                    FormatAddress(addrInfoList[i].Address),
                    FormatAddress(addrInfoList[i].Address + addrInfoList[i].Size - 1)
                    );
                ret.Add(addrRange);
            }
            return ret;
        }
        public static string GetFirstMatchCommonModelNumber(uint hwID, string platformId)
        {
            string commonModelNumber = null;
            // Records are scanned in table order, so when several models share a hardware ID the
            // earliest record wins.
            foreach (ModelHwIDMapRecord record in CommConfigManager.Instance.ModelHwIDMapConfigTable.RecordsList)
            {
                foreach (string hwIDString in record.HwIDList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Each entry in the comma list must be a decimal number. A non-numeric entry
                    // throws a FormatException and ends the search.
                    if (Convert.ToUInt32(hwIDString) == hwID)
                    {
                        // With no platform ID the first hardware ID match is taken without
                        // checking the platform.
                        if (string.IsNullOrEmpty(platformId))
                        {
                            commonModelNumber = record.CommonModelNumber;
                            return commonModelNumber;
                        }

                        IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(record.CommonModelNumber);
                        if (model != null && !string.IsNullOrEmpty(model.PlatformIDList))
                        {
                            // Both sides are trimmed, so entries such as " 61" in the platform
                            // list still match.
                            if (Array.FindIndex<string>(
                                model.PlatformIDList.Split(new char[] { ',' }),
                                it => (it.Trim() == platformId.Trim())) >= 0)
                            {
                                commonModelNumber = record.CommonModelNumber;
                                return commonModelNumber;
                            }
                        }
                    }
                }
            }

            // No match gives an empty string, not null. Callers test with IsNullOrEmpty.
            return string.Empty;
        }

        public static string InAccurateGetCommonModelNumberByHwID(uint hwID)
        {
            return GetFirstMatchCommonModelNumber(hwID, null);
        }

        private static MemMapRecord GetMemoryRecord(int modelType, String cpVer)
        {
            // This throws if the model type is unknown, and the next lines throw if no version map
            // exists. IsMemMapSame wraps such failures.
            String commonModelNumber = ModelHandlerFactorySingleton.GetInstance().GetModel(modelType).UniqueModelNumber;
            MemMapVersionMapRecord versionMap = CommUtil.GetMemMapVersionMapRecord(cpVer, commonModelNumber);
            return CommUtil.GetMemMapConfig(versionMap.MemMapID);
        }

        public static Boolean IsMemMapSame(String sectionName, int oldModelType, String oldVersion, int newModelType,
                                           String newVersion)
        {
            try
            {
                MemMapRecord oldMemMapRecord = GetMemoryRecord(oldModelType, oldVersion);
                MemMapRecord newMemMapRecord = GetMemoryRecord(newModelType, newVersion);

                // A section missing from both maps counts as unchanged.
                if (!oldMemMapRecord.MapDefinition.ContainsKey(sectionName) &&
                    !newMemMapRecord.MapDefinition.ContainsKey(sectionName))
                {
                    return true;
                }

                // Present in only one map means the layout differs.
                if (
                    (oldMemMapRecord.MapDefinition.ContainsKey(sectionName) ^
                     newMemMapRecord.MapDefinition.ContainsKey(sectionName))
                    )
                {
                    return false;
                }

                List<MemMapUnit> oldMemSection = oldMemMapRecord.MapDefinition[sectionName];
                List<MemMapUnit> newMemSection = newMemMapRecord.MapDefinition[sectionName];
                if (oldMemSection.Count != newMemSection.Count)
                {
                    return false;
                }

                // Units are compared by position, so the same units in another order count as
                // different.
                for (int i = 0; i < oldMemSection.Count; i++)
                {
                    MemMapUnit oldUnit = oldMemSection[i];
                    MemMapUnit newUnit = newMemSection[i];

                    if (oldUnit.Address != newUnit.Address || oldUnit.Size != newUnit.Size)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (CCustomException)
            {
                // Already-typed errors pass through so their original ID is kept.
                throw;
            }
            catch (Exception ex)
            {
                string ext = String.Format("IsMemMapSame:{0},{1},{2},{3},{4}", sectionName, oldModelType, oldVersion,
                                           newModelType, newVersion);
                // Any other failure is reported as a memory map mismatch, with the inputs in the
                // text to aid the log.
                throw new CCustomException(ROErrorCode.MemoryMap_Not_Match.ToString(), ext, ex);
            }
        }

        public static Boolean NeedUpdateKeys(int oldModelType, String oldVersion, int newModelType, String newVersion)
        {
            // Keys need rewriting whenever the key section's address or size layout differs
            // between the two versions.
            return !(IsMemMapSame(CommConstants.MEM_MAP_KEY_SECTION, oldModelType, oldVersion, newModelType, newVersion));
        }

        static private String GetFlashstrapFileName(
            int modelType, 
            String cpVer,
            IList<HwConfigSection> hwConfigSectionList)
        {
            String commonModelNumber = ModelHandlerFactorySingleton.GetInstance().GetModel(modelType).UniqueModelNumber;
            return CommUtil.GetFlashstrapFileName(cpVer, commonModelNumber, hwConfigSectionList);
        }

        public static Boolean NeedUpdateFlashstrap(
            int oldModelType, 
            String oldVersion, 
            int newModelType,
            String newVersion,
            IList<HwConfigSection> hwConfigSectionList)
        {
            String oldFlash = GetFlashstrapFileName(oldModelType, oldVersion, hwConfigSectionList);
            String newFlash = GetFlashstrapFileName(newModelType, newVersion, hwConfigSectionList);
            // Two null names compare as equal, so no update is reported when neither version has a
            // flashstrap file.
            return String.Compare(oldFlash, newFlash, StringComparison.InvariantCulture) != 0;

        }

        /// <summary>
        /// Get the App Image from cp_root_block
        /// </summary>
        /// <returns>Return the App Image, return string.empty while reading faild.(Possible case is doc == null or The node have been deleted)</returns>
        public static string GetAppImage(IDLDocument doc)
        {
            IField appImage = doc.Root.GetField(@"/cp_all_t/cp_root_block/root_data/application_image");
            if (appImage != null)
            {
                // The value is lower-cased and trimmed, so callers compare it without regard to
                // case.
                return appImage.StrValue.ToLowerInvariant().Trim();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Set the app image of the given doc
        /// </summary>
        public static void SetAppImage(IDLDocument doc, string appImage)
        {
            IField field = doc.Root.GetField(@"/cp_all_t/cp_root_block/root_data/application_image");
            if (field != null)
            {
                field.SetFieldValue(appImage);
            }
        }

        public static void ForceWriteLanguage(IRadio radio, string appImage, ProgressChangedEventHandler progHandler, out string warning)
        {
            warning = null;

            // Nothing is written unless the option is on and at least one language is selected.
            if (!LanguagesOptions.ForceToProgSelectLan || LanguagesOptions.DefaultSelLanList.Count == 0)
            {
                return;
            }

            // Do nothing for legacy radio
            if (!RadioUtilFactory.Instance.IsRadioSupportFP(radio))
            {
                return;
            }

            string fwFileName = GetFwFilePathName(appImage);

            if (string.IsNullOrEmpty(fwFileName))
            {
                warning = ResourceServiceSingleton.LanguageResource()
                    .GetString("__RadioOperation_WarnMsg_ForceWriteLanguage_NoSWFile");
                return;
            }

            List<PackHeader> headers;
            PackHeader p;
            // The radio's current packs and headers are read first. The byte order test below
            // depends on this read having set it.
            RadioUtilFactory.Instance.ReadLanPacksInfo(radio, out headers, out p);
            // Should not occur.
            if (radio.ByteOrder == ByteOrder.Undefined)
            {
                throw new CCustomException(((CommRC)CommConstants.COMMError.ErrorID.ByteOrderIncorrect).ToString());
            }
            uint mdl_type = 0;
            try
            {
                // A radio that cannot report its model type is treated as type 0 instead of
                // aborting the write.
                mdl_type = radio.ModelType;
            }
            catch (Exception)
            {
                mdl_type = 0;
            }

            //Get latest selected language
            List<string> lanList = LanguagesOptions.DefaultSelLanList;
            // English is added only when an English pack exists, so radios without one are not
            // forced to take it.
            if (RadioUtilFactory.Instance.HasEnglishPack(headers) && !lanList.Contains(CommConstants.RADIO_DEFAULT_LANGUAGE))
            {
                //English is not in language list, add it
                // Ensure the Eng always be checked whenever we have option "Write all languages" checked.
                // We don't do the same thing for operation "Update CP/ SW"; we make sure that if the radio
                // does not have Eng pack installed the GUI, at least until opening the CPDL, forces its 
                // default Eng pack to be installed (if user has the appropriate application installed); in
                // this case, GUI will never let the Radiooperation object see a case when the Eng pack is
                // unselected. GUI cannot do the same for "Write all languages" because the default Eng pack
                // does not necessary be found in a customer folder. That's the reason that we add the 
                // LanguagesOptions.ForceToProgSelectLan logic here.
                lanList.Add(CommConstants.RADIO_DEFAULT_LANGUAGE);
            }

            // These are the pack headers from the firmware file that match the selected languages
            // and this radio's version, model and hardware.
            List<PackHeader> allAvailabelLanPack = RadioUtilFactory.Instance.GetLPInfoFromName(radio.ByteOrder, fwFileName, lanList, radio.RadioVersion, mdl_type, radio.HwID, radio.HwConfigString);

            // If every wanted pack is already present and selected, no write happens.
            if (IsPackExistInRadio(headers, allAvailabelLanPack))
            {
                return;
            }

            try
            {
                RadioUtilFactory.Instance.ValidateLP(radio, new List<PackHeader>(allAvailabelLanPack), p);
            }
            catch (CCustomException ex)
            {
                // Only the pack-count limit becomes a warning. Every other validation error still
                // propagates.
                if (ex.ErrorID == ROErrorCode.Language_Exceed_Limit.ToString())
                {
                    //with current number selected, radio can't hold all packs. So report warning to user to unselect.
                    warning = ResourceServiceSingleton.LanguageResource()
                        .GetString("__RadioOperation_WarnMsg_ForceWriteLanguage_Language_Exceeds_Limit");
                    return;
                }
                else
                {
                    throw;
                }
            }
            catch // Should not use the following overload; the exception may be a wrapped type.
            {     // Leave it as it is because the exception will be thrown to the caller (Service/ BELVEVEX GUI)
                throw;
            }
            // The write is reached only after validation has passed.
            RadioUtilFactory.Instance.WriteRadioLP(radio, allAvailabelLanPack, fwFileName, progHandler);
        }

        /// <summary>
        /// Get model type from software name
        /// especially this is used to determine the model that the software will be migrated to.
        /// LPA software includes platform ID, others don't. So directly return model type for those software.
        /// </summary>
        /// <returns>Return model type, 0 for fail</returns>
        public static int GetModelTypeFromSw(string swName, int orgModelType, string targetCpVer)
        {
            List<int> migratedToModels = new List<int>();

            // Dots are removed before matching, so a name in the form "A61.001.1234" is read as
            // "A610011234". Group 1 then holds the two platform digits, "61".
            swName = swName.Replace(".", "");

            Regex validModelNumber = new Regex(
                        @"[a-zA-Z]{1}(\d{2})\d{3}\d{4}",
                        RegexOptions.IgnoreCase
            );

            Match platformIdMatch = validModelNumber.Match(swName.Trim());

            LogManager.GetLogger("Service_Logger").UserOperation("Getting the model type that will be migrated to.");
            LogManager.GetLogger("Service_Logger").UserOperation(string.Format("Software name: {0}", swName));
            LogManager.GetLogger("Service_Logger").UserOperation(string.Format("Model type: {0}", orgModelType));
            LogManager.GetLogger("Service_Logger").UserOperation(String.Format("Target CP Version: {0}", targetCpVer));

            // A name without that pattern adds no candidates, so the method returns 0.
            if (platformIdMatch.Success && platformIdMatch.Groups.Count >= 2)
            {
                string platfromID = platformIdMatch.Groups[1].ToString();
                string[] migrationModels = MigrationHandlerFactory.CreateHandler().GetMigrationModels(orgModelType.ToString());

                foreach (string model in migrationModels)
                {
                    IModel mdl = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(model));
                    if (mdl == null) //model might be invalid
                    {
                        LogManager.GetLogger("Service_Logger").Debug(string.Format("Can't get platform ID for the model '{0}', because it's invalid.", model));
                        continue;
                    }

                    string[] plstfmId = mdl.PlatformIDList.Split(new char[] { ',' });
                    // The Frodo models accept software for the shared platform number, but only
                    // when the software carries exactly that platform.
                    if (FRODO_MODEL_NUMBER_TABLE.Contains(model) && platfromID.Equals(STRYKER_PLATFORM_NUMBER))
                    {
                        plstfmId = new string[] { STRYKER_PLATFORM_NUMBER };
                    }

                    if (Array.FindIndex<string>(
                        plstfmId,
                        x => (x.Trim() == platfromID)) >= 0)
                    {
                        // A candidate counts only if it also supports the target codeplug version.
                        if (ModelHandlerFactorySingleton.GetInstance().IsSupportedVersion(mdl.ModelType.ToString(), targetCpVer))
                        {
                            migratedToModels.Add(Convert.ToInt32(model));
                        }
                    }
                }
            }

            if (migratedToModels.Count == 0)
            {
                return 0;
            }
                
            // Several candidates are ambiguous. Keeping the original model resolves this;
            // otherwise the result is 0.
            if (migratedToModels.Count > 1)
            {
                if (migratedToModels.FindIndex(x => x == orgModelType) >= 0)
                {
                    return orgModelType;
                }
                else
                {
                    return 0;
                }
            }
            return migratedToModels[0];
        }
        #region private method

        private static string GetFwFilePathName(string appImage)
        {
            // The firmware file name is the image name with its dots removed plus ".z19". The
            // method returns null when the file is absent.
            string fwFilePath = Path.Combine(CommConstants.CommFirmwareDir, appImage.Replace(".", "") + ".z19");
            return File.Exists(fwFilePath) ? fwFilePath : null;
        }

        /// <summary>
        /// Check whether all selected package have been in the radio.
        /// </summary>
        private static bool IsPackExistInRadio(List<PackHeader> radioPackHeaderList, List<PackHeader> selectedPackHeaderList)
        {
            foreach (PackHeader packHeader in selectedPackHeaderList)
            {
                // Packs are matched by pack ID alone. A matching pack also needs its select flag
                // set to count as present.
                int pos = radioPackHeaderList.FindIndex(x => x.packid == packHeader.packid);
                if (pos < 0)
                {
                    LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME).Error("IsPackExistInRadio:can't come to here.If come to here, something must wrong.");
                    return false;
                }
                if (!radioPackHeaderList[pos].select)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region RadioProgramming - Gemstone + Frodo

        /// <summary>
        /// Use this method to see if the GetPlatformInfo model_number command is supported or not. Note that this command must be supported on Gemstone radios, but set to optional for Frodo.
        /// </summary>
        internal static bool IsGemstoneRadioSupportGetPlatformInfo(IRadio radio)
        {
            if (!CommUtil.IsGemstonePlatform(radio))
            {
                return false;
            }

            // GetPlatformInfo is optional for MPX radios; (it's officially tested on MPX-Gemstone just to be safe)
            IDictionary<string, string> platformInfoTable = radio.GetGemstonePlatformInfo();
            // A null or empty table is taken to mean the command is unsupported.
            if (platformInfoTable == null || platformInfoTable.Count == 0)
            {
                // For some early samples may miss this command, because they've been there for a while.
                return false;
            }

            return true;
        }

        internal static bool IsFrodoAndNeedToProgramBL2Twice(IRadio radio)
        {
            if (!CommUtil.IsFrodoRadio(radio))
            {
                return false;
            }

            // A Frodo radio that lacks platform info needs boot-loader 2 programmed twice.
            return !IsGemstoneRadioSupportGetPlatformInfo(radio);
        }
                
        /// <summary>
        /// Check to see if the BL2 versions are compatible for programming. They are compatible when their respective major numbers are the same.
        /// </summary>
        internal static bool IsBootLoader2VersionMatch(String oldVer, String newVer)
        {
            if (String.IsNullOrEmpty(oldVer))
            {
                return false;
            }

            // The first two dot parts (major and minor) are compared, so "1.2.0" and "1.2.5"
            // match. Fewer than two parts, or a non-numeric part, throws.
            String[] versions = oldVer.Split('.');
            String[] versionsNew = newVer.Split('.');
            return (Int32.Parse(versions[0].Trim()) == Int32.Parse(versionsNew[0].Trim()) &&
                    Int32.Parse(versions[1].Trim()) == Int32.Parse(versionsNew[1].Trim()));
        }

        internal static bool IsDatalightFileSystem(String bl2Ver)
        {
            // A major number of 1 marks the Datalight file system. "0.0.0" from an empty platform
            // info therefore counts as not Datalight.
            return Int32.Parse(bl2Ver.Split('.')[0].Trim()) == 1;
        }

        public static bool IsDatalightFileSystem(Z19File z19File)
        {
            if (!z19File.ContainsBootLoader)
            {
                return false;
            }

            return IsDatalightFileSystem(z19File.BootLoader2Ver);
        }

        /// <summary>
        /// Use this method to check whether the legacy or Gemstone radio uses Datalight (BL2ver < 2.x) file service. If true, OTAP/ OPAP with Datalight software is not allowed.
        /// </summary>
        public static bool IsDatalightFileSystem(IRadio radio)
        {
            if (!CommUtil.IsGemstonePlatform(radio))
            {
                return false;
            }

            String bl2Ver, bl2B, bl3_1, bl3_2, uk_1, uk_2;
            GetPlatformVer(radio, out bl2Ver, out bl2B, out bl3_1, out bl3_2, out uk_1, out uk_2);
            if (String.IsNullOrEmpty(bl2Ver))
            {
                // With no reported version, only a Gemstone radio that is neither Frodo nor legacy
                // is assumed to be Datalight.
                if (CommUtil.IsFrodoRadio(radio) || radio.Profile.RadioType == TetraRadioType.Legacy)
                {
                    return false;
                }

                return true;
            }

            return IsDatalightFileSystem(bl2Ver);
        }

        internal static bool IsBootLoader2HaveMajorChange(String oldVer, String newVer)
        {
            String[] versions = oldVer.Split('.');
            String[] versionsNew = newVer.Split('.');
            // Only the major number is compared here, unlike IsBootLoader2VersionMatch.
            return  (Int32.Parse(versions[0].Trim()) != Int32.Parse(versionsNew[0].Trim()));
        }

        public static string GetBootLoader2Ver(IRadio radio)
        {
            String bl2Ver, bl2B, bl3_1, bl3_2, uk_1, uk_2;
            GetPlatformVer(radio, out bl2Ver, out bl2B, out bl3_1, out bl3_2, out uk_1, out uk_2);
            return bl2Ver;
        }

        /// <summary>
        /// for legacy mms, GetPlatformVer not implemented
        /// </summary>
        public static void GetPlatformVer(
            IRadio radio,
            out string bl2Ver, out string bl2BVer,
            out string bl3_1Ver, out string bl3_2Ver,
            out string uk_1Ver, out string uk_2Ver)
        {
            if (CommUtil.IsGemstonePlatform(radio))
            {
                //REMARK: platfrom_info may return empty; e.g. when running boot-2 with programming code.
                //        System software shoud always return the info
                IDictionary<string, string> bootLoaderInfo = radio.GetGemstonePlatformInfo();
                // An empty reply occurs when boot 2 is running the programming code. In that case
                // the method reports "0.0.0" and leaves the other versions empty.
                if (bootLoaderInfo.Count == 0)
                {
                    // Failed to decipher the GetPlatformInfo result to extract boot loader part information. Let's assume the BL2 is below 2.0.
                    bl2Ver = "0.0.0";
                    bl3_1Ver = bl3_2Ver = uk_1Ver = uk_2Ver = bl2BVer = string.Empty;
                    return;
                }

                // These five keys are required; a reply missing any of them throws
                // KeyNotFoundException. BL2B is optional.
                bl2Ver = AdjustBootLoaderVersion(bootLoaderInfo["BL2"]);
                bl3_1Ver = AdjustBootLoaderVersion(bootLoaderInfo["BL3-1"]);
                bl3_2Ver = AdjustBootLoaderVersion(bootLoaderInfo["BL3-2"]);
                uk_1Ver = AdjustBootLoaderVersion(bootLoaderInfo["UK-1"]);
                uk_2Ver = AdjustBootLoaderVersion(bootLoaderInfo["UK-2"]);
                bl2BVer = bootLoaderInfo.TryGetValue("BL2B", out bl2BVer) ?
                    AdjustBootLoaderVersion(bl2BVer) : string.Empty;
                return;
            }

            // no legacy command to support this
            throw new NotImplementedException("legacy radio not support GetPlatformVer command");
        }

        /// <summary>
        /// Adjust the bootloader from n.m to n.0.m
        /// </summary>
        private static string AdjustBootLoaderVersion(string orgVer)
        {
            string newVer = orgVer;
            if (!string.IsNullOrEmpty(orgVer))
            {
                // Group 3 is the optional third part. Its absence is what marks the short n.m
                // form.
                Match m = Regex.Match(orgVer, @"(\d{1,2})(\.\d{1,2})(\.\d{1,2})?");
                if (String.IsNullOrEmpty(m.Groups[3].Value) && m.Groups[1].Value.Length == 2)
                {
                    // Only a two-digit major with no third part is split. For example "12.3"
                    // becomes "1.2.3", while "2.3" and "1.2.3" are returned unchanged.
                    newVer = String.Format("{0}.{1}{2}", m.Groups[1].Value[0], m.Groups[1].Value[1], m.Groups[2].Value);
                }
            }

            return newVer;
        }

        /// <summary>
        /// STRYKER or HARRIER platform number
        /// </summary>
        private static string STRYKER_PLATFORM_NUMBER = "61";

        /// <summary>
        /// model numbers of Frodo MMS.
        /// </summary>
        static private string[] FRODO_MODEL_NUMBER_TABLE = new String[] { "55006", "55009" };
        #endregion

        #region Forece program SUK to Gemstone

        /// <summary>
        /// Returns the SUK M6R file content that can be used to program the radio.
        /// </summary>
        /// <returns>MemoryImage</returns>
        internal static MemoryImage GetSUKFile()
        {
            // The first metadata entry is taken as the SUK package path.
            string sukFilePath = PackManagerSingleton.Instance.GetMetadata(MetadataType.SUKPackageSrec, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)[0];
            SRecord sukFile = new SRecord();
            sukFile.LoadFromFile(sukFilePath);
            return sukFile.Image;
        }

        internal static void ForceWriteGemstonePlatformFile(IRadio radio, Z19File z19File, ProgressProcessor progress)
        {
            if (progress != null)
            {
                // The handler is removed again in finally, so repeated calls do not stack
                // subscriptions.
                radio.ProgressChanged += progress.ReportSectionProgress;
            }
            try
            {
                //write bl2
                radio.WriteImage(z19File.GetBootLoader2(radio.HwConfigString).Image);

                if (progress != null)
                {
                    progress.MoveToNextSection();
                }

                //write bl2B
                SRecord srBl2B = z19File.GetBootLoader2B(radio.HwConfigString);

                // BL2B might not be in the image, e.g HydrogenLite
                if (srBl2B != null)
                {
                    // BL2B is written only when the image contains it, and it does not advance
                    // progress.
                    radio.WriteImage(srBl2B.Image); //no failure recovery supoorted for BL2B
                }

                //write bl3
                MemoryImage bl3 = z19File.GetBootLoader3(radio.HwConfigString).Image;
                radio.WriteImage(bl3);

                if (progress != null)
                {
                    progress.MoveToNextSection();
                }
                
                //write upstart kernerl
                MemoryImage uk = z19File.GetUpstartKernel(radio.HwConfigString).Image;
                radio.WriteImage(uk);

                if (progress != null)
                {
                    progress.MoveToNextSection();
                }

            }
            finally
            {
                if (progress != null)
                {
                    radio.ProgressChanged -= progress.ReportSectionProgress;
                }
            }
        }

        #endregion

        #region Operations

        internal static void WriteGemstoneBl2(IRadio radio, Z19File z19File, ProgressProcessor progress)
        {
            try
            {
                if (progress != null)
                {
                    radio.ProgressChanged += progress.ReportSectionProgress;
                }
                radio.WriteImage(z19File.GetBootLoader2(radio.HwConfigString).Image);
                if (progress != null)
                {
                    progress.MoveToNextSection();
                }
            }
            finally
            {
                if (progress != null)
                {
                    radio.ProgressChanged -= progress.ReportSectionProgress;
                }
            }
        }

        #endregion

        #region GUI
        /// <summary>
        /// Generate the invalid guipath.
        /// </summary>
        /// <returns>Return string.empty if nothing was generated</returns>
        internal static string GenerateInvalidGuiPaths(IDLDocument doc)
        {
            IList<String> invalidPaths = doc.GetInvalidNodeFullPathList();
            // An empty list means every field is valid.
            if (invalidPaths.Count < 1)
            {
                return String.Empty;
            }

            // Fields already invalid when the document was loaded are not reported again. If only
            // those remain, nothing is shown.
            foreach (INode node in doc.InvalidNodesListWhenLoading)
            {
                if (invalidPaths.Contains(node.FullName))
                {
                    invalidPaths.Remove(node.FullName);
                    if (invalidPaths.Count < 1)
                    {
                        return String.Empty;
                    }
                }
            }

            ChildFrame cf = null;
            try
            {
                cf = new ChildFrame();
                // A frame is built only to map codeplug paths to GUI paths, and it is disposed in
                // finally.
                cf.Initialize(doc, false);
                IDictionary<String, IList<String>> result = cf.FindUiFieldsGuiPathByDLPathList(invalidPaths);

                StringBuilder sb = new StringBuilder();
                foreach (String dlPath in result.Keys)
                {
                    foreach (String guiPath in result[dlPath])
                    {
                        sb.AppendLine(guiPath);
                    }
                    // Paths that have a GUI location are removed, leaving only those without one.
                    invalidPaths.Remove(dlPath);
                }

                // Only the Depot role also sees the raw paths that have no GUI location.
                if (BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("Depot"))
                {
                    foreach (String s in invalidPaths)
                    {
                        sb.AppendLine(s);
                    }
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                // A failure here is logged and treated as nothing to show, so the caller is not
                // interrupted.
                LogManager.GetLogger("Exp_Logger").Error(ex, "Show invalid fields GUI path failed");
                return String.Empty;
            }
            finally
            {
                if (cf != null)
                {
                    cf.Dispose();
                }
            }
        }

        public static void EnsureActiveNormalDocumentPacked()
        {
            if (!WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView)
            {
                IDLDocument document = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                using (BELVEVEX.CPService.Interface.ICPServices cpServices = BELVEVEX.CPService.CPServiceFactory.CreateCPServices(document.RadioInfor.Version, document.RadioInfor.Model))
                {
                    byte[] buf = null;
                    // Packing is run for its effect on the document. The packed bytes are
                    // discarded.
                    cpServices.PackData(ref buf, document);
                    buf = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// For existing commands that support the target file as parameter, do a final validation
        /// to ensure the correct file type
        /// </summary>
        /// <param name="filePath">the original file path</param>
        /// <param name="ext">the specified extension</param>
        /// <returns>true if extension exists, otherwise false</returns>
        public static bool IsExtMatch(string filePath, string ext)
        {
            // Path.GetExtension includes the dot, so ext must be given with it, for example
            // ".z19". The comparison ignores case.
            return (Path.GetExtension(filePath).ToLower(CultureInfo.CurrentCulture) == ext.ToLower(CultureInfo.CurrentCulture));
        }
    }
}
