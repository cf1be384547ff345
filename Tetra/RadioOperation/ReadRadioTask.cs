/*
 * A background task reads a codeplug image from a radio, builds an IDLDocument from it and returns
 * it as the worker result. Building needs a memory reservation. While the reservation fails, all
 * running reads share static counters and one CloseCPForm so the user can close open codeplugs.
 * Cancelling that dialog aborts every waiting read through an InsufficientMemoryException.
 * Progress is split into an image-read section and a build section.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using BELVEVEX.Base;
using Tetra.Functional.Constants;
using Tetra.RadioOperation.AtomOperation;
using Tetra.Comm.Interfaces;
using Tetra.MemoryManagement.ManagedMemory;
using Tetra.Functional.Util;
using InsufficientMemoryException = System.InsufficientMemoryException;
using System.Windows.Forms;
using Tetra.FeatureRepository;


namespace Tetra.RadioOperation
{
    [Serializable]
    public class ReadRadioTask : AbstractRadioOpTask
    {
        private IDLDocument _document;
        private ReadCPAtomOp _readCPAtomOp;
        private ProgressProcessor _progressProcessor;
        /// <summary>
        /// Section weights for ProgressProcessor; OnDoWork moves from the first section to the
        /// second after the image is read.
        /// </summary>
        private static readonly double[] CostTime4Operation = new double[] { 90, 10 };

        private volatile bool _bCanCancel = true;
        /// <summary>
        /// Shared by all reads in the process, and the counters and cancel flag change under
        /// cpLock. cpCounter counts reads past the image stage, cpInProgressCounter the ones
        /// building a document, and form with isDialogVisible tracks the single close-codeplug
        /// dialog.
        /// </summary>
        private static Object cpLock = new Object();
        private static CloseCPForm form = null;
        private static bool isDialogVisible = false;
        private static int cpInProgressCounter = 0;
        private static int cpCounter = 0;
        private static bool isReadCancelled = false;

        public ReadRadioTask()
        {
            _progressProcessor = new ProgressProcessor(CostTime4Operation);
            _progressProcessor.ProgressChanged += ProgressChangedEventHandler;
        }
        protected ReadRadioTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override bool SupportCancellation
        {
            get { return _bCanCancel; }
        }

        /// <summary>
        /// CancellationPending is set only once the read operation exists, so the exception the
        /// aborted read raises in OnDoWork is reported as a cancellation rather than rethrown. The
        /// session is closed in either case.
        /// </summary>
        public override void Cancel()
        {
            if (_readCPAtomOp != null)
            {
                CancellationPending = true;
                _readCPAtomOp.CancelReading();
            }
            _radio.CloseSession();
            base.Cancel();
        }


        public override void Init(params object[] args)
        {

        }

        public override void OnDoWork(DoWorkEventArgs e)
        {

            // Codeplugs in this version range are refused before any reading starts.
            if (FileOpenUtility.IsCodeplugNoLessThanMR56AndLessThanMR59(_radio.ModelInfo.ModelType.ToString(), _radio.CPVersion))
            {
                throw new CCustomException(ROErrorCode.INVALID_PARAMETER.ToString(), "can not open codeplug whose version is >=MR5.6, <MR5.9");
            }

            _bCanCancel = true;

            _readCPAtomOp = new ReadCPAtomOp(_radio);

            try
            {
                _readCPAtomOp.ReadCPImage(_progressProcessor.ReportSectionProgress);


                _progressProcessor.MoveToNextSection();

                try
                {
                    // Counted before waiting for memory and released in the outer finally, so
                    // cpCounter includes reads that are still waiting.
                    lock (cpLock)
                    {
                        cpCounter++;
                    }
                    // Loops until a reservation succeeds and the document is built; each pass
                    // first aborts if the shared cancel flag is set.
                    while (true)
                    {
                        lock (cpLock)
                        {
                            if (isReadCancelled)
                            {
                                CancelRead();
                            }
                        }

                        using (IManagedMemoryObject memoryObject = new ManagedMemoryObject())
                        {
                            using (KeepAliveMessageSender keepAliveHandler = new KeepAliveMessageSender(_radio))
                            {                            
                                // On success the reservation and the KeepAliveMessageSender last
                                // only while the document is built, and both are disposed as break
                                // leaves the using blocks.
                                if (TryAllocateMemory(memoryObject, 300))
                                {
                                    try
                                    {
                                        lock (cpLock)
                                        {
                                            cpInProgressCounter++;
                                        }

                                        _readCPAtomOp.CreateCPDocByImage();
                                    }
                                    finally
                                    {
                                        lock (cpLock)
                                        {
                                            cpInProgressCounter--;
                                        }
                                    }
                                    break;
                                }
                                else
                                {
                                    //需要关闭CP才能获得所需内存
                                    if (isDialogVisible)
                                    {
                                        // Another read's dialog is already showing, so this read
                                        // only asks it, on the UI thread, to refresh its list and
                                        // then retries.
                                        if (form != null)
                                        {
                                            ((Form)(WorkbenchSingleton.Workbench)).Invoke((MethodInvoker)(() => form.RefreshCodeplugList()));
                                        }
                                    }
                                    else if (WorkbenchSingleton.Workbench.ChildWindows.Length > 0)
                                    {
                                        ((Form)WorkbenchSingleton.Workbench).Invoke((MethodInvoker)(() =>
                                        {
                                            // Invoke blocks this worker until the modal dialog
                                            // closes. On Cancel the flag is set and CancelRead
                                            // throws on the UI thread; Control.Invoke rethrows
                                            // that exception here and ends this read.
                                            isDialogVisible = true;
                                            form = new CloseCPForm((Form)(WorkbenchSingleton.Workbench));
                                            DialogResult result = form.ShowDialog(((Form)WorkbenchSingleton.Workbench));
                                            isDialogVisible = false;

                                            if (result == DialogResult.Cancel)
                                            {
                                                lock (cpLock)
                                                {
                                                    isReadCancelled = true;
                                                    CancelRead();
                                                }
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        // With no open window to close, waits ten seconds and
                                        // retries the reservation.
                                        Thread.Sleep(10000);
                                    }
                                }
                            }

                        }
                    }
                }
                finally
                {
                    lock (cpLock)
                    {
                        cpCounter--;
                    }
                }
            }
            catch
            {
                // Any failure, including the exception from CancelRead, becomes a cancelled result
                // only if Cancel was requested; otherwise it propagates as the task error.
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                throw;
            }
            // Once the document exists the task reports that it can no longer be cancelled.
            _bCanCancel = false;
            var document = _readCPAtomOp.OutPutPars[0] as IDLDocument;
            e.Result = document;
        }

        /// <summary>
        /// Returns false only for InsufficientMemoryException, which is logged; other exceptions
        /// from ReserveMemory reach OnDoWork.
        /// </summary>
        private bool TryAllocateMemory(IManagedMemoryObject aManagedMemoryObject, int aMemory)
        {
            bool allocateResult = false;
            try
            {
                aManagedMemoryObject.ReserveMemory(aMemory);
                allocateResult = true;
            }
            catch (InsufficientMemoryException exp)
            {
                LogManager.GetLogger("Service_Logger").Debug(string.Format("TryAllocateMemory(): cannot guarantee memory. Error message: {0}, Statck Trance: {1}",exp.Message, exp.StackTrace));
            }
            return allocateResult;
        }

        /// <summary>
        /// Always called with cpLock held. Only the last counted read clears the flag, so every
        /// waiting read sees it. With two reads waiting (cpCounter 2), the first throws and leaves
        /// the flag set, and its finally drops cpCounter to 1. The second then sees the flag,
        /// clears it and throws too.
        /// </summary>
        private static void CancelRead()
        {
            if (cpCounter == 1)
            {
                isReadCancelled = false;
            }
            throw new InsufficientMemoryException();
        }

        /// <summary>
        /// The document is kept only for a successful, uncancelled run; otherwise CodeplugDocument
        /// stays null.
        /// </summary>
        public override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled)
            {
                _document = e.Result as IDLDocument;
            }
            base.OnRunWorkerCompleted(e);
        }

        public override bool SupportOpenCodeplug
        {
            get { return true; }
        }

        public override IDLDocument CodeplugDocument
        {
            get
            {
                return _document;
            }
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
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
            }
        }

        public override bool HasCodeplugWriteSection
        {
            get { return false; }
        }
    }
}
