/*
 * Collects the outcome of one client command and serializes it as XML result files. The
 * constructor works out the output path from its input and output arguments and creates that
 * path's parent folder. Callers then set operation, result_code and the data properties, and call
 * WriteToFile, which dispatches on operation to one private writer. Most writers build an
 * XmlDocument and save it to the fileName field. The metadata export instead reassigns fileName
 * before each step so that one folder gets many files, rebuilds a shared cache folder when needed,
 * and ends by writing Result.xml with the final result code.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.LogUtility;
using System.Xml;
using BELVEVEX.CPService;
using BELVEVEX.Controller;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Util;
using BELVEVEX.FileHandler;
using Tetra.ProfileHandler;
using BELVEVEX.CPCore;
using BELVEVEX.ResourceManager;
using Tetra.Functional.Util;
using Pritatro.Common.Communication.TetraUtility;
using System.IO;
using BELVEVEX.ConfigManager;
using System.Linq;
using Tetra.Functional.Basic.ITMClient.Util;
using Tetra.FeatureRepository;
using Tetra.Comm.Utility;
using Pritatro.Common.Utilities;
using Tetra.Functional.Constants;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Get Basic Info from an RPK or a radio's CP
    /// </summary>
    public class ITMClientResult
    {
        /// <summary>
        /// Output name used when both constructor paths are empty. It is a bare file name, so
        /// doc.Save resolves it against the current working directory.
        /// </summary>
        private const string DefaultFileName = "ITMClientResult.xml";
        /// <summary>
        /// Summary file written last by the metadata export, in the same folder as the other
        /// exported files, after every other step has run or failed.
        /// </summary>
        private const string GetMetaDataInfoResultFileName = "Result.xml";
        /// <summary>
        /// Target of the next doc.Save. The constructor sets it, but the metadata export overwrites
        /// it before each file it writes. After a GetMetadataInfo write it therefore holds the
        /// Result.xml path, not the constructor's path.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Input path kept from the constructor. The normal result writer opens it as an archive
        /// and may also read it as a profile. When it is null or empty, no device data is read and
        /// only ResultCode is written.
        /// </summary>
        private string basicInfoFile;

        /// <summary>
        ///  ITMClientResult constructor.
        /// </summary>
        public ITMClientResult(string inpath, string outpath)
        {
            // First matching branch wins. Example with inpath "C:\in\radio.cp": outpath "C:\out"
            // (an existing folder) gives "C:\out\radio.cp.xml"; outpath "C:\out\r.xml" is used
            // unchanged; outpath "C:\out\r" gives "C:\out\r.xml". The folder test runs before the
            // extension test, so an existing folder whose name ends in ".xml" is treated as a
            // folder.
            if (string.IsNullOrEmpty(inpath) && string.IsNullOrEmpty(outpath))
            {
                // Both paths empty, so the fixed default name is used and no folder is created
                // later, because it has no parent part.
                fileName = DefaultFileName;
            }
            else if (string.IsNullOrEmpty(outpath))
            {
                // With no outpath the result is written next to the input, with ".xml" added after
                // the full input name. For example, "radio.cp" becomes "radio.cp.xml".
                fileName = inpath + ".xml";
            }
            else if (Directory.Exists(outpath))
            {
                // Only the file-name part of inpath is kept. If inpath is empty, the name
                // collapses to just ".xml" inside that folder.
                fileName = Path.Combine(outpath, Path.GetFileName(inpath) + ".xml");
            }
            else if (outpath.EndsWith(".xml", StringComparison.InvariantCulture))
            {
                fileName = outpath;
            }
            else
            {
                fileName = outpath + ".xml";
            }

            // Creates the parent folder here so that the writers can call doc.Save without
            // checking the directory. A bare name such as the default has an empty parent, and
            // then nothing is created.
            string parentFolder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(parentFolder) && !Directory.Exists(parentFolder))
            {
                Directory.CreateDirectory(parentFolder);
            }
            
            // Remembered for FillCPBasicInfor and the profile check. It is not validated here;
            // opening it is left to the writer.
            basicInfoFile = inpath;
            // The result starts at NONE, so a write with no recorded failure reports the NONE
            // value.
            result_code = ITMClientErrCode.NONE;
            // Starts as None. WriteToFile with no operation assigned therefore falls into the
            // default branch and writes the normal device result file.
            operation = ITMClientCMDType.None;
        }

        /// <summary>
        /// Device Id
        /// </summary>
        public string device_id { get; set; }

        /// <summary>
        /// Serial Number
        /// </summary>
        public string serial_number { get; set; }

        /// <summary>
        /// Device ISSI
        /// </summary>
        public string device_logical_id { get; set; }

        /// <summary>
        /// Device Type
        /// </summary>
        public string device_type_id { get; set; }

        /// <summary>
        /// SW Version
        /// </summary>
        public string sw_version { get; set; }

        /// <summary>
        /// CP Version
        /// </summary>
        public string cp_version { get; set; }

        /// <summary>
        /// Model type name taken from the model lookup in FillCPBasicInfor. It is written as a
        /// model_type element only when it is non-empty.
        /// </summary>
        public string model_type { get; set; }

        /// <summary>
        /// Group names written joined with ";" into a single selected_groups element. For a profile
        /// input, the normal writer replaces this value with the groups read from the profile.
        /// </summary>
        public IList<string> selected_groups { get; set; }
        
        /// <summary>
        /// Gets or sets ITMClientOperation.
        /// </summary>
        public ITMClientCMDType operation { get; set; }

        /// <summary>
        /// Cache folder to store Meta data info
        /// </summary>
        public string cache_folder { get; set; }

        /// <summary>
        /// Result Code
        /// </summary>
        public ITMClientErrCode result_code { get; set; }

        /// <summary>
        /// ItmRpkInfo
        /// </summary>
        public List<ItmRpkInfo> ItmRpkInfoList { get; set; }

        /// <summary>
        /// a custom profile file name
        /// </summary>
        public string CustomProfileFileName { get; set; }

        /// <summary>
        /// Write ITM client result to xml file.
        /// </summary>
        public void WriteToFile()
        {
            // The restriction-editor operation produces no result file at all. This return also
            // leaves result_code as it was.
            if (operation == ITMClientCMDType.OpenRestrictionEditor)
            {
                return;
            }

            // Guards against an empty target path. Instead of throwing, it logs and records
            // OUTPUT_PARAM_MISSED.
            if (string.IsNullOrEmpty(fileName))
            {
                ITMClientHandler.Logger.Error("ITM Client write result file error, no output path.");
                result_code = ITMClientErrCode.OUTPUT_PARAM_MISSED;
                return;
            }

            // Any exception escaping a writer is caught here and turned into FILE_WRITE_FAILED,
            // overwriting any code the writer set just before throwing. The caller never sees the
            // exception.
            try
            {
                switch (operation)
                {
                    case ITMClientCMDType.GetFlexeraInformation:
                        // License-information case: writes the host id and any configured system
                        // proxy. It does not look at result_code.
                        WriteFlexeraInformation2File();
                        break;
                    case ITMClientCMDType.GetMetadataVerInfo:
                        WriteMedataVerInfo2File();
                        break;
                    case ITMClientCMDType.ImportPacket:
                        // Import results need ItmRpkInfoList set beforehand. foreach over a null
                        // list throws, and that ends up as FILE_WRITE_FAILED through the catch
                        // below.
                        WriteImportPacketResultFile();
                        break;
                    case ITMClientCMDType.RemovePacket:
                        WriteRemovePacketResultFile();
                        break;
                    case ITMClientCMDType.GetMetadataInfo:
                        // The timing label is set before the export and reported after it, so
                        // PerfLogger measures the whole metadata export, including cache
                        // rebuilding and copying.
                        LoggerUtil.SetTimeStampLabel("_WriteMedataInfo2File_");
                        // cache_folder is passed as the source of the previously cached firmware
                        // info. The export itself writes into the CacheUtil folders.
                        WriteMedataInfo2File(cache_folder);
                        ITMClientHandler.PerfLogger.Performance("_WriteMedataInfo2File_", "export meta-data");
                        break;
                    case ITMClientCMDType.ResetBasicPacket:
                        WriteResetReleasePacketResultFile();
                        break;
                    default:
                        // Every operation not listed above, None included, writes the device
                        // description file built from basicInfoFile.
                        WriteNormalResultFile();
                        break;
                }
            }
            catch (Exception ex)
            {
                ITMClientHandler.Logger.Error(ex, "ITM Client write result file error");
                result_code = ITMClientErrCode.FILE_WRITE_FAILED;
            }
        }

        /// <summary>
        /// Builds the managedDevice document. Device values are read before any element is created,
        /// and ResultCode is appended last, so any failure code set by FillCPBasicInfor ends up in
        /// the file.
        /// </summary>
        private void WriteNormalResultFile()
        {
            FillCPBasicInfor();
            
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("managedDevice");
            doc.AppendChild(root);
            
            // Declares the xsi prefix on the root element. The next line uses that namespace for
            // the schema-location attribute pointing at managedDevice.xsd.
            root.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            root.SetAttribute("noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance", "managedDevice.xsd");
            
            // For a profile input, the selected groups are read from the profile and replace any
            // value a caller assigned earlier.
            if (ITMClientCmd.IsProfileFile(basicInfoFile))
            {
                IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.Cps); 
                selected_groups = handler.GetProfileSelGrpsWithoutReadCP(basicInfoFile);
            }
            
            // Each device value becomes an element only when it is non-empty. A failed or partial
            // read therefore still yields a valid file holding just the fields that were read,
            // plus ResultCode.
            if (!string.IsNullOrEmpty(device_id))
            {
                XmlElement deviceID = doc.CreateElement("device_id");
                deviceID.InnerText = device_id;
                root.AppendChild(deviceID);
            }

            if (!string.IsNullOrEmpty(serial_number))
            {
                XmlElement serialNumber = doc.CreateElement("serial_number");
                serialNumber.InnerText = serial_number;
                root.AppendChild(serialNumber);
            }

            if (!string.IsNullOrEmpty(device_logical_id))
            {
                XmlElement deviceLogicalID = doc.CreateElement("device_logical_id");
                deviceLogicalID.InnerText = device_logical_id;
                root.AppendChild(deviceLogicalID);
            }

            if (!string.IsNullOrEmpty(device_type_id))
            {
                XmlElement deviceTypeID = doc.CreateElement("device_type_id");
                deviceTypeID.InnerText = device_type_id;
                root.AppendChild(deviceTypeID);
            }

            if (!string.IsNullOrEmpty(sw_version))
            {
                XmlElement swVersion = doc.CreateElement("sw_version");
                swVersion.InnerText = sw_version;
                root.AppendChild(swVersion);
            }

            if (!string.IsNullOrEmpty(cp_version))
            {
                XmlElement cpVersion = doc.CreateElement("cp_version");
                cpVersion.InnerText = cp_version;
                root.AppendChild(cpVersion);
            }

            if (!string.IsNullOrEmpty(model_type))
            {
                XmlElement modelType = doc.CreateElement("model_type");
                modelType.InnerText = model_type;
                root.AppendChild(modelType);
            }

            // A null list omits the element, while an empty list still writes an empty
            // selected_groups element. Example: ["A","B","C"] gives "A;B;C". ["", "B"] gives "B",
            // because no separator is added while the joined text is still empty.
            if (selected_groups != null)
            {
                XmlElement selectedGroups = doc.CreateElement("selected_groups");
                String sgList = "";
                foreach (String sg in selected_groups)
                {
                    if (!string.IsNullOrEmpty(sgList))
                    {
                        sgList += ";";
                    }
                    sgList += sg;
                }

                selectedGroups.InnerText = sgList;
                root.AppendChild(selectedGroups);
            }
            
            XmlElement resultCode = doc.CreateElement("ResultCode");
            // Written as the enum's integer value, not its name, matching the other result
            // writers.
            resultCode.InnerText = ((int)result_code).ToString();
            root.AppendChild(resultCode);

            doc.Save(fileName);
        }

        /// <summary>
        /// Fills the device properties by reading basicInfoFile as an archive and sending named
        /// IoControl queries. It returns early with FILE_OPEN_FAILED when the archive cannot be
        /// opened, and with FILE_IS_PROTECTED when the file reports protection. Any exception is
        /// logged as FILE_OPEN_FAILED, and properties already assigned keep their values.
        /// </summary>
        private void FillCPBasicInfor()
        {
            if (string.IsNullOrEmpty(basicInfoFile))
            {
                return;
            }

            // A null from the factory means the format was not recognized or could not be opened.
            // No property is assigned in that case.
            IArchiveFile cpFile = CArchiveFileFactory.OpenArchiveFileFactory(basicInfoFile);
            if (cpFile == null)
            {
                ITMClientHandler.Logger.Error("ITM Client get cp basic infor error");
                result_code = ITMClientErrCode.FILE_OPEN_FAILED;
                return;
            }
            
            try
            {
                List<KeyValuePair<string, byte[]>> cpData = new List<KeyValuePair<string, byte[]>>();   
                // The archive contents are read before any query, and the IoControl calls below
                // run against the same archive object.
                cpFile.ReadArchiveFile(basicInfoFile, ref cpData); 
                
                string protect = string.Empty;
                cpFile.IoControl("PROTECTION_STATUS", ref protect);
                // Only the exact string "1" counts as protected. Any other answer, empty included,
                // lets the property reads go ahead.
                if (protect == "1")
                {
                    ITMClientHandler.Logger.Error("The CP is protected, cannot get property from it!");
                    result_code = ITMClientErrCode.FILE_IS_PROTECTED;
                    return;
                }

                string paramValue = string.Empty;
                cpFile.IoControl("QUERYRADIOSERIALNUMBER", ref paramValue);
                // paramValue is reused for the following queries; each query's answer is copied
                // into its property before the next call.
                serial_number = paramValue;

                cpFile.IoControl("QUERYRADIOTERMINALID", ref paramValue);

                // Device id: if the terminal id is empty, the serial number is used. Otherwise the
                // terminal id is upper-cased and cut to 15 characters; for example, a 20-character
                // id keeps its first 15 characters.
                if (string.IsNullOrEmpty(paramValue))
                {
                    device_id = serial_number;
                }
                else if (paramValue.Length > 15)
                {
                    device_id = paramValue.Substring(0, 15).ToUpperInvariant();
                }
                else
                {
                    device_id = paramValue.ToUpperInvariant();
                }

                cpFile.IoControl("QUERYRADIOISSI", ref paramValue);
                device_logical_id = paramValue;

                cpFile.IoControl("QUIRYRADIOAPPIMAGE", ref paramValue);
                sw_version = paramValue;

                // The device type is the two characters at positions 1 and 2 of the software
                // version, taken only when the version is longer than 3 characters. For example,
                // "R12A45" gives "12".
                if (sw_version.Length > 3)
                {
                    device_type_id = sw_version.Substring(1, 2);
                }

                cpFile.IoControl("QUERYRADIOCODEPLUGVERSION", ref paramValue);
                cp_version = paramValue;

                string modelNumber = string.Empty;
                string Mcc = string.Empty;

                cpFile.IoControl("ModelNumber", ref modelNumber);
                cpFile.IoControl("HomeMcc", ref Mcc);

                // The model is resolved from the model number together with the home MCC. If the
                // lookup returns null, model_type stays unset and is omitted from the file.
                IModel modelInfo = ModelHandlerFactorySingleton.GetInstance().GetModel(modelNumber, Mcc);
                if (modelInfo != null)
                {
                    model_type = modelInfo.ModelType.ToString();
                }
            }
            catch (Exception ex)
            { 
                ITMClientHandler.Logger.Error(ex, "ITM Client get cp basic infor error");
                result_code = ITMClientErrCode.FILE_OPEN_FAILED;
            }
        }

        /// <summary>
        /// Writes a FlexeraInformation document holding the host id. When a system proxy is
        /// configured, it also writes that proxy's host, port and any credentials embedded in the
        /// proxy URI.
        /// </summary>
        private void WriteFlexeraInformation2File()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
            
            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("FlexeraInformation");
            doc.AppendChild(root);

			XmlElement hostId = doc.CreateElement("HostId");
			hostId.InnerText = TetraLicenseAdapter.GetHostId();
			root.AppendChild(hostId);

			XmlElement systemProxy;
			var proxyUri = TetraLicenseUtil.GetSystemProxy();
			// With no system proxy, the SystemProxy element is left out entirely rather than
			// written empty.
			if (proxyUri != null)
			{
			    systemProxy = doc.CreateElement("SystemProxy");
                XmlAttribute address = doc.CreateAttribute("Address");
                // DnsSafeHost gives the bare host name; an IPv6 address is written without its
                // square brackets.
                address.Value = proxyUri.DnsSafeHost;
                systemProxy.Attributes.Append(address);
                XmlAttribute port = doc.CreateAttribute("Port");
                port.Value = proxyUri.Port.ToString();
                systemProxy.Attributes.Append(port);
			    // UserInfo is split on ':'. "user:pw" gives UserName "user" and Password "pw";
			    // "user" alone gives an empty Password. For "a:b:c", only "b" becomes the
			    // password.
			    if(!string.IsNullOrEmpty(proxyUri.UserInfo))
			    {
			        string[] userInfoArray = proxyUri.UserInfo.Split(new[] {':'});
			        XmlAttribute userName = doc.CreateAttribute("UserName");
			        userName.Value = userInfoArray[0];
			        systemProxy.Attributes.Append(userName);
			        XmlAttribute password = doc.CreateAttribute("Password");
			        password.Value = userInfoArray.Length > 1 ? userInfoArray[1] : string.Empty;
			        systemProxy.Attributes.Append(password);
			    }
                root.AppendChild(systemProxy);
			}
    
            doc.Save(fileName);
        }
        
        /// <summary>
        /// Writes the tool's formatted version, the platform compatibility version, and one Package
        /// element per imported package from the import history, with basic packets left out.
        /// </summary>
        private void WriteMedataVerInfo2File()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("CPSInformation");
            doc.AppendChild(root);

            XmlElement majorVersion = doc.CreateElement("MajorVersion");
            majorVersion.InnerText = HelpUtl.RetrieveFormatedVersionString();
            root.AppendChild(majorVersion);

            XmlElement rpkCompVer = doc.CreateElement("RpkCompVer");
            rpkCompVer.InnerText = PackMgrUtil.PlatFormVersion;
            root.AppendChild(rpkCompVer);

            foreach (var pkgItem in PackManagerSingleton.Instance.GetImportHistoryLst())
            {
                if (!pkgItem.IsBasicPacket)
                {
                    XmlElement xePackage = doc.CreateElement("Package");

                    // This local attribute is named fileName and hides the field inside the loop
                    // body. The doc.Save after the loop sees the field again, because the local's
                    // scope ends with the loop.
                    XmlAttribute fileName = doc.CreateAttribute("FileName");
                    fileName.Value = pkgItem.PacketFileName;
                    xePackage.Attributes.Append(fileName);
                    // The same local is reused to build the Desc attribute, whose text comes from
                    // the package description helper.
                    fileName = doc.CreateAttribute("Desc");
                    fileName.Value = ITMClientUtil.GenPacketDesc(pkgItem);

                    xePackage.Attributes.Append(fileName);
                    root.AppendChild(xePackage);
                }
            }

            doc.Save(fileName);
        }
        
        /// <summary>
        /// Exports the metadata file set into the folder of the resolved output path. Files that do
        /// not depend on firmware are written on every run. Firmware-based files are rebuilt in
        /// CacheUtil.TargetFolder only when the cache is invalid or differs, then merged, copied
        /// into CacheUtil.CacheFolder, signed and checked. Six cached files are then copied to the
        /// output folder. Any exception becomes UNKNOWN_CPS_ERROR, and Result.xml is still written
        /// afterwards.
        /// </summary>
        private void WriteMedataInfo2File(string cacheFodler)
        {
            //Delete target folder
            ITMClientHandler.Logger.Debug("Start to export metadata: " + DateTime.Now.ToLongTimeString());
            // Clears any target folder left over from an earlier run, so nothing stale is merged
            // into the cache later.
            FileSystem.DeleteDirectory(CacheUtil.TargetFolder, true);

            // The folder is captured once from the constructor's path before fileName is
            // reassigned, so every output below lands in this folder.
            string path = Path.GetDirectoryName(fileName);
            try
            {
                //Generate metadata for iTM
                //model support info
                fileName = Path.Combine(path, "RadioModelInfo.xml");
                WriteModelInfo2File();

                //cross copy group
                fileName = Path.Combine(path, "CrossCopyGroups.xml");
                WriteCrossModelCopy2File();

                fileName = Path.Combine(path, "ConvertRadioModel.xml");
                // This file is produced by its builder and saved directly, without a private
                // writer.
                ConvertRadioModelBuilder.Do().Save(fileName);

                //sellable feature repository
                fileName = Path.Combine(path, "FlexeraSellablefeatures.xml");
                // Throws when a repository feature has no entry in the feature-id map. The throw
                // ends the export at this step through the catch below, and the cache is not
                // touched.
                WriteSellablefeatureDetails2File();

                // Saved into the output folder, not into the target folder.
                CopyGroupConfiguration(path);

                // The firmware-based files are rebuilt only when the cache fails validation or
                // differs. Otherwise the existing cached copies are copied out unchanged below.
                if (!CacheUtil.IsValidCache() || CacheUtil.IsDiff2Cache())
                {
                    //iTMRestriction/metadata in the cache folder, used to keep the relieation with cp version->config.xml/
                    var swCPMapCache = new Dictionary<string, string>();
                    var firmwareVerInfoMapCache = new Dictionary<string, FirmwareRelationshipInfo>();
                    var firmMaxTgLimitCache = new Dictionary<string, string[]>();
                    // The three dictionaries are filled by ref from the previously cached data.
                    // Two of them are assigned to the static properties of the metadata helper
                    // before the firmware map is built.
                    CacheUtil.LoadFirmwareRelatedInfoCache(cacheFodler, ref swCPMapCache,
                        ref firmwareVerInfoMapCache, ref firmMaxTgLimitCache);
                    ITMClientResult4Metadata.NonMetaRelatedFirmVerInfoCache = firmwareVerInfoMapCache;
                    ITMClientResult4Metadata.SWCPMapCache = swCPMapCache;

                    //firmware version map
                    LoggerUtil.SetTimeStampLabel("_GetFirmwareVerInfoMap_");
                    var firmInfoList = ITMClientResult4Metadata.GetFirmwareVerInfoMap();
                    ITMClientHandler.PerfLogger.Performance("_GetFirmwareVerInfoMap_", "export meta-data");

                    // Firmware-based files are written into the target folder, not the output
                    // folder. They reach the output only through the cache copy further down.
                    fileName = Path.Combine(CacheUtil.TargetFolder, "FirmwareVersions.xml");
                    WriteFirmwareVersions2File(firmInfoList);

                    //sellable feature-map
                    fileName = Path.Combine(CacheUtil.TargetFolder, "Sellablefeatures.xml");
                    WriteSellablefeatureForiTM7AndBefore2File(firmInfoList);

                    fileName = Path.Combine(CacheUtil.TargetFolder, "SellableFeatureFirmwareInfo.xml");
                    WriteModelMapSellablefeaturesLite2File(firmInfoList);

                    //copy group info file
                    fileName = Path.Combine(CacheUtil.TargetFolder, "CopywizardInfo.xml");
                    WriteCopywizardinfo2File(firmInfoList);

                    fileName = Path.Combine(CacheUtil.TargetFolder, "SpecialParams.xml");
                    // The max-talkgroup dictionary is passed through. Limits computed for firmware
                    // versions it does not contain yet are added to this same instance.
                    WriteSpecialCPParams2File(firmInfoList, firmMaxTgLimitCache);

                    fileName = Path.Combine(CacheUtil.TargetFolder, "LanguageInfo.xml");
                    WriteLanguageInfo2File(firmInfoList);

                    // The fresh files are merged with the existing cache only when that cache is
                    // valid. After an invalid cache, the target folder is copied in on its own.
                    if (CacheUtil.IsValidCache())
                    {
                        CacheMerge.DoMerge(CacheUtil.CacheFolder, CacheUtil.TargetFolder);
                    }

                    if (firmwareVerInfoMapCache.Count > 0)
                    {
                        // A second merge runs for the firmware versions that were loaded from the
                        // cache folder passed in, keyed by those versions.
                        CacheMerge.DoMerge(cacheFodler, firmwareVerInfoMapCache.Keys.ToArray(), CacheUtil.TargetFolder);
                    }

                    CacheUtil.RefreshProjectName(CacheUtil.TargetFolder);
                    // The merged target folder overwrites the cache folder and is then removed, so
                    // only the cache folder keeps the result.
                    FileSystem.CopyDirectory(CacheUtil.TargetFolder, CacheUtil.CacheFolder, true);
                    FileSystem.DeleteDirectory(CacheUtil.TargetFolder, true);

                    //sign metadatat name
                    CacheSinger.SignOnCache(CacheUtil.CacheFolder);

                    // The cache must pass validation after signing. If it does not, the throw
                    // skips the copies below and the export reports UNKNOWN_CPS_ERROR.
                    if (!CacheUtil.IsValidCache())
                    {
                        throw new Exception("invalid cache");
                    }
                }

                // These copies run whether or not the cache was rebuilt, and they overwrite
                // existing files. If one is missing from the cache, the copy throws and the export
                // fails.
                File.Copy(Path.Combine(CacheUtil.CacheFolder, "FirmwareVersions.xml"), Path.Combine(path, "FirmwareVersions.xml"), true);
                File.Copy(Path.Combine(CacheUtil.CacheFolder, "SellableFeatureFirmwareInfo.xml"), Path.Combine(path, "SellableFeatureFirmwareInfo.xml"), true);
                File.Copy(Path.Combine(CacheUtil.CacheFolder, "Sellablefeatures.xml"), Path.Combine(path, "Sellablefeatures.xml"), true);
                File.Copy(Path.Combine(CacheUtil.CacheFolder, "CopywizardInfo.xml"), Path.Combine(path, "CopywizardInfo.xml"), true);
                File.Copy(Path.Combine(CacheUtil.CacheFolder, "SpecialParams.xml"), Path.Combine(path, "SpecialParams.xml"), true);
                File.Copy(Path.Combine(CacheUtil.CacheFolder, "LanguageInfo.xml"), Path.Combine(path, "LanguageInfo.xml"), true);
                FileSystem.DeleteDirectory(CacheUtil.TargetFolder, true);
            }
            catch (Exception ex)
            {
                result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
                ITMClientHandler.Logger.Error(ex, "ITM Client get metadata info error");
            }

            // Runs after the try and catch, so Result.xml is written on success and on failure and
            // carries the final result_code. fileName keeps this path afterwards.
            fileName = Path.Combine(path, GetMetaDataInfoResultFileName);
            WriteGetMedataInfoResult();
            ITMClientHandler.Logger.Debug("End to export metadata: " + DateTime.Now.ToLongTimeString());
        }
 
        /// <summary>
        /// Takes the first group_config.xml entry returned by the metadata query, loads it with the
        /// decompress helper, and saves it as plain XML into the output folder.
        /// </summary>
        private void CopyGroupConfiguration(string outputPath)
        {
            var configFileList = PackManagerSingleton.Instance.GetMetadata(MetadataType.ConfigInfo, null, "group_config.xml", null, null, null);
            var configXmlDoc = CryptAndZipUtilty.LoadXmlWhenDebugOrUnmixDecompressXml(configFileList[0]);
            configXmlDoc.Save(Path.Combine(outputPath, "group_config.xml"));
        }

        /// <summary>
        /// Records the talkgroup limits for one firmware only when the TMO count is at least 10000
        /// and the DMO count at least 2000. They are stored as [TMO, DMO] strings: 12000 and 2500
        /// give ["12000","2500"], while 8000 and 2500 record nothing. Add throws on a key that is
        /// already present, so callers check ContainsKey first.
        /// </summary>
        private void fillSupportLimitNumberOfTgDic(Dictionary<string, string[]> supportLimitNumberOfTGDic, string fwVersion, string hexCpVersion, string modeltype)
        {
            int maxTMOTgNumber = -1;
            int maxDMOTgNumber = -1;
            getMaxTMOAndDMONumber(hexCpVersion, modeltype, out maxTMOTgNumber, out maxDMOTgNumber);
            if (maxTMOTgNumber >= 10000 && maxDMOTgNumber >= 2000)
            {
                string[] maxCapabilityOfTg = new string[] { maxTMOTgNumber.ToString(), maxDMOTgNumber.ToString() };
                supportLimitNumberOfTGDic.Add(fwVersion, maxCapabilityOfTg);
            }
        }

        /// <summary>
        /// Counts the entries of the two talkgroup lists in the codeplug for this CP version and
        /// model, as image size divided by the size of one entry. For example, 240000 / 20 gives
        /// 12000. A missing node yields 0, which never passes the caller's threshold.
        /// </summary>
        private void getMaxTMOAndDMONumber(string hexCpVersion, string modeltype, out int maxTMOTgNumber, out int maxDMOTgNumber)
        {
            ICodeplug cp = CodeplugPoolSingleton.Instance.GetCodeplug(hexCpVersion, modeltype);
            var tmoTGNum = cp.GetCpElement("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as ICpTreeNode;
            if (tmoTGNum != null)
            {
                maxTMOTgNumber = tmoTGNum.ImageSize / tmoTGNum.LayoutSize;
            }
            else
            {
                ITMClientHandler.Logger.Error("Cannot find path:/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list in codeplug, so use default max TMO talkgroup number.");
                maxTMOTgNumber = 0;
            }

            var dmoTGNum = cp.GetCpElement("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as ICpTreeNode;
            if (dmoTGNum != null)
            {
                maxDMOTgNumber = dmoTGNum.ImageSize / dmoTGNum.LayoutSize;
            }
            else
            {
                ITMClientHandler.Logger.Error("Cannot find path:/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list in codeplug, so use default max DMO talkgroup number.");
                maxDMOTgNumber = 0;
            }
        }

        /// <summary>
        /// Writes one firmware element per entry, with dots removed from the version ("1.2.3"
        /// becomes "123"), plus its CP and release versions and one model child per supported
        /// model. A firmware with no models is logged as unsupported and left out. The document is
        /// sorted by version before saving.
        /// </summary>
        private void WriteFirmwareVersions2File(Dictionary<string, FirmwareRelationshipInfo> firmInfoList)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("FirmwareVersions");
            doc.AppendChild(root);

            foreach (var firmInfo in firmInfoList)
            {
                //Create firmware element
                XmlElement fw = doc.CreateElement("firmware");
                XmlAttribute attr = doc.CreateAttribute("version");
                attr.Value = firmInfo.Key.Replace(".", string.Empty);

                XmlAttribute attrHexCpVer = doc.CreateAttribute("cp_version");
                attrHexCpVer.Value = firmInfo.Value.CPVer;

                XmlAttribute attrReleaseVer = doc.CreateAttribute("release_version");
                attrReleaseVer.Value = firmInfo.Value.ReleaseVer;

                foreach (string model in firmInfo.Value.ModelList)
                {
                    //Add retions ship model
                    XmlElement xModel = doc.CreateElement("model");
                    xModel.InnerText = model;
                    fw.AppendChild(xModel);
                }

                // Attributes are attached after the model children are built. The child count test
                // below looks only at child elements, so these attributes do not affect it.
                fw.Attributes.Append(attr);
                fw.Attributes.Append(attrHexCpVer);
                fw.Attributes.Append(attrReleaseVer);
                
                if (fw.ChildNodes.Count != 0)
                {
                    root.AppendChild(fw);
                }
                else
                {
                    ITMClientHandler.Logger.Error("Unsupported SW[{0}]", attr.Value);
                }
            }

            CacheMerge.SortByFwVersion(doc);
            doc.Save(fileName);
        }

        /// <summary>
        /// Writes one sellable_feature per repository item, with its name and the ids from the
        /// feature-id map. DependsOn, Mutex and HardwareDependsOn are added only when non-empty. A
        /// missing map entry sets UNKNOWN_CPS_ERROR and throws, so no partial file is saved.
        /// </summary>
        private void WriteSellablefeatureDetails2File()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("FeatureList");
            doc.AppendChild(root);

            foreach (var feature in FlexeraFeatureRepository.Repository.Items)
            {
                XmlElement featureNode = doc.CreateElement("sellable_feature");
                
                XmlAttribute attr = doc.CreateAttribute("name");
                attr.Value = feature.Name;
                featureNode.Attributes.Append(attr);

                SellFeatureMetadataInfo featureInfo;
                if (!ConfigXmlSingleton.SellFeaturesIDMap.TryGetValue(feature.ID, out featureInfo))
                {
                    ITMClientHandler.Logger.Error("[{0}] The selling feature is not included in SellableFeaturesIDMap.xml", attr.Value);
                    result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
                    throw new Exception("The sell feature is not included in SellableFeaturesIDMap.xml");
                }

                attr = doc.CreateAttribute("Id");
                attr.Value = featureInfo.iTMFeatureID;
                featureNode.Attributes.Append(attr);

                attr = doc.CreateAttribute("iTMSideWideID");
                attr.Value = featureInfo.iTMSideWideID;
                featureNode.Attributes.Append(attr);

                attr = doc.CreateAttribute("iTMSideWideName");
                attr.Value = featureInfo.iTMSideWideName;
                featureNode.Attributes.Append(attr);

                if (!string.IsNullOrEmpty(featureInfo.DependsOn))
                {
                    attr = doc.CreateAttribute("DependsOn");
                    attr.Value = featureInfo.DependsOn;
                    featureNode.Attributes.Append(attr);
                }

                if (!string.IsNullOrEmpty(featureInfo.Mutex))
                {
                    attr = doc.CreateAttribute("Mutex");
                    attr.Value = featureInfo.Mutex;
                    featureNode.Attributes.Append(attr);
                }

                if (!string.IsNullOrEmpty(featureInfo.HardwareDependsOn))
                {
                    attr = doc.CreateAttribute("HardwareDependsOn");
                    attr.Value = featureInfo.HardwareDependsOn;
                    featureNode.Attributes.Append(attr);
                }

                root.AppendChild(featureNode);
            }

            doc.Save(fileName);
        }

        /// <summary>
        /// Unlike the FirmwareVersions writer, this one keeps the dots in the version string. Each
        /// feature is written with its mapped Id and a models attribute joined with ";":
        /// ["M1","M2"] gives "M1;M2". A missing map entry sets UNKNOWN_CPS_ERROR and throws.
        /// </summary>
        private void WriteModelMapSellablefeaturesLite2File(Dictionary<string, FirmwareRelationshipInfo> firmInfoList)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("SellableFeatures");
            doc.AppendChild(root);

            foreach (var firmInfo in firmInfoList)
            {
                //Create firmware element
                XmlElement fw = doc.CreateElement("firmware");

                XmlAttribute attr = doc.CreateAttribute("version");
                attr.Value = firmInfo.Key;
                fw.Attributes.Append(attr);

                foreach (var sellables in firmInfo.Value.FeatureModelListMap)
                {
                    // create feature element
                    XmlElement xFeature = doc.CreateElement("feature");

                    SellFeatureMetadataInfo featureInfo;
                    if (!ConfigXmlSingleton.SellFeaturesIDMap.TryGetValue(sellables.Key, out featureInfo))
                    {
                        // attr still holds the firmware version here, so the log names the
                        // firmware, not the feature.
                        ITMClientHandler.Logger.Error("[{0}] The selling feature is not included in SellableFeaturesIDMap.xml", attr.Value);
                        result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
                        throw new Exception("The sell feature is not included in SellableFeaturesIDMap.xml");
                    }

                    //Add attribute Id
                    XmlAttribute attrId = doc.CreateAttribute("Id");
                    attrId.Value = featureInfo.iTMFeatureID;

                    xFeature.Attributes.Append(attrId);

                    //Add attribute Models
                    string supportingModels = string.Empty;
                    foreach (string model in sellables.Value)
                    {
                        if (!string.IsNullOrEmpty(supportingModels))
                        {
                            supportingModels += ";";
                        }

                        supportingModels += model;
                    }

                    //Add retions ship model
                    XmlAttribute attrModels = doc.CreateAttribute("models");
                    attrModels.Value = supportingModels;
                    xFeature.Attributes.Append(attrModels);

                    fw.AppendChild(xFeature);
                }
                
                // A firmware with no features is left out. Its error is logged only when the
                // version is not found in SWCPMapCache.
                if (fw.ChildNodes.Count != 0)
                {
                    root.AppendChild(fw);
                }
                else
                {
                    if (ITMClientResult4Metadata.SWCPMapCache == null || !ITMClientResult4Metadata.SWCPMapCache.ContainsKey(firmInfo.Key))
                    {
                        ITMClientHandler.Logger.Error("No selling feature for the SW[{0}]", attr.Value);
                    }
                }
            }

            CacheMerge.SortByFwVersion(doc);
            doc.Save(fileName);
        }

        /// <summary>
        /// Writes the sellable-feature layout with dots removed from versions. Each feature carries
        /// its map key as name, the mapped ids, an optional Mutex and DependsOn, and nested model
        /// elements instead of a joined list. A missing map entry throws, as in the other feature
        /// writers.
        /// </summary>
        private void WriteSellablefeatureForiTM7AndBefore2File(Dictionary<string, FirmwareRelationshipInfo> firmInfoList)
        {            
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
            
            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("SellableFeatures");
            doc.AppendChild(root);

            foreach (var firmInfo in firmInfoList)
            {
                //Create firmware element
                XmlElement fw = doc.CreateElement("firmware");

                XmlAttribute attr = doc.CreateAttribute("version");
                attr.Value = firmInfo.Key.Replace(".", string.Empty);
                fw.Attributes.Append(attr);

                foreach (var sellables in firmInfo.Value.FeatureModelListMap)
                {
                    // create feature element
                    XmlElement xFeature = doc.CreateElement("sellable_feature");
                    
                    //Add attribute name
                    XmlAttribute attrFeatureName = doc.CreateAttribute("name");
                    // The name is the map key itself, which is also the lookup key in the
                    // feature-id map just below.
                    attrFeatureName.Value = sellables.Key;

                    SellFeatureMetadataInfo featureInfo;
                    if (!ConfigXmlSingleton.SellFeaturesIDMap.TryGetValue(sellables.Key, out featureInfo))
                    {
                        ITMClientHandler.Logger.Error("[{0}] The selling feature is not included in SellableFeaturesIDMap.xml", attr.Value);
                        result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
                        throw new Exception("The sell feature is not included in SellableFeaturesIDMap.xml");
                    }

                    //Add attribute Id
                    XmlAttribute attrId = doc.CreateAttribute("Id");
                    attrId.Value = featureInfo.iTMFeatureID;

                    //Add attribute iTMSideWideID
                    XmlAttribute attrSideWideId = doc.CreateAttribute("iTMSideWideID");
                    attrSideWideId.Value = featureInfo.iTMSideWideID;

                    //Add attribute iTMSideWideName
                    XmlAttribute attrSideWideName = doc.CreateAttribute("iTMSideWideName");
                    attrSideWideName.Value = featureInfo.iTMSideWideName;

                    // Attributes are appended in a fixed order, name, Id, iTMSideWideID,
                    // iTMSideWideName, followed by the optional Mutex and then DependsOn.
                    xFeature.Attributes.Append(attrFeatureName);
                    xFeature.Attributes.Append(attrId);
                    xFeature.Attributes.Append(attrSideWideId);
                    xFeature.Attributes.Append(attrSideWideName);

                    if (!string.IsNullOrEmpty(featureInfo.Mutex))
                    {
                        //Add attribute Mutex
                        XmlAttribute attrMutex = doc.CreateAttribute("Mutex");
                        attrMutex.Value = featureInfo.Mutex;
                        xFeature.Attributes.Append(attrMutex);
                    }


                    if (!string.IsNullOrEmpty(featureInfo.DependsOn))
                    {
                        //Add attribute DependsOn
                        XmlAttribute attrDependsOn = doc.CreateAttribute("DependsOn");
                        attrDependsOn.Value = featureInfo.DependsOn;
                        xFeature.Attributes.Append(attrDependsOn);
                    }

                    foreach (string model in sellables.Value)
                    {
                        //Add retions ship model
                        XmlElement xModel = doc.CreateElement("model");
                        xModel.InnerText = model;
                        xFeature.AppendChild(xModel);
                    }

                    fw.AppendChild(xFeature);
                }

                // Same rule as the lite writer: a firmware without features is dropped, and the
                // error is logged only for versions missing from SWCPMapCache.
                if (fw.ChildNodes.Count != 0)
                {
                    root.AppendChild(fw);
                }
                else
                {
                    if (ITMClientResult4Metadata.SWCPMapCache == null || !ITMClientResult4Metadata.SWCPMapCache.ContainsKey(firmInfo.Key))
                    {
                        ITMClientHandler.Logger.Error("No selling feature for the SW[{0}]", attr.Value);
                    }
                }
            }

            CacheMerge.SortByFwVersion(doc);
            doc.Save(fileName);
        }

        /// <summary>
        /// Writes per firmware, version dots removed, one group element per group in its
        /// group-to-models map, each holding model children. A group with no models is still
        /// written. A firmware with no groups at all is logged and left out.
        /// </summary>
        private void WriteCopywizardinfo2File(Dictionary<string, FirmwareRelationshipInfo> firmInfoList)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("CopywizardInfo");
            doc.AppendChild(root);

            foreach (var firmInfo in firmInfoList)
            {
                XmlElement fw = doc.CreateElement("firmware");
                XmlAttribute attr = doc.CreateAttribute("version");
                attr.Value = firmInfo.Key.Replace(".", string.Empty);
                fw.Attributes.Append(attr);

                foreach (KeyValuePair<string, List<string>> grpModels in firmInfo.Value.ITMGroupModelListMap)
                {
                    XmlElement xGrp = doc.CreateElement("group");
                    XmlAttribute attrName = doc.CreateAttribute("name");
                    attrName.Value = grpModels.Key;

                    foreach (string model in grpModels.Value)
                    {
                        //Add retions ship model
                        XmlElement xModel = doc.CreateElement("model");
                        xModel.InnerText = model;
                        xGrp.AppendChild(xModel);
                    }

                    xGrp.Attributes.Append(attrName);
                    fw.AppendChild(xGrp);
                }

                if (fw.ChildNodes.Count != 0)
                {
                    root.AppendChild(fw);
                }
                else
                {
                    ITMClientHandler.Logger.Error("No copywizard info for the SW[{0}]", attr.Value);
                }
            }

            CacheMerge.SortByFwVersion(doc);
            doc.Save(fileName);
        }

        /// <summary>
        /// Works in two passes. The first adds talkgroup limits to the shared dictionary for
        /// firmware versions it does not contain yet. The second writes, per firmware, every
        /// special parameter that has at least one supported model.
        /// </summary>
        private void WriteSpecialCPParams2File(Dictionary<string, FirmwareRelationshipInfo> firmInfoList, Dictionary<string, string[]> firmMaxTgLimitCache)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("SpecialParams");
            doc.AppendChild(root);

            // This is the caller's dictionary instance, so limits added here stay in it after the
            // method returns.
            var firmMaxTgLimitDic = firmMaxTgLimitCache;

            foreach (var firmInfo in firmInfoList)
            {
                //Create Limit number of TMO talkgroups's capability cache while new CP controller--
                if (!firmMaxTgLimitDic.ContainsKey(firmInfo.Key)
                    && firmInfo.Value.ModelList != null && firmInfo.Value.ModelList.Count != 0)
                {
                    // Limits are computed from the firmware's CP version and only its first model;
                    // the same numbers are taken to hold for the whole model list.
                    fillSupportLimitNumberOfTgDic(firmMaxTgLimitDic, firmInfo.Key, firmInfo.Value.CPVer, firmInfo.Value.ModelList[0]);
                }
            }


            foreach (var firmInfo in firmInfoList)
            {
                //Create firmware element
                XmlElement fw = doc.CreateElement("firmware");

                XmlAttribute attr = doc.CreateAttribute("version");
                attr.Value = firmInfo.Key;
                fw.Attributes.Append(attr);

                foreach (string param in SpecialParamHelper.AllParams)
                {
                    if (firmInfo.Value.ModelList != null && firmInfo.Value.ModelList.Count != 0)
                    {
                        
                        String[] supportModels = firmInfo.Value.ModelList.ToArray();
                        string[] maxCapability = null;
                        // The two limit parameters need a stored limit entry and list the
                        // firmware's full model list. Every other parameter has its models
                        // filtered by the helper for this CP version.
                        if ("Limit number of TMO talkgroups" == param || "Limit number of DMO talkgroups" == param)
                        {

                            if (!firmMaxTgLimitDic.ContainsKey(firmInfo.Key)
                                || firmMaxTgLimitDic[firmInfo.Key] == null)
                            {
                                // Skips only this parameter. The firmware's remaining parameters
                                // are still written.
                                continue;
                            }
                            firmMaxTgLimitDic.TryGetValue(firmInfo.Key, out maxCapability);
                        }
                        else
                        {
                            supportModels = SpecialParamHelper.GetSupportModelList(firmInfo.Value.CPVer, param, firmInfo.Value.ModelList.ToArray());
                        }
                        

                        // A parameter element is written only when at least one model supports it.
                        // An empty or null filter result omits it.
                        if (supportModels != null && supportModels.Length != 0)
                        {
                            //Create paramsgroup's element
                            XmlElement paramsGrp = doc.CreateElement("param");
                            XmlAttribute attrParamName = doc.CreateAttribute("name");
                            attrParamName.Value = param;
                            paramsGrp.Attributes.Append(attrParamName);

                            // maxNumber takes index 0 of the stored pair for TMO and index 1 for
                            // DMO, matching the order in which fillSupportLimitNumberOfTgDic built
                            // the pair.
                            if ("Limit number of TMO talkgroups" == param)
                            {
                                XmlAttribute attrParamMaxNumber = doc.CreateAttribute("maxNumber");
                                attrParamMaxNumber.Value = maxCapability[0];
                                paramsGrp.Attributes.Append(attrParamMaxNumber);
                            }


                            if ("Limit number of DMO talkgroups" == param)
                            {
                                XmlAttribute attrParamMaxNumber = doc.CreateAttribute("maxNumber");
                                attrParamMaxNumber.Value = maxCapability[1];
                                paramsGrp.Attributes.Append(attrParamMaxNumber);
                            }

                            //Create supported models
                            foreach (string model in supportModels)
                            {
                                XmlElement xModel = doc.CreateElement("model");
                                xModel.InnerText = model;
                                paramsGrp.AppendChild(xModel);
                            }

                            fw.AppendChild(paramsGrp);
                        }
                    }
                }

                // A firmware with no supported parameter at all is logged and left out of the
                // file.
                if (fw.ChildNodes.Count != 0)
                {
                    root.AppendChild(fw);
                }
                else
                {
                    ITMClientHandler.Logger.Error("No special CP params for the SW[{0}]", attr.Value);
                }
            }

            CacheMerge.SortByFwVersion(doc);
            doc.Save(fileName);
        }

        /// <summary>
        /// Writes per firmware the language area size, one language element per language pack and
        /// one font element per font pack. A firmware whose language or font pack list is null is
        /// skipped, and logged only when its version is missing from SWCPMapCache.
        /// </summary>
        private void WriteLanguageInfo2File(Dictionary<string, FirmwareRelationshipInfo> firmInfoList)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("LanguageInfo");
            doc.AppendChild(root);

            foreach (var firmInfo in firmInfoList)
            {
                //Create firmware element
                XmlElement fw = doc.CreateElement("firmware");

                XmlAttribute attr = doc.CreateAttribute("version");
                attr.Value = firmInfo.Key;

                XmlElement languages = doc.CreateElement("languages");
                XmlAttribute attrLanUsedSize = doc.CreateAttribute("area_size");
                attrLanUsedSize.Value = firmInfo.Value.LanPackAvailSize.ToString();

                if (firmInfo.Value.LanguagePacksInfo == null || firmInfo.Value.FontPacksInfo == null)
                {
                    if (ITMClientResult4Metadata.SWCPMapCache == null || !ITMClientResult4Metadata.SWCPMapCache.ContainsKey(firmInfo.Key))
                    {
                        ITMClientHandler.Logger.Error("Invalid Release ID[{0}]", firmInfo.Key);
                    }
                    continue;
                }

                foreach (var lans in firmInfo.Value.LanguagePacksInfo)
                {
                    XmlElement xe = doc.CreateElement("language");

                    // This local attribute named fileName hides the field only inside the loop.
                    // The final doc.Save uses the field.
                    XmlAttribute fileName = doc.CreateAttribute("name");
                    fileName.Value = lans.PackName;

                    XmlAttribute langId = doc.CreateAttribute("lang_id");
                    langId.Value = lans.LangID.ToString();

                    XmlAttribute fontId = doc.CreateAttribute("font_id");
                    fontId.Value = lans.LangFontID.ToString();

                    XmlAttribute size = doc.CreateAttribute("size");
                    size.Value = lans.Size.ToString();

                    xe.Attributes.Append(fileName);
                    xe.Attributes.Append(langId);
                    xe.Attributes.Append(fontId);
                    xe.Attributes.Append(size);

                    languages.AppendChild(xe);
                }

                //Create font's element
                XmlElement fonts = doc.CreateElement("fonts");
                foreach (var font in firmInfo.Value.FontPacksInfo)
                {
                    XmlElement xe = doc.CreateElement("font");
                    XmlAttribute fileName = doc.CreateAttribute("name");
                    fileName.Value = font.PackName;

                    XmlAttribute fontId = doc.CreateAttribute("id");
                    fontId.Value = font.LangFontID.ToString();

                    XmlAttribute size = doc.CreateAttribute("size");
                    size.Value = font.Size.ToString();

                    xe.Attributes.Append(fileName);
                    xe.Attributes.Append(fontId);
                    xe.Attributes.Append(size);

                    fonts.AppendChild(xe);
                }

                fw.AppendChild(languages);
                fw.AppendChild(fonts);

                fw.Attributes.Append(attr);
                fw.Attributes.Append(attrLanUsedSize);

                // Only the language count decides whether the firmware is kept. A firmware with
                // fonts but no languages is dropped.
                if (languages.ChildNodes.Count != 0)
                {
                    root.AppendChild(fw);
                }
                else
                {
                    ITMClientHandler.Logger.Error("No supported language in SW[{0}]", attr.Value);
                }
            }

            CacheMerge.SortByFwVersion(doc);
            doc.Save(fileName);
        }

        /// <summary>
        /// Writes one model_group per supported group, with its name and id, and one model_type
        /// child per model carrying its support flags and description. A group with an empty name
        /// or id sets UNKNOWN_CPS_ERROR and is skipped, but the file is still saved. A group with
        /// no models is logged and left out.
        /// </summary>
        private void WriteModelInfo2File()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("RadioModelInfo");
            doc.AppendChild(root);

            foreach (var groupModels in FileNewUtility.GetAllSupportedGroupModels(true))
            {
                // The catch-all display group is recognized by comparing its key with the
                // localized resource string, so the skip depends on the active language resource
                // matching that key.
                if (ResourceServiceSingleton.LanguageResource().GetString("_NewCPFrm_Grp_Display_AllSupportedModels").Equals(groupModels.Key))
                {
                    continue;
                }

                XmlElement xGrp = doc.CreateElement("model_group");

                XmlAttribute attrName = doc.CreateAttribute("name");
                // Line breaks in group display names are replaced by spaces, so each name fits in
                // a single attribute line.
                attrName.Value = groupModels.Key.Replace("\r\n", " ");
                xGrp.Attributes.Append(attrName);

                XmlAttribute attrId = doc.CreateAttribute("id");
                attrId.Value = groupModels.Value.GroupId;
                xGrp.Attributes.Append(attrId);

                if (string.IsNullOrEmpty(attrName.Value) || string.IsNullOrEmpty(attrId.Value))
                {
                    ITMClientHandler.Logger.Error("iTM model group Id {0} or group name {1} cannot be empty!", attrId.Value, attrName.Value);
                    result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
                    continue;
                }

                foreach (IModel model in groupModels.Value.Models)
                {
                    XmlElement xModel = doc.CreateElement("model_type");

                    XmlAttribute attrMType = doc.CreateAttribute("name");
                    attrMType.Value = model.ModelType.ToString();
                    xModel.Attributes.Append(attrMType);

                    XmlAttribute attrFPS = doc.CreateAttribute("flash_pack_support");
                    attrFPS.Value = model.FlashPackSupport;
                    xModel.Attributes.Append(attrFPS);

                    XmlAttribute attrTFS = doc.CreateAttribute("tone_file_support");
                    attrTFS.Value = model.ToneFileSupport;
                    xModel.Attributes.Append(attrTFS);

                    XmlAttribute attrPS = doc.CreateAttribute("picture_support");
                    attrPS.Value = model.PictureSupport.ToString();
                    xModel.Attributes.Append(attrPS);

                    XmlAttribute attrDesc = doc.CreateAttribute("desc");
                    attrDesc.Value = model.Description;
                    xModel.Attributes.Append(attrDesc);

                    xGrp.AppendChild(xModel);
                }

                if (xGrp.ChildNodes.Count != 0)
                {
                    root.AppendChild(xGrp);
                }
                else
                {
                    ITMClientHandler.Logger.Error("No model in the group[{0}]", groupModels.Key);
                }
            }

            doc.Save(fileName);
        }

        /// <summary>
        /// Writes one CrossModelGroup per source model, with one toModel child per target model. A
        /// source with no targets is logged and left out.
        /// </summary>
        private void WriteCrossModelCopy2File()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement root = doc.CreateElement("CrossModelCopyGroups");
            doc.AppendChild(root);

            foreach (KeyValuePair<string, List<string>> grpModels in ITMClientResult4Metadata.CrossModelCopyMap)
            {   
                XmlElement xGrp = doc.CreateElement("CrossModelGroup");
                XmlAttribute attrName = doc.CreateAttribute("fromModel");
                attrName.Value = grpModels.Key;
                xGrp.Attributes.Append(attrName);

                // Sorting happens in place on the list held by the static CrossModelCopyMap, so
                // anyone reading that map later sees the targets in sorted order.
                grpModels.Value.Sort();
                foreach (string model in grpModels.Value)
                {
                    //Add retions ship model
                    XmlElement xModel = doc.CreateElement("toModel");
                    xModel.InnerText = model;
                    xGrp.AppendChild(xModel);
                }

                if (xGrp.ChildNodes.Count != 0)
                {
                    root.AppendChild(xGrp);
                }
                else
                {
                    ITMClientHandler.Logger.Error("No supported cross copy model[{0}]", grpModels.Key);
                }
            }

            doc.Save(fileName);
        }
        /// <summary>
        /// Write MetaData Info results file
        /// </summary>
        private void WriteGetMedataInfoResult()
        {
            // Minimal summary: the MetadataInfo root holds only ResultCode, as the integer value
            // of whatever result_code the export ended with.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement rootElement = doc.CreateElement("MetadataInfo");
            doc.AppendChild(rootElement);

            XmlElement resultCode = doc.CreateElement("ResultCode");
            resultCode.InnerText = Convert.ToInt32(result_code).ToString();
            rootElement.AppendChild(resultCode);

            doc.Save(fileName);
        }

        /// <summary>
        /// Writes ReleasePacket with ResultCode followed by one Complete_Package per imported
        /// package. Each package holds its name, its compatibility version, a Content element
        /// listing the Z19 files with their Pack children, and two file-list wrappers. A null
        /// ItmRpkInfoList makes the foreach throw.
        /// </summary>
        private void WriteImportPacketResultFile()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement rootElement = doc.CreateElement("ReleasePacket");
            doc.AppendChild(rootElement);

            XmlElement resultCode = doc.CreateElement("ResultCode");
            resultCode.InnerText = Convert.ToInt32(result_code).ToString();
            rootElement.AppendChild(resultCode);

            foreach (ItmRpkInfo itmRpk in ItmRpkInfoList)
            {
                XmlElement compElement = doc.CreateElement("Complete_Package");
                rootElement.AppendChild(compElement);

                // The resultCode variable is reused to build the Name and RpkCompVer elements. The
                // ResultCode element is already attached to the root by this point.
                resultCode = doc.CreateElement("Name");
                resultCode.InnerText = itmRpk.Name;
                compElement.AppendChild(resultCode);

                resultCode = null;
                resultCode = doc.CreateElement("RpkCompVer");
                resultCode.InnerText = itmRpk.CompVersion;
                compElement.AppendChild(resultCode);

                resultCode = null;
                XmlElement otapElement = doc.CreateElement("Content");
                XmlAttribute attr = doc.CreateAttribute("OtapPackagesPath");
                attr.Value = itmRpk.OtapPackagesPath;
                otapElement.Attributes.Append(attr);
                compElement.AppendChild(otapElement);

                // Each Z19 entry becomes an element under Content carrying its file path. Each
                // pack inside it becomes a Pack element with its relative path, file type and file
                // tag.
                foreach (var z19 in itmRpk.Z19FileList)
                {
                    var compFileElement = doc.CreateElement("Z19");
                    attr = doc.CreateAttribute("FilePath");
                    attr.Value = z19.FilePath;
                    compFileElement.Attributes.Append(attr);
                    otapElement.AppendChild(compFileElement);

                    foreach (var pack in z19.OtapPackList)
                    {
                        XmlNode xe = doc.CreateElement("Pack");

                        attr = doc.CreateAttribute("RelativePath");
                        attr.Value = pack.Path;
                        xe.Attributes.Append(attr);

                        var attrFileType = doc.CreateAttribute("FileType");
                        attrFileType.Value = pack.FileType;
                        xe.Attributes.Append(attrFileType);

                        var attrFileTag = doc.CreateAttribute("FileTag");
                        attrFileTag.Value = pack.FileTag;
                        xe.Attributes.Append(attrFileTag);

                        compFileElement.AppendChild(xe);
                    }
                }

                // Both wrappers are always written, and they stay empty when their list is empty.
                AddElementsToNode(doc, "PathToReleasePackages", "File", itmRpk.RpkFileList, compElement);
                AddElementsToNode(doc, "PathToAndroidPackages", "File", itmRpk.AndroidFileList, compElement);
            }

            doc.Save(fileName);
        }

        /// <summary>
        /// Appends a wrapper element named nodeName to compNode, then adds one elementName child
        /// per list entry with the entry as its text. A null fileList throws in the foreach.
        /// </summary>
        private void AddElementsToNode(XmlDocument doc, string nodeName, string elementName, List<string> fileList, XmlElement compNode)
        {
            XmlNode xe = null;

            var root = doc.CreateElement(nodeName);
            compNode.AppendChild(root);

            foreach (string fn in fileList)
            {
                xe = doc.CreateElement(elementName);
                xe.InnerText = fn;
                root.AppendChild(xe);
            }
        }

        /// <summary>
        /// Write MetaData Info results file
        /// </summary>
        private void WriteResetReleasePacketResultFile()
        {
            // Reset result: the same ReleasePacket root as the import result, but with only the
            // ResultCode element.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement rootElement = doc.CreateElement("ReleasePacket");
            doc.AppendChild(rootElement);

            XmlElement resultCode = doc.CreateElement("ResultCode");
            resultCode.InnerText = Convert.ToInt32(result_code).ToString();
            rootElement.AppendChild(resultCode);

            doc.Save(fileName);
        }

        /// <summary>
        /// Remove result: the same structure as the reset result, a ReleasePacket root holding only
        /// ResultCode.
        /// </summary>
        private void WriteRemovePacketResultFile()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmldecl);

            XmlElement rootElement = doc.CreateElement("ReleasePacket");
            doc.AppendChild(rootElement);

            XmlElement resultCode = doc.CreateElement("ResultCode");
            resultCode.InnerText = Convert.ToInt32(result_code).ToString();
            rootElement.AppendChild(resultCode);

            doc.Save(fileName);
        }
    }
}
