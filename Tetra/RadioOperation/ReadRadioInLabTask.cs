/*
 * Reads a radio's codeplug as a background task. OnDoWork first rejects codeplug versions from
 * MR5.6 up to but not including MR5.9 by throwing, and otherwise runs a ReadCPAtomOp on the task's
 * radio. It relays that operation's progress through ReportProgress and returns its output
 * parameters as the work result. Serialization is passed straight through to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Tetra.Functional.Constants;
using Tetra.RadioOperation.AtomOperation;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Base;

namespace Tetra.RadioOperation
{
    [Serializable]
    public class ReadRadioInLabTask : AbstractRadioOpTask
    {
        #region Constructor
        public ReadRadioInLabTask() { }

        /// <summary>
        /// Deserialization constructor that restores the state kept by the base task.
        /// </summary>
        protected ReadRadioInLabTask(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion

        #region Override Function

        /// <summary>
        /// Ignores any arguments, because the read uses only the radio held by the base task.
        /// </summary>
        public override void Init(params object[] args) { }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            // The version check runs before any read starts, so a rejected codeplug is never read.
            if (Tetra.Functional.Util.FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(_radio.ModelInfo.ModelType.ToString(), _radio.CPVersion))
            {
                throw new CCustomException(ROErrorCode.OpenStdCPnoLessThanMR56AndLessThanMR59.ToString(), "can not open codeplug whose version is >=MR5.6, <MR5.9");
            }
            ReadCPAtomOp op = new ReadCPAtomOp(_radio);
            // The handler relays each progress percentage and user state from the operation to
            // this task's own progress reporting.
            op.Run(ProgressChangedEventHandler);
            // Callers receive the operation's output parameters through DoWorkEventArgs.Result.
            e.Result = op.OutPutPars;
        }

        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            ReportProgress(e.ProgressPercentage, e.UserState);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override void TaskSuccessCompleteHandle()
        {
            // The pending feature status for the radio's TEI is reset only when both conditions
            // hold: the task has a codeplug write section and the current role is Admin.
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                Tetra.FeatureRepository.TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
            }
        }

        public override bool HasCodeplugWriteSection
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
