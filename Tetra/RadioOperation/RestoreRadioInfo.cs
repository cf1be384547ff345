/*
 * Scans the codeplug backup directory for .cpe and .dbf archives that belong to the current CPU ID
 * and pairs each one with a firmware image in the firmware directory, offering the usable pairs as
 * restore choices. OnInitialize first probes the radio platform, then runs base initialization,
 * then clears and rebuilds the three lists under lockObj through LoadBackupCpList. An archive is
 * placed in CpNoSwList, tagged with a reason, when its software name is empty or invalid, when the
 * image is not on disk, or when a required bootloader is absent. Setting RestoreToCP looks up the
 * matching RestoreRecord and fills the target software version, both file paths and the model
 * type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.FileHandler;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;

using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

using Tetra.Comm.Utility;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.MemoryManagement.Runner;
using Tetra.UserOptions;
using Tetra.MigrationHandler;
using Tetra.FeatureRepository;

namespace Tetra.RadioOperation
{
    public class RestoreRadioInfo : RadioInfoBase
    {
        private readonly string _backupCpDir = DirectoriesOptions.DefaultCpBakDir;
        private readonly string _swDir = CommConstants.CommFirmwareDir;
        private const string _cpeExt = ".cpe", _dbfExt = ".dbf";
        /// <summary>
        /// _restoreInfoList and _cpChoiceList are appended together for each accepted archive, so a
        /// choice entry and its record share the same CP version and software name.
        /// </summary>
        private List<RestoreRecord> _restoreInfoList = new List<RestoreRecord>();
        private List<SwInfo4Gui> _cpChoiceList = new List<SwInfo4Gui>();

        private string _restoreToSwVer = string.Empty;
        private SwInfo4Gui _restoreToCpVer = new SwInfo4Gui(string.Empty);
        private string _restoreToCpFilePath = string.Empty;
        private string _restoreToSwFilePath = string.Empty;
        private ushort _destModelType;
        /// <summary>
        /// Holds archives that were found but cannot be restored, each with a
        /// NoSoftwareErrorInDetail reason.
        /// </summary>
        private IList<CodeplugNoSw> _cpNoSwList = new List<CodeplugNoSw>();
        public IList<CodeplugNoSw> CpNoSwList { get { return _cpNoSwList; } }
        /// <summary>
        /// Guards the three lists while they are rebuilt in OnInitialize and while the RestoreToCP
        /// setter and the CpChoiceList getter read them.
        /// </summary>
        private object lockObj = new object();

        public Image HintMoreInfoImage { get
        {
            // Returns the hint image only when at least one unusable archive was recorded.
            // Otherwise it returns a shared 1x1 bitmap, so the property never yields null.
            if (_cpNoSwList.Count != 0)
                return hintMoreInfoImg;
            else
                return emptyImage;
        } }

        private static Image emptyImage = new Bitmap(1, 1);
        private static Image hintMoreInfoImg = ResourceServiceSingleton.LanguageResource().GetBitmap("Image_EmptyRadioFlashHint");

        private bool _isGemstone;
        private bool _isDataLightFileSystem;
        private bool _disposed;

        protected override void OnInitialize()
        {
            // The radio is held only long enough to read the two platform flags. The Datalight
            // check is made only on Gemstone, so _isDataLightFileSystem stays false on other
            // platforms.
            using (SmartRadioAllocator allocateRadio = new SmartRadioAllocator(CPUID, -1)) 
            {
                _isGemstone = CommUtil.IsGemstonePlatform(allocateRadio.Radio);
                if (_isGemstone)
                {
                    _isDataLightFileSystem = Util.IsDatalightFileSystem(allocateRadio.Radio);
                }
            }
            if (_isGemstone)
            {
                // On Gemstone a base initialization failure is tolerated unless it is the
                // cover-info-null error, which is rethrown. This lets the backup list still be
                // built.
                try
                {
                    // For gemstone platform, will initialize pa after the flash. 
                    base.OnInitialize();
                }
                catch (System.Exception e)
                {
                    CCustomException ex = e as CCustomException;
                    if (ex != null && ex.ErrorID == ROErrorCode.MRC_OPERATION_FAIL_COVER_INFO_NULL.ToString())
                    {
                        throw;
                    }
                    // Clearing InitException keeps the tolerated failure from being reported to
                    // callers.
                    InitException = null; 
                }
            }
            else
            {
                base.OnInitialize();
            }
            
            // The lists are cleared before reloading so repeated initialization does not duplicate
            // entries. If LoadBackupCpList throws RO_RESTORE_NOT_FOUND, the exception leaves
            // OnInitialize.
            lock (lockObj)
            {
                _cpChoiceList.Clear();
                _restoreInfoList.Clear();
                _cpNoSwList.Clear();
                LoadBackupCpList();
            }
        }

        public string TargetSwVer
        {
            get { return _restoreToSwVer; }
            // OnPropertyChanged is raised on every assignment, including when the value is
            // unchanged.
            private set { _restoreToSwVer = value; OnPropertyChanged("TargetSwVer"); }
        }

        public string RestoreToCpFilePath
        {
            get { return _restoreToCpFilePath; }
        }

        public string RestoreToSwFilePath
        {
            get { return _restoreToSwFilePath; }
        }

        public List<SwInfo4Gui> CpChoiceList
        {
            // The lock covers only fetching the reference. Callers receive the live list, not a
            // copy.
            get { lock (lockObj) { return _cpChoiceList; } }
        }

        public ushort DestModelType
        {
            get { return _destModelType; }
        }

        public SwInfo4Gui RestoreToCP
        {
            get { return _restoreToCpVer; }

            set
            {
                // A null value is normalized to an empty SwInfo4Gui, so the CPVer reads below and
                // in IsSelected always have an object.
                _restoreToCpVer = value == null ? new SwInfo4Gui(string.Empty) : value;
                lock (lockObj)
                {
                    // A selection resolves only if some record matches both its CP version and its
                    // software version and the choice list holds that CP version. For example,
                    // choosing CPVer "R01" with a SwVersion equal to a record's SwVer copies that
                    // record's paths and model type. Any other choice resets all targets to empty
                    // and 0.
                    bool matchingFileInRestoreInfoList = _restoreInfoList.Exists(x => x.CpVer.Equals(_restoreToCpVer.CPVer)
                                                              && x.SwVer.Equals(_restoreToCpVer.SwVersion));
                    if (_cpChoiceList.Exists(it => it.CPVer.Equals(_restoreToCpVer.CPVer) & matchingFileInRestoreInfoList))
                    {
                        RestoreRecord restoreRecord = _restoreInfoList.Find(x => x.CpVer.Equals(_restoreToCpVer.CPVer)
                                                              && x.SwVer.Equals(_restoreToCpVer.SwVersion));
                        TargetSwVer = restoreRecord.SwVer;
                        _restoreToSwFilePath = restoreRecord.SwFilePath;
                        _restoreToCpFilePath = restoreRecord.CpFilePath;
                        _destModelType = restoreRecord.DestModelType;
                    }
                    else
                    {
                        TargetSwVer = string.Empty;
                        _restoreToSwFilePath = string.Empty;
                        _restoreToCpFilePath = string.Empty;
                        _destModelType = 0;
                    }
                }
                // Assigning the property to itself runs the overridden getter, which forces
                // selection off when no CP version is chosen. The result is then stored back
                // through the inherited setter.
                IsSelected = IsSelected;
                OnPropertyChanged("RestoreToCP");
            }
        }

        public override bool IsSelected
        {
            get
            {
                // A missing or empty CP version always deselects the item, whatever was set
                // before.
                if (_restoreToCpVer == null || string.IsNullOrEmpty(_restoreToCpVer.CPVer))
                {
                    base.IsSelected = false; 
                }
                return base.IsSelected;
            }
        }

        /// <summary>
        /// Lists backups whose names end in the CPU ID with a three-character extension. For CPUID
        /// "1234", "bak1234.cpe" matches and is kept, while "bak1234.txt" matches the pattern but
        /// is dropped by the extension check. When the directory is missing, the method returns
        /// without setting RestoreToCP or throwing.
        /// </summary>
        private void LoadBackupCpList()
        {
            if (!Directory.Exists(_backupCpDir))
            {
                return;
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(_backupCpDir);
            foreach (FileInfo fileInfo in directoryInfo.GetFiles("*" + CPUID + ".???"))
            {
                string name = fileInfo.Name;
                if (name.EndsWith(_cpeExt, StringComparison.Ordinal)
                    || name.EndsWith(_dbfExt, StringComparison.Ordinal))
                {
                    string swVer = string.Empty;
                    string modelNumber = string.Empty;
                    string mccCode = string.Empty;
#pragma warning disable CA2000
                    IArchiveFile archiveFile = CArchiveFileFactory.OpenArchiveFileFactory(fileInfo.FullName);
#pragma warning restore CA2000
                    List<KeyValuePair<string, byte[]>> textLines = new List<KeyValuePair<string, byte[]>>();
                    archiveFile.ReadArchiveFile(fileInfo.FullName, ref textLines);
                    string fileCpVer = string.Empty;
                    archiveFile.IoControl("QUERYRADIOCODEPLUGVERSION", ref fileCpVer, false);
                    // A second archive with the same CP version and the same software build is
                    // skipped. When that duplicate is the .cpe, the stored path has its last four
                    // characters replaced with ".cpe", so "a1234.dbf" becomes "a1234.cpe" and the
                    // .cpe wins whatever the enumeration order.
                    if (CheckIfFileAlreadyAdded(fileCpVer, archiveFile))
                    {
                        if (name.EndsWith(_cpeExt, StringComparison.Ordinal))
                        {
                            RestoreRecord restoreRecord = _restoreInfoList.Find(x => x.CpVer.Equals(fileCpVer));
                            string cpFilePath = restoreRecord.CpFilePath;
                            restoreRecord.CpFilePath = cpFilePath.Substring(0, cpFilePath.Length - 4) + _cpeExt;
                        }
                        continue;
                    }
                    // Each rejection below records a CodeplugNoSw with its reason and moves to the
                    // next file, so only archives that pass every check reach the choice list.
                    archiveFile.IoControl("QUIRYRADIOAPPIMAGE", ref swVer, false);
                    if (string.IsNullOrEmpty(swVer))
                    {
                        CodeplugNoSw codeplugNoSw = new CodeplugNoSw(name,
                                                                     fileCpVer,
                                                                     string.Empty,
                                                                     fileInfo.CreationTime,
                                                                     NoSoftwareErrorInDetail.Software_Name_Is_Empty);
                        _cpNoSwList.Add(codeplugNoSw);
                        continue;
                    }
                    SoftWareName softwareName = SoftWareName.ValidateSoftWareName(swVer);
                    if (softwareName == null)
                    {
                        CodeplugNoSw codeplugNoSw = new CodeplugNoSw(name,
                                                                     fileCpVer,
                                                                     string.Empty,
                                                                     fileInfo.CreationTime,
                                                                     NoSoftwareErrorInDetail.Software_Name_Is_Invalid);
                        _cpNoSwList.Add(codeplugNoSw);
                        continue;
                    }
                    // The image path is the version without dots plus ".z19" inside the firmware
                    // directory.
                    string swFilePath = GetSwPath(softwareName);
                    if (!File.Exists(swFilePath))
                    {
                        CodeplugNoSw codeplugNoSw = new CodeplugNoSw(name,
                                                                     fileCpVer,
                                                                     softwareName.SWVersion,
                                                                     fileInfo.CreationTime,
                                                                     NoSoftwareErrorInDetail.Software_Name_Is_Valid);
                        _cpNoSwList.Add(codeplugNoSw);
                        continue;
                    }
                    // The bootloader requirement applies only to Gemstone radios on a Datalight
                    // file system.
                    if (_isGemstone)
                    {
                        Z19File z19File = new Z19File(swFilePath);
                        if (_isDataLightFileSystem && !z19File.ContainsBootLoader)
                        {
                            CodeplugNoSw codeplugNoSw = new CodeplugNoSw(name,
                                                                        fileCpVer,
                                                                        softwareName.SWVersion,
                                                                        fileInfo.CreationTime,
                                                                        NoSoftwareErrorInDetail.Software_File_No_Bootloader);
                            _cpNoSwList.Add(codeplugNoSw);
                            continue;
                        }
                    }
                    
                    archiveFile.IoControl("ModelNumber", ref modelNumber, false);
                    archiveFile.IoControl("HomeMcc", ref mccCode, false);
                    // The model type comes from the archive's model number and home MCC, and is
                    // narrowed to ushort when stored in the record.
                    int modelType = ModelHandlerFactorySingleton.GetInstance().GetModel(modelNumber, mccCode).ModelType;
                    _cpChoiceList.Add(new SwInfo4Gui(Path.GetFileNameWithoutExtension(swFilePath), fileCpVer));
                    RestoreRecord restoreRecordNew = new RestoreRecord
                    {
                        CpVer = fileCpVer,
                        CpFilePath = fileInfo.FullName,
                        DestModelType = (ushort)modelType,
                        SwVer = swVer,
                        SwFilePath = swFilePath
                    };
                    _restoreInfoList.Add(restoreRecordNew);
                }
            }
            // After the scan, the shared filter may prune all three lists. The first remaining
            // choice then becomes the default selection through the RestoreToCP setter, which also
            // fills the target paths.
            NewUtil.FliterOutInvalidMRCSuiteSw(CPUID, _cpChoiceList, _cpNoSwList, _restoreInfoList, false);
            if (_cpChoiceList.Count > 0)
            {
                RestoreRecord restoreRecord = _restoreInfoList.Find(x => x.CpVer.Equals(_cpChoiceList[0].CPVer)
                                                                    && x.SwVer.Equals(_cpChoiceList[0].SwVersion));
                RestoreToCP = new SwInfo4Gui(Path.GetFileNameWithoutExtension(restoreRecord.SwFilePath), _cpChoiceList[0].CPVer);
            }
            else
            {
                // Before throwing, an empty selection is applied so the target version, paths and
                // model type are reset.
                RestoreToCP = new SwInfo4Gui(string.Empty);
                throw new CCustomException(ROErrorCode.RO_RESTORE_NOT_FOUND.ToString());
            }
        }

        /// <summary>
        /// True only when a record with this CP version already exists and its software build
        /// agrees with this archive's.
        /// </summary>
        private bool CheckIfFileAlreadyAdded(string fileCpVer, IArchiveFile fd)
        {
            return _restoreInfoList.Exists(x => x.CpVer.Equals(fileCpVer )) && IsTheSameSwVersion(fileCpVer, fd);
        }


        /// <summary>
        /// Compares only the third dot-separated field of the two software names. For example,
        /// "A.B.123.C" and "X.Y.123.Z" count as the same. If either name is empty, the versions are
        /// treated as the same.
        /// </summary>
        private bool IsTheSameSwVersion(string fileCpVer, IArchiveFile fd)
        {
            string fileSwVersion = "";
            fd.IoControl("QUIRYRADIOAPPIMAGE", ref fileSwVersion, false);
            RestoreRecord restoreRecordNew = new RestoreRecord();
            restoreRecordNew = _restoreInfoList.Find(x => x.CpVer.Equals(fileCpVer));
            if (!string.IsNullOrEmpty(restoreRecordNew.SwVer) && !string.IsNullOrEmpty(fileSwVersion))
            {
                string restoreSwVersion = restoreRecordNew.SwVer.Split('.')[2];
                string fileSwVersionShort = fileSwVersion.Split('.')[2];
                return restoreSwVersion.Equals(fileSwVersionShort);
            }
            else
            {
                return true;
            }
        }

        private string GetSwPath(SoftWareName softwareName)
        {
            // For an SWVersionNoDot of "R1234", this yields "R1234.z19" under the firmware
            // directory.
            return Path.Combine(_swDir, softwareName.SWVersionNoDot + ".z19");
        }

        protected override void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated Dispose calls no-ops, so the lists are cleared and
            // the base is disposed only once.
            if (_disposed)
            {
                return;
            }
            _cpChoiceList.Clear();
            _restoreInfoList.Clear();
            _cpNoSwList.Clear();
            _disposed = true;
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Pairs one accepted backup archive with its firmware image path, its software name and the
    /// model type to restore to.
    /// </summary>
    public class RestoreRecord
    {
        public string CpVer { get; set; }

        public string SwVer { get; set; }

        public string CpFilePath { get; set; }

        public string SwFilePath { get; set; }

        public ushort DestModelType { get; set; }
    }
}
