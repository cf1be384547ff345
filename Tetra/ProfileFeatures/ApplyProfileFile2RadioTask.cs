/*
 * Reads the radio's codeplug, merges a profile file into it and writes the result back to the
 * radio. OnDoWork first waits for radio resources through a TaskRunner. Inside that scope it reads
 * the codeplug image, loads the profile, can enable selling features, copies the profile data,
 * sets the ISSI and a password, and prepares the write. The write and a forced language write run
 * after the scope is released. Progress is reported through a ProgressProcessor that is split into
 * five weighted sections. The task then turns the radio off or resets its device info.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.RadioOperation;
using Tetra.UserOptions;
using Tetra.ProfileHandler;
using Tetra.Functional.Util;

using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;
using Tetra.RadioOperation.AtomOperation;
using Tetra.FeatureRepository;

namespace Tetra.ProfileFeatures
{
    /// <summary>
    /// Every field must be set through Init before OnDoWork runs.
    /// </summary>
    [Serializable]
    public class ApplyProfileFile2RadioTask : AbstractRadioOpTask
    {
        private string _fileName;
        private bool _powerOffRadio;
        /// <summary>
        /// Stays null when Init receives two arguments or a null third argument; SetIssi is then
        /// called with null.
        /// </summary>
        private Nullable<int> _newIssi;
        private bool _enableSellingFeature;
        private MixedProtectionMode _mixedProtectionMode;

        /// <summary>
        /// Holds one weight per progress section, in order. OnDoWork calls MoveToNextSection four
        /// times, so it passes through all five sections.
        /// </summary>
        private static readonly double[] CostTime4Operation = { 15, 5, 1, 20, 5 };

        private ProgressProcessor _progressProcessor;

        public ApplyProfileFile2RadioTask() : base() { }
        protected ApplyProfileFile2RadioTask(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

        /// <summary>
        /// Only the first two arguments are required. The ISSI, the selling-feature flag and the
        /// mixed protection mode are read only when the array is long enough. Any bad index or bad
        /// cast is rethrown as a TF0550 CCustomException, and the original exception is lost.
        /// </summary>
        public override void Init(params object[] args)
        {
            try
            {
                _fileName = args[0].ToString();
                _powerOffRadio = (bool)args[1];
                if (args.Length > 2)
                {
                    _newIssi = (Nullable<int>)args[2];
                }
                if (args.Length > 3)
                {
                    _enableSellingFeature = (bool)args[3];
                }
                if (args.Length > 4)
                {
                    _mixedProtectionMode = (MixedProtectionMode)args[4];
                }

            }
            catch
            {
                throw new CCustomException(ProfileFeatureErrorCode.TF0550_PF_ProfileTaskParam.ToString(), "Init ApplyProfileFile2RadioTask error!");
            }
        }

        private Dictionary<int, byte[]> GetHWConfigRawData()
        {
            return SellingFeature.ExtensionHwConfigSection.GetRawDataDictionary(_radio.HwConfigSections);
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            _progressProcessor = new ProgressProcessor(CostTime4Operation);
            _progressProcessor.ProgressChanged += new ProgressChangedEventHandler(progressProcessor_ProgressChanged);
            _progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(0, ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_progress_loading_profile_file")));

            BELVEVEX.DL.Interface.IDLDocument appDoc;
            string appImage;
            WriteCPAtomOp writeCPAtomOp;
            // This limit is given to the TaskRunner as its longest wait for resources. The CPU ID
            // is read with a null-conditional operator, so it is null when _radio is null.
            var maxWaitingTimeSeconds = 480;
            using (var taskRunner = new MemoryManagement.Runner.TaskRunner(_radio?.CpuID, maxWaitingTimeSeconds, MemoryManagement.SchedulerSingleton.Instance))
            {
                _progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(0, ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_progress_waiting_for_resources")));
                // The keep-alive sender is disposed as soon as the resources are granted, so it
                // covers only the wait.
                using (new KeepAliveMessageSender(_radio))
                {
                    taskRunner.WaitForResources();
                }
                _progressProcessor.MoveToNextSection();
                ReadCPAtomOp readCPAtomOp = new ReadCPAtomOp(_radio);
                readCPAtomOp.ReadCPImage(_progressProcessor.ReportSectionProgress);
                readCPAtomOp.CreateCPDocByImage();
                // This is the codeplug read from the radio. It becomes the target that the profile
                // is copied into.
                appDoc = readCPAtomOp.OutPutPars[0] as BELVEVEX.DL.Interface.IDLDocument;

                appImage = Util.GetAppImage(appDoc);

                // Profile Handling
                ProfileType profileType = Path.GetExtension(_fileName) == ".cprl" ? ProfileType.Replica : ProfileType.SWFP;
                var profileHandler = ProfileHandlerFactory.CreateHandler(profileType);
                var profileDoc = profileHandler.LoadProfileFile(_fileName);
                _progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(100, ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_progress_loaded_profile_file")));

                if (_enableSellingFeature)
                {
                    // The returned strings are appended to Warning with no separator between them.
                    this.Warning += ApplyProfile2RadioTask.LoadAutomaticEntitlements();
                    this.Warning += ApplyProfile2RadioTask.EnableSellingFeature(profileDoc, appDoc, GetHWConfigRawData(), false);
                }
                _progressProcessor.MoveToNextSection();

                //copy profile
                _progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(0, ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_progress_copying_data")));
                profileHandler.CopyCodeplug(profileDoc, appDoc);
                _progressProcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(100, ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_progress_copied_data")));

                ApplyProfile2RadioTask.SetIssi(appDoc, _newIssi);

                // A new password is written only if this dialog option is on. If the target
                // already has a legacy or EP password, it is replaced only in protection Mode2;
                // otherwise a warning is added and the old password is kept.
                if (WriteProfileDlg.EnablePasswordChecked)
                {
                    bool bSetPwd = false;
                    if (CpaClass.IsHaveLegacyPassword(appDoc) || CpaClass.ISEP(appDoc))
                    {
                        // only password of mode 2 could be replaced
                        if (SecurityOptions.RetrieveProtectionMode() == ProtectionMode.Mode2)
                        {
                            CpaClass.VroAuMod(appDoc);
                            bSetPwd = true;
                        }
                        else
                        {
                            this.Warning += ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_copy_radio_targetalreadyhavepassword");
                        }
                    }
                    else
                    {
                        bSetPwd = true;
                    }

                    if (bSetPwd)
                    {
                        CpaClass.SrpByMode(appDoc, WriteProfileDlg.TextNewPassword, WriteProfileDlg.pFlag, _mixedProtectionMode);
                    }
                }

                // An invalid document only adds a warning. The write below still goes ahead.
                if (!ApplyProfile2RadioTask.IsDocumentValid(appDoc))
                {
                    this.Warning += ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_warnMsg_destcpinvalid");
                }

                _progressProcessor.MoveToNextSection();
                IDExporterSingleton.Instance.Log(appDoc);

                // write codeplug
                writeCPAtomOp = new WriteCPAtomOp(_radio, appDoc, true);
                writeCPAtomOp.PrepareData();
                // The document can be disposed once PrepareData has run, because WriteData below
                // uses the prepared write operation and not appDoc.
                appDoc.Dispose();
            } // end of using taskRunner
            // The write runs after the TaskRunner has been disposed, so it does not hold the
            // resources that were reserved above.
            writeCPAtomOp.WriteData(_progressProcessor.ReportSectionProgress);
            _progressProcessor.MoveToNextSection();

            string message;
            Util.ForceWriteLanguage(_radio, appImage, _progressProcessor.ReportSectionProgress, out message);
            // Merges the language-write message into the warnings with a ';' separator. For
            // example, "A" and "B" give "A;B", and an empty message leaves Warning unchanged.
            if (string.IsNullOrEmpty(this.Warning))
                this.Warning = message;
            else
                if (!string.IsNullOrEmpty(message)) this.Warning += ";" + message;

            PowerOffRadio();
        }

        /// <summary>
        /// Called as the last step of OnDoWork. If the power-off flag is false, the radio's device
        /// info is reset instead of the radio being turned off.
        /// </summary>
        private void PowerOffRadio()
        {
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
        /// Forwards the combined progress from the processor as this task's own progress.
        /// </summary>
        private void progressProcessor_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// Only the base data is serialized. The deserialization constructor likewise only calls
        /// the base constructor, so this class's fields are not carried through serialization.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// HasCodeplugWriteSection always returns true, so the pending feature status for the
        /// radio's TEI is reset whenever the user is in the Admin role.
        /// </summary>
        public override void TaskSuccessCompleteHandle()
        {
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
            }
        }

        public override bool HasCodeplugWriteSection
        {
            get
            {
                return true;
            }
        }
    }
}
