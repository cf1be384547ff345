/*
 * Builds and caches, in static dictionaries, how firmware software versions relate to CP versions,
 * radio models, selling features and copy wizard groups, using software files, the pack manager
 * and the model handler. Most properties fill their dictionary on first read and return it while
 * it is non-empty, so an empty result is rebuilt on the next read; ReInitMetadataInfo clears them
 * to force a rebuild. SWCPMap feeds SWModelsMap, which, with CPModelsMap and the per-version query
 * helpers, feeds GetFirmwareVerInfoMap when it assembles a FirmwareRelationshipInfo for each new
 * software version. Version keys are software versions with the dots removed, and characters 1 and
 * 2 of a key are read as the platform number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.Communication.TetraUtility;
using System.Xml;
using LocalUtil = Pritatro.Common.LogUtility.LoggerUtil;
using BELVEVEX.Tetra.PackManager;
using Tetra.ProfileHandler;
using Tetra.RadioOperation;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using System.IO;
using Tetra.Functional.Util;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.SellingFeature;


namespace Tetra.Functional.Basic
{
    public static class ITMClientResult4Metadata
    {
        /// <summary>
        /// Characters at index 1 and 2 of a dotless version key form the platform number: a key
        /// such as "A12345" yields "12". SWModelsMap matches that against each model's
        /// PlatformIDList, and the size calculations turn it into a CPU type. A key shorter than
        /// three characters makes Substring throw.
        /// </summary>
        private const int SWPlatStartPos = 1;
        private const int SWPlatLength = 2;

        /// <summary>
        /// Caches that callers can supply through SWCPMapCache and NonMetaRelatedFirmVerInfoCache;
        /// this class reads them but does not fill them, and ReInitMetadataInfo leaves them as they
        /// are.
        /// </summary>
        static private Dictionary<string, string> swCPMapCache = new Dictionary<string, string>();
        static private Dictionary<string, FirmwareRelationshipInfo> firmInfoCache = new Dictionary<string, FirmwareRelationshipInfo>();

        /// <summary>
        /// CP-Models relationship
        /// </summary>
        static private Dictionary<string, List<string>> cpModelmap = new Dictionary<string, List<string>>();
        /// <summary>
        /// Built by GetCpModelListMap, which rethrows its errors, so a failure reaches whichever
        /// caller reads this property first, and the next read tries again.
        /// </summary>
        static public Dictionary<string, List<string>> CPModelsMap
        {
            get
            {
                if (cpModelmap.Count != 0)
                {
                    return cpModelmap;
                }

                cpModelmap = GetCpModelListMap();

                return cpModelmap;
            }
        }

        /// <summary>
        /// SW-CP relationship
        /// </summary>
        static private Dictionary<string, string> swCPMap = new Dictionary<string, string>();

        /// <summary>
        /// A dotless version found here supplies its CP version directly, which lets SWCPMap skip
        /// opening that software file; SWCPMap also accepts a null value here.
        /// </summary>
        static public Dictionary<string, string> SWCPMapCache 
        {
            get
            {
                return swCPMapCache;
            }
            set
            {
                swCPMapCache = value;
            }
        }

        /// <summary>
        /// Prebuilt FirmwareRelationshipInfo objects keyed by dotless version. On a hit,
        /// GetFirmwareVerInfoMap reuses the object instead of loading file-based data, but it then
        /// writes model, feature and group data into that same shared object.
        /// </summary>
        static public Dictionary<string, FirmwareRelationshipInfo> NonMetaRelatedFirmVerInfoCache
        {
            get
            {
                return firmInfoCache;
            }
            set 
            {
                firmInfoCache = value;
            }
        }

        /// <summary>
        /// Maps each dotless software version to its CP version, for every software file the pack
        /// manager lists. For each file, the CP version comes from SWCPMapCache when that cache has
        /// the key, and otherwise from reading the file. A failure for one file, including a
        /// duplicate version key rejected by Add, is logged and that file is left out, so the first
        /// file seen for a version wins.
        /// </summary>
        static public Dictionary<string, string> SWCPMap
        {
            get
            {
                if (swCPMap.Count != 0)
                {
                    return swCPMap;
                }

                // Performance Logging
                LocalUtil.SetTimeStampLabel("_SWCPMap_");

                var swPathes = PackManagerSingleton.Instance.GetMetadata(MetadataType.TPM_SOFT_FIRMWARE, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                foreach (var sw in swPathes)
                {
                    Z19File file = null;
                    try
                    {
                        // Dots are stripped, so version "1.23.4" becomes key "1234".
                        string swKey = new SwInfo4Gui(sw).SwVersion.Replace(".", string.Empty);

                        if (SWCPMapCache == null || SWCPMapCache.Count == 0 || !SWCPMapCache.ContainsKey(swKey))
                        {
                            // 对二进制文件处理，读性能非常差， 需尽量避免
                            // 读Z19master_cpId属性的性能最差
                            file = new Z19File(sw);
                            swCPMap.Add(swKey, file.CPVer);
                        }
                        else
                        {
                            swCPMap.Add(swKey, SWCPMapCache[swKey]);
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        ITMClientHandler.Logger.Error(ex, string.Format("Invalide Z19 file, File Name:{0}", Path.GetFileName(sw)));
                    }
                }
                // Closes the timing span opened under the same label above.
                ITMClientHandler.PerfLogger.Performance("_SWCPMap_", "export meta-data");

                return swCPMap;
            }
        }

        /// <summary>
        /// SW-Models relationship
        /// </summary>

        static private Dictionary<string, List<string>> swModelsMap = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps each software version to the models that both support its CP version and list its
        /// platform number. For every version in SWCPMap, the candidate models come from
        /// CPModelsMap, and a model is kept when its comma-separated PlatformIDList contains the
        /// two-character platform id; for key "A12345" and PlatformIDList "11,12", the model is
        /// added under that key. A version whose CP has no models, or whose models all fail to
        /// match, gets no entry, and LoadMetadataRelatedProperties later drops it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        static public Dictionary<string, List<string>> SWModelsMap
        {
            get
            {
                if (swModelsMap.Count == 0)
                {
                    foreach (var pair in SWCPMap)
                    {
                        try
                        {
                            var swKey = pair.Key;
                            var cpKey = pair.Value;

                            // CP versions that no model supports are logged and skipped.
                            if (!CPModelsMap.ContainsKey(cpKey))
                            {
                                ITMClientHandler.Logger.Error("No models support the CP:[{0}]", cpKey);
                                continue;
                            }

                            var modelList = CPModelsMap[cpKey];

                            var iModelHandler = ModelHandlerFactorySingleton.GetInstance();
                            if (iModelHandler == null)
                            {
                                ITMClientHandler.Logger.Error("IModelHanlder is null");
                                // This exception is caught by the per-pair catch below, so it is
                                // logged along with the version key and the loop moves on to the
                                // next pair.
                                throw new Exception("IModelHanlder is null");
                            }
                            var platformId = swKey.Substring(SWPlatStartPos, SWPlatLength);
                            foreach (var model in modelList)
                            {
                                // Model keys are parsed as integers; a non-numeric one throws, and
                                // through the catch below the remaining models of this version are
                                // not examined.
                                var item = iModelHandler.GetModel(int.Parse(model));
                                if (item == null)
                                {
                                    ITMClientHandler.Logger.Error("Failed to get model:{0}", model);
                                    continue;
                                }
                                if (string.IsNullOrEmpty(item.PlatformIDList))
                                {
                                    ITMClientHandler.Logger.Error("Failed to get PlatformIDList:{0}", model);
                                    continue;
                                }

                                var PlatformList = item.PlatformIDList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                if (PlatformList.Contains(platformId))
                                {
                                    if (!swModelsMap.ContainsKey(swKey))
                                    {
                                        swModelsMap.Add(swKey, new List<string>());
                                    }
                                    swModelsMap[swKey].Add(model);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ITMClientHandler.Logger.Error(ex, "Invalide SW file, File Name:{0}", pair.Key);
                        }
                    }
                }

                return swModelsMap;
            }
        }

        /// <summary>
        /// Software version full path map
        /// </summary>
        static private Dictionary<string, string> swVerFullNameMap = new Dictionary<string, string>();
        /// <summary>
        /// Maps each dotless software version to the full path of its file, from the same pack
        /// manager listing as SWCPMap; LoadNonMetdataRelatedInfo reads it to get the file name for
        /// the release lookup. There is no per-file catch, so a duplicate version key or an
        /// unreadable file throws out of the getter, and the entries added before the failure stay
        /// in the map.
        /// </summary>
        static public Dictionary<string, string> SWVerFullPathMap
        {
            get
            {
                if (swVerFullNameMap.Count != 0)
                {
                    return swVerFullNameMap;
                }

                var swPathes = PackManagerSingleton.Instance.GetMetadata(MetadataType.TPM_SOFT_FIRMWARE, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                foreach (var sw in swPathes)
                {
                    SwInfo4Gui file = new SwInfo4Gui(sw);
                    swVerFullNameMap.Add(file.SwVersion.Replace(".", string.Empty), sw);
                }

                return swVerFullNameMap;
            }
        }

        /// <summary>
        /// Special CP parameter Name to CPS full name map
        /// </summary>
       [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2105:ArrayFieldsShouldNotBeReadOnly")]
        static public readonly string[] iTMName = new string[] {   "PIN",
                                                                    "PUK", 
                                                                    "Comment Field",
                                                                    "Phone Number",
                                                                    "Private Number",
                                                                    "Screen Saver Text",
                                                                    "Home Mode Display Text",
                                                                    "WAP"
                                                           };
        /// <summary>
        /// Index-aligned with iTMName: entry i is the CP path for the parameter name at index i.
        /// SpeCPParamNameFullPathMap pairs the two arrays by position, so both need the same length
        /// and order.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2105:ArrayFieldsShouldNotBeReadOnly")]
        static public readonly string[] CPSFullName = new string[] {    "/cp_all_t/cp_ergo_block/ergo_data/rw/passcode", 
            "/cp_all_t/cp_ergo_block/ergo_data/ro/puk", 
            "/cp_all_t/cp_root_block/root_data/comment",
            "/cp_all_t/cp_call_block/fixed_struct/call_list_header/nam_id",
            "/cp_all_t/cp_call_block/fixed_struct/call_list_header/nam_radio_id",
            "/cp_all_t/cp_ergo_block/ergo_data/rw/screen_saver_text",
            "/cp_all_t/cp_ergo_block/ergo_data/rw/home_mode_display_text",
"/cp_all_t/cp_browser_block/browser_data/domain_trusted"};

        static private Dictionary<string, string> speCPNameFullPathMap = new Dictionary<string, string>();
        /// <summary>
        /// Built from iTMName and CPSFullName on first read; "PIN", for example, maps to the
        /// passcode path.
        /// </summary>
        static public Dictionary<string, string> SpeCPParamNameFullPathMap
        {
            get {
                if (speCPNameFullPathMap.Count != 0)
                {
                    return speCPNameFullPathMap;
                }

                for (int i = 0; i < iTMName.Length; i++ )
                {
                    speCPNameFullPathMap.Add(iTMName[i], CPSFullName[i]);
                }

                return speCPNameFullPathMap;
            }
        }

        /// <summary>
        /// ITM Copy Wizard Group and Panda Nodes Relationship
        /// </summary>
        static private Dictionary<string, string[]> groupNodeMap = new Dictionary<string, string[]>();
        /// <summary>
        /// Fixed table from copy wizard group name to the node ids that group covers.
        /// IsNodeIDInITMGroup searches it to turn a node id from a profile group query into a group
        /// name. An id listed under two groups would resolve to whichever group is enumerated
        /// first.
        /// </summary>
        static public Dictionary<string, string[]> ITMCWGPandaNodeIdsMap
        {
            get
            {
                if (groupNodeMap.Count != 0)
                {
                    return groupNodeMap;
                }

                groupNodeMap.Add("Contact Book", new string[] { "89" });
                groupNodeMap.Add("Menu Shortcuts", new string[] { "87" });
                groupNodeMap.Add("Screen Saver", new string[] { "54" });
                groupNodeMap.Add("GPS", new string[] { "97" });
                groupNodeMap.Add("User Imported Tones", new string[] { "180" });
                groupNodeMap.Add("Location", new string[] { "172" });
                groupNodeMap.Add("Alert Parameters", new string[] { "184" });
                groupNodeMap.Add("Calling Party Parameters", new string[] { "185" });
                groupNodeMap.Add("Operation Parameters", new string[] { "186" });
                groupNodeMap.Add("OTA Pager Configuration", new string[] { "166" });
                groupNodeMap.Add("Secondary ISSI", new string[] { "187" });
                groupNodeMap.Add("User Profile's Alias and Status", new string[] { "189" });
                groupNodeMap.Add("Home Station", new string[] { "191" });
                groupNodeMap.Add("Audio Settings", new string[] { "121", "37", "15","65","82","75","68","73","74" });
                groupNodeMap.Add("Talkgroups", new string[] { "6","10","11","55","85" });
                groupNodeMap.Add("Speech Announcements", new string[] { "192" });

                return groupNodeMap;
            }
        }
        static private Dictionary<string, List<string>> crossModelMap = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps a model to the list of models it can be copied to, with one entry for each
        /// CrossModelRecord element under the root of the cross-model XML document. The key comes
        /// from the model attribute, and the list comes from parsing the toModelList attribute with
        /// the model handler. A record missing either attribute, or a repeated model value, throws
        /// out of the getter.
        /// </summary>
        static public Dictionary<string, List<string>> CrossModelCopyMap
        {
            get 
            {
                if (crossModelMap.Count != 0)
                {
                    return crossModelMap;
                }

                XmlDocument xmlDoc = ProfileMetaDataQuery.XmlDoc4CrossModel;

                string xpath = @"./CrossModelRecord";

                XmlNodeList xmlNodeList = xmlDoc.DocumentElement.SelectNodes(xpath);

                if (xmlNodeList == null)
                {
                    return crossModelMap;
                }

                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    XmlAttribute modelAttr = xmlNode.Attributes["model"];
                    XmlAttribute fromModelListAttr = xmlNode.Attributes["toModelList"];
                    crossModelMap.Add(modelAttr.Value, ModelHandlerFactorySingleton.GetInstance().ParseModelList(fromModelListAttr.Value));
                }

                return crossModelMap;
            }
        }

        /// <summary>
        /// Clears the lazily built maps so that their next read rebuilds them from current
        /// metadata. The supplied caches and the per-(CP, model) feature and group query caches are
        /// kept, so their results survive a re-init.
        /// </summary>
        static public void ReInitMetadataInfo()
        {
            cpModelmap.Clear();
            swCPMap.Clear();
            swVerFullNameMap.Clear();
            speCPNameFullPathMap.Clear();
            groupNodeMap.Clear();
            crossModelMap.Clear();
            swModelsMap.Clear();
        }

        /// <summary>
        /// Get the firmware relationship info map by model.
        /// The returned map key: software version,value: the struct of firmware relationships info
        /// </summary>
        static public Dictionary<string, FirmwareRelationshipInfo> GetFirmwareVerInfoMap()
        {
            // Keyed by dotless version. Only versions that are not listed in a valid previous
            // cache are included, and versions with no supported models are dropped.
            Dictionary<string, FirmwareRelationshipInfo> firmVerAndInfoMap = new Dictionary<string, FirmwareRelationshipInfo>();

            #region Cache management

            // The current version list and the imported pack history are written to the target
            // folder before the previous list is read from the cache folder.
            List<string> nonMetaRelatedSWLst = new List<string>();
            foreach (var item in SWCPMap.Keys)
            {
                nonMetaRelatedSWLst.Add(item);
            }

            CacheUtil.WriteSoftwareList(CacheUtil.TargetFolder, nonMetaRelatedSWLst.ToArray());

            var importedRPKLst = PackManagerSingleton.Instance.GetImportHistoryLst();
            var rpkAbsoluteFullPathLst = new List<string>();
            foreach (var rpkHistory in importedRPKLst)
            {
                rpkAbsoluteFullPathLst.Add(rpkHistory.ToString());
            }
            CacheUtil.WriteRPKList(CacheUtil.TargetFolder, rpkAbsoluteFullPathLst.ToArray());

            #region Non-Metadata related

            List<string> previousSWLst = new List<string>();
            // With a valid cache, versions listed in the cache folder count as already known and
            // are skipped below; without one, every version in SWCPMap is processed.
            if (CacheUtil.IsValidCache())
            {
                previousSWLst.AddRange(CacheUtil.ReadSoftwareList(CacheUtil.CacheFolder));
            }

            foreach (var swCpPair in SWCPMap)
            {
                if (!previousSWLst.Contains(swCpPair.Key))
                {
                    FirmwareRelationshipInfo firm = null;

                    // A hit in the supplied cache skips loading the file-based sizes and pack
                    // lists; otherwise they are computed from the software file.
                    if (NonMetaRelatedFirmVerInfoCache != null && NonMetaRelatedFirmVerInfoCache.ContainsKey(swCpPair.Key))
                    {
                        firm = NonMetaRelatedFirmVerInfoCache[swCpPair.Key];
                    }
                    else
                    {
                        try
                        {
                            firm = new FirmwareRelationshipInfo();
                            LoadNonMetdataRelatedInfo(ref firm, swCpPair);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }

                    // Runs for both cached and newly built objects. When the version has no
                    // supported models it sets firm to null through the ref parameter, and the
                    // check below then leaves the version out.
                    LoadMetadataRelatedProperties(ref firm, swCpPair.Key);

                    if (firm != null)
                    {
                        firmVerAndInfoMap.Add(swCpPair.Key, firm);
                    }
                }
            }

            #endregion
            #endregion

            return firmVerAndInfoMap;
        }

        /// <summary>
        /// Fills the fields that come from the software file itself: CP version, release name,
        /// language and font pack lists, and flash pack sizes. The platform number in the version
        /// key selects a CPU type, which fixes the byte order, compatible id and hardware id passed
        /// to release-id creation. When no release id is created, the pack lists stay null and both
        /// sizes stay zero.
        /// </summary>
        static private void LoadNonMetdataRelatedInfo(ref FirmwareRelationshipInfo firm, KeyValuePair<string, string> swCPPair)
        {
            firm.CPVer = swCPPair.Value;
            // Needs SWVerFullPathMap to contain this version; a missing key throws
            // KeyNotFoundException.
            firm.ReleaseVer = PackManagerSingleton.Instance.GetProjetName(
                new CPSMetadata { DataType = MetadataType.TPM_SOFT_FIRMWARE, FileName = Path.GetFileName(SWVerFullPathMap[swCPPair.Key]) });

            Z19File z19File = Tetra.Comm.FlashPack.FPHelper.FPHelper.LoadSoftwareFile(string.Empty, swCPPair.Key);

            string strPlatNum = swCPPair.Key.Substring(SWPlatStartPos, SWPlatLength);
            uint dwCompatibleID = 0;
            ByteOrder enByteOrder = ByteOrder.BigEndian;
            // Finland is the starting value; if the platform lookup leaves it unchanged, it falls
            // to the final else branch like any other unlisted type.
            CPUType enCpuType = CPUType.Finland;
            Tetra.Comm.Utility.CommUtil.GetCpuTypeByPlatformNumber(strPlatNum, ref enCpuType);
            uint dwHWID = 0;
            // The same selection, with the same values for each CPU type, appears again in
            // GetLanguageAndFontSizeMap; changing one without the other would read packs with
            // parameters different from those used to create the release id.
            if (enCpuType == CPUType.Philippines)
            {
                enByteOrder = ByteOrder.LittleEndian;
                dwCompatibleID = (uint)5603;
                dwHWID = Tetra.Comm.Utility.CommUtil.GetOneHwIDByCPUType(enCpuType);
            }
            else if (enCpuType == CPUType.UKg35)
            {
                enByteOrder = ByteOrder.LittleEndian;
                dwCompatibleID = (uint)135;
                dwHWID = Tetra.Comm.Utility.CommUtil.GetOneHwIDByCPUType(enCpuType);
            }
            else if (enCpuType == CPUType.MLG21)
            {
                enByteOrder = ByteOrder.BigEndian;
                dwCompatibleID = 0;
                dwHWID = Tetra.Comm.Utility.CommUtil.GetOneHwIDByCPUType(enCpuType);
            }
            else
            {
                enByteOrder = ByteOrder.LittleEndian;
                dwCompatibleID = 65065;
                dwHWID = Tetra.Comm.Utility.CommUtil.GetOneHwIDByCPUType(enCpuType);
            }

            // Calculate the firmware occupied size
            Tetra.Comm.FlashPack.FPCommonUtil.ReleaseID releaseId = Tetra.Comm.FlashPack.FPHelper.FPOperation.CreateReleaseID(z19File, (uint)dwCompatibleID, enByteOrder, dwHWID);
            if (releaseId != null)
            {
                // Calculate others occupy.
                uint otherOccupy = 0;
                firm.LanguagePacksInfo = new List<LangFontPackInfo>();
                firm.FontPacksInfo = new List<LangFontPackInfo>();
                GetLanguageAndFontSizeMap(swCPPair.Key, firm.LanguagePacksInfo, firm.FontPacksInfo, ref otherOccupy);
                firm.OtherFPsize = otherOccupy;

                // Space left for language packs is the flash pack region minus all other packs:
                // with start 0x100000, end 0x500000 and OtherFPsize 0x80000, the result is
                // 0x380000.
                firm.LanPackAvailSize = releaseId.FPInfo.pFPEndAdd - releaseId.FPInfo.pFPStartAdd - firm.OtherFPsize;
            }
        }

        /// <summary>
        /// Adds the model list, selling-feature map and copy wizard group map for a version. A
        /// version missing from SWModelsMap is logged and firm is set to null, which
        /// GetFirmwareVerInfoMap treats as "leave out". The two query helpers below look the
        /// version up in SWModelsMap as well.
        /// </summary>
        static private void LoadMetadataRelatedProperties(ref FirmwareRelationshipInfo firm, string swVer)
        {
            //Supported models
            List<string> models = new List<string>();
            if (!SWModelsMap.TryGetValue(swVer, out models))
            {
                ITMClientHandler.Logger.Error("SW[{0}] has no model supported!", swVer);
                firm = null;
                return;
            }

            firm.ModelList = models;

            firm.FeatureModelListMap = GetFeatureModelListMap(swVer);

            firm.ITMGroupModelListMap = GetITMGroupModelListMap(swVer);  
        }

        /// <summary>
        /// Splits a version's packs into font packs (plain or RTK language-font type) and language
        /// packs, and sets otherFPSize to the total size of all other packs plus the fixed local
        /// language pack size. For packs of 120 (language), 40 (font), and 30 and 10 (other types),
        /// each list gets one entry and otherFPSize becomes 40 plus LocalLanguagePackSize. The
        /// lists are appended to, not cleared, so callers pass fresh ones.
        /// </summary>
        static void GetLanguageAndFontSizeMap(string swVer, List<LangFontPackInfo> langPacksInfo, List<LangFontPackInfo> fontPacksInfo, ref uint otherFPSize)
        {
            #region 
            List<Tetra.Comm.Interfaces.PackHeader> allLanguagePacks = new List<Tetra.Comm.Interfaces.PackHeader>();
            string fpUseless = string.Empty;
            // Reset so that the total covers only this version's packs.
            otherFPSize = 0;
            string strPlatNum = swVer.Substring(SWPlatStartPos, SWPlatLength);
            uint dwCompatibleID = 0;
            ByteOrder enByteOrder = ByteOrder.BigEndian;
            CPUType enCpuType = CPUType.Finland;
            Tetra.Comm.Utility.CommUtil.GetCpuTypeByPlatformNumber(strPlatNum, ref enCpuType);
            uint dwHWID = 0;
            if (enCpuType == CPUType.Philippines)
            {
                enByteOrder = ByteOrder.LittleEndian;
                dwCompatibleID = (uint)5603;
                dwHWID = Tetra.Comm.Utility.CommUtil.GetOneHwIDByCPUType(enCpuType);
            }
            else if (enCpuType == CPUType.UKg35)
            {
                enByteOrder = ByteOrder.LittleEndian;
                dwCompatibleID = (uint)135;
                dwHWID = Tetra.Comm.Utility.CommUtil.GetOneHwIDByCPUType(enCpuType);
            }
            else if (enCpuType == CPUType.MLG21)
            {
                enByteOrder = ByteOrder.BigEndian;
                dwCompatibleID = 0;
                dwHWID = Tetra.Comm.Utility.CommUtil.GetOneHwIDByCPUType(enCpuType);
            }
            else
            {
                enByteOrder = ByteOrder.LittleEndian;
                dwCompatibleID = 65065;
                dwHWID = Tetra.Comm.Utility.CommUtil.GetOneHwIDByCPUType(enCpuType);
            }

            Tetra.Comm.FlashPack.FPHelper.FPHelper.ReadLanguagePacksFromFile(fpUseless, out allLanguagePacks, swVer, enByteOrder, (uint)dwCompatibleID,
                dwHWID, Tetra.Comm.Interfaces.CommConstants.ITMPrefix);

            foreach (var packHeaderItem in allLanguagePacks)
            {
                if (packHeaderItem.type == fp_pack_type_t.PF_PACK_FONT || packHeaderItem.type == fp_pack_type_t.PF_PACK_RTK_LANG_FONT)
                {
                    // The pack id goes into the entry's LangID; the language-font id is stored
                    // separately in LangFontID.
                    string packName = Tetra.Comm.FlashPack.FPCommonUtil.FPBase.GetPackDescription(packHeaderItem.packid);
                    fontPacksInfo.Add(new LangFontPackInfo(packName, packHeaderItem.languageFontID, packHeaderItem.packid, packHeaderItem.size));
                }

                if (packHeaderItem.type == fp_pack_type_t.PF_PACK_LANGUAGE)
                {
                    string packName = Tetra.Comm.FlashPack.FPCommonUtil.FPBase.GetPackDescription(packHeaderItem.packid);
                    langPacksInfo.Add(new LangFontPackInfo(packName, packHeaderItem.languageFontID, packHeaderItem.packid, packHeaderItem.size));
                }
            }


            foreach (var packHeaderItem in allLanguagePacks)
            {
                //If the Pack is Language Pack or Font Pack, skip it
                if (!(packHeaderItem.type == fp_pack_type_t.PF_PACK_LANGUAGE 
                    || packHeaderItem.type == fp_pack_type_t.PF_PACK_FONT
                    || packHeaderItem.type == fp_pack_type_t.PF_PACK_RTK_LANG_FONT))
                {
                    otherFPSize += packHeaderItem.size;
                }
            }
            otherFPSize = otherFPSize + Tetra.Comm.Interfaces.CommConstants.LocalLanguagePackSize;

            #endregion
        }

        /// <summary>
        /// Inverts each model's sellable feature list into a map from feature key to the models of
        /// this version that offer it. If model "10" offers A and B and model "20" offers A, the
        /// result is A: [10, 20], B: [10]. An unknown version yields an empty map. Lists are sorted
        /// as strings, so "100" comes before "20".
        /// </summary>
        static public Dictionary<string, List<string>> GetFeatureModelListMap(string swVer)
        {
            Dictionary<string, List<string>> sellFeatureModelListMap = new Dictionary<string, List<string>>();
            List<string> models;
            if (!SWModelsMap.TryGetValue(swVer, out models))
            {
                return sellFeatureModelListMap;
            }

            foreach (var model in models)
            {
                string[] featKeyLst = null;
                // Feature queries are cached per (CP version, model) pair, including a null
                // result, and ReInitMetadataInfo does not clear this cache, so software versions
                // that share a CP version query each model only once.
                var cache_key = new KeyValuePair<string, string>(SWCPMap[swVer], model);
                if (!sellFeatureQueryCache.ContainsKey(cache_key))
                {
                    var sellFeatureQuery = new SellFeatureQuery(SWCPMap[swVer], model);
                    featKeyLst = sellFeatureQuery.FeatureList;
                    sellFeatureQueryCache.Add(cache_key, featKeyLst);
                }

                featKeyLst = sellFeatureQueryCache[cache_key];
                if (featKeyLst != null)
                {
                    foreach (var item in featKeyLst)
                    {
                        if (sellFeatureModelListMap.Keys.Contains(item))
                            sellFeatureModelListMap[item].Add(model);
                        else
                        {
                            List<string> modelLst = new List<string>();
                            modelLst.Add(model);
                            sellFeatureModelListMap.Add(item, modelLst);
                        }
                    }
                }
            }

            SortDicValues(sellFeatureModelListMap);

            return sellFeatureModelListMap;
        }

        /// <summary>
        /// Key is the (CP version, model) pair; value is the feature key list returned by the
        /// selling feature query, possibly null.
        /// </summary>
        static private Dictionary<KeyValuePair<string, string>, string[]> sellFeatureQueryCache = new Dictionary<KeyValuePair<string, string>, string[]>();

        /// <summary>
        /// Builds, for one version, a map from copy wizard group name to the models whose profile
        /// group query returns at least one node id in that group. If model "10" returns node ids
        /// "6" and "10", both map to Talkgroups, and the model is added there once. Node ids not in
        /// ITMCWGPandaNodeIdsMap are ignored, and an unknown version gives an empty map.
        /// </summary>
        static public Dictionary<string, List<string>> GetITMGroupModelListMap(string swVer)
        {
            Dictionary<string, List<string>> iTMGroupModelListMap = new Dictionary<string, List<string>>();
            List<string> radioModelList;
            if (!SWModelsMap.TryGetValue(swVer, out radioModelList))
            {
                return iTMGroupModelListMap;
            }

            foreach (var model in radioModelList)
            {
                IDictionary<string, string> copyWizardGrpLst = null;
                // Group queries are cached per (CP version, model) pair and, like the feature
                // cache, survive ReInitMetadataInfo.
                var cache_key = new KeyValuePair<string, string>(SWCPMap[swVer], model);
                if (!iTMCopyWizardGrpQueryCache.ContainsKey(cache_key))
                {
                    var proHdl = ProfileHandlerFactory.CreateHandler(ProfileType.TETRA);
                    var gq = proHdl.GetGroupQuery(SWCPMap[swVer], model, false);
                    copyWizardGrpLst = gq.GroupList;
                    iTMCopyWizardGrpQueryCache.Add(cache_key, copyWizardGrpLst);
                }

                copyWizardGrpLst = iTMCopyWizardGrpQueryCache[cache_key];
                if (copyWizardGrpLst != null)
                {
                    foreach (var item in copyWizardGrpLst)
                    {
                        //查询item.Key对应的iTM copywizard group是否存在
                        string ITMGroupName = string.Empty;
                        if (IsNodeIDInITMGroup(item.Key, ref ITMGroupName))
                        {
                            if (!string.IsNullOrEmpty(ITMGroupName))
                            {
                                if (iTMGroupModelListMap.Keys.Contains(ITMGroupName))
                                {
                                    // Several node ids can map to one group, so this check keeps
                                    // each model listed only once per group.
                                    if (!iTMGroupModelListMap[ITMGroupName].Contains(model))
                                    {
                                        iTMGroupModelListMap[ITMGroupName].Add(model);
                                    }
                                }
                                else
                                {
                                    List<string> modelLst = new List<string>();
                                    modelLst.Add(model);
                                    iTMGroupModelListMap.Add(ITMGroupName, modelLst);
                                }
                            }//end if has  iTM copywizard group
                        }
                    }//end foreach
                }
            }

            SortDicValues(iTMGroupModelListMap);

            return iTMGroupModelListMap;
        }

        /// <summary>
        /// Value is the group list from the profile handler's group query; its keys are the node
        /// ids that IsNodeIDInITMGroup looks up.
        /// </summary>
        static private Dictionary<KeyValuePair<string, string>, IDictionary<string, string>> iTMCopyWizardGrpQueryCache = new Dictionary<KeyValuePair<string, string>, IDictionary<string, string>>();

        /// <summary>
        /// Inverts each available model's supported CP versions into a map from CP version to a
        /// sorted model list. A missing model handler or model list, and any error from the
        /// handler, is logged and rethrown, so CPModelsMap stays empty and its next read retries.
        /// </summary>
        static private Dictionary<string, List<string>> GetCpModelListMap()
        {
            Dictionary<string, List<string>> cpModelListMap = new Dictionary<string, List<string>>();
            try
            {
                var iModelHandler = ModelHandlerFactorySingleton.GetInstance();
                if (iModelHandler == null)
                {
                    ITMClientHandler.Logger.Error("IModelHanlder is null");
                    throw new Exception("IModelHanlder is null");
                }

                var modelList = iModelHandler.AvailableModelList;

                if (modelList == null)
                {
                    ITMClientHandler.Logger.Error("modelList is null");
                    throw new Exception("no supported model");
                }

                foreach (var model in modelList)
                {
                    var supportedCps = iModelHandler.GetSupportedCpVersions(model);
                    foreach (var cp in supportedCps)
                    {
                        if (cpModelListMap.Keys.Contains(cp))
                            cpModelListMap[cp].Add(model);
                        else
                        {
                            List<string> modelLst = new List<string>();
                            modelLst.Add(model);
                            cpModelListMap.Add(cp, modelLst);
                        }
                    }
                }
            }
            catch(Exception e) {
                ITMClientHandler.Logger.Error(e, "ITM Client get cp-models relationship error: {0}");
                throw;
            }

            SortDicValues(cpModelListMap);

            return cpModelListMap;
        }

        /// <summary>
        /// Linear search of ITMCWGPandaNodeIdsMap. It sets ITMGroupName to the first group whose id
        /// array holds nodeId, and leaves ITMGroupName unchanged when no group does.
        /// </summary>
        static private bool IsNodeIDInITMGroup(string nodeId, ref string ITMGroupName)
        {
            foreach (var item in ITMCWGPandaNodeIdsMap)
            {
                if (item.Value.ToList().Contains(nodeId))
                {
                    ITMGroupName = item.Key;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sorts every list in place with the default string comparer, so the lists held in the map
        /// are themselves changed.
        /// </summary>
        static private void SortDicValues(Dictionary<string, List<string>> map)
        {
            foreach (var value in map.Values)
            {
                value.Sort();
            }
        }
    }
}
