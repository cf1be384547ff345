/*
 * Builds and tracks the migration target for one connected radio. During initialization it reads
 * hardware facts from the radio and checks that the codeplug version is supported. It then scans
 * the firmware directory for .z19 images, filters and ranks them into a choice list, and picks a
 * default target. Choosing a target through MigrationToSw drives everything downstream: it
 * re-derives TargetCP from the image, reloads the selectable language packs, and reapplies and
 * revalidates the language selection. The Languages and TargetCP setters share InitException. Each
 * one replaces an error only when that error is null or is one of the two errors this class
 * created, so an unrelated initialization failure is never overwritten.
 */
#region Using Directives

using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Xml;

using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

using Tetra.MigrationHandler;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using BELVEVEX.ResourceManager;
using BELVEVEX.ConfigManager;
using BELVEVEX.Base;
using BELVEVEX.Gui;
using Tetra.Comm.FlashPack.FPHelper;
using BELVEVEX.Tetra.PackManager;
using Tetra.UserOptions;

#endregion

namespace Tetra.RadioOperation
{
    internal class MigrationPhoneInfo : RadioInfoBase
    {

        #region Private Fields

        /// <summary>
        /// Language pack header read from the radio in GetRadioOrgPackInfo. When present, it is
        /// appended to both pack lists during language validation.
        /// </summary>
        private PackHeader _pLlp;

        /// <summary>
        /// Firmware directory prefix. It is joined directly to a dot-stripped software name, so the
        /// constant has to carry its own trailing separator.
        /// </summary>
        private readonly string _swDir = CommConstants.CommFirmwareDir;

        /// <summary>
        /// Currently chosen target software. The MigrationToSw setter replaces null with an empty
        /// entry, so members read FullName on it without a null check.
        /// </summary>
        private SwInfo4Gui _migrationToSw = new SwInfo4Gui(string.Empty);

        /// <summary>
        /// Ranked candidate target images, which are dotted software names. A custom browse entry
        /// may be appended at the end for the Depot role.
        /// </summary>
        private List<SwInfo4Gui> _swChoiceList = new List<SwInfo4Gui>();

        private string _targetCP = string.Empty;

        /// <summary>
        /// Packs found on the radio before migration. SelectDefaultLanguages uses them to keep the
        /// languages the radio already has.
        /// </summary>
        private List<PackHeader> _orgPackInfoList = new List<PackHeader>();

        /// <summary>
        /// Packs read from the chosen target image, narrowed to the types that can be written
        /// individually. Language names are matched against this list.
        /// </summary>
        private List<PackHeader> _packInfoList = new List<PackHeader>();

        /// <summary>
        /// Raw semicolon-separated language selection. The Languages getter may hide it behind the
        /// alignment text; TrueLanguages exposes it.
        /// </summary>
        private string _languages = string.Empty;

        private List<string> _lanChoices = new List<string>();

        /// <summary>
        /// Languages forced into every selection, filled in UpdateLanguageChoice when the target
        /// image carries an English pack.
        /// </summary>
        private List<string> _mandatoryLanList = new List<string>();

        /// <summary>
        /// The exception objects are kept so the setters can recognise their own error in
        /// InitException and replace or clear only that one.
        /// </summary>
        private Exception _lanError;

        private Exception _targetCpError;

        private ByteOrder _byteOrder;

        /// <summary>
        /// Gemstone radios use ValidateGemstoneBMPLP, other radios use ValidateLP. The Datalight
        /// flag is only evaluated for gemstone radios and otherwise stays false.
        /// </summary>
        private bool _isGemstoneRadio;

        private bool _isDatalightFileSystem;

        /// <summary>
        /// Upgrade-lite mode reverses the version filter: only same or older software is offered.
        /// It also allows radios in the MR5.6 to MR5.9 codeplug window, which normal mode rejects.
        /// </summary>
        private bool _upgradeLite;

        private uint _radioModelType;

        /// <summary>
        /// Hardware identity read at initialization and passed on when flash packs are read from a
        /// target image.
        /// </summary>
        private uint _hwID;

        private String _hwConfigString = "";
        /// <summary>
        /// Alignment text shown in place of the real language selection while _languageAligned is
        /// set.
        /// </summary>
        private string _languageAlignStr = string.Empty;
        private bool _languageAligned = false;
        private bool _softwareAligned = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves _upgradeLite false, so the instance runs in normal upgrade mode.
        /// </summary>
        public MigrationPhoneInfo()
        {
        }

        public MigrationPhoneInfo(bool upgradeLite)
        {
            _upgradeLite = upgradeLite;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The order matters. Radio facts are read first, then support checks, the software list,
        /// the default target (which sets TargetCP), the radio's original packs, and finally the
        /// language choices and default selection, which need both the target and the original
        /// packs. Any failure propagates to the caller after the finally block has run.
        /// </summary>
        protected override void OnInitialize()
        {
            bool validSoftwareList = false;

            try
            {
                _swChoiceList.Clear();

                base.OnInitialize();

                // Allocates the radio for CPUID only while the hardware facts are copied into
                // fields; later steps allocate it again as needed.
                using (var swDlRadio = new SmartRadioAllocator(CPUID))
                {
                    _byteOrder = swDlRadio.Radio.ByteOrder;
                    _hwID = swDlRadio.Radio.HwID;
                    _hwConfigString = swDlRadio.Radio.HwConfigString;
                    // Model type is optional here: if the radio fails to report it, 0 is stored
                    // and initialization continues.
                    try
                    {
                        _radioModelType = swDlRadio.Radio.ModelType;
                    }
                    catch (Exception)
                    {
                        _radioModelType = 0;
                    }
                    _isGemstoneRadio = CommUtil.IsGemstonePlatform(swDlRadio.Radio);
                    if (_isGemstoneRadio)
                        _isDatalightFileSystem = Util.IsDatalightFileSystem(swDlRadio.Radio);
                }

                // Rejects radios whose codeplug version is unknown to the model handler.
                // validSoftwareList stays false, so the finally block adds no browse entry.
                validSoftwareList = ModelHandlerFactorySingleton.GetInstance().IsSupportedVersion(ModelType.ToString(), CodeplugVersion);
                if (!validSoftwareList)
                {
                    //this phone is not supported for migration
                    throw new CCustomException(ROErrorCode.ERR_CP_UNSUPPORTED.ToString(), "codeplug version is not supported by this version", CodeplugVersion);
                }

                // In normal mode, a codeplug in the MR5.6 to MR5.9 window is refused with an
                // upgrade-mode error; only upgrade-lite may handle it.
                if(!_upgradeLite)
                {
                    if (FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(ModelType.ToString(), CodeplugVersion))
                    {
                        throw new CCustomException(ROErrorCode.ERR_UPGRADE_MODE.ToString(), "raio less than MR5.9 can not do the normal upgrade");
                    }
                }

                // The list must exist and be sorted before the default is picked, because
                // SelectDefaultTargetSW takes the first match in list order.
                GenerateApplicableSWList();

                SelectDefaultTargetSW();

                var stopWatch = new Stopwatch();
                stopWatch.Start();

                // Must run before SelectDefaultLanguages, which compares target packs against
                // _orgPackInfoList.
                GetRadioOrgPackInfo();

                stopWatch.Stop();

                // RadioVersion is checked only after the list is built, even though the filters
                // above already read it.
                if (string.IsNullOrEmpty(RadioVersion))
                {
                    //this phone is not supported for migration
                    throw new CCustomException(ROErrorCode.ERR_CP_NOT_RETRIVED.ToString());
                }

                // An empty TargetCP means no image was chosen or its codeplug version could not be
                // read. The error is stored in _targetCpError so a later TargetCP set can clear
                // it.
                if (string.IsNullOrEmpty(TargetCP))
                {
                    _targetCpError = new CCustomException(ROErrorCode.ERR_TARGETCP_NOT_RETRIVED.ToString());
                    throw _targetCpError;
                }

                UpdateLanguageChoice();

                SelectDefaultLanguages();
            }
            catch (Exception)
            {
                throw;
            }
            finally 
            {
                //to add the custom browse choice for all valied family phone.

                if (validSoftwareList)
                {
                    // Runs even when a later step threw, so Depot users still get the browse entry
                    // whenever the codeplug version itself was supported. It is appended after
                    // sorting and so always ends up last.
                    lock (_swChoiceList)
                    {
                        if (TetraCPSRolesManagerSingleton.IsInRole("Depot"))
                        {
                            _swChoiceList.Add(new SwInfo4Gui(WriteSWRadioInfo.CustomBrowseChoice));
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets a flag indicating wether the radio is a datalight filesystem or not.
        /// </summary>
        public bool IsDatalightFileSystemRadio
        {
            get { return _isDatalightFileSystem; }
            private set { _isDatalightFileSystem = value; }
        }

        #region Public Fields

        /// <summary>
        /// Changing the target recomputes TargetCP from the image, the language choices and the
        /// selected languages, then raises change notifications for every dependent property.
        /// </summary>
        public SwInfo4Gui MigrationToSw
        {
            get { return _migrationToSw; }
            set
            {
                // Re-selecting the same FullName is a no-op and raises no notification.
                if (value != null && _migrationToSw.FullName == value.FullName)
                    return;

                _migrationToSw = value == null ? new SwInfo4Gui(string.Empty) : value;

                // The browse placeholder is not a real image, so TargetCP and the languages are
                // left as they were.
                if (_migrationToSw.FullName == WriteSWRadioInfo.CustomBrowseChoice)
                {
                    OnPropertyChanged("MigrationToSw");
                    return;
                }

                string fw = string.Empty;

                if (!string.IsNullOrEmpty(_migrationToSw.FullName))
                {
                    // A FullName that is an existing file path is used as is. Otherwise it is a
                    // dotted name mapped into the firmware directory, for example "XP1.123.0456AB"
                    // resolves to _swDir + "XP11230456AB.z19".
                    fw = File.Exists(_migrationToSw.FullName) ? _migrationToSw.FullName : _swDir + _migrationToSw.FullName.Replace(".", "") + ".z19";
                }

                if (File.Exists(fw))
                {

                    string ext = Path.GetExtension(fw).ToLower(CultureInfo.CurrentCulture);
                    // Only .z19 images carry a codeplug version. It is accepted only when the
                    // model handler supports it for the derived destination model; read errors
                    // yield an empty TargetCP.
                    if (ext == ".z19")
                    {
                        string cpver = string.Empty;
                        try
                        {
                            Z19File z19 = new Z19File(fw);

                            if (ModelHandlerFactorySingleton.GetInstance().IsSupportedVersion(DstModelType.ToString(), z19.CPVer))
                            {
                                //Mr5.8,gem platform not create z19 files for p925, so if not same model,The Cp Version should set to empty.
                                if (FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(ModelType.ToString(), CodeplugVersion))
                                {
                                    // For a source radio in the MR5.6 to MR5.9 window, a
                                    // cross-model target gets an empty CP version, which in turn
                                    // sets the target CP error.
                                    if (ModelType.ToString() != DstModelType.ToString())
                                    cpver = string.Empty;
                                    else
                                        cpver = z19.CPVer;
                                }
                                else
                                    cpver = z19.CPVer;
                            }
                        }
                        catch (Exception)
                        {
                            cpver = string.Empty;
                        }

                        TargetCP = cpver;
                    }
                    else if (ext != ".s19")
                    {
                        // Reached only for extensions other than .z19 and .s19; an .s19 image
                        // keeps whatever TargetCP was already set.
                        TargetCP = string.Empty;
                    }
                }
                else
                {
                    // A name that resolves to no file also clears TargetCP.
                    TargetCP = string.Empty;
                }

                // Pack choices must be reloaded before UpdateSelLanguage filters the current
                // selection against them.
                UpdateLanguageChoice();

                UpdateSelLanguage();

                // Reassigns through the base setter so the getter's rule (not selected when no
                // software is chosen) is applied again.
                IsSelected = IsSelected;

                OnPropertyChanged("MigrationToSw");
                OnPropertyChanged("Languages");
                OnPropertyChanged("SwChoiceList");
				OnPropertyChanged("DstModelType");
            }
        }

        /// <summary>
        /// Resolves the chosen target to a file path with the same rule as the setter, returning
        /// empty when nothing is chosen.
        /// </summary>
        public string DstSwPathName
        {
            get
            {
                if (_migrationToSw == null || string.IsNullOrEmpty(_migrationToSw.FullName))
                    return string.Empty;

                return File.Exists(_migrationToSw.FullName) ?
                    _migrationToSw.FullName :
                    _swDir + _migrationToSw.FullName.Replace(".", "") + ".z19";
            }
        }

        public string TargetCP
        {
            get
            {
                return _targetCP;
            }
            set
            {
                _targetCP = value;

                // Manages InitException only when it is empty or one of this class's own errors.
                // An empty value installs a fresh target CP error; a non-empty value clears it,
                // which also clears a pending language error.
                if (this.InitException == null || this.InitException == _targetCpError || this.InitException == _lanError)
                {
                    _targetCpError = null;

                    if (string.IsNullOrEmpty(TargetCP))
                    {
                        _targetCpError = new CCustomException(ROErrorCode.ERR_TARGETCP_NOT_RETRIVED.ToString());
                    }

                    this.InitException = _targetCpError;
                }

                OnPropertyChanged("TargetCP");
            }
        }

        /// <summary>
        /// While aligned, the getter returns the alignment text instead of the real selection,
        /// which TrueLanguages still exposes.
        /// </summary>
        public string Languages
        {
            get
            {
                if (LanguageAligned)
                    return _languageAlignStr;

                return _languages;
            }
            set
            {
                #region Validate Languages

                // When InitException holds any other error, the new value is dropped and only the
                // notification below is raised.
                if (this.InitException == null || this.InitException == _lanError)
                {
                    // An unchanged value returns early without validation or notification.
                    if (_languages == value)
                        return;

                    _languages = value;

                    _lanError = null;

                    // Clearing here also clears a pending target CP error; a fresh language error
                    // is set again below if validation fails.
                    this.InitException = null;

                    try
                    {
                        if (!string.IsNullOrEmpty(_languages))
                        {
                            var migrationPackList = new List<PackHeader>();

                            // The value is a "; " or ";" separated list, so entries are trimmed
                            // and blanks skipped. Names with no matching pack in _packInfoList are
                            // silently ignored.
                            var lanName = new List<string>(_languages.Split(';'));
                            foreach (var lanIt in lanName)
                            {
                                if (string.IsNullOrWhiteSpace(lanIt))
                                    continue;

                                var header = _packInfoList.Find(it => it.packid.GetPackDescription() == lanIt.Trim());

                                if (header != null)
                                    migrationPackList.Add(header);
                            }

                            // Validation needs the live radio. The gemstone path checks against
                            // the image only, while the other path also passes byte order,
                            // destination model type and hardware ID.
                            using (var migrationRadio = new SmartRadioAllocator(CPUID))
                            {
                                if (_isGemstoneRadio)
                                    ValidateGemstoneBMPLP(migrationRadio.Radio, migrationPackList, _pLlp, _packInfoList, DstSwPathName, MigrationToSw.SwVersion);
                                else
                                    ValidateLP(migrationRadio.Radio, migrationPackList, _pLlp, _packInfoList, DstSwPathName, MigrationToSw.SwVersion, _byteOrder, (uint)this.DstModelType, _hwID);
                            }
                        }
                        else
                        {
                            // Stores an empty string, which performs no validation.
                            _languages = string.Empty;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failed value is still stored in _languages. The error becomes
                        // InitException until a later valid Languages set clears it.
                        _lanError = ex;

                        this.InitException = ex;
                    }
                }

                #endregion

                OnPropertyChanged("Languages");
            }
        }

        /// <summary>
        /// Raw selection, ignoring alignment.
        /// </summary>
        public string TrueLanguages
        {
            get { return this._languages; }
        }

        /// <summary>
        /// Returns a new list on each call, so callers can change it without affecting the model
        /// handler's data.
        /// </summary>
        public List<string> TargetCpList
        {
            get
            {
                var ret = new List<string>();
                var supportedCps = ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(ModelType.ToString());

                ret.AddRange(supportedCps);
                return ret;
            }
        }

        /// <summary>
        /// The lock covers only fetching the reference; callers receive the live list, not a copy.
        /// </summary>
        public List<SwInfo4Gui> SwChoiceList
        {
            get
            {
                lock (_swChoiceList)
                {
                    return _swChoiceList;
                }
            }
        }
        
        /// <summary>
        /// The setter raises a notification, but the in-place Clear calls in UpdateLanguageChoice
        /// do not.
        /// </summary>
        public List<string> LanguageChoiceList
        {
            get { return _lanChoices; }
            set
            {
                _lanChoices = value;
                OnPropertyChanged("LanguageChoiceList");
            }
        }

        /// <summary>
        /// Recomputed on each read from the chosen software name, the source model type and, for
        /// non-.s19 images, the codeplug version read from the .z19 file. An empty FullName passes
        /// an empty CP version.
        /// </summary>
        public int DstModelType
        {
            get
            {
                string cpVer = string.Empty;
                if (!string.IsNullOrEmpty(_migrationToSw.FullName)
                    && Path.GetExtension(_migrationToSw.FullName).ToLower(CultureInfo.CurrentCulture) != ".s19")
                {
                    Z19File z19 = GetZ19File(_migrationToSw.FullName);
                    cpVer = z19.CPVer;
                }

                return (int)Util.GetModelTypeFromSw(_migrationToSw.FullName, ModelType, cpVer);
            }
        }

        #region Override Property

        /// <summary>
        /// Overridden to maintain wether the radio is selected or not.
        /// </summary>
        public override bool IsSelected
        {
            get
            {
                // Forces the stored selection to false whenever no target software is chosen, so
                // such a radio can never stay selected.
                if (string.IsNullOrEmpty(_migrationToSw.FullName))
                    base.IsSelected = false;

                return base.IsSelected;
            }
        }

        #endregion

        /// <summary>
        /// Sort comparator for candidate names relative to the radio's own software; negative puts
        /// name1 first. It returns 0 when any name fails to parse or any E2E type is outside "0" to
        /// "2".
        /// </summary>
        public static int CompareSwName(string name1, string name2, string radioSwName)
        {
            var ret = 0;
            var sw1 = SoftWareName.ValidateSoftWareName(name1);
            var sw2 = SoftWareName.ValidateSoftWareName(name2);
            var radioSw = SoftWareName.ValidateSoftWareName(radioSwName);

            if (sw1 != null && sw2 != null && radioSw != null)
            {
               var hw1 = sw1.PlatformID;
               var hw2 = sw2.PlatformID;
                var hwr = radioSw.PlatformID;

                // Different platforms: an image on the radio's platform comes first. If neither
                // matches, the ordinal comparison is negated, so platform IDs sort descending.
                if (hw1 != hw2)
                {
                    if (hwr == hw1)
                        ret = -1;
                    else if (hwr == hw2)
                        ret = 1;
                    else
                        ret = -String.CompareOrdinal(hw1, hw2);
                    return ret;
                }

                // Same platform: E2E types are ranked cyclically, starting from the radio's own
                // type.
                var e2eValues = new List<string>(new[] { "0", "1", "2" });

                var e2e1 = sw1.E2EType;
                var e2e2 = sw2.E2EType;
                var e2eR = radioSw.E2EType;

                var ver1 = sw1.PureVersionStr;
                var ver2 = sw2.PureVersionStr;

                var order1 = e2eValues.FindIndex(it => it == e2e1);
                var order2 = e2eValues.FindIndex(it => it == e2e2);
                var orderr = e2eValues.FindIndex(it => it == e2eR);

                if ((order1 != -1) && (order2 != -1) && (orderr != -1))
                {
                    // For example, with radio E2E "1" the ranks become "1" to 0, "2" to 1 and "0"
                    // to 2, so images matching the radio's encryption sort first.
                    order1 = (order1 - orderr + e2eValues.Count) % e2eValues.Count;
                    order2 = (order2 - orderr + e2eValues.Count) % e2eValues.Count;
                    ret = order1 - order2;

                    if (ret == 0)
                    {
                        // Equal rank falls back to the plain version string compared ordinally and
                        // negated, so the larger string sorts first.
                        ret = -String.CompareOrdinal(ver1, ver2);
                    }
                }
            }

            return ret;
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Overriden to add "?" in front of the action box if certain cases.
        /// </summary>
        public override bool HasWarning
        {
            // A warning exists whenever ReadyMsg replaced the base message with one of the
            // migration warnings.
            get { return ReadyMsg != base.ReadyMsg; }
        }

        /// <summary>
        /// Picks a warning in priority order: an encryption type change (worded as a downgrade if
        /// the codeplug goes backwards), then a plain codeplug downgrade, with a special message
        /// for configured MR14 downgrades.
        /// </summary>
        protected override string ReadyMsg
        {
            get
            {
                var currentSw = SoftWareName.ValidateSoftWareName(RadioVersion);
                var sw = SoftWareName.ValidateSoftWareName(MigrationToSw.FullName);

                // Without parsable names or a target CP, no comparison is possible, so the base
                // message is used.
                if (currentSw == null || sw == null || string.IsNullOrEmpty(TargetCP))
                    return base.ReadyMsg;

                if (currentSw.E2EType != sw.E2EType || currentSw.TEAType != sw.TEAType)
                {
                    if (CPVersion.Compare(this.CodeplugVersion, TargetCP) > 0)
                        return ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Migration_Warning_Dowgrade_Different_Encryption");

                    return ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Migration_Warning_Different_Encryption");
                }

                // A positive comparison means the radio's current codeplug is newer than the
                // target.
                if (CPVersion.Compare(this.CodeplugVersion, TargetCP) > 0)
                {
                    if(IsDowngradeFromMR14toPrior())
                    {
                        return ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Migration_Warning_Dowgrade_FullEnhancedSecurity");
                    }
                    return ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Migration_Warning_Dowgrade");
                }    

                return base.ReadyMsg;
            }
        }

        /// <summary>
        /// Returns the live mandatory list, which UpdateLanguageChoice rebuilds.
        /// </summary>
        public List<string> MandatoryLanguage 
        {
            get
            {
                return this._mandatoryLanList;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Same path rule as DstSwPathName; construction fails if the resolved file cannot be
        /// loaded, and callers catch or propagate that.
        /// </summary>
        private Z19File GetZ19File(string fw)
        {
            return new Z19File(File.Exists(fw) ? fw : _swDir + fw.Replace(".", "") + ".z19");
        }

        /// <summary>
        /// Rebuilds the list under its lock for every model this radio may migrate to, then ranks
        /// it with CompareSwName against the radio's software.
        /// </summary>
        private void GenerateApplicableSWList()
        {
            lock (_swChoiceList)
            {
                _swChoiceList.Clear();

                var migrationHandler = MigrationHandlerFactory.CreateHandler();

                foreach (string modelType in migrationHandler.GetMigrationModels(ModelType.ToString()))
                {
                    GenerateApplicableSWListForOneModel(migrationHandler, modelType);
                }

                _swChoiceList.Sort((p1, p2) => CompareSwName(p1.FullName, p2.FullName, RadioVersion));
            }
        }

        /// <summary>
        /// Adds the images for one destination model, covering each of its comma-separated platform
        /// IDs.
        /// </summary>
        private void GenerateApplicableSWListForOneModel(IMigrationHandler migrationHandler, string modelType)
        {
            var hwIDList = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(modelType)).PlatformIDList.Split(new[] { ',' });

            for (int i = 0; i < hwIDList.Length; i++)
            {
                var platformId = hwIDList[i].Trim();
                var fwList = GetSwFileListByPlatformID(platformId, _swDir);
                // Walks backwards so RemoveAt never shifts entries that have not yet been visited.
                for (int j = fwList.Count - 1; j >= 0; j--)
                {
                    // An image already added for an earlier model or platform is dropped, so each
                    // name appears once.
                    if (_swChoiceList.Find(it => it.FullName == fwList[j]) != null)
                    {
                        fwList.RemoveAt(j);
                    }
                    else
                    {
                        // The radio is allocated again for each candidate so the migration handler
                        // can judge support against the live device.
                        using (var swDlRadio = new SmartRadioAllocator(CPUID))
                        {
                            if (!migrationHandler.IsSwSupported(swDlRadio.Radio, (int)swDlRadio.Radio.ModelType, fwList[j]))
                            {
                                fwList.RemoveAt(j);
                                continue;
                            }

                            // For this model family, a radio below codeplug 220 may not jump
                            // straight to an image of codeplug 300 or later.
                            if (ModelHandlerFactorySingleton.GetInstance().InModelList(modelType, "FRODO"))
                            {
                                if (CPVersion.Compare(CodeplugVersion, "220") < 0 && CPVersion.Compare(GetZ19File(fwList[j]).CPVer, "300") >= 0)
                                {
                                    fwList.RemoveAt(j);
                                    continue;
                                }
                            }
                        }

                        // An image whose .z19 cannot be read is logged and dropped instead of
                        // failing the whole list.
                        try
                        {
                            if (!IsCpVersionSupported(fwList[j]))
                            {
                                fwList.RemoveAt(j);
                                continue;
                            }
                        }
                        catch(Exception exception)
                        {
                            LogManager.GetLogger(CommConstants.RADIO_OPERATION_NAME).Error(exception, "load z19 {0} file error!", fwList[j]);
                            fwList.RemoveAt(j);
                            continue;
                        }

                        // Characters 8 to 11 of the dotted name hold the code version; with a
                        // two-character platform ID, "XP1.123.0456AB" gives 456. In normal mode,
                        // images older than the radio are dropped. Admins also lose
                        // encryption-mismatched images, and Datalight radios lose images without a
                        // boot loader.
                        if (!_upgradeLite && int.Parse(fwList[j].Substring(8, 4)) < int.Parse(RadioVersion.Substring(8, 4)))
                        {
                            //remove CP ver
                            fwList.RemoveAt(j);
                        }
                        else if (TetraCPSRolesManagerSingleton.IsInRole("Admin")
                            && IsEncryptNotMatch(fwList[j]))
                        {
                            //remove only for admin
                            fwList.RemoveAt(j);
                        }
                        else if (_isDatalightFileSystem 
                                && !GetZ19File(fwList[j]).ContainsBootLoader) //for the datalight filesystem radio, only the SW contains bootloader can be chosen.
                        {
                            fwList.RemoveAt(j);
                        }
                    }
                }

                // Survivors are added unsorted; GenerateApplicableSWList sorts once at the end.
                fwList.ForEach(it => _swChoiceList.Add(new SwInfo4Gui(it)));
            }
        }

        /// <summary>
        /// Prefers, in list order, an image on the radio's platform with the same TEA and E2E
        /// types, then such an image on any platform, then the top-ranked entry. Assigning
        /// MigrationToSw also sets TargetCP and the languages.
        /// </summary>
        private void SelectDefaultTargetSW()
        {
            if (_swChoiceList.Count > 0)
            {                
                var currentSw = SoftWareName.ValidateSoftWareName(RadioVersion);
                var hasMatched = false;

                if (currentSw != null)
                {
                    foreach (var item in _swChoiceList)
                    {
                        var sw = SoftWareName.ValidateSoftWareName(item.FullName);
                        if (sw != null && sw.PlatformID == currentSw.PlatformID)
                        {
                            if (sw != null && sw.TEAType == currentSw.TEAType && sw.E2EType == currentSw.E2EType)
                            {
                                hasMatched = true;
                                MigrationToSw = item;
                                break;
                            }
                        }
                    }

                    if (hasMatched)
                        return;

                    // Second pass, ignoring platform; only reached when the radio's own name
                    // parses.
                    foreach (var item in _swChoiceList)
                    {
                        var sw = SoftWareName.ValidateSoftWareName(item.FullName);
                        if (sw != null && sw.TEAType == currentSw.TEAType && sw.E2EType == currentSw.E2EType)
                        {
                            hasMatched = true;
                            MigrationToSw = item;
                            break;
                        }
                    }
                }

                if (!hasMatched)
                    MigrationToSw = _swChoiceList[0];
            }
        }

        /// <summary>
        /// compare platformidc between z19 with radio, because maybe the radio is a customer version, FE version or so.
        /// </summary>
        /// <param name="fw"></param>
        /// <returns></returns>
        private bool IsEncryptNotMatch(string fw)
        {
            // True means the image is filtered out. Unparsable names never count as a mismatch.
            bool ret = false;

            SoftWareName radioSw = SoftWareName.ValidateSoftWareName(RadioVersion);
            SoftWareName sw = SoftWareName.ValidateSoftWareName(fw);

            string e2eRadio = string.Empty;
            string teaRadio = string.Empty;

            string e2eSw = string.Empty;
            string teaSw = string.Empty;

            if (radioSw != null && sw != null)
            {
                e2eRadio = radioSw.E2EType;
                teaRadio = radioSw.TEAType;

                e2eSw = sw.E2EType;
                teaSw = sw.TEAType;

                //filter TEA
                if (!ret)
                {
                    // TEA passes when the types are equal or the image drops TEA ("0") on a TEA
                    // radio; for example, radio "0" with image "1" is rejected.
                    ret = true;
                    if (teaRadio == teaSw)
                    {
                        ret = false;
                    }
                    else if (teaRadio != "0" && teaSw == "0")
                    {
                        //radio with tea and sw with no tea 
                        ret = false;
                    }
                }

                //filter E2E
                if (!ret)
                {
                    // E2E passes when the types are equal, switch between "0" and "1", or either
                    // side is "2" or "3"; any other difference is rejected.
                    ret = true;
                    if (e2eRadio == e2eSw)
                    {
                        ret = false;
                    }
                    else if (e2eRadio == "0" && e2eSw == "1" ||
                        e2eRadio == "1" && e2eSw == "0")
                    {
                        //radio with e2e0 and sw with e2e1
                        //or radio with e2e1 and sw with e2e0
                        ret = false;
                    }
                    else if (e2eRadio != "2" && e2eSw == "2")
                    {
                        //radio with non-fips and sw with fips
                        ret = false;
                    }
                    else if (e2eRadio == "2" && e2eSw != "2")
                    {
                        //radio with fips and sw with non-fips
                        ret = false;
                    }
                    else if (e2eRadio != "3" && e2eSw == "3")
                    {
                        //radio with non-TCCA and sw with TCCA
                        ret = false;
                    }
                    else if (e2eRadio == "3" && e2eSw != "3")
                    {
                        //radio with TCCA and sw with non-TCCA
                        ret = false;
                    }
                }
            }


            return ret;
        }

        /// <summary>
        /// Applies the codeplug and version-direction rules to one candidate. Exceptions from
        /// loading the .z19 propagate to the caller, which logs and drops it.
        /// </summary>
        private bool IsCpVersionSupported(string fw)
        {
            Z19File z19 = GetZ19File(fw);
            var cpVer = z19.CPVer;

            // check the cp version whether is supported.
            int modelType = Util.GetModelTypeFromSw(fw, ModelType, cpVer);
            if (!ModelHandlerFactorySingleton.GetInstance().IsSupportedVersion(modelType.ToString(), cpVer))
            {
                return false;
            }

            SoftWareName uSWName = new SoftWareName(fw);
            SoftWareName csSWName = new SoftWareName(this.RadioVersion);

            // A cross-model move between different versions must be allowed by the migration
            // configuration for that direction.
            if (modelType != ModelType && uSWName.PureVersion != csSWName.PureVersion)
            {
                // check allow migration setting in config files
                bool isUpgrade = uSWName.PureVersion > csSWName.PureVersion;
                if (!MigrationHandlerFactory.CreateHandler().IsAllowMigrationCvtModel(System.Convert.ToString(ModelType), System.Convert.ToString(modelType), isUpgrade))
                {
                    return false;
                }
            }

            if(TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                if (modelType != ModelType)
                {
                    // The Admin carrier restrictions are best effort: a failure while checking
                    // them leaves the image allowed.
                    try
                    {
                        IMigrationHandler handler = MigrationHandlerFactory.CreateHandler();
                        if (uSWName.PureVersion > csSWName.PureVersion && handler.IsUpForbidCarrier(System.Convert.ToString(ModelType), System.Convert.ToString(modelType)) == true)
                        {
                            return false;
                        }

                        if (uSWName.PureVersion < csSWName.PureVersion && handler.IsDownForbidCarrier(System.Convert.ToString(ModelType), System.Convert.ToString(modelType)) == true)
                        {
                            return false;
                        }
                    }                    
                    catch (Exception) { }
                }
            }

            // Upgrade-lite offers same or older software. A radio in the MR5.6 to MR5.9 window
            // instead needs a strictly newer target codeplug.
            if (_upgradeLite)
            {
                //Upgrade lite mode raio cp ver can not shots upper than MR5.9, supports full mode.
                if (FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(ModelType.ToString(), CodeplugVersion))
                {
                    return new CPVersion(cpVer) > new CPVersion(CodeplugVersion);
                }

                return uSWName.PureVersion <= csSWName.PureVersion;
            }
            else
            {
                // Normal mode offers same or newer software only.
                return uSWName.PureVersion >= csSWName.PureVersion;
            }
        }

        /// <summary>
        /// Lists the top-level .z19 files whose names contain the platform ID and returns them as
        /// upper-case dotted names, leaving out the version the radio already runs.
        /// </summary>
        private List<string> GetSwFileListByPlatformID(string platformID, string sSwDir)
        {
            var dirList = new List<string>();

            StringCollection fileNames = FileSystem.SearchDirectory(sSwDir, "*.z19", false);
            if (fileNames != null)
            {
                foreach (string name in fileNames)
                {
                    // Groups: a single letter plus the platform ID, then three digits, then four
                    // digits and any suffix. For example, "xP11230456AB.z19" with ID "P1" becomes
                    // "XP1.123.0456AB".
                    var reg = new Regex(@"([a-zA-Z]{1}" + platformID + @")(\d{3})(\d{4}.*?)\.z19", RegexOptions.IgnoreCase);

                    var match = reg.Match(name.Trim());
                    if (match.Success && match.Groups.Count >= 4)
                    {
                        //use pure code version first.
                        string sFileName = match.Groups[1].ToString() + "." + match.Groups[2].ToString() + "." + match.Groups[3].ToString();
                        // The radio's version is reshaped into a file name so the same pattern
                        // yields its code version. If it does not match, nothing is excluded.
                        string sFileCodeVer = match.Groups[3].ToString();
                        string sCurrCodeVer = string.Empty;

                        match = reg.Match(RadioVersion.Trim().Replace(".", "") + ".z19");
                        if (match.Success && match.Groups.Count >= 4)
                        {
                            sCurrCodeVer = match.Groups[3].ToString() ;
                        }

                        //ignore current version software
                        if (sCurrCodeVer != sFileCodeVer)
                        {
                            //softwarename add pure code ver
                            sFileName = sFileName.ToUpperInvariant();
                            dirList.Add(sFileName);
                        }
                    }
                }
            }

            return dirList;
        }

        /// <summary>
        /// Selects the target's languages that are on the radio now (unless only defaults are
        /// wanted) or in the user's default list. Mandatory languages are added, the names are
        /// sorted and joined with "; ", for example "A; B", and the result goes through the
        /// validating Languages setter.
        /// </summary>
        private void SelectDefaultLanguages()
        {
            var defLanguages = LanguagesOptions.DefaultSelLanList;
            List<string> selectedLanguages = new List<string>();

            foreach (PackHeader info in _packInfoList)
            {
                // Packs are compared by pack ID here but by description against the defaults.
                bool oldRadioHasSameLang = _orgPackInfoList.Exists(it => it.packid == info.packid);
                bool nextVerHasSameLang = defLanguages.Exists
                (it => it.Trim() == info.packid.GetPackDescription().Trim());

                if ((oldRadioHasSameLang && !LanguagesOptions.DefaultLanOnly) || nextVerHasSameLang)
                {
                    selectedLanguages.Add(info.packid.GetPackDescription());
                }
            }

            foreach (string s in this._mandatoryLanList)
            {
              // Mandatory languages are added only when the target image offers them.
              if (this.LanguageChoiceList.Contains(s) && !selectedLanguages.Contains(s))
                {
                    selectedLanguages.Add(s);
                }
            }

            selectedLanguages.Sort();

            string sSelected = string.Empty;
            foreach (string it in selectedLanguages)
            {
                if (string.IsNullOrEmpty(it)) continue;
                sSelected = sSelected + it + "; ";
            }

            // Strips the trailing separator left by the join loop.
            sSelected = sSelected.TrimEnd(' ', ';');

            Languages = sSelected;
        }

        /// <summary>
        /// Reapplies the current selection to a newly chosen target, or clears it when the
        /// destination model and target codeplug cannot take flash packs.
        /// </summary>
        private void UpdateSelLanguage()
        {
            var model = ModelHandlerFactorySingleton.GetInstance().GetModel(this.DstModelType);

            if (model == null || !FPHelper.IsRadioSupportFP(model.UniqueModelNumber, this.TargetCP))
            {
                Languages = string.Empty;
                return;
            }

            List<string> selectedLanguages = new List<string>();

            foreach (PackHeader info in _packInfoList)
            {
                var lan = info.packid.GetPackDescription().Trim();
                // The match is a substring test on the joined selection string, not an exact name
                // comparison.
                if (Languages.Contains(lan))
                {
                    selectedLanguages.Add(lan);
                }
            }

            foreach (string s in this._mandatoryLanList)
            {
                if (this.LanguageChoiceList.Contains(s) && !selectedLanguages.Contains(s))
                {
                    selectedLanguages.Add(s);
                }
            }

            selectedLanguages.Sort();

            string sSelected = string.Empty;
            foreach (string it in selectedLanguages)
            {
                if (string.IsNullOrEmpty(it)) continue;
                sSelected = sSelected + it + "; ";
            }
            sSelected = sSelected.TrimEnd(' ', ';');

            // Goes through the validating setter, so the kept selection is checked against the new
            // image.
            Languages = sSelected;
        }

        

        /// <summary>
        /// Reads the radio's current language packs and language pack header.
        /// </summary>
        private void GetRadioOrgPackInfo()
        {
            List<PackHeader> packInfoList = null;
            using (var swDlRadio = new SmartRadioAllocator(CPUID))
            {
                // With no radio, null is stored in _orgPackInfoList.
                if (swDlRadio.Radio != null)
                {
                    _byteOrder = swDlRadio.Radio.ByteOrder;

                    // This return leaves the method, so _orgPackInfoList keeps its previous value
                    // and _pLlp stays unset.
                    if (!RadioUtilFactory.Instance.IsRadioSupportFP(swDlRadio.Radio))
                    {
                        return;
                    }

                    var stopWatch = new Stopwatch();
                    stopWatch.Start();

                    RadioUtilFactory.Instance.ReadOnlyRadioLPInfo(swDlRadio.Radio, out packInfoList);
                    stopWatch.Restart();
                    RadioUtilFactory.Instance.ReadOnlyRadioLLPInfo(swDlRadio.Radio, out _pLlp);

                    stopWatch.Stop();
                }
            }
            _orgPackInfoList = packInfoList;
        }

        /// <summary>
        /// Reloads the selectable languages from the target image and rebuilds the mandatory list.
        /// Unsupported targets and .s19 images get an empty choice list.
        /// </summary>
        private void UpdateLanguageChoice()
        {
            var model = ModelHandlerFactorySingleton.GetInstance().GetModel(this.DstModelType);

            if (model == null || !FPHelper.IsRadioSupportFP(model.UniqueModelNumber, this.TargetCP))
            {
                LanguageChoiceList.Clear();
                return;
            }

            // A dotted name that is not an existing file gives an empty path here, unlike
            // GetZ19File, which maps it into the firmware directory.
            string path = File.Exists(MigrationToSw.FullName)
                              ? MigrationToSw.FullName
                              : string.Empty;

            string migrationSWVersion = MigrationToSw.SwVersion;

            if (Path.GetExtension(path).ToLower(CultureInfo.CurrentCulture) == ".s19")
            {
                LanguageChoiceList.Clear();
                return;
            }

            var removePackList = new List<PackHeader>();
            // Replaces _packInfoList outright, so Languages validation always sees the current
            // image's packs.
            FPHelper.ReadFlashPacksFromFile(path, out _packInfoList,
                                                        migrationSWVersion, _byteOrder, (uint)model.ModelType, _hwID, _hwConfigString);

            _mandatoryLanList.Clear();
	        if (RadioUtilFactory.Instance.HasEnglishPack(_packInfoList))
	        {
                _mandatoryLanList.Add(CommConstants.RADIO_DEFAULT_LANGUAGE);
	        }

            // Keeps only pack types that can be written individually; the rest are collected and
            // removed afterwards so the list is not changed while it is being iterated.
            foreach (PackHeader info in _packInfoList)
            {
                if (info.type != fp_pack_type_t.TYPE_ACD_PAGE &&
                    info.type != fp_pack_type_t.TYPE_VENDOR_IMAGE &&
                    info.type != fp_pack_type_t.TYPE_LANGUAGE_PAGE &&
                    info.type != fp_pack_type_t.TYPE_FIRMWARE_IMAGE)
                {
                    //Change for those pack that cannot operate individually
                    removePackList.Add(info);
                }
            }

            foreach (PackHeader info in removePackList)
            {
                _packInfoList.Remove(info);
            }

            // Only language pages become choices, sorted by description.
            var languageDescriptions = new List<string>();

            foreach (PackHeader info in _packInfoList)
            {
                if (info.type == fp_pack_type_t.TYPE_LANGUAGE_PAGE)
                {
                    languageDescriptions.Add(info.packid.GetPackDescription());
                }
            }

            languageDescriptions.Sort();

            this.LanguageChoiceList = languageDescriptions;
        }
		
        /// <summary>
        /// Reads the DowngradeFromMR14toPrior rules from the Misc.xml metadata. Each child element
        /// lists a Model and a FromRange and ToRange; the first rule matching the source model,
        /// current codeplug and target codeplug returns true. A missing file or section returns
        /// false.
        /// </summary>
        private bool IsDowngradeFromMR14toPrior()
        {
            string[] fileNames ;

            fileNames = PackManagerSingleton.Instance.GetMetadata(MetadataType.Common, null, "Misc.xml", null, null, null);
            if (fileNames.Length == 0)
            {
                return false;
            }

            var document = CryptAndZipUtilty.LoadXmlWhenDebugOrUnmixDecompressXml(fileNames[0]);

            XmlElement xmlItems = (XmlElement)document.DocumentElement["DowngradeFromMR14toPrior"];

            if (xmlItems == null)
            {
                return false;
            }

            IModelHanlder modelHandler = ModelHandlerFactorySingleton.GetInstance();
            foreach (XmlElement xmlItem in xmlItems.ChildNodes)
            {
                if (xmlItem != null)
                {
                    if (modelHandler.InModelList(this.ModelType.ToString(), xmlItem.Attributes["Model"].Value) &&
                        modelHandler.InVersionRange(this.CodeplugVersion, xmlItem.Attributes["FromRange"].Value) &&
                        modelHandler.InVersionRange(this.TargetCP, xmlItem.Attributes["ToRange"].Value))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Succeeds silently when nothing is selected or the target has no packs; otherwise it
        /// throws ERR_VALIDATE_LP if the packs cannot be written.
        /// </summary>
        private static void ValidateLP(IRadio radio, List<PackHeader> packs, PackHeader pLlp, List<PackHeader> allPacks, string path, string swVer, ByteOrder byteOrder, uint radioModelType, uint hwID)
        {
            if (packs == null || packs.Count == 0 || allPacks == null || allPacks.Count == 0)
                return;

            // Works on copies so adding the header pack does not change the caller's lists.
            allPacks = new List<PackHeader>(allPacks);
            packs = new List<PackHeader>(packs);

            List<PackHeader> filteredPack = FPHelper.ConstructPackList(packs, allPacks);
        
            // The radio's language pack header joins both the selection and the full set before
            // validation.
            if (pLlp != null)
            {
                filteredPack.Add(pLlp);
                allPacks.Add(pLlp);
            }

            if (!FPHelper.CanWriteLanguagePacks(radio, filteredPack, allPacks, path, swVer, byteOrder, radioModelType, hwID))
            {
                throw new CCustomException(ROErrorCode.ERR_VALIDATE_LP.ToString(),
                  "Migration Language packs validation failed!");
            }
        }

        /// <summary>
        /// Gemstone variant of ValidateLP with the same copying and header handling; the write
        /// check takes only the radio, packs, image path and software version.
        /// </summary>
        private static void ValidateGemstoneBMPLP(IRadio radio, List<PackHeader> packs, PackHeader pLlp,
            List<PackHeader> allPacks, string path, string swVer)
        {
            if (packs == null || packs.Count == 0 || allPacks == null || allPacks.Count == 0)
                return;

            allPacks = new List<PackHeader>(allPacks);
            packs = new List<PackHeader>(packs);
           
            List<PackHeader> filteredPack = FPHelper.ConstructPackList(packs, allPacks);

            if (pLlp != null)
            {
                filteredPack.Add(pLlp);
                allPacks.Add(pLlp);
            }

		    try
		    {
                uint radioModelType = radio.ModelType;
		    }
		    catch (Exception)
		    {
		    }
			
            if (!FPHelper.CanWriteGemstoneBMPFP(radio, filteredPack, allPacks, path, swVer))
            {
                throw new CCustomException(ROErrorCode.ERR_VALIDATE_LP.ToString(),
                  "Migration Language packs validation failed!");
            }
        }
        /// <summary>
        /// The Languages getter then returns the prefix plus the port name. No notification is
        /// raised here.
        /// </summary>
        public void AlignLanguage(string portName4AlignWith)
        {
            this._languageAlignStr = AlignStrPrefix + portName4AlignWith;
            _languageAligned = true;
        }

        /// <summary>
        /// Notifies only when alignment text was actually cleared.
        /// </summary>
        public void UnAlignLanguage()
        {
            _languageAligned = false;
            if (!String.IsNullOrEmpty(_languageAlignStr))
            {
                _languageAlignStr = String.Empty;
                OnPropertyChanged("Languages");
            }
        }

        /// <summary>
        /// Clears both alignment flags and the alignment text.
        /// </summary>
        public void UnAlignAll()
        {
            UnAlignLanguage();
            SoftwareAligned = false;
        }

        public bool LanguageAligned
        {
            get { return _languageAligned; }
        }

        public bool SoftwareAligned
        {
            get { return _softwareAligned; }
            set { _softwareAligned = value; }
        }

        #endregion
    }
}
