/*
 * Copies a profile or codeplug document onto a connected radio and writes the result back. Init
 * takes the source document, group list and options and locks the source; OnDoWork reads the
 * radio's codeplug, waits for radio resources, optionally enables selling features, copies the
 * profile into the radio's codeplug, applies the new ISSI and password, and collects warnings
 * about invalid fields. It then writes the codeplug and the radio language, and either powers the
 * radio off or resets its device info. OnRunWorkerCompleted releases the lock that Init took, and
 * progress from every stage is forwarded through one ProgressProcessor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Threading;
using System.Text;

using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.ResourceManager;
using Tetra.RadioOperation;
using Tetra.RadioOperation.AtomOperation;
using Tetra.ProfileHandler;
using Tetra.MemoryManagement;
using Tetra.MemoryManagement.Runner;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util;
using Tetra.UserOptions;
using Tetra.SellingFeature;
using Tetra.FeatureRepository;
using Pritatro.Common.LogUtility;
using BELVEVEX.Gui;

namespace Tetra.ProfileFeatures
{
    /// <summary>
    /// Task to write Profile to the radio
    /// Input:
    ///     The CodePlug document to write to the radio
    ///     The target radio
    /// </summary>
    [Serializable]
    public class ApplyProfile2RadioTask : AbstractRadioOpTask
    {
        public ApplyProfile2RadioTask(): base()
        {
        }

        /// <summary>
        /// Deserialization constructor; it adds no state of its own and leaves the fields below at
        /// their defaults.
        /// </summary>
        protected ApplyProfile2RadioTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Locked in Init and unlocked in OnRunWorkerCompleted, so it stays locked for the whole
        /// background run.
        /// </summary>
        private IDLDocument sourceDocument;
        private IList<string> groupList;
        private bool _powerOffRadio;
        /// <summary>
        /// Null means the ISSI copied from the source stays unchanged, because SetIssi returns
        /// early.
        /// </summary>
        private int? _newIssi;
        private bool _enableSellingFeature;
        private MixedProtectionMode _mixedProtectionMode;
        
        /// <summary>
        /// Expected args: [0] source document, [1] group names, [2] power-off flag, then optional
        /// [3] ISSI, [4] selling-feature flag and [5] mixed protection mode. Any cast failure,
        /// missing element or Lock failure is replaced by a CCustomException with code TF0550, and
        /// the original exception is dropped.
        /// </summary>
        public override void Init(params object[] args)
        {
            if (ProfileRadioInfo.isCopyWizard)
            {
                Description = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_Title");
            }
            try
            {
                sourceDocument = (IDLDocument)args[0];
                groupList = (IList<string>)args[1];
                _powerOffRadio = (bool)args[2];
                if (args.Length > 3)
                {
                    _newIssi = (int?)args[3];
                }
                if (args.Length > 4)
                {
                    _enableSellingFeature = (bool)args[4];
                }
                if (args.Length > 5)
                {
                    _mixedProtectionMode = (MixedProtectionMode)args[5];
                }
                // Lock is the last step, so a bad argument leaves the document unlocked.
                sourceDocument.Lock(this);
            }
            catch
            {
                throw new CCustomException(ProfileFeatureErrorCode.TF0550_PF_ProfileTaskParam.ToString(),
                    "Init ApplyProfile2RadioTask error!");
            }
            
        }

        internal static string LoadAutomaticEntitlements()
        {
            return LicenseOptions.LoadAutomaticEntitlements();
        }

        /// <summary>
        /// Reads the hardware config sections of _radio, so _radio must already be set.
        /// </summary>
        private Dictionary<int, byte[]> GetHWConfigRawData()
        {
            return ExtensionHwConfigSection.GetRawDataDictionary(_radio.HwConfigSections);
        }

        private ProgressProcessor _progressProcessor;
        /// <summary>
        /// One cost per progress section. OnDoWork uses the sections in this order: the codeplug
        /// read, the copy step after the first MoveToNextSection, WriteData after the second, and
        /// ForceWriteLanguage after the third.
        /// </summary>
        private static readonly double[] CostTime4Operation =
        {
            15,     //reading codeplug 
            1,      //preparing original codeplug
            20,     //copying profile
            5      //writing codeplug
        };
        /// <summary>
        /// Both using objects stay alive through the read, the copy and PrepareData, and are
        /// disposed before WriteData runs. 192 is passed to TaskRunner as it stands.
        /// </summary>
        public override void OnDoWork(DoWorkEventArgs e)
        {
            string radioLanguage;
            WriteCPAtomOp writeCpUtil;
            using(TaskRunner radioResourceTaskRunner = new TaskRunner(_radio?.CpuID, 192, SchedulerSingleton.Instance))
            using (KeepAliveMessageSender messageSender = new KeepAliveMessageSender(_radio))
            {
                _progressProcessor = new ProgressProcessor(CostTime4Operation);
                _progressProcessor.ProgressChanged += new ProgressChangedEventHandler(progressProcessor_ProgressChanged);

                //Read radio's Codeplug
                ReadCPAtomOp readCPUtil = new ReadCPAtomOp(_radio, true /*hasProgressChange*/);
                // The image is read before waiting for radio resources, and the document is built
                // from it only after the wait.
                readCPUtil.ReadCPImage(_progressProcessor.ReportSectionProgress);

                //Wait for radio resource, no progress update here
                radioResourceTaskRunner.WaitForResources();  

                readCPUtil.CreateCPDocByImage();
                // The result is cast with 'as', so a missing or wrongly typed output gives null
                // and fails on the next call.
                IDLDocument cpDocFromRadio = readCPUtil.OutPutPars[0] as IDLDocument;

                // The radio's language is taken before the copy so that ForceWriteLanguage can
                // restore it after the codeplug is written.
                radioLanguage = Util.GetAppImage(cpDocFromRadio);

                //update profile document:
                try
                {
                    _progressProcessor.MoveToNextSection();
                    ProgressChangedEventArgs copyProgress = new ProgressChangedEventArgs(0, ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_progress_copying_data"));
                    _progressProcessor.ReportSectionProgress(this, copyProgress);

                    //Enable all feature in sourceDocument. Because we will copy HW config and special radio information from source document,
                    //it may cause some sell feature be enabled. We need enable it now, then copy over this HW configs.
                    if (_enableSellingFeature)
                    {
                        // Entitlements and selling features are handled before the copy, so the
                        // hardware-config data copied from the source afterwards wins. Both
                        // results are appended to Warning.
                        Warning += LoadAutomaticEntitlements();
                        Warning += EnableSellingFeature(sourceDocument, cpDocFromRadio, GetHWConfigRawData());
                    }

                    //copy profile
                    ProfileHandlerFactory.CreateHandler(sourceDocument is CustomProfileDocument ? ProfileType.CustomProfile : ProfileType.Codeplug).CopyCodeplug(sourceDocument, cpDocFromRadio, groupList);

                    // Runs after CopyCodeplug so that the requested ISSI overrides any ISSI copied
                    // from the source.
                    SetIssi(cpDocFromRadio, _newIssi);

                    ResetPassword(cpDocFromRadio);
                    copyProgress = new ProgressChangedEventArgs(100, ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_progress_copied_data"));
                    _progressProcessor.ReportSectionProgress(this, copyProgress);

                    //Re-check after update the codeplug.
                    string guiInvalidPath = GenerateInvalidGuiPaths(cpDocFromRadio);

                    if (!string.IsNullOrEmpty(guiInvalidPath))
                    {
                        Warning += ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_warnMsg_destcpinvalid") + "\r\n";
                        Warning += guiInvalidPath;
                    }

                    
                }
                catch
                {
                    throw;
                }

                //For Startup IP Address log
                IDExporterSingleton.Instance.Log(cpDocFromRadio);

                _progressProcessor.MoveToNextSection();
                // PrepareData runs while cpDocFromRadio is still alive, and the document is
                // disposed immediately afterwards.
                writeCpUtil = new WriteCPAtomOp(_radio, cpDocFromRadio, true);
                writeCpUtil.PrepareData();
                cpDocFromRadio.Dispose();
            }
            
            // Runs after the keep-alive sender and task runner are disposed.
            writeCpUtil.WriteData(_progressProcessor.ReportSectionProgress);
            _progressProcessor.MoveToNextSection();
            string forceWriteLanguageWarning;
            Util.ForceWriteLanguage(_radio, radioLanguage, _progressProcessor.ReportSectionProgress, out forceWriteLanguageWarning);
            // Warnings collected earlier come first and the language warning is appended; if there
            // were none, the language warning becomes the whole text.
            if (string.IsNullOrEmpty(Warning))
            {
                Warning = forceWriteLanguageWarning;
            }
            else
            {
                if (!string.IsNullOrEmpty(forceWriteLanguageWarning))
                {
                    Warning += forceWriteLanguageWarning;
                }
            }

            if (_powerOffRadio)
            {
                RadioUtilFactory.Instance.TurnOffRadio(_radio);
            }
            else
            {
                DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
            }
        }
        
        /// <summary>
        /// Acts only when the password option was checked in WriteProfileDlg. If
        /// CpaClass.IsHaveLegacyPassword or CpaClass.ISEP is true for the target, the new password
        /// is applied only in MixedProtection mode, after CpaClass.VroAuMod. Otherwise a warning is
        /// added and the existing password is left alone. A target for which neither is true always
        /// gets the new password.
        /// </summary>
        private void ResetPassword(IDLDocument document)
        {
            if (WriteProfileDlg.EnablePasswordChecked)
            {
                bool needSetPassword = false;
                if (Functional.Util.CpaClass.IsHaveLegacyPassword(document) || Functional.Util.CpaClass.ISEP(document))
                {
                    if (SecurityOptions.RetrieveProtectionMode() == ProtectionMode.MixedProtection)
                    {
                        Functional.Util.CpaClass.VroAuMod(document);
                        needSetPassword = true;
                    }
                    else
                    {
                        Warning = Warning + ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_copy_radio_targetalreadyhavepassword");
                    }
                }
                else
                {
                    needSetPassword = true;
                }

                if (needSetPassword)
                {
                    // Uses the dialog's new password text and pFlag together with the mode passed
                    // to Init as args[5].
                    Functional.Util.CpaClass.SrpByMode(document, WriteProfileDlg.TextNewPassword, WriteProfileDlg.pFlag, _mixedProtectionMode);
                }
            }
        }

        public override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            base.OnRunWorkerCompleted(e);

            // Unlocks after the base handler, matching the Lock in Init.
            sourceDocument.Unlock(this);
        }

        /// <summary>
        /// Returns true when CheckBeforeSaving accepts the document. Otherwise the invalid fields
        /// are written to the Feature_Logger log and false is returned.
        /// </summary>
        internal static bool IsDocumentValid(IDLDocument doc)
        {
            if (FileSaveUtility.CheckBeforeSaving(doc, false)) return true;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[Copy codeplug] got invalid field:");
            FileSaveUtility.OutputInvalidField(doc, sb);
            LogManager.GetLogger("Feature_Logger").Error(sb.ToString());
            return false;
        }

        /// <summary>
        /// Example: invalid paths {A, B, C} with B already invalid at load leaves {A, C}. If the UI
        /// maps A to two GUI paths, those two lines are output and A is removed, and C is listed as
        /// a raw path only for the Depot role. Returns empty if nothing remains or if any step
        /// throws.
        /// </summary>
        private static string GenerateInvalidGuiPaths(IDLDocument doc)
        {
            IList<string> invalidFieldDlPathList = doc.GetInvalidNodeFullPathList();
            if (invalidFieldDlPathList.Count < 1) return string.Empty;

            //remove the loading invalid node list
            foreach (INode node in doc.InvalidNodesListWhenLoading)
            {
                if (invalidFieldDlPathList.Contains(node.FullName))
                {
                    // If removing this path empties the list, the method returns before creating
                    // the UI frame.
                    invalidFieldDlPathList.Remove(node.FullName);
                    if (invalidFieldDlPathList.Count < 1)
                    {
                        return string.Empty;
                    }
                }
            }

            ChildFrame childFrame = null;
            try
            {
                childFrame = new ChildFrame();
                childFrame.Initialize(doc, false);

                IDictionary<string, IList<string>> result = childFrame.FindUiFieldsGuiPathByDLPathList(invalidFieldDlPathList);
                StringBuilder sb = new StringBuilder();
                foreach (string key in result.Keys)
                {
                    foreach (string guiPath in result[key])
                    {
                        sb.AppendLine(guiPath);
                    }
                    invalidFieldDlPathList.Remove(key);
                }

                if (TetraCPSRolesManagerSingleton.IsInRole("Depot"))
                {
                    foreach (string nodePath in invalidFieldDlPathList)
                    {
                        sb.AppendLine(nodePath);
                    }
                }

                return sb.ToString();
            }
            catch (Exception e)
            {
                LogManager.GetLogger("Exp_Logger").Error(e, "Show invalid fields GUI path failed");
                return string.Empty;
            }
            finally
            {
                // Disposed even when Initialize or the lookup throws, and skipped if construction
                // itself failed.
                childFrame?.Dispose();
            }
        }

        /// <summary>
        /// Does nothing if issi is null, if the node is missing or if it is not an IRangeField.
        /// Example: 1234 is widened to decimal and stored as 1234.0.
        /// </summary>
        internal static void SetIssi(IDLDocument doc, int? issi)
        {
            if (!issi.HasValue)
            {
                return;
            }
            IRangeField issiNode = doc.Root.GetNode("/cp_all_t/cp_root_block/root_data/issi") as IRangeField;
            if (issiNode != null)
            {
                issiNode.Value = Decimal.ToDouble(issi.Value);
            }
        }

        /// <summary>
        /// The feature list is built outside the try, so errors from GetEnableFeatureList reach the
        /// caller. Only errors from enabling the features are turned into the fixed string returned
        /// below.
        /// </summary>
        internal static string EnableSellingFeature(IDLDocument sourceDoc, IDLDocument desDoc, Dictionary<int, byte[]> hwConfigRawData, bool force = false)
        {
            var enabler = RadioFeatureEnablerFactory.CreateEnabler(SellFeatureRepositoryFactory.GetSellFeatureRepository());
            string[] allTargetFeatures = GetEnableFeatureList(sourceDoc, hwConfigRawData);

            try
            {
                return SellFeatureUtil.GenerateResultMessage(enabler.EnableFeatures(allTargetFeatures, desDoc, hwConfigRawData, force));
            }
            catch (Exception)
            {
                return "__profileFeature_warnMsg_fail_enable_selling_feature";
            }
        }

        /// <summary>
        /// A feature is chosen when the query finds a codeplug path for it (using the source's
        /// version, model and hardware config) and that field in the source reads as true.
        /// bool.Parse throws FormatException on any text other than true or false, ignoring case.
        /// </summary>
        private static string[] GetEnableFeatureList(IDLDocument sourceDoc, Dictionary<int, byte[]> hwConfigRawData)
        {
            var sellFeatureRepository = SellFeatureRepositoryFactory.GetSellFeatureRepository();
            var sellFeatureQuery = new SellFeatureQuery(sourceDoc.RadioInfor.Version, sourceDoc.RadioInfor.Model, hwConfigRawData);

            var allTargetFeatures = new List<string>();
            foreach (var feature in sellFeatureRepository.Items)
            {
                var cpPath = sellFeatureQuery.GetCodeplugFullPath(feature.ID);
                if (string.IsNullOrEmpty(cpPath)) continue;
                var f = sourceDoc.Root.GetField(cpPath);
                if (f != null && bool.Parse(f.GetFieldValue().ToString()))
                {
                    allTargetFeatures.Add(feature.ID);
                }
            }

            return allTargetFeatures.ToArray();
        }

        /// <summary>
        /// Relays the combined progress of all sections to the task's own ReportProgress.
        /// </summary>
        void progressProcessor_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            base.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Because HasCodeplugWriteSection is always true here, the reset depends only on the Admin
        /// role and is keyed by the radio's TEI.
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
