/*
 * Writes language packs to a radio as a serializable radio operation task. Init takes the pack
 * header list and an optional power-off flag. OnDoWork checks the list and builds a
 * ProgressProcessor over a two-entry cost table, relaying its progress to the base task. It finds
 * the flash pack path from the radio's version and passes the list, path and processor to the
 * radio utility writer, turning the radio off afterwards only when the flag was set.
 */
namespace Tetra.RadioOperation
{

    using System;
    using System.Collections.Generic;
    using Tetra.Functional.Constants;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using BELVEVEX.Base;
    using Tetra.Comm.FlashPack.FPHelper;
    using FeatureRepository;
    using Pritatro.Common.Communication.CommonUtil;
    using Pritatro.Common.Communication.TetraUtility;
    using Tetra.Comm.Interfaces;

    // ML108020191 add for writing RL manually
    [Serializable]
    public class WriteLanguageTask : AbstractRadioOpTask
    {

        /// <summary>
        /// Relative cost of each progress section, in order; OnDoWork gives this table to the
        /// ProgressProcessor it builds.
        /// </summary>
        private readonly static double[] CostTime4Operation = new double[] { 20, 80 };

        private List<PackHeader> _packInfoList;
        private bool _powerOff;

        private ProgressProcessor _progressProcessor;

        public WriteLanguageTask()
        {

        }

        protected WriteLanguageTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public override void Init(params object[] args)
        {
            // Arguments are positional: missing ones leave the fields at their defaults (no list,
            // flag false), and a wrong type for either throws InvalidCastException.
            if (args.Length >= 1)
            {
                _packInfoList = (List<PackHeader>)args[0];
            }
            if (args.Length >= 2)
            {
                _powerOff = (bool)args[1];
            }
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            // Init must have supplied a list before the task runs; only null is rejected here, so
            // an empty list still goes to the writer.
            if (_packInfoList == null)
            {
                throw new CCustomException(ROErrorCode.COMMON_PROGRAMMER_ERROR.ToString(), "the pack info list is empty");
            }

            _progressProcessor = new ProgressProcessor(CostTime4Operation);
            _progressProcessor.ProgressChanged += new ProgressChangedEventHandler(ProgressChangedEventHandler);

            string fpPath = FPHelper.GetSwPathViaSwName(((IProgrammRadio)_radio).RadioVersion);
            RadioUtilFactory.Instance.WriteRadioLP(_radio, _packInfoList, fpPath, _progressProcessor);

            if (_powerOff)
            {
                RadioUtilFactory.Instance.TurnOffRadio(_radio);
            }
        }

        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            base.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override void TaskSuccessCompleteHandle()
        {
            // HasCodeplugWriteSection returns false in this class, so this license reset is
            // skipped here.
            if (this.HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                // TMR311133 - Clear pending activation or deactivation status
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)_radio).TEI);
            }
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
