/*
 * Runs a flash report on a radio as a background task, then optionally powers the radio off. Init
 * stores the zone, export file name, address range, data byte count and power-off flag, and
 * OnDoWork hands them to RadioUtilFactory on the worker. Init must run before OnDoWork; otherwise
 * the defaults apply. Progress from the utility is relayed through this task's own ReportProgress.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BELVEVEX.Base;
using Tetra.Comm.Interfaces;
using Tetra.FeatureRepository;

namespace Tetra.RadioOperation
{
    [Serializable]
    public class FlashReportTask : AbstractRadioOpTask
    {
        private string _selectedZone = string.Empty;
        private string _fileExportName = string.Empty;
        private uint _startAddress;
        private uint _endAddress;
        /// <summary>
        /// Default data byte count, used when Init gets no arguments.
        /// </summary>
        private uint _dataBytes = 28;
        private bool _powerOff;

        public FlashReportTask()
        { 
        }

        protected FlashReportTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { 
        }

        public override void Init(params object[] args)
        {
            // With null or empty args every default stays: the zone is empty, so OnDoWork skips
            // the report, and power-off stays false.
            if (args != null && args.Length != 0)
            {
                // Arguments are positional: zone, export name, start address, end address, data
                // bytes. Fewer than five elements throws an index error, and a wrong type throws
                // an invalid cast, for example an int passed where a uint is expected.
                _selectedZone = (string)args[0];
                _fileExportName = (string)args[1];
                _startAddress = (uint)args[2];
                _endAddress = (uint)args[3];
                _dataBytes = (uint)args[4];
                // The sixth argument is optional and is read only when it is a bool.
                if (args.Length > 5 && args[5] is bool)
                {
                    _powerOff = (bool)args[5];
                }
            }
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            // An empty zone skips only the report; power-off below still runs if it was requested.
            if (!string.IsNullOrEmpty(_selectedZone))
            {
                RadioUtilFactory.Instance.FlashReport(_radio, _selectedZone, _fileExportName, _startAddress, _endAddress, _dataBytes, new ProgressChangedEventHandler(this.ProgressChangedEventHandler));
            }
            if (_powerOff)
            {
                RadioUtilFactory.Instance.TurnOffRadio(_radio);
            }
        }

        /// <summary>
        /// Passes the utility's percentage and user state through unchanged.
        /// </summary>
        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            this.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override void TaskSuccessCompleteHandle()
        {
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)_radio).TEI);
            }
        }

        /// <summary>
        /// Reports that this task writes no codeplug section.
        /// </summary>
        public override bool HasCodeplugWriteSection
        {
            get
            {
                return false;
            }
        }
    }
}
