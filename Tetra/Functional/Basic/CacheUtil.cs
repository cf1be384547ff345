using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// The metadata cache of the ITM client ("-itm -medata_info"). The firmware-related
    /// description files are built in <see cref="TargetFolder"/>, then copied to
    /// <see cref="CacheFolder"/> and signed there (CacheSinger). Beside the description files the
    /// cache holds the list of software versions it covers and the list of imported packets it
    /// was built from, so a later export can reuse it while the imported packets are unchanged.
    /// </summary>
    internal static class CacheUtil
    {
        #region Constants

        private const string CacheRootFolderName = "iTMRestriction";
        private const string CacheFolderName = "metadata";
        private const string TargetFolderName = "metadata_target";

        /// <summary>One software version key per line.</summary>
        private const string SoftwareListFileName = "SoftwareList.txt";

        /// <summary>One imported packet per line.</summary>
        private const string RPKListFileName = "RPKList.txt";

        private const string NODE_FIRMWARE = "firmware";
        private const string ATTR_VERSION = "version";
        private const string ATTR_CP_VERSION = "cp_version";
        private const string ATTR_RELEASE_VERSION = "release_version";
        private const string ATTR_AREA_SIZE = "area_size";
        private const string ATTR_NAME = "name";
        private const string ATTR_SIZE = "size";
        private const string TmoTalkgroupLimitParam = "Limit number of TMO talkgroups";
        private const string DmoTalkgroupLimitParam = "Limit number of DMO talkgroups";

        /// <summary>The description files every valid cache holds.</summary>
        private static readonly string[] CachedXmlFiles = new string[]
        {
            ITMClientUtil.FirmwareVersionsFileName,
            ITMClientUtil.LanguageInfoFileName,
            ITMClientUtil.SellablefeaturesMapFileName,
            ITMClientUtil.SellablefeaturesForiTM7AndBeforeFileName,
            ITMClientUtil.CopywizardInfoFileName,
            ITMClientUtil.SpecialParamsFileName,
        };

        #endregion

        #region Folders

        /// <summary>
        /// The signed cache, under the program's user-data folder.
        /// </summary>
        public static string CacheFolder
        {
            get { return Path.Combine(CacheRootFolder, CacheFolderName); }
        }

        /// <summary>
        /// The staging folder where a new cache is built before it replaces the old one.
        /// </summary>
        public static string TargetFolder
        {
            get { return Path.Combine(CacheRootFolder, TargetFolderName); }
        }

        private static string CacheRootFolder
        {
            get { return Path.Combine(Path.Combine(FileSystem.BinDir, FileSystem.DefaultUserPath), CacheRootFolderName); }
        }

        #endregion

        #region Cache state

        /// <summary>
        /// Deletes the cache, so the next metadata export rebuilds it (after a packet was imported,
        /// removed or reset).
        /// </summary>
        public static void ClearCache()
        {
            FileSystem.DeleteDirectory(CacheFolder, true);
        }

        /// <summary>
        /// True when the cache holds every description file and both lists and its signature
        /// matches its content.
        /// </summary>
        public static bool IsValidCache()
        {
            if (!Directory.Exists(CacheFolder))
            {
                return false;
            }

            foreach (string file in CachedXmlFiles.Concat(new string[] { SoftwareListFileName, RPKListFileName }))
            {
                if (!File.Exists(Path.Combine(CacheFolder, file)))
                {
                    return false;
                }
            }

            return CacheSinger.IsValid(CacheFolder);
        }

        /// <summary>
        /// True when the packets imported now differ from those the cache was built from.
        /// </summary>
        public static bool IsDiff2Cache()
        {
            string[] cachedRpks = ReadLines(Path.Combine(CacheFolder, RPKListFileName));
            string[] currentRpks = PackManagerSingleton.Instance.GetImportHistoryLst().Select(h => h.ToString()).ToArray();

            return cachedRpks.Length != currentRpks.Length
                || cachedRpks.Except(currentRpks, StringComparer.Ordinal).Any()
                || currentRpks.Except(cachedRpks, StringComparer.Ordinal).Any();
        }

        #endregion

        #region Lists

        /// <summary>
        /// The software version keys the cache in <paramref name="folder"/> covers; empty when it
        /// has no list.
        /// </summary>
        public static string[] ReadSoftwareList(string folder)
        {
            return ReadLines(Path.Combine(folder, SoftwareListFileName));
        }

        public static void WriteSoftwareList(string folder, string[] softwareList)
        {
            WriteLines(Path.Combine(folder, SoftwareListFileName), softwareList);
        }

        public static void WriteRPKList(string folder, string[] rpkList)
        {
            WriteLines(Path.Combine(folder, RPKListFileName), rpkList);
        }

        #endregion

        #region Firmware information

        /// <summary>
        /// Loads the firmware information held by the description files in
        /// <paramref name="folder"/> (the "-cache" folder of an earlier export): the CP version
        /// per software, the language and font packs per software and the talkgroup limits
        /// (TMO, DMO) per software. Software already in the maps is left as it is; a missing folder
        /// or file adds nothing.
        /// </summary>
        public static void LoadFirmwareRelatedInfoCache(string folder,
            ref Dictionary<string, string> swCPMap,
            ref Dictionary<string, FirmwareRelationshipInfo> firmwareVerInfoMap,
            ref Dictionary<string, string[]> firmMaxTgLimit)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }

            XmlDocument versions = LoadXml(Path.Combine(folder, ITMClientUtil.FirmwareVersionsFileName));
            XmlDocument languages = LoadXml(Path.Combine(folder, ITMClientUtil.LanguageInfoFileName));
            if (versions == null || languages == null)
            {
                return;
            }

            foreach (XmlElement fw in versions.GetElementsByTagName(NODE_FIRMWARE))
            {
                string sw = fw.GetAttribute(ATTR_VERSION);
                XmlElement langFw = FindFirmware(languages, sw);
                if (string.IsNullOrEmpty(sw) || langFw == null || firmwareVerInfoMap.ContainsKey(sw))
                {
                    continue;
                }

                FirmwareRelationshipInfo firm = new FirmwareRelationshipInfo();
                firm.CPVer = fw.GetAttribute(ATTR_CP_VERSION);
                firm.ReleaseVer = fw.GetAttribute(ATTR_RELEASE_VERSION);
                firm.LanPackAvailSize = ParseUInt(langFw.GetAttribute(ATTR_AREA_SIZE));
                firm.LanguagePacksInfo = new List<LangFontPackInfo>();
                firm.FontPacksInfo = new List<LangFontPackInfo>();
                foreach (XmlElement lang in langFw.GetElementsByTagName("language"))
                {
                    firm.LanguagePacksInfo.Add(new LangFontPackInfo(lang.GetAttribute(ATTR_NAME), ParseUInt(lang.GetAttribute("font_id")),
                        lang.GetAttribute("lang_id"), ParseUInt(lang.GetAttribute(ATTR_SIZE))));
                }
                foreach (XmlElement font in langFw.GetElementsByTagName("font"))
                {
                    firm.FontPacksInfo.Add(new LangFontPackInfo(font.GetAttribute(ATTR_NAME), ParseUInt(font.GetAttribute("id")),
                        string.Empty, ParseUInt(font.GetAttribute(ATTR_SIZE))));
                }

                firmwareVerInfoMap[sw] = firm;
                if (!swCPMap.ContainsKey(sw))
                {
                    swCPMap.Add(sw, firm.CPVer);
                }
            }

            XmlDocument specialParams = LoadXml(Path.Combine(folder, ITMClientUtil.SpecialParamsFileName));
            if (specialParams == null)
            {
                return;
            }

            foreach (XmlElement fw in specialParams.GetElementsByTagName(NODE_FIRMWARE))
            {
                string sw = fw.GetAttribute(ATTR_VERSION);
                if (!firmwareVerInfoMap.ContainsKey(sw) || firmMaxTgLimit.ContainsKey(sw))
                {
                    continue;
                }

                string[] limits = new string[2];
                foreach (XmlElement param in fw.GetElementsByTagName("param"))
                {
                    if (param.GetAttribute(ATTR_NAME) == TmoTalkgroupLimitParam)
                    {
                        limits[0] = param.GetAttribute("maxNumber");
                    }
                    else if (param.GetAttribute(ATTR_NAME) == DmoTalkgroupLimitParam)
                    {
                        limits[1] = param.GetAttribute("maxNumber");
                    }
                }

                if (limits[0] != null && limits[1] != null)
                {
                    firmMaxTgLimit.Add(sw, limits);
                }
            }
        }

        /// <summary>
        /// Writes the current release (project) name of each software into the firmware list of
        /// <paramref name="folder"/>: entries merged from an older cache may carry the name of a
        /// packet that has since been replaced.
        /// </summary>
        public static void RefreshProjectName(string folder)
        {
            string file = Path.Combine(folder, ITMClientUtil.FirmwareVersionsFileName);
            XmlDocument doc = LoadXml(file);
            if (doc == null)
            {
                return;
            }

            Dictionary<string, string> swPaths = ITMClientResult4Metadata.SWVerFullPathMap;
            foreach (XmlElement fw in doc.GetElementsByTagName(NODE_FIRMWARE))
            {
                string sw = fw.GetAttribute(ATTR_VERSION);
                if (!swPaths.ContainsKey(sw))
                {
                    continue;
                }

                string projectName = PackManagerSingleton.Instance.GetProjetName(
                    new CPSMetadata { DataType = MetadataType.TPM_SOFT_FIRMWARE, FileName = Path.GetFileName(swPaths[sw]) });
                if (!string.IsNullOrEmpty(projectName))
                {
                    fw.SetAttribute(ATTR_RELEASE_VERSION, projectName);
                }
            }

            doc.Save(file);
        }

        #endregion

        #region Private helpers

        private static XmlElement FindFirmware(XmlDocument doc, string sw)
        {
            foreach (XmlElement fw in doc.GetElementsByTagName(NODE_FIRMWARE))
            {
                if (fw.GetAttribute(ATTR_VERSION).Replace(".", string.Empty) == sw)
                {
                    return fw;
                }
            }

            return null;
        }

        private static XmlDocument LoadXml(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        private static uint ParseUInt(string text)
        {
            uint value;
            return uint.TryParse(text, out value) ? value : 0;
        }

        private static string[] ReadLines(string file)
        {
            if (!File.Exists(file))
            {
                return new string[0];
            }

            return File.ReadAllLines(file).Where(l => l.Length > 0).ToArray();
        }

        private static void WriteLines(string file, string[] lines)
        {
            FileSystem.CreateDirectoryIfNotExist(Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines ?? new string[0]);
        }

        #endregion
    }
}
