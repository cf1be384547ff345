/*
 * Helpers for flashing an empty radio. They gather .z19 software files in a directory whose
 * platform matches given IDs and turn them into sorted GUI choices that carry codeplug versions.
 * They also migrate a codeplug to a target version, copy sensitive node values between two
 * codeplug documents, and list backup .cpe codeplugs that belong to one CPU ID. The usual chain is
 * GetRadioSWPathSet, then GetSWChoices, then GetRadioSWDisplayName for display. Backup codeplugs
 * are ordered according to RecoveryOptions.LatestFirst.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.LogUtility;
using BELVEVEX.ConfigManager;
using BELVEVEX.ResourceManager;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.FileHandler;
using BELVEVEX.Tetra.CP;
using BELVEVEX.Tetra.PackManager;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Constants;
using Tetra.MigrationHandler;
using Tetra.MemoryManagement;
using Tetra.UserOptions;

namespace Tetra.RadioOperation
{

    public static class EmptyRadioFlashUtil
    {
        #region filter sw

        /// <summary>
        /// Splits platFormId on commas and adds the matching .z19 paths for each platform to one
        /// list; for example, "27,35" scans the same directory twice. If an ID repeats, its files
        /// are added again. A CCustomException is logged and rethrown, and any other exception is
        /// wrapped as a generic-failure CCustomException.
        /// </summary>
        public static List<string> GetRadioSWPathSet(string platFormId, string swPath)
        {
            List<string> swfullpathset = new List<string>();
            try
            {
                foreach (string singlePlatForm in platFormId.Split(','))
                {
                    GetOnePlatFormFilePathSet(singlePlatForm, swPath, ref swfullpathset);
                }
            }
            catch (CCustomException c)
            {
                ILog logger = LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME);
                logger.Error(c, "Radio Operation Error");
                throw;
            }
            catch (Exception e)
            {
                throw (new CCustomException(CommRC.GENERIC_FAILURE.ToString(), "Generic exception", e));
            }

            return swfullpathset;
        }

        private static void GetOnePlatFormFilePathSet(string singlePlatForm, string swPath, ref List<string> swInfoSet)
        {
            // Builds a reference name such as R27.000.0000 for platform "27", so its PlatformID
            // can be compared with each file's parsed name.
            string platformStr = string.Format("R{0}.000.0000", singlePlatForm);
            
            StringCollection files = FileSystem.SearchDirectory(swPath, "*.z19",
                                                       false);
            if (files != null)
            {
                foreach (string file in files)
                {
                    // The reference name does not depend on the file, so if it fails validation
                    // the method returns with nothing added for this platform.
                    SoftWareName refsw = SoftWareName.ValidateSoftWareName(platformStr);
                    if (refsw == null)
                    {
                        return;
                    }
                    // Each file name is stripped of its extension and upper-cased before
                    // validation; files whose names fail validation are skipped.
                    SoftWareName checked2ch = SoftWareName.ValidateSoftWareName(Path.GetFileNameWithoutExtension(file).ToUpperInvariant());

                    if (checked2ch != null && refsw.PlatformID == checked2ch.PlatformID)
                    {
                        swInfoSet.Add(file);
                    }
                }
            }
        }
        #endregion

        #region continue processing list

        /// <summary>
        /// Keeps the order of swChoices, so an index in the display list points at the same entry
        /// in swChoices.
        /// </summary>
        public static List<string> GetRadioSWDisplayName(List<SwInfo4Gui> swChoices)
        {
            List<string> dspfileName = new List<string>();
            foreach (SwInfo4Gui swI4G in swChoices)
            {
                dspfileName.Add(swI4G.FriendlyName);
            }
            return dspfileName;
        }

        /// <summary>
        /// Validates each full path as a software name, reads the codeplug version from the .z19
        /// file, and pairs that version with the file name without extension; paths that fail
        /// validation are dropped.
        /// </summary>
        public static List<SwInfo4Gui> GetSWChoices(List<string> SWFileSetWithFullPath)
        {
            List<SwInfo4Gui> upgradeChoices = new List<SwInfo4Gui>();
            foreach (string fileName in SWFileSetWithFullPath)
            {
                SoftWareName ychkSw = SoftWareName.ValidateSoftWareName(fileName);

                if (ychkSw != null)
                {
                    Z19File z19 = new Z19File(fileName);

                    upgradeChoices.Add(new SwInfo4Gui(Path.GetFileNameWithoutExtension(fileName), z19.CPVer));
                }
            }
            // Sorting runs after every entry is built, so the order of SWFileSetWithFullPath has
            // no effect on the result.
            upgradeChoices.Sort((p1, p2) => MigrationPhoneInfo.CompareSwName(p1.FullName, p2.FullName, "0000"));
            return upgradeChoices;
        }

        #endregion continue processing list

        /// <summary>
        /// The migration handler returns a document, and that document replaces the caller's cpDoc;
        /// this is why cpDoc is passed by ref.
        /// </summary>
        public static void UpgradeCodeplug(ref IDLDocument cpDoc, string _dstCPVer)
        {
            IMigrationHandler swithHandler = MigrationHandlerFactory.CreateHandler();
            cpDoc = swithHandler.MigrationCodeplug(cpDoc, _dstCPVer);
        }

        public static void CopySensitiveData(IDLDocument srcCPDoc, IDLDocument destDoc)
        {
            // Takes the sensitive node paths for the source radio's version and model, then
            // appends the application image path so that it is copied as well.
            List<string> pathes = ChangeModelTask.LoadSensitiveList(srcCPDoc.RadioInfor.Version, srcCPDoc.RadioInfor.Model);

            pathes.Add("/cp_all_t/cp_root_block/root_data/application_image");
            foreach (string path in pathes)
            {
                INode srcNode = srcCPDoc.Root.GetNode(path);
                INode destNode = destDoc.Root.GetNode(path);
                // A path missing from either document is skipped, not created.
                if (srcNode != null && destNode != null)
                {
                    destNode.CopyValueFrom(srcNode);
                }
            }
        }

        /// <summary>
        /// Returns "fileNameWithoutExtension/cpVer" and sets cpVer from the .z19 file. It sets
        /// isExisted to true when the package manager returns a non-empty SCM version for that
        /// codeplug version. It never sets isExisted to false, so otherwise the caller's value
        /// stays as it was.
        /// </summary>
        public static string GetDisplayRadioSwVersion(string filePath, ref bool isExisted, out string cpVer)
        {
            cpVer = string.Empty;
            Z19File z19 = new Z19File(filePath);
            if (z19 != null)
            {
                cpVer = z19.CPVer;
                if (!string.IsNullOrEmpty(PackManagerSingleton.Instance.GetScmVersion(new BELVEVEX.Tetra.PackManager.Repo.Model.CPSMetadata() { DataType = MetadataType.Codeplug, CPVersion = z19.CPVer })))
                {
                    isExisted = true;
                }
                return String.Format("{0}/{1}", Path.GetFileNameWithoutExtension(filePath), z19.CPVer);
            }
            return string.Empty;
        }

        static string[] needFukPlatformList = { "27", "35", "33" };
        
        /// <summary>
        /// Returns an empty list when the directory does not exist. Each .cpe archive is opened and
        /// read. A file is kept only if its application image validates as a software name and its
        /// stored CPU ID equals CPUID in a case-sensitive comparison. The codeplug version is
        /// queried only for kept files.
        /// </summary>
        public static List<CPEFileInfo> ScanBackupCodeplugs(string backupCpDir, string CPUID)
        {
            List<CPEFileInfo> cpes = new List<CPEFileInfo>();
            if (!Directory.Exists(backupCpDir))
                return cpes;
            DirectoryInfo d = new DirectoryInfo(backupCpDir);
            FileInfo[] ftks = d.GetFiles("*.cpe");
            foreach (FileInfo f in ftks)
            {
                // This suffix check drops names, such as .cpex, that the *.cpe search pattern can
                // also return.
                if (f.Name.EndsWith(".cpe", StringComparison.InvariantCultureIgnoreCase))
                {
                    string appImage = string.Empty;
                    string cpVer = string.Empty;
                    string cpuId = string.Empty;

                    IArchiveFile arf = CArchiveFileFactory.OpenArchiveFileFactory(f.FullName);
                    List<KeyValuePair<string, byte[]>> timestampInZip = new List<KeyValuePair<string, byte[]>>();
                    arf.ReadArchiveFile(f.FullName, ref timestampInZip);
                    arf.IoControl("QUIRYRADIOAPPIMAGE", ref appImage, false);
                    if (SoftWareName.ValidateSoftWareName(appImage) != null)
                    {
                        arf.IoControl("QUIRYRADIOCPUID", ref cpuId, false);
                        if (!string.IsNullOrEmpty(cpuId) && cpuId.Equals(CPUID))
                        {
                            arf.IoControl("QUERYRADIOCODEPLUGVERSION", ref cpVer, false);
                            CPEFileInfo myCpe = new CPEFileInfo();
                            myCpe.CpuID = CPUID;
                            myCpe.AppImage = appImage;
                            myCpe.FileName = f.FullName;
                            myCpe.CpVer = cpVer;
                            cpes.Add(myCpe);
                        }
                    } 
                }
            }
            // Sorts by codeplug version using ordinal string comparison, newest first when
            // LatestFirst is set. Because the comparison is ordinal, "10" sorts before "9" unless
            // the versions are zero-padded.
            if (RecoveryOptions.LatestFirst)
            {
                cpes.Sort((o1, o2) => string.CompareOrdinal(o2.CpVer, o1.CpVer));
            }
            else
            {
                cpes.Sort((o1, o2) => string.CompareOrdinal(o1.CpVer, o2.CpVer));
            }
            return cpes;

        }
    }

    /// <summary>
    /// file name sequenced by cpe ver, with prefix radio type may be used
    /// </summary>
    public class CPEFileInfo
    {
        /// <summary>
        /// Full path of the backup .cpe file; CpuID holds the ID the scan matched, and CpVer and
        /// AppImage hold the values read from the archive.
        /// </summary>
        public string FileName { get; set; }
        public string CpuID { get; set; }
        public string CpVer { get; set; }
        public string AppImage { get; set; }
    }
    
    /// <summary>
    /// Holds a .z19 file's path, codeplug version and application image, like CPEFileInfo but
    /// without a CPU ID.
    /// </summary>
    public class Z19FileInfo
    {
        public string FileName { get; set; }
        public string CpVer { get; set; }
        public string AppImage { get; set; }
    }
}
