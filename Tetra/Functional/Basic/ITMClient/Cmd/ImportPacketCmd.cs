/*
 * Imports release packets (RPK or Z19 files) through the pack manager singleton and can split them
 * into per-purpose output files: extracted Z19 images, Android packages, radio-feature and OLH
 * sub-RPKs, and zipped OTAP firmware archives. Execute validates the inputs and picks either one
 * file or every RPK in a folder. For each packet, ImportPacket imports it, finds its import
 * history entry by packet GUID, and extracts or rebuilds the outputs. Each packet appends one
 * ItmRpkInfo to the shared result. OTAP archives are produced by a crawler chain, assembled per
 * model group from feature flags, and the pack manager cache is cleared between steps that reopen
 * the packet.
 */
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using BELVEVEX.Tetra.PackManager.Util;
using BELVEVEX.Tetra.PackManager.Util.Packer;
using BELVEVEX.Tetra.PackManager.Util.Super;
using BELVEVEX.Tetra.FirmwareOtapContent;
using BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Facades;
using BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Z19Crawlers;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    /// <summary>
    /// Stateless command; every call works only through its parameters, the pack manager singleton
    /// and the shared ITMClientResult passed down from Execute.
    /// </summary>
    internal static class ImportPacketCmd
    {
        /// <summary>
        /// Subfolder of the output folder that receives OTAP archives, laid out as
        /// &lt;TargetFwName&gt;/&lt;map name&gt;.zip.
        /// </summary>
        private const string OtapPacketDirectory = "otapPackages";
        private const string OtapPacketExtension = "zip";
        private const string BinaryFileExtension = "bin";

        /// <summary>
        /// Compared with Z19FileForItm.PlatformId to pick the Z19 that feeds the NGCH sub-crawler.
        /// </summary>
        private const string NgchPlatformId = "14";
        /// <summary>
        /// Group name used both to test default-CP support on the NGCH Z19 and to list the NGCH
        /// model types.
        /// </summary>
        private const string NgchGroupName = "NGCH";

        /// <summary>
        /// Feature a model group needs before any OTAP archive is built for it from a Z19.
        /// </summary>
        private const string OtapPackagesFeatureName = "WiFiOtap";

        /// <summary>
        /// Feature that makes the crawler chain gain a CrawlerWithDefaultCp layer.
        /// </summary>
        private const string OtapPackagesWithDefaultCpFeatureName = "WiFiOtapWithDefaultCp";

        /// <summary>
        /// Feature that makes the crawler chain gain an NGCH sub-crawler layer.
        /// </summary>
        private const string OtapPackagesWithNGCHSubPacketFeatureName = "WiFiOtapWithNGCHSubPacket";

        /// <summary>
        /// Returns a result in every case; failures are reported through result_code rather than
        /// thrown, and entries added before a failure stay in ItmRpkInfoList.
        /// </summary>
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            ITMClientResult result = null;
            // Checked before anything else because the result path itself is built from the output
            // folder.
            if (string.IsNullOrEmpty(info.OutputFolder))
            {
                result = new ITMClientResult(null, null);
                result.result_code = ITMClientErrCode.OUTPUT_PARAM_MISSED;
                Logger.Error("OutputFolder parameter is empty");
                return result;
            }

            result = new ITMClientResult(null, Path.Combine(info.OutputFolder, "UpdateReleasePacket.xml"));
            result.operation = ITMClientCMDType.ImportPacket;
            // Fails only when neither input exists; if both exist, the single file wins below and
            // the folder is ignored.
            if (!File.Exists(info.InputFile) && !Directory.Exists(info.InputFolder))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                Logger.Error("Input file or input folder not exit. file[{0}] folder[{1}]", info.InputFile, info.InputFolder);
                return result;
            }

            // Set to OK up front; the catch blocks overwrite it, so OK survives only when no
            // packet threw.
            result.result_code = ITMClientErrCode.OK;
            result.ItmRpkInfoList = new List<ItmRpkInfo>();
            try
            {
                if (File.Exists(info.InputFile))
                {
                    ImportPacket(info.InputFile, info.OutputFolder, info.SplitRPK, info.SplitSuperRPK, info.SplitToOtapPacks, info.CanImportEngineerRPK, result);
                }
                else if (Directory.Exists(info.InputFolder))
                {
                    // In folder mode one packet's exception leaves the loop, so later files are
                    // not imported but earlier entries remain in the result.
                    string[] files = GetPacketFiles(info.InputFolder, info.IsRecursive, info.IsRVersionOnly);
                    for (int i = 0; i < files.Length; i++)
                    {
                        string file = files[i];
                        Console.WriteLine("Importing {0}/{1} [{2}]", i + 1, files.Length, file);
                        ImportPacket(file, info.OutputFolder, info.SplitRPK, info.SplitSuperRPK, info.SplitToOtapPacks, info.CanImportEngineerRPK, result);
                    }
                }
            }
            catch (CCustomException ce)
            {
                // Pack manager errors carry their own ID, which is mapped to a client code; any
                // other exception becomes INVALID_RELEASE_PACKAGE.
                result.result_code = ConvertErrorCode.Convert(ce.ErrorID);
                Logger.Error(ce, "ImportPacket() error");
            }
            catch (Exception e)
            {
                result.result_code = ITMClientErrCode.INVALID_RELEASE_PACKAGE;
                Logger.Error(e, "ImportPacket() error");
            }

            return result;
        }

        /// <summary>
        /// Only *.rpk files are collected, so Z19 files in a folder are never picked up; the
        /// R-version filter then narrows the list.
        /// </summary>
        private static string[] GetPacketFiles(string folder, bool isRecursive, bool isRVersionOnly)
        {
            string[] files = null;
            if (isRecursive)
            {
                files = Directory.GetFiles(folder, string.Format("*.{0}", "rpk"), SearchOption.AllDirectories);
            }
            else
            {
                files = Directory.GetFiles(folder, string.Format("*.{0}", "rpk"), SearchOption.TopDirectoryOnly);
            }
            if (isRVersionOnly)
            {
                return FilterOutReleaseVersion(files);
            }
            return files;
        }

        /// <summary>
        /// Adds its entry to the result before importing, so a packet that fails still leaves an
        /// empty ItmRpkInfo in the list.
        /// </summary>
        private static void ImportPacket(string parentPacketPath, string outputFolder, bool splitRPK, bool splitSuperRPK, bool splitToOtapPacks, 
            bool canImportEngineerRPK, ITMClientResult result)
        {
            ItmRpkInfo rpkInfo = new ItmRpkInfo();
            result.ItmRpkInfoList.Add(rpkInfo);

            try
            {
                // In engineer mode a .z19 file (any case) is imported as raw metadata, copied into
                // the output folder, optionally turned into OTAP archives, and then handled no
                // further; no split or history lookup takes place.
                if (canImportEngineerRPK)
                {
                    if (string.Equals(Path.GetExtension(parentPacketPath), ".z19", StringComparison.OrdinalIgnoreCase))
                    {
                        PackManagerSingleton.Instance.ImportData(new CPSMetadata()
                        {
                            DataType = MetadataType.Z19,
                            FileName = Path.GetFileName(parentPacketPath),
                            LinkPath = parentPacketPath
                        }, string.Empty, string.Empty);

                        if (parentPacketPath == null)
                        {
                            throw new InvalidOperationException("parentPacketPath can not be null.");
                        }

                        string z19Path = Path.GetFullPath(Path.Combine(outputFolder, Path.GetFileName(parentPacketPath)));
                        // Overwrites an existing file of the same name in the output folder.
                        File.Copy(parentPacketPath, z19Path, true);
                        rpkInfo.Z19FileList.Add(new Z19FileForItm(z19Path));

                        if (splitToOtapPacks)
                        {
                            rpkInfo.OtapPackagesPath = Path.Combine(outputFolder, OtapPacketDirectory);
                            CreateOtapArchives(rpkInfo.Z19FileList, rpkInfo.OtapPackagesPath);
                        }

                        return;
                    }

                    PackManagerSingleton.Instance.ImportEngineeringRPK(parentPacketPath);
                }
                else
                {
                    PackManagerSingleton.Instance.ImportRPK(parentPacketPath);
                }
            }
            catch (CCustomException ce)
            {
                // A duplicate-packet error is only logged, so an already imported packet can still
                // be split from its existing history entry; every other pack manager error is
                // rethrown to Execute.
                if (ce.ErrorID != PMErrorCode.PM0623_Packet_Duplicated.ToString())
                {
                    throw;
                }
                else
                {
                    Logger.Error(ce, PMErrorCode.PM0623_Packet_Duplicated.ToString());
                }
            }

            // With no split requested, the import alone is the result and the cache is cleared.
            if (!splitRPK && !splitSuperRPK)
            {
                CacheUtil.ClearCache();
                return;
            }

            string compVer = string.Empty;
            string prjType = string.Empty;
            string guid = string.Empty;

            using (PackEditor parentPackEditor = new PackEditor())
            {
                parentPackEditor.Open(parentPacketPath, PackManagerSingleton.Instance.TempRootFolder);

                // Parsed as (!splitRPK & splitSuperRPK) && !IsSuperRPK: when only super-RPK
                // splitting is requested and this packet is not a super RPK, nothing more is
                // produced.
                if (!splitRPK & splitSuperRPK && !SuperRPKUtil.IsSuperRPK(parentPackEditor))
                {
                    CacheUtil.ClearCache();
                    return;
                }

                compVer = parentPackEditor.GetSysParam(SysParam.CompVer);
                // For a super RPK the SCM version replaces the CompVer system parameter, as in
                // both Create methods below, so the name and output file names agree.
                if (SuperRPKUtil.IsSuperRPK(parentPackEditor))
                {
                    compVer = SuperRPKUtil.GetSCMVersion(parentPackEditor);
                }

                prjType = parentPackEditor.GetSysParam(SysParam.PrjType);
                // The packet GUID is the key that links this packet to its import history entry
                // below.
                guid = parentPackEditor.GetSysParam(SysParam.PacketID);

                rpkInfo.CompVersion = compVer;
                rpkInfo.Name = ITMClientUtil.GenPacketDesc(prjType, compVer, guid);
            }

            // Find the history item for imported packet.
            int historyId = -1;
            // Takes the first history item whose GUID matches case-insensitively; items with a
            // null GUID are skipped.
            foreach (History item in PackManagerSingleton.Instance.GetImportHistoryLst())
            {
                if (item.PacketGuid != null && item.PacketGuid.Equals(guid, StringComparison.InvariantCultureIgnoreCase))
                {
                    historyId = item.ID;
                    break;
                }
            }

            // Without a history ID nothing can be extracted, so the packet keeps only its name and
            // version; this return does not clear the cache.
            if (historyId < 0)
            {
                Logger.Error("Cannot found the imported history. [{0}]", Path.GetFileName(parentPacketPath));
                return;
            }

            // extract z19
            PackManagerSingleton.Instance.GetMetadataFileLst(new CPSMetadata()
            {
                DataType = MetadataType.Z19,
                HisID = historyId
            }, outputFolder).ForEach((path) =>
            {
                // Each Z19 the pack manager extracts into the output folder becomes one entry,
                // later used for OTAP archives.
                rpkInfo.Z19FileList.Add(new Z19FileForItm(path));
            });

            if (splitToOtapPacks)
            {
                rpkInfo.OtapPackagesPath = Path.Combine(outputFolder, OtapPacketDirectory);
                CreateOtapArchives(rpkInfo.Z19FileList, rpkInfo.OtapPackagesPath);
            }

            // The packet is reopened for each step that needs it; each editor is disposed at the
            // end of its using block.
            using (PackEditor parentPackEditor = new PackEditor())
            {
                parentPackEditor.Open(parentPacketPath, PackManagerSingleton.Instance.TempRootFolder);
                rpkInfo.AndroidFileList = CopyAndGetAndroidPackagesList(parentPackEditor, outputFolder);
            }

            // If only Z19 then do not need to generate RPK on this moment.
            List<CPSMetadata> all = PackManagerSingleton.Instance.GetMetadataInfoLst(historyId);
            // Android package entries are not removed here, so a packet with Z19 and Android data
            // still goes on to RPK generation.
            all.RemoveAll(x => x.DataType == MetadataType.Z19);
            if (all.Count == 0)
            {
                return;
            }

            // Cleared before the final reopen, which then builds the sub-RPKs.
            CacheUtil.ClearCache();
            using (PackEditor parentPackEditor = new PackEditor())
            {
                parentPackEditor.Open(parentPacketPath, PackManagerSingleton.Instance.TempRootFolder);

                // A packet that already carries both _radio_feature and _olh sub-RPKs has them
                // extracted and renamed; any other packet is rebuilt from its raw data.
                if (IsOfficialRPK(parentPackEditor))
                {
                    // extract sub-rpks
                    rpkInfo.RpkFileList = CreateRPKsFromSubPacket(parentPackEditor, outputFolder);
                }
                else
                {
                    rpkInfo.RpkFileList = CreateRPKsFromFullPacket(parentPackEditor, outputFolder);
                }
            }
        }

        /// <summary>
        /// A group matches when at least one model in its comma-separated ModelList supports the
        /// feature at the Z19's CP version; e.g. ModelList "A,B" matches if only B is supported.
        /// The Z19 file is opened just to read CPVer.
        /// </summary>
        private static IEnumerable<IModelGroup> GetModelGroupsSupportedByFeature(Z19FileForItm z19File, string featureName)
        {
            Z19File z19 = new Z19File(z19File.FilePath);
            IModelHanlder modelHandler = ModelHandlerFactorySingleton.GetInstance();

            return modelHandler.GetModelGroupListByPlatformId(z19File.PlatformId)
                               .Where(group => group.ModelList.Split(',').Any(model => modelHandler.IsModelSupportedByFeature(model, z19.CPVer, featureName)))
                               .Distinct();
        }

        /// <summary>
        /// For every Z19 and every model group that supports WiFi OTAP, one set of archives is
        /// written; a failure is logged and rethrown, which stops the remaining Z19 files.
        /// </summary>
        private static void CreateOtapArchives(IEnumerable<Z19FileForItm> z19List, string outputDirectory)
        {
            foreach (Z19FileForItm z19File in z19List)
            {
                try
                {
                    IEnumerable<IModelGroup> modelGroups = GetModelGroupsSupportedByFeature(z19File, OtapPackagesFeatureName);

                    if (modelGroups != null)
                    {
                        foreach (IModelGroup modelGroup in modelGroups)
                        {
                            // Picks the first Z19 in the whole list with the NGCH platform ID,
                            // which may be the current Z19 itself; null when none exists.
                            Z19FileForItm chZ19File = z19List.FirstOrDefault((z) => z.PlatformId.Equals(NgchPlatformId));
                            CreateSingleOtapArchive(outputDirectory, z19File, chZ19File, modelGroup);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(string.Format("Create Otap Packages failed. {0}", ex.Message));
                    throw;
                }
            }
        }

        private static void CreateSingleOtapArchive(string outputDirectory, Z19FileForItm z19File, Z19FileForItm chZ19File, IModelGroup modelGroup)
        {
            // The crawler chain is configured before its image maps are read; each map becomes one
            // zip archive.
            IZ19Crawler z19Crawler = CreateZ19Crawler(z19File, chZ19File, modelGroup);

            z19Crawler.ConfigurePackages();
            foreach (IImageMap map in z19Crawler.GetImageMapList())
            {
                // Relative path <TargetFwName>/<Name>.zip; e.g. TargetFwName "FW" and Name "main"
                // give "FW\main.zip" under the output directory.
                string relativeFilePath = Path.Combine(string.Format("{0}", map.TargetFwName),
                                                       string.Format("{0}.{1}", map.Name, OtapPacketExtension));
                string absoluteFilePath = Path.Combine(outputDirectory, relativeFilePath);

                using (ZipCreater archiveCreator = new ZipCreater())
                {
                    archiveCreator.Open(absoluteFilePath);
                    // Each image is stored as <key>.bin, taking its content from the map value.
                    map.Map.ToList().ForEach((image) =>
                    {
                        archiveCreator.Add(image.Value, string.Format("{0}.{1}", image.Key, BinaryFileExtension));
                    });
                    archiveCreator.Close();
                }

                // The relative path, not the absolute one, is stored on the Z19 entry.
                z19File.OtapPackList.Add(new OtapPackFile
                {
                    Path = relativeFilePath,
                    FileType = map.Type,
                    FileTag = map.Tag,
                });
            }
        }

        /// <summary>
        /// Only the RccUcf CPU type has a crawler; any other type throws NotImplementedException,
        /// which CreateOtapArchives logs and rethrows.
        /// </summary>
        private static IZ19Crawler CreateZ19Crawler(Z19FileForItm z19File, Z19FileForItm chZ19File, IModelGroup modelGroup)
        {
            CPUType cpuType = GetCpuType(modelGroup);
            if (cpuType == CPUType.RccUcf)
            {
                return CreateFreonZ19Crawler(z19File, chZ19File, modelGroup);
            }

            throw new NotImplementedException(string.Format("OTAP Package creation is not implemented for product cpu type: {0}", cpuType));
        }

        /// <summary>
        /// Builds a decorator chain: FreonZ19Crawler, wrapped by CrawlerWithFlashPacks, then
        /// optionally CrawlerWithDefaultCp, then optionally CrawlerWithSubCrawler for NGCH. The
        /// default-CP layer is applied before the NGCH layer, so the NGCH sub-crawler wraps it as
        /// the outermost layer.
        /// </summary>
        private static IZ19Crawler CreateFreonZ19Crawler(Z19FileForItm z19File, Z19FileForItm chZ19File, IModelGroup modelGroup)
        {
            Z19File clientZ19               = new Z19File(z19File.FilePath);
            List<string> modelList          = modelGroup.ModelList.Split(',').ToList();
            // This facade instance is shared by the flash-pack layers of both the main and the
            // NGCH crawler.
            FlashPackFacade fpFacade        = new FlashPackFacade();

            FreonRegionFacade rapidRegionFacade   = new FreonRegionFacade(modelGroup.GroupName, clientZ19);
            IZ19Crawler z19Crawler = new FreonZ19Crawler(clientZ19, rapidRegionFacade);
            z19Crawler = new CrawlerWithFlashPacks(z19Crawler, clientZ19, fpFacade);

            DefaultCpSupport(z19File, modelGroup, clientZ19, modelList, ref z19Crawler);
            NgchSubPacketSupport(z19File, chZ19File, modelGroup, fpFacade, ref z19Crawler);

            return z19Crawler;
        }

        /// <summary>
        /// Replaces the caller's crawler with a wrapped one only when this model group also
        /// supports the default-CP OTAP feature; otherwise the reference is left unchanged.
        /// </summary>
        private static void DefaultCpSupport(Z19FileForItm z19File, IModelGroup modelGroup, Z19File z19, List<string> modelList, ref IZ19Crawler z19Crawler)
        {
            if (GetModelGroupsSupportedByFeature(z19File, OtapPackagesWithDefaultCpFeatureName)
                        .Any((g) => g.GroupName.Equals(modelGroup.GroupName)))
            {
                z19Crawler = new CrawlerWithDefaultCp(z19Crawler, z19, CPUType.RccUcf, modelList);
            }
        }

        /// <summary>
        /// Wraps the crawler in a sub-crawler only when the group supports the NGCH sub-packet
        /// feature; the NGCH side is then built from the NGCH Z19, which is null when the list has
        /// none.
        /// </summary>
        private static void NgchSubPacketSupport(Z19FileForItm z19File, Z19FileForItm chZ19File, IModelGroup modelGroup, FlashPackFacade fpFacade, ref IZ19Crawler z19Crawler)
        {
            if (GetModelGroupsSupportedByFeature(z19File, OtapPackagesWithNGCHSubPacketFeatureName)
                    .Any((g) => g.GroupName.Equals(modelGroup.GroupName)))
            {
                Z19File ngchZ19 = chZ19File != null ? new Z19File(chZ19File.FilePath) : null;
                NGCHRegionFacade ngchRegionFacade = new NGCHRegionFacade(ngchZ19);
                IZ19Crawler ngchZ19Crawler = new NgchZ19Crawler(ngchZ19, ngchRegionFacade);
                ngchZ19Crawler = new CrawlerWithFlashPacks(ngchZ19Crawler, ngchZ19, fpFacade);

                // The NGCH default-CP layer uses every model type of the NGCH group, not the
                // models of the current group.
                IList<string> ngchModelList = GetNgchModelList();
                // chZ19File is checked for null here as well, like the line above.
                if (chZ19File != null && GetModelGroupsSupportedByFeature(chZ19File, OtapPackagesWithDefaultCpFeatureName)
                        .Any((g) => g.GroupName.Equals(NgchGroupName)))
                {
                    ngchZ19Crawler = new CrawlerWithDefaultCp(ngchZ19Crawler, ngchZ19, CPUType.RccUcf, ngchModelList);
                }

                z19Crawler = new CrawlerWithSubCrawler(z19Crawler, ngchZ19Crawler);
            }
        }

        /// <summary>
        /// Reads the model list of the NGCH group and converts each ModelType to its string form.
        /// </summary>
        private static IList<string> GetNgchModelList()
        {
            return ModelHandlerFactorySingleton.GetInstance().GetModelList(NgchGroupName)
                                        .Select(m => m.ModelType.ToString()).ToList();
        }

        /// <summary>
        /// First takes the first model info with the group's product line, then the first CPU
        /// record whose comma-split PlatformList contains that model's PlatformIDList as one whole
        /// string; e.g. PlatformList "12,14" matches PlatformIDList "14". First throws
        /// InvalidOperationException if either lookup finds nothing.
        /// </summary>
        private static CPUType GetCpuType(IModelGroup modelGroup)
        {
            CommConfigManager configManager = CommConfigManager.Instance;

            TetraRadioModelInfo modelInfo = configManager.ModelInfoList
                                                .First(model => model.ProductLine.Equals(modelGroup.ProductLine));

            CPUTypeRecord cpuRecord = configManager.CpuTypeConfigTable.RecordsList
                                                .First(cpu => cpu.PlatformList.Split(',').Contains(modelInfo.PlatformIDList));
            return cpuRecord.CPUType;
        }

        /// <summary>
        /// Determines whether the specified packet is an official rpk.
        /// </summary>
        /// <param name="parentPackEditor">parent packet</param>
        /// <returns>
        ///   <c>true</c> if the packet holds both radio feature and olh sub packets; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsOfficialRPK(PackEditor parentPackEditor)
        {
            bool hasRadio = false;
            bool hasOlh = false;

            foreach (CPSMetadata item in parentPackEditor.GetDataInfoLst(new CPSMetadata() { DataType = MetadataType.RPK }))
            {
                // Suffixes are checked on names without extension, ignoring case, so "x_OLH.rpk"
                // counts as OLH.
                string fileName = Path.GetFileNameWithoutExtension(item.FileName);
                if (fileName.EndsWith("_olh", StringComparison.InvariantCultureIgnoreCase))
                {
                    hasOlh = true;
                }
                else if (fileName.EndsWith("_radio_feature", StringComparison.InvariantCultureIgnoreCase))
                {
                    hasRadio = true;
                }
            }

            return hasRadio && hasOlh;
        }

        /// <summary>
        /// Moves the android packages of the packet into the output folder
        /// </summary>
        /// <param name="parentPackEditor">parent packet</param>
        /// <param name="outputFolder">output folder</param>
        private static List<string> CopyAndGetAndroidPackagesList(PackEditor parentPackEditor, string outputFolder)
        {
            // The files come from the opened packet; they are moved, not copied, so this is done
            // on a freshly opened editor.
            List<string> packageFiles = parentPackEditor.GetDataFileLst(new CPSMetadata() { DataType = MetadataType.AndroidPackage });
            List<string> androidFileList = new List<string>();
            foreach (string packageFile in packageFiles)
            {
                string fileName = Path.GetFileName(packageFile);
                string targetPath = Path.Combine(outputFolder, fileName);
                // Removes any existing file first so File.Move does not fail on an existing
                // target; packages with the same file name leave only the last one moved.
                FileSystem.DeleteFile(targetPath, true);
                File.Move(packageFile, targetPath);
                androidFileList.Add(targetPath);
            }

            return androidFileList;
        }

        /// <summary>
        /// Create subsequenct rpks from official(child) rpks
        /// </summary>
        /// <param name="parentPackEditor">parent packet</param>
        /// <param name="outputFolder">output folder</param>
        private static List<string> CreateRPKsFromSubPacket(PackEditor parentPackEditor, string outputFolder)
        {
            // extract sub rpks, and then rename
            List<string> rpkFileList = new List<string>();

            string radioPath = string.Empty;
            string olhPath = string.Empty;
            string prjType = parentPackEditor.GetSysParam(SysParam.PrjType);
            string compVersion = parentPackEditor.GetSysParam(SysParam.CompVer);

            if (SuperRPKUtil.IsSuperRPK(parentPackEditor))
            {
                compVersion = SuperRPKUtil.GetSCMVersion(parentPackEditor);
            }

            // If several sub-RPKs share a suffix, the last one listed is kept.
            foreach (string filePath in parentPackEditor.GetDataFileLst(new CPSMetadata() { DataType = MetadataType.RPK }))
            {
                string fileName = Path.GetFileNameWithoutExtension(filePath);
                if (fileName.EndsWith("_radio_feature", StringComparison.InvariantCultureIgnoreCase))
                {
                    radioPath = filePath;
                }
                else if (fileName.EndsWith("_olh", StringComparison.InvariantCultureIgnoreCase))
                {
                    olhPath = filePath;
                }
            }

            // Returns an empty list only when both sub-packets are missing.
            if (string.IsNullOrEmpty(radioPath) && string.IsNullOrEmpty(olhPath))
            {
                Logger.Error("cannot find radio feature and olh sub packets for client rpk");
                return rpkFileList;
            }

            // Output names are <prjType>_<compVersion>_radio_feature.rpk and ..._olh.rpk; e.g. "P"
            // and "1.0" give "P_1.0_radio_feature.rpk".
            string radioTempPath = string.Format("{0}_{1}{2}.{3}", prjType, compVersion, "_radio_feature", "rpk");
            string fullRadioPath = Path.GetFullPath(Path.Combine(outputFolder, radioTempPath));
            string olhTempPath = string.Format("{0}_{1}{2}.{3}", prjType, compVersion, "_olh", "rpk");
            string fullOlhPath = Path.GetFullPath(Path.Combine(outputFolder, olhTempPath));

            // Existing outputs are deleted first so each move replaces a file left from an earlier
            // run.
            FileSystem.DeleteFile(fullRadioPath, true);
            File.Move(radioPath, fullRadioPath);

            FileSystem.DeleteFile(fullOlhPath, true);
            File.Move(olhPath, fullOlhPath);

            rpkFileList.Add(fullRadioPath);
            rpkFileList.Add(fullOlhPath);

            return rpkFileList;
        }

        /// <summary>
        /// Build subsequenct rpks from non-offical rpks
        /// </summary>
        /// <param name="parentPackEditor">parent packet</param>
        /// <param name="outputFolder">output folder</param>
        private static List<string> CreateRPKsFromFullPacket(PackEditor parentPackEditor, string outputFolder)
        {
            List<string> rpkFileList = new List<string>();
            // Passing null lists all data of the packet; a super RPK instead uses only its
            // compatible data.
            List<CPSMetadata> allData = parentPackEditor.GetDataInfoLst(null);
            if (SuperRPKUtil.IsSuperRPK(parentPackEditor))
            {
                allData = SuperRPKUtil.GetAllCompatilbeData(parentPackEditor);
            }

            List<CPSMetadata> radioFeatData = new List<CPSMetadata>();
            List<CPSMetadata> olhData = new List<CPSMetadata>();
            foreach (CPSMetadata item in allData)
            {
                // Z19 and Android data are skipped because ImportPacket already extracted them;
                // engineering RPK data goes to the OLH package and everything else to the
                // radio-feature package.
                if ((item.DataType == MetadataType.Z19)
                   || (item.DataType == MetadataType.AndroidPackage))
                {
                    continue;
                }
                if ((item.DataType == MetadataType.EngineeringRpk2)
                   || (item.DataType == MetadataType.EngineeringRpk))
                {
                    olhData.Add(item);
                    continue;
                }
                radioFeatData.Add(item);
            }

            string prjType = parentPackEditor.GetSysParam(SysParam.PrjType);
            string compVersion = parentPackEditor.GetSysParam(SysParam.CompVer);

            if (SuperRPKUtil.IsSuperRPK(parentPackEditor))
            {
                compVersion = SuperRPKUtil.GetSCMVersion(parentPackEditor);
            }

            string guid = parentPackEditor.GetSysParam(SysParam.PacketID);
            if (radioFeatData.Count > 0)
            {
                // create radio feature rpk
                List<CPSMetadata> allRadioFeatDataInfo = parentPackEditor.GetDataFileLst(radioFeatData);

                // platformv joins the aligned component version and the aligned pack manager
                // platform version with "_"; it goes into both the file name and the description.
                string platformv = string.Format("{0}_{1}", ITMClientUtil.AlignScmVersion(compVersion), ITMClientUtil.AlignScmVersion(PackMgrUtil.PlatFormVersion));
                string radioFeatTempPath = string.Format("{0}_{1}{2}.rpk", ITMClientUtil.AlignProjectName(prjType), platformv, "_radio_feature");
                string radioFeatPath = Path.GetFullPath(Path.Combine(outputFolder, radioFeatTempPath));
                // Description format radio.<guid>.<platformv>; the OLH package uses
                // olh.<guid>.<platformv>.
                string radioFeatDesc = string.Format("radio.{0}.{1}", guid, platformv);

                using (PackEditor tempPackEditor = new PackEditor())
                {
                    // Creates a new RPK at the output path with the parent's project type and
                    // version, then adds the selected data before the editor is disposed.
                    tempPackEditor.OpenCreate(radioFeatPath, PackManagerSingleton.Instance.TempRootFolder, prjType, compVersion, false, radioFeatDesc);
                    tempPackEditor.Add(allRadioFeatDataInfo);
                }

                rpkFileList.Add(radioFeatPath);
            }

            // Each package is written only when it has data, so the list can hold zero, one or two
            // paths.
            if (olhData.Count > 0)
            {
                // create olh rpk
                List<CPSMetadata> allOlhFeatDataInfo = parentPackEditor.GetDataFileLst(olhData);
                string platformv = string.Format("{0}_{1}", ITMClientUtil.AlignScmVersion(compVersion), ITMClientUtil.AlignScmVersion(PackMgrUtil.PlatFormVersion));
                string olhTempPath = string.Format("{0}_{1}{2}.rpk", ITMClientUtil.AlignProjectName(prjType), platformv, "_olh");
                string olhPath = Path.GetFullPath(Path.Combine(outputFolder, olhTempPath));
                string olhDesc = string.Format("olh.{0}.{1}", guid, platformv);

                using (PackEditor tempPackEditor = new PackEditor())
                {
                    tempPackEditor.OpenCreate(olhPath, PackManagerSingleton.Instance.TempRootFolder, prjType, compVersion, false, olhDesc);
                    tempPackEditor.Add(allOlhFeatDataInfo);
                }

                rpkFileList.Add(olhPath);
            }

            return rpkFileList;
        }

        private static string[] FilterOutReleaseVersion(string[] files)
        {
            // Reads the embedded folder list; when the resource is absent, the files are returned
            // unfiltered.
            var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Tetra.Functional.Basic.ITMClient.Util.FinalRPKFolders.dat");
            if (stream == null)
            {
                return files;
            }
            
            List<string> folders = new List<string>();
            StreamReader reader = new StreamReader(stream);
            while (!reader.EndOfStream)
            {
                var line = reader.ReadLine();
                // Blank lines and lines starting with # are ignored; the other lines are trimmed
                // into folder entries.
                if (string.IsNullOrWhiteSpace(line) || line.StartsWith("#", StringComparison.InvariantCulture))
                {
                    continue;
                }
                folders.Add(line.Trim());
            }

            List<string> allFiles = new List<string>(files);
            // Keeps a file when its path contains any entry, ignoring case; i advances only when a
            // file is kept because RemoveAt shifts the next file into slot i. If the resource
            // yields no entries, every file is removed.
            for (int i = 0; i < allFiles.Count; )
            {
                bool found = false;
                for (int j = 0; j < folders.Count; j++)
                {
                    if (allFiles[i].ToUpperInvariant().Contains(folders[j].ToUpperInvariant()))
                    {
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    i++;
                }
                else
                {
                    allFiles.RemoveAt(i);
                }
            }

            // Logs the kept paths one per line together with their count.
            var builder = new System.Text.StringBuilder();
            foreach (var line in allFiles)
            {
                builder.AppendLine(line);
            }

            Logger.Debug("the r version file list[{0}]:\r\n{1}", allFiles.Count, builder.ToString());
            return allFiles.ToArray();
        }

        /// <summary>
        /// Gets the logger.
        /// </summary>
        /// <value>
        /// The logger.
        /// </value>
        private static ILog Logger
        {
            get
            {
                // Fetches the logger by name on every access rather than caching it in a field.
                return LogManager.GetLogger("Client_Cmd_Logger");
            }
        }
    }
}
