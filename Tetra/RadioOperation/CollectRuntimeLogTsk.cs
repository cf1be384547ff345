/*
 * Collects a runtime log from a radio as a background task and saves it as a zip in a folder given
 * to Init. OnDoWork first switches the radio to normal mode, disconnects it and reconnects it by
 * CpuId, since the radio reference is replaced in that step. It then writes the log and, if Init
 * asked for it, starts a switch to program-halting mode without waiting. Progress sections are
 * advanced after the reconnect and after the log write, and ProgressChangedEventHandler passes
 * them on to ReportProgress. Init must run before OnDoWork, or the path stays empty and no mode
 * switch follows.
 */
using System;
using System.ComponentModel;
using Pritatro.Common;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.SequenceManager;
using Tetra.FeatureRepository;
using Tetra.Functional.Util;
using System.Windows;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.FileHandler;
using System.IO;
using BELVEVEX.Utility;

namespace Tetra.RadioOperation
{
    [Serializable]
    public class CollectRuntimeLogTsk : AbstractRadioOpTask
    {
        /// <summary>
        /// Relative cost of each progress section handed to ProgressProcessor; all four are
        /// weighted equally.
        /// </summary>
        private static readonly double[] CostTime4Operation = new double[]
            {
                10, 10, 10, 10
            };

        private bool _switch2Prog;
        private string radioTei = string.Empty;
        private String _outPutFolderPath = string.Empty;

        public CollectRuntimeLogTsk()
        {
        }

        protected CollectRuntimeLogTsk(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            ProgressProcessor _progressProcessor = new ProgressProcessor(CostTime4Operation);
            _progressProcessor.ProgressChanged += new ProgressChangedEventHandler(ProgressChangedEventHandler);

            // The TEI is kept before the reference is dropped, because DoCollectLog builds the zip
            // name from it after the reconnect.
            radioTei = _radio.TEI;
            _radio.SwitchMode(DeviceMode.Normal, false, false);
            DeviceManagerSingleton.Instance.DisconnectRadio(_radio);
            _radio = null;

            // A new IRadio instance is obtained here; any state held by the old reference is gone.
            _radio = DeviceManagerSingleton.Instance.ConnectRadio(CpuId, 5000);

            // A failed reconnect is logged under the CPU id and thrown, so the task ends before
            // any log is written.
            if (_radio == null)
            {
                Pritatro.Common.LogUtility.LogManager.GetLogger("Service_Logger").Error(String.Format("{0}:failed to connect radio after normal switch", CpuId));

                throw new CCustomException("Collect mobility log failed to connect radio after normal mode switch");
            }

            _progressProcessor.MoveToNextSection();

            DoCollectLog(_progressProcessor, _outPutFolderPath);
            // Only set when Init received true as its second argument.
            if (this._switch2Prog)
                _radio.SwitchModeNoWait(DeviceMode.ProgramHalting);

            DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
        }

        public override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            base.OnRunWorkerCompleted(e);
        }

        public override void Init(params object[] args)
        {
            // Callers pass the output folder first and the program-mode flag second. With an empty
            // array both keep their defaults: an empty path and false.
            if (args.Length > 0)
            {
                this._outPutFolderPath = args[0] as String;
                this._switch2Prog = (bool)args[1];
            }
        }

        private void DoCollectLog(BELVEVEX.Base.ProgressProcessor _progressProcessor, string logPath)
        {
            // The name is "Log_", the TEI, "_", a 14-digit local timestamp in yyyyMMddHHmmss form,
            // then ".zip". Two collections from one radio within the same second get the same
            // name.
            string logName = Path.Combine(logPath, string.Format("Log_{0}_{1}.zip", this.radioTei, DateTime.Now.ToString("yyyyMMddHHmmss")));
            RadioUtilFactory.Instance.CollectRunTimeLog(this._radio, logName);

            _progressProcessor.MoveToNextSection();
        }

        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            this.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        #region AbstractRadioOpTask Overrides

        public override void TaskSuccessCompleteHandle()
        {
            if (this.HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(this._radio.TEI);
            }
        }

        /// <summary>
        /// Because this is false, the license reset in TaskSuccessCompleteHandle never runs for
        /// this task.
        /// </summary>
        public override bool HasCodeplugWriteSection
        {
            get { return false; }
        }

        #endregion
    }
}
