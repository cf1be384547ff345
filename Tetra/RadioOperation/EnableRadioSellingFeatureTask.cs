using System;
using System.ComponentModel;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using Tetra.FeatureRepository;
using Tetra.Functional.Constants;
using Tetra.RadioOperation.AtomOperation;
using Tetra.SellingFeature;

namespace Tetra.RadioOperation
{
    [Serializable]
    sealed class EnableRadioSellingFeatureTask : AbstractRadioOpTask
    {
        private bool _bCanCancel;
        /// <summary>
        /// One cost per section, in order: reading the codeplug, enabling features, writing it
        /// back. The two MoveToNextSection calls step through exactly these three entries.
        /// </summary>
        private readonly static double[] OperationCostTime ={ 15, 1, 20 };
        private ReadCPAtomOp _readCPAtomOp;
        private String[] _featureIDList;
        private bool _powerOffAfterFinished;
        private ISellFeatureRepository _repository;
        private ProgressProcessor _progressProcessor;

        public EnableRadioSellingFeatureTask()
        {
        }

        EnableRadioSellingFeatureTask(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {}

        public override bool SupportCancellation
        {
            get
            {
                return _bCanCancel;
            }
        }

        public override void Init(params Object[] args)
        {
            try
            {
                if (args[0] == null)
                {
                    throw new ArgumentNullException("args");
                }
                if (args[1] == null)
                {
                    throw new ArgumentNullException("args");
                }
                this._featureIDList = (String[])args[0];
                this._repository = (ISellFeatureRepository)args[1];
                // Init expects three arguments: a feature ID array, a repository and a power-off
                // flag. Missing entries, wrong types or a null flag all surface as
                // INIT_TASK_PARS_ERR.
                this._powerOffAfterFinished = (Boolean)args[2];
            }
            catch (Exception e)
            {
                throw new CCustomException(ROErrorCode.INIT_TASK_PARS_ERR.ToString(), "Initiate Task Parameters Failed!", e);
            }
        }

        public override void Cancel()
        {
            //While this atom operation is doint read CP, need close first,
            //Otherwise, during next operation, Device manager may get error
            if (_readCPAtomOp != null)
            {
                // This is set only while a read operation exists. A cancel before reading starts
                // just closes the session.
                CancellationPending = true;
                //because the ReadCPOP doesn't support immediatelly cancel, so 
                //You will only pass the halt of this read session.
                _readCPAtomOp.CancelReading();                
            }
            //Finally, this work will end and close session
            _radio.CloseSession();
            base.Cancel();
        }


        public override void OnDoWork(DoWorkEventArgs e)
        {
            _progressProcessor = new ProgressProcessor(OperationCostTime);
            //Listen change of progress processor, in order to send signal when cancellation got
            _progressProcessor.ProgressChanged += new ProgressChangedEventHandler(_processProcessor_ProgressChanged);

            // Cancellation is allowed only from here until the write starts. Before OnDoWork runs,
            // SupportCancellation is false.
            _bCanCancel = true;
            _readCPAtomOp = new ReadCPAtomOp(new Object[] { _radio });
            _readCPAtomOp.Run(this._progressProcessor.ReportSectionProgress);

            //Operations after reading CP file done, read CP operation support cancellation
            IDLDocument dlDoc = (IDLDocument)_readCPAtomOp.OutPutPars[0];
            _progressProcessor.MoveToNextSection();
            ProgressChangedEventArgs args = new ProgressChangedEventArgs(0, ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_Process_EnablingFeature"));
            _progressProcessor.ReportSectionProgress(this, args);
            try
            {
                IRadioSellFeatureEnabler enabler = RadioFeatureEnablerFactory.CreateEnabler(this._repository);


                // Enablement results go into Warning rather than failing the task.
                Warning = SellFeatureUtil.GenerateResultMessage(
                    enabler.EnableFeatures(_featureIDList, dlDoc, ExtensionHwConfigSection.GetRawDataDictionary(_radio.HwConfigSections)));
            }
            catch (Exception ex)
            {
                // Any enabler failure stops the task before the write, so the radio's codeplug is
                // not changed.
                throw new CCustomException(ROErrorCode.ENABLE_SELLING_FEATURE_ERR.ToString(), "Failed to enable selling feature!", ex);
            }

            args = new ProgressChangedEventArgs(100, ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_Process_EnabledFeature"));
            _progressProcessor.ReportSectionProgress(this, args);
            _progressProcessor.MoveToNextSection();
            //After these operations, we can not cancel the task again, because this may cause abnormal
            _bCanCancel = false;
            //Write modified dlDoc into radio, make sure CP file is correctly updated.
            WriteCPAtomOp writeCPAtomOp = new WriteCPAtomOp(new object[] { this._radio, dlDoc, true });
            // Cancellation was switched off just above, so the write is never interrupted once it
            // begins. Cancelling then would leave the codeplug partly written.
            writeCPAtomOp.Run(this._progressProcessor.ReportSectionProgress);
            //Power off this device
            if (this._powerOffAfterFinished)
            {
                RadioUtilFactory.Instance.TurnOffRadio(_radio);
            }
            else
            {
                //Reset Device Info
                DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
            }
        }

        void _processProcessor_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Forwards combined section progress to the worker so the UI sees a single percentage.
            ReportProgress(e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// Do something only when the task is completed successfully!
        /// </summary>
        public override void TaskSuccessCompleteHandle()
        {
            // HasCodeplugWriteSection is always true, so this reduces to the Admin role check.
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
