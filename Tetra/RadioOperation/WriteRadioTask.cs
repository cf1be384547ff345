/*
 * Writes an open codeplug document to a radio. Init takes the document, an optional codeplug image
 * that it copies, and a flag that suppresses the UI refresh; it locks the document for this task,
 * then runs each pre-write check plug-in, unlocking and stopping at the first one that fails.
 * OnDoWork takes one of two routes: with an image it unpacks the lab data into the document and
 * writes the codeplug; without one it writes the codeplug, logs IDs, then force-writes the
 * document's application image as language data, keeping any warning. The document is unlocked and
 * released in a finally block.
 */
namespace Tetra.RadioOperation
{

    using System;
    using Tetra.Functional.Constants;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using BELVEVEX.Base;
    using BELVEVEX.ConfigManager;
    using BELVEVEX.Constant;
    using BELVEVEX.DL.Interface;
    using FeatureRepository;
    using Pritatro.Common.Communication.TetraUtility;
    using Tetra.Comm.Interfaces;
    using Tetra.RadioOperation.AtomOperation;

    [Serializable]
    public class WriteRadioTask : AbstractRadioOpTask
    {

        private readonly static double[] CostTime4Operation = new double[] { 5, 20, 5};

        private IDLDocument _document;

        private byte[] cpImage;
        private bool dummyUI;

        private ProgressProcessor _progressProcessor;

        public WriteRadioTask()
        {

        }

        protected WriteRadioTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public override void Init(params object[] args)
        {
            // The document is required: with no arguments, or a first argument that is not a
            // document, _document stays null and the Lock call below throws.
            if (args.Length != 0)
            {
                _document = args[0] as IDLDocument;
            }

            if (args.Length > 1 && args[1] != null)
            {
                // A copy is kept so the caller can change its array after Init without affecting
                // the write.
                cpImage = (args[1] as byte[]).Clone() as byte[];
            }

            if (args.Length > 2)
            {
                dummyUI = (bool)args[2];
            }

            _document.Lock(this);

            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.ChildFrameWriteCPExt);
            if (node != null)
            {
                System.Collections.ArrayList CheckList = node.BuildChildItems(null);
                System.Windows.Forms.IWin32Window parentHwnd = null;

                // V07.30.00 TMR: TMR.309515
                if (!TetraCommConstants.IsCPSInTestMode() &&
                             (null != WorkbenchSingleton.Workbench.ActiveChildWindow))
                {
                    parentHwnd = WorkbenchSingleton.Workbench.ActiveChildWindow;
                }

                // Each plug-in item is cast to IPreCheck, so an item that does not implement it
                // throws here.
                foreach (Tetra.Functional.Util.IPreCheck checker in CheckList)
                {

                    // The first failing check unlocks the document and skips the remaining checks;
                    // Init still returns normally.
                    if (!checker.RunCheck(_document, parentHwnd))
                    {
                        _document.Unlock(this);
                        return;
                    }
                }
            }
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            bool written = false;
            try
            {
                _progressProcessor = new ProgressProcessor(CostTime4Operation);
                _progressProcessor.ProgressChanged += new ProgressChangedEventHandler(ProgressChangedEventHandler);
                // The two routes use the three cost sections differently: the image route reports
                // through the processor's starting section without advancing, while the other
                // route advances before the codeplug write and again before the language write.
                if (cpImage != null)
                {
                    Util.UnpackLabData(_document, cpImage);
                    WriteCPAtomOp atomOp = new WriteCPAtomOp(_radio, _document, true, true, false);
                    atomOp.Run(_progressProcessor.ReportSectionProgress, false);
                }
                else
                {
                    _progressProcessor.MoveToNextSection();

                    WriteCPAtomOp atomOp = new WriteCPAtomOp(_radio, _document, true, true, false);
                    atomOp.Run(_progressProcessor.ReportSectionProgress);

                    // Log IDs
                    IDExporterSingleton.Instance.Log(_document);

                    _progressProcessor.MoveToNextSection();
                    string appImage = Util.GetAppImage(_document);

                    string warning;
                    // A non-empty warning from the language write is exposed through Warning
                    // rather than failing the task.
                    Util.ForceWriteLanguage(_radio, appImage, _progressProcessor.ReportSectionProgress, out warning);

                    if (!String.IsNullOrEmpty(warning))
                    {
                        Warning = warning;
                    }
                }

                // Set only after every write step has returned, so an exception keeps
                // SetDocumentClean from running in the finally block.
                written = true;

                // Save the RadioVersion & Tetra FW Version read from device
                DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
            }
            finally
            {
                // Runs even if the write throws: the document is unlocked and released by this
                // task, and marked clean only when the write completed.
                _document.Unlock(this);
                if (written)
                {
                    _document.SetDocumentClean();
                }
                _document = null;
            }
        }

        public override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // With dummyUI set, the active child window is not told that its content changed.
            if (!dummyUI)
            {
                WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
            }
        }

        public override string DevicePort
        {
            get
            {
                // Filled on first read from the device info registered under this task's CpuId,
                // then kept in the base property for later reads.
                if (string.IsNullOrEmpty(base.DevicePort))
                {
                    base.DevicePort = DeviceManagerSingleton.Instance.GetDeviceInfo(this.CpuId).Profile.PhysicalLocation;
                }
                return base.DevicePort;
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
            if (this.HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                // TMR311133 - Clear pending ativation or deactivation status
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)_radio).TEI);
            }
        }

        public override bool HasCodeplugWriteSection
        {
            get
            {
                // True lets TaskSuccessCompleteHandle reset the radio's pending feature activation
                // status when the user is in the Admin role.
                return true;
            }
        }
    }

}
