/*
 * Runs one FDT test command against the task's radio as a background radio-operation task. Init
 * must run before OnDoWork so that the command details are in place. OnDoWork copies those details
 * into a communication-layer command, sends it through the radio utility factory, forwards its
 * progress, and stores the reply text in _strResult.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Pritatro.Common.Communication;
using BELVEVEX.Base;
using Tetra.FeatureRepository;
using Tetra.Comm.Interfaces;
using CommonUtil = Pritatro.Common.Communication.CommonUtil;

namespace Tetra.RadioOperation.ExperimentTasks
{
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public class TestFdtTask : AbstractRadioOpTask
    {
        /// <summary>
        /// FDT command info.
        /// </summary>
        private FdtCmdInfo _fdtCmdInfo;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public string _strResult = string.Empty;

        public TestFdtTask()
        {
        }

        protected TestFdtTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void Init(params object[] args)
        {
            if (args != null && args.Length > 0)
            {
                // The cast throws if the first argument is not an FdtCmdInfo; null or empty args
                // leave any earlier command in place.
                _fdtCmdInfo = (FdtCmdInfo)args[0];
            }
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            // Without an Init call that supplied a command, the work step sends nothing and
            // _strResult stays empty.
            if (_fdtCmdInfo != null)
            {
                CommonUtil.TestFDTCmdInfo cmd = new CommonUtil.TestFDTCmdInfo();
                cmd._fdtCmd = _fdtCmdInfo.FdtCmd.ToString();
                cmd._fdtType = _fdtCmdInfo.FdtUnit.ToString();
                cmd._modelType = _fdtCmdInfo.modelType;
                // Formats the version as four uppercase hex digits, so 18 becomes "0012".
                cmd._unitVersion = _fdtCmdInfo.unitVersion.ToString("X4");
                cmd._forceCpVer = _fdtCmdInfo.forceCPVer;
                // The reply text is written straight into the public _strResult field.
                RadioUtilFactory.Instance.TestFdtCmd(_radio, cmd, ProgressChangedEventHandler, out _strResult);
            }

        }

        public override void TaskSuccessCompleteHandle()
        {
            // With HasCodeplugWriteSection returning false here, the && short-circuits and the
            // role check and license reset are skipped.
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)_radio).TEI);
            }
        }

        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            ReportProgress(e.ProgressPercentage, e.UserState);
        }

        public override bool HasCodeplugWriteSection
        {
            get
            {
                return false;
            }
        }     
    }
}
