using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BELVEVEX.Base;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Task "erase_task" of the reset-log dialog: erases a flash range of the radio. Arguments:
    /// the memory region (CommConstants.MEM_REGION_FLASH_RANGE), then the start and end address
    /// as decimal strings.
    /// </summary>
    [Serializable]
    public class EraseRadioTask : AbstractRadioOpTask
    {
        private string _region = string.Empty;
        private string _startAddress = string.Empty;
        private string _endAddress = string.Empty;

        public EraseRadioTask()
        {
        }

        protected EraseRadioTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void Init(params object[] args)
        {
            if (args != null && args.Length >= 3)
            {
                _region = (string)args[0];
                _startAddress = (string)args[1];
                _endAddress = (string)args[2];
            }
        }

        /// <summary>Erases the range; other regions than the flash range are refused.</summary>
        public override void OnDoWork(DoWorkEventArgs e)
        {
            if (_region != CommConstants.MEM_REGION_FLASH_RANGE)
            {
                throw new CCustomException(CommRC.InvalidParameter.ToString(), "Unknown memory region " + _region);
            }
            RadioUtilFactory.Instance.EraseRadio(_radio, _startAddress, _endAddress,
                delegate(object sender, ProgressChangedEventArgs args) { ReportProgress(args.ProgressPercentage, args.UserState); }, false);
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
