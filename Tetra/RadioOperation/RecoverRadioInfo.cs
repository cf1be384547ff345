/*
 * Works out which firmware image and backup codeplug pairs can be used to recover a radio. The
 * first time the type is used, it scans the firmware directory once for .z19 images and keeps them
 * in a list that every instance shares. OnInitialize reads the firmware and codeplug versions from
 * the radio's FDT. It then scans the backup .cpe files for this CPU ID and pairs each one with a
 * z19 that has the same software name and codeplug version; codeplugs that cannot be paired go
 * into CpNoSwList. Assigning SelectedSwCp sets CpPath and FwPath from the lists that OnInitialize
 * filled, so it only gives useful paths after initialization.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using Pritatro.CommonTool.GUI.Controls;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using BELVEVEX.ConfigManager;
using BELVEVEX.Utility;
using BELVEVEX.FileHandler;
using CommonUtil = Pritatro.Common.Communication.CommonUtil;
using Tetra.UserOptions;
using BELVEVEX.ResourceManager;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.MemoryManagement;
using Tetra.Comm.Utility;
using SoftWareName = Pritatro.Common.Communication.TetraUtility.SoftWareName;
using Tetra.CP;
using Tetra.MigrationHandler;
using System.IO;
using System.Drawing;
using System.Reflection.Emit;


namespace Tetra.RadioOperation
{
    public class RecoverRadioInfo : RadioInfoBase
    {
        /// <summary>
        /// Static, so all instances share it; InitialZ19FileInfoList reloads it from CommConstants
        /// before each retry, and GetSwPath builds firmware paths from it.
        /// </summary>
        private static string _swDir = CommConstants.CommFirmwareDir;
        String _backupCpDir = DirectoriesOptions.DefaultCpBakDir;

        List<SwInfo4Gui> _swChoiceList = new List<SwInfo4Gui>();

        private List<CPEFileInfo> _cpeInfoList = new List<CPEFileInfo>();

        private string _cpPath = string.Empty;
        private string _fwPath = string.Empty;
        private IList<CodeplugNoSw> _cpNoSwList = new List<CodeplugNoSw>();

        /// <summary>
        /// Built once by the static initializer and never rescanned by this class, so z19 files
        /// added to the directory later are not seen.
        /// </summary>
        private static List<Z19FileInfo> _z19FileInfoList = InitialZ19FileInfoList();
        private string _fwVerInFdt = string.Empty;
        private string _cpVerInFdt;
        private SwInfo4Gui _selectedSwCp;
        private bool _disposed;

        public IList<CodeplugNoSw> CpNoSwList
        {
            get
            {
                return _cpNoSwList;
            }
        }

        /// <summary>
        /// A 1x1 placeholder bitmap, returned when there is no hint to show.
        /// </summary>
        private static Image emptyImage = new Bitmap(1, 1);
        private static Image hintMoreInfoImg = ResourceServiceSingleton.LanguageResource().GetBitmap("Image_EmptyRadioFlashHint");

        public Image HintMoreInfoImage
        {
            get
            {
                // The hint appears as soon as at least one backup codeplug was rejected for lack
                // of usable firmware.
                if (_cpNoSwList.Count != 0)
                {
                    return hintMoreInfoImg;
                }

                return emptyImage;
            }
        }

        /// <summary>
        /// Initial z19 file list.
        /// </summary>
        /// <returns>The z19 file list</returns>
        private static List<Z19FileInfo> InitialZ19FileInfoList()
        {
            List<Z19FileInfo> fileNameList = new List<Z19FileInfo>();

            FileInfo[] fileFullNameList = null;
            // Allows at most three scans. The first pass does not sleep; each retry waits 300 ms
            // and reloads the directory path. The loop stops early once any .z19 file is found.
            int retryTime = 3;
            do
            {
                if (null != fileFullNameList)
                {
                    Thread.Sleep(300);
                    _swDir = CommConstants.CommFirmwareDir;
                }
                DirectoryInfo dirInfo = new DirectoryInfo(_swDir);
                // A missing directory is treated as an empty result instead of throwing, so the
                // retry loop still runs.
                fileFullNameList = dirInfo.Exists ? dirInfo.GetFiles("*.z19") : new FileInfo[0];
                retryTime--;
            } while ((fileFullNameList.Length == 0) && retryTime > 0);

            foreach (FileInfo fileInfo in fileFullNameList)
            {
                // A z19 that fails to parse is logged and skipped, and the remaining files are
                // still loaded.
                try
                {
                    string fileFullName = fileInfo.FullName;
                    Z19FileInfo item = new Z19FileInfo();

                    Pritatro.Common.Communication.TetraUtility.Z19File z19File = new Pritatro.Common.Communication.TetraUtility.Z19File(fileFullName);
                    item.CpVer = z19File.CPVer;
                    //CDddmm_V.X.Y.Z.ZbYYMMDDhhmm.z19
                    item.FileName = fileFullName;
                    // AppImage is the trimmed file name without its extension;
                    // SoftWareName.IsEqual compares against this value throughout the class.
                    string appImage = Path.GetFileNameWithoutExtension(fileFullName).Trim();
                    item.AppImage = appImage;
                    fileNameList.Add(item);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME).Error(ex, "load z19 {0} file error!", fileInfo.FullName);
                }

            }
            return fileNameList;
        }

        /// <summary>
        /// Get software from the file name list.
        /// </summary>
        /// <param name="pfID">The Pf ID</param>
        /// <param name="cpVersion">The CP version</param>
        /// <returns>The software</returns>
        public SoftWareName GetSwByPlatformID(string pfID, string cpVersion)
        {
            foreach (Z19FileInfo item in _z19FileInfoList)
            {
                // Compares the two characters after the first one of the image name with pfID. The
                // first entry, in directory order, that also validates and has the requested CP
                // version wins; if none does, the method returns null.
                if (item.AppImage.Substring(1, 2) == pfID)
                {
                    SoftWareName res = SoftWareName.ValidateSoftWareName(item.AppImage);
                    if (null != res && item.CpVer == cpVersion)
                    {
                        return res;
                    }
                }
            }
            return null;
        }


        public bool IsExistSwInZ19FilesList()
        {
            if (_selectedSwCp != null)
            {
                // The selected choice's FullName is stripped of its extension before it is
                // compared; the method returns false when nothing is selected.
                if (null == _z19FileInfoList.Find(it => SoftWareName.IsEqual(it.AppImage, Path.GetFileNameWithoutExtension(_selectedSwCp.FullName))))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsExistSwInZ19FilesList(SoftWareName softWareName)
        {
            int index = _z19FileInfoList.FindIndex(it => SoftWareName.IsEqual(it.AppImage, softWareName.SWVersion));
            return index >= 0;
        }

        public override Exception InitException
        {
            get
            {
                return base.InitException;
            }
            set
            {
                // An EEPROM address validation failure is swallowed by storing null, so it is not
                // reported as an initialization error; any other value, null included, is stored
                // unchanged.
                if (value != null && value is CCustomException)
                {
                    CCustomException cce = (CCustomException)value;
                    if (cce.ErrorID == ROErrorCode.VALIDATE_ADDRESS_EEPROM_FAILED.ToString())
                    {
                        //Ignore 
                        base.InitException = null;
                    }
                    else
                    {
                        base.InitException = value;
                    }
                }
                else
                {
                    base.InitException = value;
                }
            }
        }

        protected override void OnInitialize()
        {
            try
            {
                base.OnInitialize();
            }
            catch (CCustomException ex)
            {
                // With HealthState zero, a boot loader download failure is reported as a radio
                // without an application; every other error is rethrown unchanged.
                if (HealthState == 0)
                {
                    //  if hardware failure
                    if (ex.ErrorID == ROErrorCode.DOWNLOAD_BOOT_LOADER_FAILED.ToString())
                    {
                        throw new CCustomException(ROErrorCode.READ_RADIO_WITH_NO_APP.ToString());
                    }                    
                }
                throw;
            }
            // A zero HealthState is also rejected after a successful base initialization, so the
            // code below only runs when some health bit is set.
            if (HealthState == 0)
            {
                throw new CCustomException(ROErrorCode.READ_RADIO_WITH_NO_APP.ToString());
            }

            //reset sw and cp list
            bool isMotAndroidMVSOSFS = false;
            // The file system check runs only on Gemstone radios; the flag later rejects z19
            // images that carry no boot loader.
            using (SmartRadioAllocator sra = new SmartRadioAllocator(CPUID))
            {
                if (CommUtil.IsGemstonePlatform(sra.Radio))
                {
                    isMotAndroidMVSOSFS = Util.IsDatalightFileSystem(sra.Radio);
                }
            }

            // Must run before the pairing below and before any SelectedSwCp assignment, because
            // both compare against _fwVerInFdt and _cpVerInFdt.
            GetVersionInfoInFDT();
            _cpeInfoList = ScanBackupCodeplugs();
            // For the bin-2-bin recovery case, the CP & Fw (downloaded in phase 1/2/3) is added into Sw/Cp list firstly
            if ((HealthState & (int)HealthStatus.HWFailure) == 0)
            {
                Z19FileInfo z19item = _z19FileInfoList.Find(it => SoftWareName.IsEqual(it.AppImage, this._fwVerInFdt));

                if (z19item != null && z19item.CpVer == this._cpVerInFdt)
                {
                    this.AddSwChoice(z19item.AppImage, z19item.CpVer);
                }
            }

            // Add earlier backup codeplugs into Sw/Cp list
            foreach (CPEFileInfo cpe in _cpeInfoList)
            {
                if (string.IsNullOrEmpty(cpe.AppImage))
                {
                    continue;
                }
                // Dots are removed from the backup's image name before it is matched against z19
                // names.
                string swName = cpe.AppImage.Replace(".", "").Trim();
                Z19FileInfo z19 = _z19FileInfoList.Find(it => SoftWareName.IsEqual(it.AppImage, swName));
                if (z19 == null) // No proper z19 for the backup codeplug
                {
                    // For the bin-2-bin recovery case, because z19 firmware is downloaded before CP (refer to 10066307),
                    // we can not remove the messages. 
                    if ((HealthState & (~(int)HealthStatus.HWFailure)) == 0)
                    {
                        if (SoftWareName.IsEqual(_fwVerInFdt, cpe.AppImage))
                        {
                            AddSwChoice(cpe.AppImage, cpe.CpVer);
                        }
                    }
                    continue;
                }
                //The codeplug's version has to match file's version
                if (z19.CpVer != cpe.CpVer)
                {
                    continue;
                }

                // On a Datalight file system, a z19 without a boot loader cannot be used, so the
                // codeplug is recorded as having no software, with that reason.
                if (isMotAndroidMVSOSFS && !new Z19File(z19.FileName).ContainsBootLoader)
                {
                    SoftWareName softWareName = SoftWareName.ValidateSoftWareName(cpe.AppImage);
                    CodeplugNoSw item = new CodeplugNoSw(Path.GetFileName(cpe.FileName), cpe.CpVer, softWareName.SWVersion, cpe.CreationTime, NoSoftwareErrorInDetail.Software_File_No_Bootloader);
                    _cpNoSwList.Add(item);
                    continue;
                }

                AddSwChoice(z19.AppImage, z19.CpVer);
            }

            NewUtil.FliterOutInvalidMRCSuiteSw(CPUID, _swChoiceList, _cpNoSwList, null, true);

            if (_swChoiceList.Count != 0)
            {
                // Assigned through the property so that CpPath and FwPath are set and the change
                // notifications fire.
                SelectedSwCp = _swChoiceList[0];
            }
        }        

        public List<SwInfo4Gui> SwChoiceList
        {
            get { return _swChoiceList; }
            // Only this setter raises a notification; OnInitialize and AddSwChoice change the list
            // through the field and raise none.
            private set
            {
                _swChoiceList = value;
                OnPropertyChanged("SwChoiceList");
            }
        }

        /// <summary>
        /// Need to override the IsSelected to overcome the problem wizward problem which should be fixed
        /// in latest upgrade
        /// </summary>
        public override bool IsSelected
        {
            get
            {
                // The getter itself writes false to base.IsSelected whenever no pair, or a pair
                // with an empty FullName, is selected.
                if (SelectedSwCp == null || string.IsNullOrEmpty(SelectedSwCp.FullName))
                {
                    base.IsSelected = false;                                        
                }
                return base.IsSelected;
            }
        }

        public SwInfo4Gui SelectedSwCp
        {
            get { return _selectedSwCp; }
            set
            {
                _selectedSwCp = value;

                if (_selectedSwCp != null)
                {
                    // The custom browse entry leaves CpPath and FwPath unchanged and raises only
                    // the SelectedSwCp notification.
                    if (_selectedSwCp.FullName == WriteSWRadioInfo.CustomBrowseChoice)
                    {
                        OnPropertyChanged("SelectedSwCp");
                        return;
                    }

                    if (string.IsNullOrEmpty(CustomCpPath))
                    {
                        // Takes the first backup with the same CP version, so the sort order of
                        // _cpeInfoList decides the match. That entry may be the in-radio codeplug,
                        // whose FileName is empty.
                        var cpeFileInfo = _cpeInfoList.Find(it => it.CpVer == _selectedSwCp.CPVer);
                        CpPath = cpeFileInfo == null ? string.Empty : cpeFileInfo.FileName;
                        // When only HWFailure is set and the matched codeplug's image is the
                        // firmware already in the radio, FwPath is left empty and no firmware file
                        // is chosen.
                        if ((HealthState & ~(int)HealthStatus.HWFailure) == 0 && cpeFileInfo != null && SoftWareName.IsEqual(_fwVerInFdt, cpeFileInfo.AppImage))
                        {
                            FwPath = string.Empty;
                        }
                        else
                        {
                            var z19FileInfo = _z19FileInfoList.Find(it => SoftWareName.IsEqual(it.AppImage, Path.GetFileNameWithoutExtension(_selectedSwCp.FullName)));
                            FwPath = (z19FileInfo == null ? string.Empty : z19FileInfo.FileName);
                        }
                    }
                    else
                    {
                        // A custom codeplug path replaces the backup lookup, while the firmware is
                        // still looked up by the selected name.
                        CpPath = CustomCpPath;
                        var z19FileInfo = _z19FileInfoList.Find(it => SoftWareName.IsEqual(it.AppImage, Path.GetFileNameWithoutExtension(_selectedSwCp.FullName)));
                        FwPath = (z19FileInfo == null ? string.Empty : z19FileInfo.FileName);

                    }
                }
                else
                {
                    CpPath = string.Empty;
                    FwPath = string.Empty;
                }
                OnPropertyChanged("SelectedSwCp");
                OnPropertyChanged("IsSelected");
            }
        }

        public string CpPath
        {
            get { return _cpPath; }
            private set
            {
                this._cpPath = value;
                OnPropertyChanged("CpPath");
            }
        }

        /// <summary>
        /// Read only when SelectedSwCp is assigned; changing it afterwards does not recompute
        /// CpPath or FwPath.
        /// </summary>
        public string CustomCpPath
        {
            get;
            set;
        }

        public string FwPath
        {
            get { return _fwPath; }
            private set
            {
                _fwPath = value;
                OnPropertyChanged("FwPath");
            }
        }

        protected override string ReadyMsg
        {
            get
            {
                // The ready message stays empty until a pair is chosen.
                if (_selectedSwCp == null)
                {
                    return string.Empty;
                }
                return base.ReadyMsg;
            }
        }

        /// <summary>
        /// Get FW/CP version information stored in FDT.
        /// </summary>
        private void GetVersionInfoInFDT()
        {
            using (SmartRadioAllocator sra = new SmartRadioAllocator(CPUID))
            {
                // With no radio allocated, both versions keep their earlier values: an empty
                // firmware version and a null codeplug version.
                if (null != sra.Radio)
                {
                    bool isEncrpted = false;
                    string platformID = string.Empty;
                    ushort hwTypeID = 0;
                    // The out slot that receives the version differs between the two FDT types,
                    // which is why the second call passes _cpVerInFdt in the third position; the
                    // other outputs are discarded.
                    sra.Radio.GetFdtInfo((CommonUtil.FDTType.PlatformFirmwareVersion), out isEncrpted, out platformID, out hwTypeID, out this._fwVerInFdt);
                    sra.Radio.GetFdtInfo(CommonUtil.FDTType.RadioCodeplugVersion, out isEncrpted, out this._cpVerInFdt, out hwTypeID, out platformID);
                }
            }
        }

        /// <summary>
        /// Add a new item to Software/Codeplug pair list.
        /// </summary>
        /// <param name="appImage">Software image</param>
        /// <param name="cpVer">Codeplug version</param>
        private void AddSwChoice(string appImage, string cpVer)
        {
            // Check if certain software/codeplug pair has already existed
            foreach (SwInfo4Gui item in this._swChoiceList)
            {
                // CP versions are compared without regard to case and names through
                // SoftWareName.IsEqual. A duplicate pair is ignored, so the first insertion keeps
                // its place in the list.
                if (item.CPVer.ToLowerInvariant() == cpVer.ToLowerInvariant() &&
                    SoftWareName.IsEqual(item.FullName, appImage))
                {
                    return;
                }
            }

            this._swChoiceList.Add(new SwInfo4Gui(appImage, cpVer));
        }

        /// <summary>
        /// Scan backup codeplugs in backup folder.
        /// </summary>
        /// <returns></returns>
        private List<CPEFileInfo> ScanBackupCodeplugs()
        {
            List<CPEFileInfo> cpeList = new List<CPEFileInfo>();

            // When no backup folder
            if (!Directory.Exists(_backupCpDir))
            {
                // This shuld be the factory new radio case
                return cpeList;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(_backupCpDir);
            // The pattern keeps only files for this CPU ID. The EndsWith check filters again
            // because a search pattern with a three-character extension also matches longer
            // extensions that start with it.
            FileInfo[] fileFullNameList = dirInfo.GetFiles("*" + CPUID + ".cpe");
            foreach (FileInfo fileInfo in fileFullNameList)
            {
                string fileName = fileInfo.Name;
                if (fileName.EndsWith(".cpe", StringComparison.InvariantCultureIgnoreCase))
                {
                    string swImage = string.Empty;
                    string cpVer = string.Empty;
                    IArchiveFile archiveFile = CArchiveFileFactory.OpenArchiveFileFactory(fileInfo.FullName);
                    List<KeyValuePair<string, byte[]>> dataBlockList = new List<KeyValuePair<string, byte[]>>();
                    archiveFile.ReadArchiveFile(fileInfo.FullName, ref dataBlockList);
                    // Both queries run after ReadArchiveFile has loaded the archive's data blocks;
                    // the image name and codeplug version are returned through the ref strings.
                    archiveFile.IoControl("QUIRYRADIOAPPIMAGE", ref swImage, false);
                    archiveFile.IoControl("QUERYRADIOCODEPLUGVERSION", ref cpVer, false);

                    #region if no software
                    if (string.IsNullOrEmpty(swImage))
                    {
                        // Each rejected backup is recorded with its file name, version, creation
                        // time and a reason; these entries make up CpNoSwList, which drives the
                        // hint image.
                        CodeplugNoSw item = new CodeplugNoSw(fileName, cpVer, string.Empty, fileInfo.CreationTime, NoSoftwareErrorInDetail.Software_Name_Is_Empty);
                        _cpNoSwList.Add(item);
                        continue;
                    }
                    #endregion

                    #region if software not match rule
                    SoftWareName swName = SoftWareName.ValidateSoftWareName(swImage);
                    if (null == swName)
                    {
                        CodeplugNoSw item = new CodeplugNoSw(fileName, cpVer, string.Empty, fileInfo.CreationTime, NoSoftwareErrorInDetail.Software_Name_Is_Invalid);
                        _cpNoSwList.Add(item);
                        continue;
                    }
                    #endregion

                    #region if software file not existed
                    // The firmware for a backup must exist as its dotless version name plus .z19
                    // in the firmware directory.
                    if (!File.Exists(GetSwPath(swName)))
                    {
                        CodeplugNoSw item = new CodeplugNoSw(fileName, cpVer, swName.SWVersion, fileInfo.CreationTime, NoSoftwareErrorInDetail.Software_Name_Is_Valid);
                        _cpNoSwList.Add(item);
                        continue;
                    }
                    #endregion

                    CPEFileInfo cfi = new CPEFileInfo();
                    cfi.CpuID = CPUID;
                    cfi.AppImage = swImage;
                    cfi.FileName = fileInfo.FullName;
                    cfi.CpVer = cpVer;
                    cfi.CreationTime = fileInfo.CreationTime;
                    cpeList.Add(cfi);
                }
            }

            // An ordinal sort on the CpVer strings, highest first when LatestFirst is set. It
            // compares character by character, so "R10" sorts below "R9". List.Sort is unstable,
            // so entries with equal versions have no guaranteed order.
            if (RecoveryOptions.LatestFirst)
            {
                cpeList.Sort(delegate (CPEFileInfo o1, CPEFileInfo o2) { return string.CompareOrdinal(o2.CpVer, o1.CpVer); });//bigger first
            }
            else
            {
                cpeList.Sort(delegate (CPEFileInfo o1, CPEFileInfo o2) { return string.CompareOrdinal(o1.CpVer, o2.CpVer); });//smaller first
            }

            // If it's a bin-2-bin recovery, the CP in radio has to be backed up and inserted into cpe list
            // We check if the file already exist.                        
            if ((HealthState & (int)HealthStatus.HWFailure) != (int)HealthStatus.HWFailure)
            {
                CPEFileInfo cfi = new CPEFileInfo();
                cfi.CpuID = CPUID;
                cfi.AppImage = RadioVersion;
                cfi.FileName = string.Empty;
                cfi.CpVer = CodeplugVersion;

                cpeList.RemoveAll(it => it.CpVer == CodeplugVersion);
                cpeList.Insert(0, cfi);
            }

            return cpeList;
        }

        private string GetSwPath(SoftWareName softwareName)
        {
            // Dots are dropped from the version to form the file name, matching how z19 images are
            // named in the firmware directory.
            return Path.Combine(_swDir, softwareName.SWVersionNoDot + ".z19");
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing, so the lists are cleared and the base
            // class disposed only once.
            if (_disposed)
            {
                return;
            }

            _swChoiceList.Clear();
            _cpeInfoList.Clear();
            _cpNoSwList.Clear();
            _disposed = true;
            base.Dispose(disposing);

        }

        #endregion

        /// <summary>
        /// Holds one backup codeplug, or the radio's current codeplug with an empty FileName and
        /// the default CreationTime.
        /// </summary>
        private class CPEFileInfo
        {
            public string FileName {get;set;}
            public string CpuID {get;set;}
            public string CpVer {get;set;}
            public string AppImage {get;set;}
            public DateTime CreationTime {get;set;}
        }

        /// <summary>
        /// Holds one firmware image: its full path, the codeplug version read from its header, and
        /// its name without extension.
        /// </summary>
        private class Z19FileInfo
        {
            public string FileName {get;set;}
            public string CpVer {get;set;}
            public string AppImage {get;set;}
        }
    }
}
