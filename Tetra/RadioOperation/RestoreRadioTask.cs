/*
 * Background task that restores a radio from a backup codeplug archive and a firmware image. Init
 * stores the five arguments. OnDoWork opens the archive as a document, collects the language packs
 * to keep and calls MigrationHelper.RefreshRadio to reprogram the radio, then clears the corrupted
 * flag and either powers off or resets device info. Progress is weighted by per-section cost
 * tables chosen per platform, and the ProgressProcessor's events are forwarded through
 * ReportProgress. Gemstone radios take a separate path that can write the application image first
 * when the radio's model type or CP version is missing, and the outer finally always calls
 * NewUtil.CleanUpTaskSyn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.FileHandler;
using BELVEVEX.Tetra.PackManager;

using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

using Tetra.Comm.Utility;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util;
using Tetra.MemoryManagement;
using Tetra.MemoryManagement.Runner;
using Tetra.UserOptions;
using Tetra.MigrationHandler;
using Tetra.FeatureRepository;
using FPBase = Tetra.Comm.FlashPack.FPCommonUtil.FPBase;

namespace Tetra.RadioOperation
{
    [Serializable]
    public class RestoreRadioTask : AbstractRadioOpTask
    {
        /// <summary>
        /// Each entry weights one progress section, and OnDoWork advances through the sections in
        /// array order with MoveToNextSection.
        /// </summary>
        private static readonly double[] CostTime4Operation = new double[]
            {
                5, //Pre-write 
                15, //Write 
                50, //Post-write 
            };

        private static readonly double[] CostTime4GemstoneOperation = new double[]
            {
                5, //Pre-write 
                15, //Write 
                15, //Flash BL2 and Z19
                20, //Flash Flashstrap region
                113, //Write 
            };

        /// <summary>
        /// This table and the mobile one replace the Gemstone table partway through the run, when
        /// the firmware file is split. The remaining nine sections each carry the same weight.
        /// </summary>
        private static readonly double[] CostTime4DataLightPortableOperation = new double[]
            {
                5, //Pre-write 
                15, //Write 
                15, //Write BL3 and ModelID
                10, //Write BL2 and Z19
                10, //Update Key regions 
                2, 2, 2, 2, 2, 2, 2, 2, 2, //Remaining 9 sections
                95, //Write 
            };

        private static readonly double[] CostTime4DataLightMobileOperation = new double[]
            {
                5, //Pre-write 
                15, //Write 
                15, //Write BL3 and ModelID
                5, //Update Key regions 
                5, //Write BL2
                5, //Write Z19
                5, //Write Flashstrap
                113, //Write 
            };

        /// <summary>
        /// The fields below are filled by Init and read only by OnDoWork.
        /// </summary>
        private ProgressProcessor _progressProcessor;
        private bool _powerOff;
        private string _restoreToCpFilePath = string.Empty;
        private string _restoreToSwFilePath = string.Empty;
        private string _destModelType = string.Empty;
        private string _destCpVerStr = string.Empty;

        public RestoreRadioTask() { }

        protected RestoreRadioTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void Init(params object[] args)
        {
            // Any argument count other than five leaves every field at its default without error.
            // The expected order is CP file path, software file path, target model type, target CP
            // version and power-off flag, and args[4] must be a bool.
            if (args.Length != 5)
            {
                return;
            }
            _restoreToCpFilePath = args[0].ToString();
            _restoreToSwFilePath = args[1].ToString();
            _destModelType = args[2].ToString();
            _destCpVerStr = args[3].ToString();
            _powerOff = (bool)args[4];
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public override void OnDoWork(DoWorkEventArgs e)
        {
            try
            {
                // The platform check selects the first cost table. The Gemstone path may swap the
                // table again later.
                bool isGemstone = CommUtil.IsGemstonePlatform(_radio);
                if (isGemstone)
                {
                    _progressProcessor = new ProgressProcessor(CostTime4GemstoneOperation);
                }
                else
                {
                    _progressProcessor = new ProgressProcessor(CostTime4Operation);
                }
                _progressProcessor.ProgressChanged += ProgressChangedEventHandler;
                IDLDocument doc;
                // The document is opened only after the task runner grants resources, while a
                // KeepAliveMessageSender is active for the radio.
                using (TaskRunner resource = new TaskRunner(_radio?.CpuID, 192, SchedulerSingleton.Instance))
                {
                    using (new KeepAliveMessageSender(_radio))
                    {
                        resource.WaitForResources();
                        Tetra.Functional.Util.FileOpenUtility.OpenDoc(_restoreToCpFilePath, out doc);
                    }
                }

                _progressProcessor.MoveToNextSection();

                bool restoreGemstoneAppliNow = false;

                if (isGemstone)
                {
                    try
                    {
                        // A model type of 0 or an empty CP version triggers writing the document
                        // to the radio at once, followed by a device-info reset.
                        // restoreGemstoneAppliNow records this so that Dr is called in the finally
                        // block.
                        if (((IProgrammRadio)_radio).ModelType == 0 || string.IsNullOrEmpty(((IProgrammRadio)_radio).CPVersion))
                        {
                            //If the PA status is read fail or the PA status is corrupted, restore the application image first then finish the other settings. 
                            new AtomOperation.WriteCPAtomOp(_radio, doc, false).WriteWithoutLLP(_progressProcessor.ReportSectionProgress);
                            restoreGemstoneAppliNow = true;
                            DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, false, false);
                            ((IProgrammRadio)_radio).Ar(CpaClass.Gup(((IProgrammRadio)_radio).ARP));
                        }

                        _progressProcessor.MoveToNextSection();
                        List<string> languages = new List<string>();

                        List<PackHeader> lpHeaderArray = null;
                        RadioUtilFactory.Instance.ReadRadioLPInfo(_radio, out lpHeaderArray);
                        // Only selected package packs other than the default language are
                        // collected. When the radio returns no pack headers, the option's default
                        // list is used instead.
                        if (lpHeaderArray != null && lpHeaderArray.Count > 0)
                        {
                            foreach (PackHeader lpHeader in lpHeaderArray)
                            {
                                if (lpHeader.type == fp_pack_type_t.FP_PCKG_PACK
                                        && lpHeader.select
                                        && !FPBase.GetPackDescription(lpHeader.packid).Equals(CommConstants.RADIO_DEFAULT_LANGUAGE))
                                {
                                    languages.Add(FPBase.GetPackDescription(lpHeader.packid));
                                }
                            }
                        }
                        else
                        {
                            //Since CTS cannot run in DL phone and iQue radio, lpHeaderArray will be null or LanguagePackCount is 0
                            //in the above conditions. Original selected language pack written in radio cannot be read out by CTS, 
                            //CTS uses the default selected language pack.
                            languages = LanguagesOptions.DefaultSelLanList;
                        }
                        // The default language is always present exactly once in the final list on
                        // the Gemstone path.
                        if (!languages.Contains(CommConstants.RADIO_DEFAULT_LANGUAGE))
                        {
                            languages.Add(CommConstants.RADIO_DEFAULT_LANGUAGE);
                        }
                        _progressProcessor.MoveToNextSection();

                        IRadio radio = _radio;
                        // When the firmware file is split, a Datalight table replaces the current
                        // one. Three advances bring the new processor to the same point the old
                        // one had reached: document opened, image step and language collection.
                        if (MigrationHelper.IsGemstonePlatFileSplitted(_restoreToSwFilePath, radio))
                        {
                            if (Util.IsFrodoAndNeedToProgramBL2Twice(radio))
                            {
                                _progressProcessor = new ProgressProcessor(CostTime4DataLightMobileOperation);
                            }
                            else
                            {
                                _progressProcessor = new ProgressProcessor(CostTime4DataLightPortableOperation);
                            }
                            _progressProcessor.ProgressChanged += ProgressChangedEventHandler;
                            for (int index = 0; index < 3; index++)
                            {
                                _progressProcessor.MoveToNextSection();
                            }
                        }

                        // An authorized password session has its password reapplied and the device
                        // info refreshed before reprogramming.
                        if (((IProgrammRadio)_radio).PwdAuthState == RadioPwdAuthState.Authorized)
                        {
                            ((IProgrammRadio)_radio).SetRadioPasswd(null, Rpm.Instance.GetSessionPassword(_radio.CpuID));
                            DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, false);
                        }

                        // RefreshRadio takes the radio by ref and may replace the instance, so the
                        // result is written back to _radio. The Gemstone path passes true, false,
                        // false for the flags that the other path computes.
                        MigrationHelper.RefreshRadio(ref radio, doc,
                            _destModelType, _destCpVerStr,
                            _restoreToSwFilePath, languages,
                            true, false, false, _progressProcessor);
                        _radio = radio;
                    }
                    finally
                    {
                        // Dr runs only when the application image was written early. A Dr failure
                        // is logged and swallowed, so any exception from the try block still
                        // propagates.
                        if (restoreGemstoneAppliNow && _radio != null)
                        {
                            try
                            {
                                ((IProgrammRadio)_radio).Dr();
                            }
                            catch (Exception ex)
                            {
                                LogManager.GetLogger("TaskManager_Logger").
                                    Error(ex, "Restore Gemstone Dr fail!");
                            }
                        }
                    }
                }
                else
                {
                    List<PackHeader> arrayLp = null;
                    List<string> langArray = new List<string>();

                    // Pack headers are read only when the radio supports FP. Otherwise langArray
                    // starts empty.
                    if (RadioUtilFactory.Instance.IsRadioSupportFP(_radio))
                    {
                        RadioUtilFactory.Instance.ReadRadioLPInfo(_radio, out arrayLp); 
                        foreach (PackHeader pi in arrayLp)
                        {
                            if (pi.type == fp_pack_type_t.FP_PCKG_PACK && pi.select)
                            {
                                langArray.Add(FPBase.GetPackDescription(pi.packid));
                            }
                        }
                    }

                    // The default language is added only when the target firmware contains an
                    // English pack for this radio's byte order, target model, hardware ID and
                    // configuration.
                    if (RadioUtilFactory.Instance.HasEnglishPack(_restoreToSwFilePath, ((IProgrammRadio)_radio).ByteOrder,
                          Convert.ToUInt32(_destModelType), ((IProgrammRadio)_radio).HwID, ((IProgrammRadio)_radio).HwConfigString)
                        && !langArray.Contains(CommConstants.RADIO_DEFAULT_LANGUAGE))
                    {
                        langArray.Add(CommConstants.RADIO_DEFAULT_LANGUAGE);
                    }

                    _progressProcessor.MoveToNextSection();
                    ushort srcModel = ((IProgrammRadio)_radio).ModelType;
                    int tgtModel = Convert.ToInt32(_destModelType);
                    string srcCpVer = ((IProgrammRadio)_radio).CPVersion;
                    string tgtCpVer = _destCpVerStr;
                    // Key and flashstrap updates are skipped when Util reports no change is needed
                    // between the radio's current model and CP version and the target ones.
                    bool noKeyUpdate = !Util.NeedUpdateKeys(srcModel, srcCpVer, tgtModel, tgtCpVer);
                    bool noFlashstrapUpdate = !Util.NeedUpdateFlashstrap(srcModel, srcCpVer, tgtModel, tgtCpVer, ((IProgrammRadio)_radio).HwConfigSections);
                    var iradtmp = _radio;
                    MigrationHelper.RefreshRadio(ref iradtmp, doc, 
                        _destModelType, _destCpVerStr, 
                        _restoreToSwFilePath, langArray, 
                        noKeyUpdate, noFlashstrapUpdate, 
                        false, _progressProcessor);
                    _radio = iradtmp;
                }

                RadioUtilFactory.Instance.CleanCorruptedFlag(_radio);

                // The final radio state depends on the power-off flag from Init: the radio is
                // switched off, or its device info is reset.
                if (_powerOff)
                {
                    RadioUtilFactory.Instance.TurnOffRadio(_radio);
                }
                else
                {
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
                }
            }
            finally
            {
                // This cleanup runs on success and on any exception, using whatever radio instance
                // _radio holds at that point.
                NewUtil.CleanUpTaskSyn(_radio);
            }
        }

        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            // Forwards the processor's percentage and user state unchanged to the task's own
            // progress reporting.
            base.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        #region Serialization

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only base state is serialized. The five fields set by Init are not written here.
            base.GetObjectData(info, context); //Serialize base Propety of base class
        }

        #endregion

        public override void TaskSuccessCompleteHandle()
        {
            // Because HasCodeplugWriteSection always returns true, the pending feature status
            // reset depends only on the current role being Admin.
            if (HasCodeplugWriteSection
                && BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)_radio).TEI);
            }
        }

        /// <summary>
        /// Indicate if this task write codeplug onto radio.
        /// </summary>
        public override bool HasCodeplugWriteSection
        {
            get { return true; }
        }
    }
}
