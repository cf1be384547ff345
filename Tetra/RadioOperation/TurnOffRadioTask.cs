using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BELVEVEX.Base;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Task "turn_off_radio_task" of the radio panel's Power Off command: powers the radio off (it
    /// detaches).
    /// </summary>
    [Serializable]
    public class TurnOffRadioTask : AbstractRadioOpTask
    {
        public TurnOffRadioTask()
        {
        }

        protected TurnOffRadioTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The task takes no arguments.</summary>
        public override void Init(params object[] args)
        {
        }

        /// <summary>Powers the radio off; a radio that refuses fails the task.</summary>
        public override void OnDoWork(DoWorkEventArgs e)
        {
            if (!RadioUtilFactory.Instance.TurnOffRadio(_radio))
            {
                throw new Pritatro.Common.Communication.TetraUtility.CCustomException(CommRC.GENERIC_FAILURE.ToString(), "The radio could not be powered off.");
            }
        }

        /// <summary>After a codeplug write, an administrator's pending features of the radio are reset.</summary>
        public override void TaskSuccessCompleteHandle()
        {
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                Tetra.FeatureRepository.TetraLicenseUtil.ResetPendingFeatureStatus(((Tetra.Comm.Interfaces.IProgrammRadio)_radio).TEI);
            }
        }

        public override bool HasCodeplugWriteSection
        {
            get { return false; }
        }
    }
}
