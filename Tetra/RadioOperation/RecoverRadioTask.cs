/*
 * Restores a radio from a backup codeplug file, optionally with a software file and a
 * language-pack list, as a background radio task. Init stores the paths and flags. OnDoWork then
 * chooses between two paths. RefreshCodeplug rewrites only the codeplug when partition health is
 * clean apart from the LFS flag and no software path was given. Run handles everything else: it
 * loads or reads a codeplug, rewrites an empty device, picks languages and calls
 * MigrationHelper.RefreshRadio. Both paths report through a ProgressProcessor weighted by the
 * static cost arrays, and its events reach ReportProgress through
 * RecoverProgressChangedEventHandler. Afterwards the radio is either turned off or has its device
 * info reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using Tetra.FeatureRepository;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.MemoryManagement;
using Tetra.MemoryManagement.Runner;
using Tetra.RadioOperation.AtomOperation;
using Tetra.UserOptions;
using FPBase = Tetra.Comm.FlashPack.FPCommonUtil.FPBase;

namespace Tetra.RadioOperation
{
    [Serializable]
    public class RecoverRadioTask : AbstractRadioOpTask
    {
        #region Constructor

        public RecoverRadioTask()
        {
        }

        /// <summary>
        /// Only the base class reads from info here, so the paths and flags of this class are not
        /// restored by deserialization.
        /// </summary>
        protected RecoverRadioTask(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        #endregion

        #region public method

        /// <summary>
        /// Expects the codeplug path, the software path and a power-off bool, then optionally the
        /// language-pack string and the multi-section flag. args[0] and args[1] must not be null,
        /// because ToString is called on them.
        /// </summary>
        public override void Init(params object[] args)
        {
            // Any count other than 3, 4 or 5 returns early and leaves every field at its default.
            if (args.Length != 3 && args.Length != 4 && args.Length != 5)
            {
                return;
            }

            _restoreToCpFilePath = args[0].ToString();
            _restoreToSwFilePath = args[1].ToString();
            _powerOff = (bool)args[2];
            if (args.Length > 3)
            {
                if (args[3] != null)
                {
                    _restoreToFP = args[3].ToString();
                }
                // Any fourth argument sets this flag, even a null one. The flag later stops
                // GetLanguageList from reading language packs from the radio.
                _iTMRecoverTask = true;
            }

            if (args.Length > 4)
            {
                // Passed to every ProgressProcessor except the one for the mobile data-light cost
                // array.
                _multiSection = (bool)args[4];
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            var isSuccess = false;
            try
            {
                _radio.Ar(CpaClass.Gup(_radio.ARP), false);
                // Bits above the low 16 are masked off, and so is the LFS flag. Example: if only
                // CorruptedPartionLFS is set and the software path is empty, the codeplug-only
                // path runs. Any other low bit, or a software path, sends the work to Run.
                if ((_radio.PartionHealthState & ~(int)PartionHealthState.CorruptedPartionLFS & 0xFFFF) == 0 &&
                    string.IsNullOrEmpty(_restoreToSwFilePath))
                {
                    // Gemstone radios use the five-weight array and others the four-weight one.
                    // RefreshCodeplug moves through these sections in order.
                    _progressProcessor = new ProgressProcessor(_radio.IsGemstonePlatform()
                        ? CostTime4GemstoneOperation
                        : CostTime4Operation, _multiSection);
                    _progHandler = RecoverProgressChangedEventHandler;
                    _progressProcessor.ProgressChanged += _progHandler;
                    // WaitForResources holds the codeplug rewrite until SchedulerSingleton lets it
                    // run. Disposing the runner at the end of the block ends that hold.
                    using (var runner = new TaskRunner(_radio?.CpuID, 192, SchedulerSingleton.Instance))
                    {
                        runner.WaitForResources();
                        RefreshCodeplug();
                    }
                }
                else
                {
                    _progHandler = RecoverProgressChangedEventHandler;
                    // Run takes the radio by ref because MigrationHelper.RefreshRadio can replace
                    // it. Copying it back makes Dr, power-off and ResetDeviceInfo act on the
                    // instance that Run ended with.
                    var tmpRadio = _radio;
                    Run(ref tmpRadio, _progHandler);
                    _radio = tmpRadio;
                }

                _radio.Dr();
                isSuccess = true;

                if (_powerOff)
                {
                    RadioUtilFactory.Instance.TurnOffRadio(_radio);
                }
                else
                {
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs only after the try block has succeeded and the radio is meant to stay on.
                // After an exception, nothing is reset here before it propagates.
                if (!_powerOff && isSuccess)
                {
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
                }
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// Needs the codeplug path. Any missing path, or a codeplug whose application image differs
        /// from the software in the radio's flash table, throws CODEPLUG___CHANNEL_MISMATCH before
        /// anything is written.
        /// </summary>
        private void RefreshCodeplug()
        {
            if (string.IsNullOrEmpty(_restoreToCpFilePath))
            {
                throw new CCustomException(ROErrorCode.CODEPLUG___CHANNEL_MISMATCH.ToString());
            }
            IDLDocument dbDoc;
            FileOpenUtility.OpenDoc(_restoreToCpFilePath, out dbDoc);
            var appImgInCpFile = dbDoc.GetAppImage();
            _progressProcessor.MoveToNextSection();

            bool isContain;
            string baseAddress, swVersion;
            ushort checksum;
            _radio.GetFdtInfo(FDTType.SwInFlashSw, out isContain, out baseAddress, out checksum, out swVersion);
            // Fails when the flash table has no software entry, when the version is empty, or when
            // SoftWareName.IsEqual rejects the codeplug's image.
            if (!isContain || string.IsNullOrEmpty(swVersion) || !SoftWareName.IsEqual(appImgInCpFile, swVersion))
            {
                throw new CCustomException(ROErrorCode.CODEPLUG___CHANNEL_MISMATCH.ToString(), "backup codeplug doesn't match FW in the radio");
            }
            _progressProcessor.MoveToNextSection();

            new WriteCPAtomOp(_radio, dbDoc, false, true, false, true).Run(_progressProcessor.ReportSectionProgress);

            dbDoc?.Dispose();
            // Ends the progress with an empty message once the write has returned.
            _progressProcessor.ReportEnd(_radio, string.Empty);
        }

        [SuppressMessage("Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling"),
        SuppressMessage("Microsoft.Reliability",
                "CA2000:Dispose objects before losing scope")]
        public void Run(ref IRadio radio, ProgressChangedEventHandler progHandler)
        {
            try
            {
                _progressProcessor = new ProgressProcessor(radio.IsGemstonePlatform()
                    ? CostTime4GemstoneOperation
                    : CostTime4Operation, _multiSection);
                _progressProcessor.ProgressChanged += progHandler;

                IDLDocument dbDoc;
                // A file path takes priority. Without one, the codeplug is read from the radio,
                // but only while the LFS partition is not flagged as corrupted; otherwise the same
                // mismatch error is thrown.
                if (!string.IsNullOrEmpty(_restoreToCpFilePath))
                {
                    using (var runner = new TaskRunner(radio?.CpuID, 192, SchedulerSingleton.Instance))
                    {
                        runner.WaitForResources();
                        FileOpenUtility.OpenDoc(_restoreToCpFilePath, out dbDoc);
                    }
                }
                else
                {
                    if ((radio.PartionHealthState & (int)PartionHealthState.CorruptedPartionLFS) == 0)
                    {
                        var readOp = new ReadCPAtomOp(radio);
                        readOp.Run(_progressProcessor.ReportSectionProgress);
                        dbDoc = readOp.OutPutPars[0] as IDLDocument;
                    }
                    else
                    {
                        throw new CCustomException(ROErrorCode.CODEPLUG___CHANNEL_MISMATCH.ToString());
                    }
                }
                _progressProcessor.MoveToNextSection();

                var destModelType = dbDoc.RadioInfor.Model;
                var destVer = dbDoc.RadioInfor.Version;

                // NeedUpdateKeys always returns false, so keepKey is always true.
                var keepKey = !NeedUpdateKeys();
                var keepFlashStrap = !NeedUpdateFlashstrap(radio, destModelType, destVer);
                var defaultSelLanList = LanguagesOptions.DefaultSelLanList;

                _progressProcessor.MoveToNextSection();

                ushort devVersion;
                // The device is also treated as empty when its model type is 0 or when CPVersion
                // does not parse as a hexadecimal ushort. For example, "0A1F" parses, but an empty
                // string does not.
                if (((radio.PartionHealthState & (int)PartionHealthState.CorruptedPartionLFS) == 1)
                    || (radio.ModelType == 0)
                    || !ushort.TryParse(radio.CPVersion, System.Globalization.NumberStyles.HexNumber, null, out devVersion))
                {
                    IDLDocument dbDocWriteToEmptyDev = null;
                    try
                    {
                        // A blank document is built for the radio's own codeplug version and
                        // model. If that throws, the backup codeplug is written in its place.
                        dbDocWriteToEmptyDev = FileNewUtility.CreateDocument(radio.CPVersion, radio.ModelType.ToString(), false);
                    }
                    catch
                    {
                        dbDocWriteToEmptyDev = dbDoc;
                    }

                    var writeOp = new WriteCPAtomOp(radio, dbDocWriteToEmptyDev, false, true, false, true);
                    writeOp.WriteWithoutLLP(_progressProcessor.ReportSectionProgress);

                    DeviceManagerSingleton.Instance.ResetDeviceInfo(radio);
                    radio.Ar(CpaClass.Gup(radio.ARP), false);
                }

                _progressProcessor.MoveToNextSection();

                GetLanguageList(radio, destModelType, defaultSelLanList);

                // A codeplug without an application image takes the version parsed from the
                // software file name, so RefreshRadio has one to work with.
                if (string.IsNullOrEmpty(dbDoc.GetAppImage()))
                {
                    var swf = new SoftWareName(_restoreToSwFilePath);
                    dbDoc.SetAppImage(swf.SWVersion);
                }

                // Split Gemstone files swap in a data-light cost array and reattach the handler.
                // The mobile array is used when BL2 must be programmed twice, and the portable
                // array otherwise.
                if (MigrationHelper.IsGemstonePlatFileSplitted(_restoreToSwFilePath, radio))
                {
                    if (Util.IsFrodoAndNeedToProgramBL2Twice(radio))
                    {
                        _progressProcessor = new ProgressProcessor(CostTime4DataLightMobileOperation);
                    }
                    else
                    {
                        _progressProcessor = new ProgressProcessor(CostTime4DataLightPortableOperation, _multiSection);
                    }
                    _progressProcessor.ProgressChanged += progHandler;

                    // Advances three sections, matching the three MoveToNextSection calls already
                    // made on the earlier processor, whose first weights 5, 15 and 20 the new
                    // arrays repeat.
                    for(int i = 0; i < 3; i++)
                    {
                        _progressProcessor.MoveToNextSection();
                    }
                }

                // An authenticated session password is put back on the radio, and device info is
                // reset, before RefreshRadio runs.
                if (radio.PwdAuthState == RadioPwdAuthState.PwdAuthenticated)
                {
                    radio.SetRadioPasswd(null, Rpm.Instance.GetSessionPassword(radio.CpuID));
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(radio);
                }

                MigrationHelper.RefreshRadio(ref radio, dbDoc, destModelType, destVer, _restoreToSwFilePath,
                    defaultSelLanList,
                    keepKey, keepFlashStrap, false, _progressProcessor, true);

                // Reached only when every step above has returned without an exception.
                RadioUtilFactory.Instance.CleanCorruptedFlag(radio);
            }
            catch
            {
                // Logs both paths and then rethrows, so the caller still sees the original
                // exception.
                LogManager.GetLogger("TaskManager_Logger").Error("RecoverRadioTask, error: _restoreToCpFilePath [{0}], _restoreToSwFilePath [{1}]",
                    _restoreToCpFilePath, _restoreToSwFilePath);
                throw;
            }
            finally
            {
                // Clean-up prefers the task's own _radio field and falls back to the parameter
                // only when that field is null.
                if (_radio != null)
                {
                    _radio.CleanUpTaskSyn();
                }
                else if (radio != null)
                {
                    radio.CleanUpTaskSyn();
                }
            }
        }

        private bool NeedUpdateKeys()
        {
            return false;
        }

        /// <summary>
        /// Returns true, meaning the strap is rewritten, in three cases. The first is when the
        /// flash table has no strap entry. The second is when the hardware-config entry is missing,
        /// empty or has a zero checksum. The third is when anything throws, for example
        /// Convert.ToInt32 on a non-numeric model type. Otherwise Util.NeedUpdateFlashstrap
        /// decides.
        /// </summary>
        private bool NeedUpdateFlashstrap(IRadio radio, string destModelType, string destVer)
        {
            try
            {
                bool isContain;
                string baseAddress, strapVer;
                ushort checksum;
                string hwConfigString;
                radio.GetFdtInfo(FDTType.FlashStrap, out isContain, out baseAddress, out checksum, out strapVer);
                if (!isContain)
                {
                    return true;
                }
                // The hardware-config string comes back through the out parameter that holds the
                // base address in the call above.
                radio.GetFdtInfo(FDTType.FlashstrapHwConf, out isContain, out hwConfigString, out checksum, out strapVer);
                if (!isContain || (string.IsNullOrEmpty(hwConfigString) || (checksum == 0)))
                {
                    return true;
                }
                return Util.NeedUpdateFlashstrap(checksum, hwConfigString,
                    Convert.ToInt32(destModelType), destVer, radio.HwConfigSections);
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the text before the first delimiter and removes that text plus one character
        /// from sSource. Example: "a,b" with "," returns "a" and leaves "b". Without a delimiter,
        /// all of the text is returned and sSource becomes empty.
        /// </summary>
        private string ExtractStringEntry(ref string sSource, string szDelim)
        {
            string entry;
            var ivalue = sSource.IndexOf(szDelim, StringComparison.InvariantCulture);
            if (-1 == ivalue)
            {
                entry = sSource;
                sSource = string.Empty;
            }
            else
            {
                entry = sSource.Substring(0, ivalue);
                sSource = sSource.Remove(0, ivalue + 1);
            }

            return entry;
        }

        private void RecoverProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            ReportProgress(e.ProgressPercentage, e.UserState);
        }

        #endregion

        /// <summary>
        /// Per-section weights for the ProgressProcessor, with 4, 5, 15 and 8 sections
        /// respectively. Each path must call MoveToNextSection in step with its array.
        /// </summary>
        private static readonly double[] CostTime4Operation = { 5, 15, 20, 108 };
        private static readonly double[] CostTime4GemstoneOperation = { 5, 15, 20, 15, 118 };
        private static readonly double[] CostTime4DataLightPortableOperation = { 5, 15, 20, 10, 10, 2, 2, 2, 2, 2, 2, 2, 2, 2, 95 };
        private static readonly double[] CostTime4DataLightMobileOperation = { 5, 15, 20, 5, 5, 5, 5, 108 };
        private ProgressProcessor _progressProcessor;
        private bool _powerOff;
        private bool _iTMRecoverTask;

        private ProgressChangedEventHandler _progHandler;

        /// <summary>
        /// An empty string means the value was not given. Init replaces these only when it receives
        /// 3 to 5 arguments.
        /// </summary>
        private string _restoreToCpFilePath = string.Empty;
        private string _restoreToSwFilePath = string.Empty;
        private string _restoreToFP = string.Empty;
        private bool _multiSection = true;

        /// <summary>
        /// Fills defaultSelLanList in place. Without a language-pack string, it reads the radio's
        /// selected packs when that is allowed. With one, it parses the string. In both cases it
        /// then adds the default language when the software has an English pack.
        /// </summary>
        private void GetLanguageList(IRadio radio, string destModelType, List<string> defaultSelLanList)
        {
            if (string.IsNullOrEmpty(_restoreToFP))
            {
                // Language packs are read from the radio only if that partition is not flagged as
                // corrupted, the radio supports language packs, and Init got fewer than four
                // arguments.
                if ((radio.PartionHealthState & (int)PartionHealthState.CorruptedLanguagePack) == 0 &&
                        RadioUtilFactory.Instance.IsRadioSupportFP(radio) &&
                        _iTMRecoverTask == false)
                {
                    try
                    {
                        var lpPackInfo = new List<PackHeader>();
                        RadioUtilFactory.Instance.ReadRadioLPInfo(radio, out lpPackInfo);
                        // The list is cleared only after ReadRadioLPInfo returns. A failure in
                        // that read is swallowed below and leaves the existing defaults untouched.
                        defaultSelLanList.Clear();
                        lpPackInfo.ForEach(it =>
                        {
                            if (it.select)
                            {
                                defaultSelLanList.Add(FPBase.GetPackDescription(it.packid));
                            }
                        });
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                var tmpInfo = _restoreToFP;
                var hasLanguageEntry = false;
                // Entries are separated by ';' and fields within an entry by ','. The third field
                // is the description. Example: "x,y,English" adds "English". The first entry that
                // yields a description clears the defaults, and the break takes at most one
                // description from each entry.
                while (!string.IsNullOrEmpty(tmpInfo))
                {
                    //解析每种语言参数
                    var oneInfo = ExtractStringEntry(ref tmpInfo, ";");
                    while (!string.IsNullOrEmpty(oneInfo))
                    {
                        if (!string.IsNullOrEmpty(ExtractStringEntry(ref oneInfo, ",")) &&
                            !string.IsNullOrEmpty(oneInfo) &&
                            !string.IsNullOrEmpty(ExtractStringEntry(ref oneInfo, ",")))
                        {
                            //获取语言参数
                            var lpDescription = ExtractStringEntry(ref oneInfo, ",");
                            if (!string.IsNullOrEmpty(lpDescription))
                            {
                                //如果是第一个语言包就删除默认参数
                                if (hasLanguageEntry == false)
                                {
                                    defaultSelLanList.Clear();
                                }

                                defaultSelLanList.Add(lpDescription);
                                hasLanguageEntry = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Multi-FA，如果radio中包含了English语言包，则选择English作为默认语言选项
            if (RadioUtilFactory.Instance.HasEnglishPack(_restoreToSwFilePath, radio.ByteOrder,
                Convert.ToUInt32(destModelType), radio.HwID, radio.HwConfigString))
            {
                if (!defaultSelLanList.Contains(CommConstants.RADIO_DEFAULT_LANGUAGE))
                {
                    defaultSelLanList.Add(CommConstants.RADIO_DEFAULT_LANGUAGE);
                }
            }
        }

        /// <summary>
        /// HasCodeplugWriteSection is always true here, so the pending feature status for the
        /// radio's TEI is reset whenever the current user is in the Admin role.
        /// </summary>
        public override void TaskSuccessCompleteHandle()
        {
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
            }
        }

        public override bool HasCodeplugWriteSection => true;
    }
}
