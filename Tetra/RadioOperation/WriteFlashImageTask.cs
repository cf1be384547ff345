using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BELVEVEX.Base;
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Task "write_flash_task" of the Write Flash Image command: writes an image file into the
    /// radio's flash, then powers the radio off when asked. Arguments: the image file, the
    /// power-off choice.
    /// </summary>
    [Serializable]
    public class WriteFlashImageTask : AbstractRadioOpTask
    {
        private string _imageFile = string.Empty;
        private bool _powerOff;

        public WriteFlashImageTask()
        {
        }

        protected WriteFlashImageTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void Init(params object[] args)
        {
            if (args != null && args.Length >= 1)
            {
                _imageFile = (string)args[0];
                _powerOff = args.Length > 1 && args[1] is bool && (bool)args[1];
            }
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            RadioUtilFactory.Instance.WriteFlashImage(_radio, _imageFile,
                delegate(object sender, ProgressChangedEventArgs args) { ReportProgress(args.ProgressPercentage, args.UserState); });
            if (_powerOff)
            {
                RadioUtilFactory.Instance.TurnOffRadio(_radio);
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

        /// <summary>An image can hold the codeplug, so pending features are reset as after a codeplug write.</summary>
        public override bool HasCodeplugWriteSection
        {
            get { return true; }
        }
    }
}
