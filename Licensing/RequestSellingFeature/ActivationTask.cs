/*
 * Runs license activation for a list of devices on a BackgroundWorker, one device at a time, and
 * packs the resulting license binaries into one archive. RunWorkerAsync hands the list to
 * activationBackgroundWorker_DoWork, which calls ActivateOneDevice for each entry under a
 * CancellationTokenSource. Each call activates the device's features in two groups, merges the
 * results with CombineResult, stores them on the entry and reports progress. CheckResultExceptions
 * counts consecutive devices that failed only on connection errors, and once the count passes 3
 * the remaining devices are skipped. After the loop the binaries are zipped and the temporary
 * folder is removed; on cancellation the folder is only removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using BELVEVEX.ResourceManager;
using commonLicensing;
using Pritatro.Common.CustomException;
using Pritatro.Common.LogUtility;
using Tetra.FeatureRepository;
using Tetra.Functional.Basic;

namespace Licensing.RequestSellingFeature
{
    /// <summary>
    /// Owns the BackgroundWorker and the CancellationTokenSource; Dispose cancels and releases
    /// both.
    /// </summary>
    internal class ActivationTask : IDisposable
    {
        /// <summary>
        /// Guards the done counter and the progress report in UpdateProgress.
        /// </summary>
        private object lockUpdateActivatedCountObj = new object();
        private BackgroundWorker _activationBackgroundWorker = null;
        /// <summary>
        /// Kept so that Dispose can unsubscribe the same delegates the constructor attached.
        /// </summary>
        private RunWorkerCompletedEventHandler _runWorkerCompleted;
        private ProgressChangedEventHandler _progressChanged;
        private FlexeraFeatureRepository _featureRepository = null;
        /// <summary>
        /// Overwritten by every ActivateOneDevice call, so the archive path used after the loop is
        /// the one from the last device processed.
        /// </summary>
        private string _zipFileName = null;
        private bool _alreadyDisposed;
        /// <summary>
        /// doneActivationCount and totalActivationCount give the progress percentage. Both are set
        /// at the start of each DoWork run.
        /// </summary>
        private int doneActivationCount;
        private int totalActivationCount;
        //Record current server down times
        private int serverDownTimes;
        /// <summary>
        /// Created anew in each DoWork run. Cancelling it stops the Parallel.ForEach loop before
        /// the next device.
        /// </summary>
        private CancellationTokenSource cts;

        public ActivationTask(RunWorkerCompletedEventHandler runWorkerCompleted, ProgressChangedEventHandler progressChanged)
        {
            this._activationBackgroundWorker = new BackgroundWorker();

            this._runWorkerCompleted = runWorkerCompleted;
            this._progressChanged = progressChanged;

            this._activationBackgroundWorker.DoWork += new DoWorkEventHandler(activationBackgroundWorker_DoWork);
            this._activationBackgroundWorker.RunWorkerCompleted += runWorkerCompleted;
            this._activationBackgroundWorker.ProgressChanged += progressChanged;
            this._activationBackgroundWorker.WorkerReportsProgress = true;
            this._activationBackgroundWorker.WorkerSupportsCancellation = true;

            // The 'as' cast gives null when the factory returns another repository type; the
            // refresh-flag updates below check for that.
            _featureRepository = SellFeatureRepositoryFactory.GetSellFeatureRepository() as FlexeraFeatureRepository;
        }

        /// <summary>
        /// The argument must be a List&lt;ActivationTaskParam&gt;, because DoWork casts it with
        /// 'as' and reads Count at once. Calling this while IsBusy is true makes BackgroundWorker
        /// throw InvalidOperationException.
        /// </summary>
        public void RunWorkerAsync(IList<ActivationTaskParam> activationParams)
        {
            this._activationBackgroundWorker.RunWorkerAsync(activationParams);
        }

        /// <summary>
        /// Activates the features of one device and leaves an ActivationResult on the param. The
        /// result is an empty one when activation threw or produced nothing.
        /// </summary>
        private void ActivateOneDevice(ActivationTaskParam activationTaskParam)
        {
            ActivationResult result = null;
            ActivationResult coreResult = null;
            _zipFileName = activationTaskParam.SavingZipFileName;

            //Server is Maybe Down,Skip remain activation
            if (serverDownTimes > 3)
            {
                // This point is reached after four or more consecutive devices with only
                // connection errors. The device gets an empty result and returns before
                // UpdateProgress and CheckResultExceptions, so the counter keeps its value and
                // every later device is skipped too.
                activationTaskParam.ActivationResultObj = new ActivationResult();
                return;
            }

            try
            {
                string tmpBinarySavingPath = activationTaskParam.BinerySavingPath;
                string directory = Path.GetDirectoryName(tmpBinarySavingPath);

                // The binary's folder is created before the adapter writes the license file there.
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // FeatureIdList maps each feature id to a flag. Ids flagged false go into this
                // first call, which passes false as its last argument, and its result is kept in
                // coreResult.
                var nonCoreFeatures = (from t in activationTaskParam.FeatureIdList where !t.Value select t.Key).ToList();
                if (nonCoreFeatures.Count > 0)
                {
                    coreResult = TetraLicenseAdapter.ActivateFeatures(FlexeraFeatureRepository.Repository.LoadedEntitlementList, nonCoreFeatures, activationTaskParam.TEI, activationTaskParam.BinerySavingPath, false);

                    // Any successful activation marks the repository's entitlements for refresh.
                    if (coreResult.FeatureActivationTable.Values.Contains(true) && _featureRepository != null)
                    {
                        _featureRepository.IsNeedFrefershEntitlement = true;
                    }
                }

                // Ids flagged true are sent in a second call with true as its last argument, and
                // its result goes into result.
                var coreFeatures = (from t in activationTaskParam.FeatureIdList where t.Value select t.Key).ToList();
                if (coreFeatures.Count > 0)
                {
                    result = TetraLicenseAdapter.ActivateFeatures(FlexeraFeatureRepository.Repository.LoadedEntitlementList, coreFeatures, activationTaskParam.TEI, activationTaskParam.BinerySavingPath, true);

                    if (result.FeatureActivationTable.Values.Contains(true) && _featureRepository != null)
                    {
                        _featureRepository.IsNeedFrefershEntitlement = true;
                    }
                }

                // If only the first group was sent, its result is used directly. Otherwise the
                // first group's entries are merged into result, overwriting entries with equal
                // keys.
                if (result == null)
                {
                    result = coreResult;
                }
                else
                {
                    CombineResult(ref result, coreResult);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so one failing device does not stop the
                // loop.
                LogManager.GetLogger("Exp_Logger").Error(ex, "Activation Task encounter an error!");
            }

            if(result == null)
            {
                // An empty result also skips CheckResultExceptions, so serverDownTimes keeps its
                // value for this device.
                result = new Tetra.FeatureRepository.ActivationResult();
            }
            else
            {
                CheckResultExceptions(result);
            }

            activationTaskParam.ActivationResultObj = result;
            // Progress is reported only after the result is stored on the param.
            UpdateProgress(activationTaskParam.TEI);
        }

        /// <summary>
        /// Increments serverDownTimes when every requested feature of the device failed with the
        /// connection error code, and resets it to 0 otherwise. With 3 requested features, 3
        /// exceptions all of that code add one; 2 exceptions out of 3, or one of another code,
        /// reset the count.
        /// </summary>
        private void CheckResultExceptions(ActivationResult activationResult)
        {
            if (activationResult.FeatureActivationExceptionTable != null && activationResult.FeatureActivationExceptionTable.Count > 0)
            {
                // The counts must match, so a device where some features went through is never
                // counted as server down.
                if (activationResult.FeatureActivationExceptionTable.Count == activationResult.RequestActivateFeature.Count)
                {
                    if (activationResult.FeatureActivationExceptionTable.All(item =>
                    {
                        // Exceptions that are not CommonException fail this check, which leads to
                        // the reset below.
                        var ex = item.Value as CommonException;
                        return ex != null && ex.ErrorCode == CommonErrorCode.CanNotConnectToFlexeraServer;
                    }))
                    {
                        serverDownTimes++;
                        return;
                    }
                }

            }

            serverDownTimes = 0;
        }

        /// <summary>
        /// Adds one to the done count and reports the percentage together with a localized message
        /// naming the device.
        /// </summary>
        private void UpdateProgress(string deviceId)
        {
            try
            {
                lock (lockUpdateActivatedCountObj)
                {
                    doneActivationCount++;
                    // Integer percent: with 3 devices, the second report gives 2*100/3 = 66. Here
                    // the total is at least 1, since the loop calls this only for list entries.
                    int progress = doneActivationCount * 100 / totalActivationCount;
                    string strMsg = String.Format(ResourceServiceSingleton.LanguageResource().GetString("SP_REQUEST_LICENSE_PROCESSING"),deviceId);
                    //Send Update State Message
                    this._activationBackgroundWorker.ReportProgress(progress, strMsg);
                }
            }
            catch (Exception ex)
            {
                // If reporting failed because the worker was disposed or cancellation is pending,
                // the token is cancelled so the loop stops before the next device. The failure
                // itself is only logged.
                if (_activationBackgroundWorker == null || this._activationBackgroundWorker.CancellationPending)
                {
                    if (cts != null && !cts.IsCancellationRequested)
                    {
                        cts.Cancel();
                    }
                }
                LogManager.GetLogger("Feature_Logger").Error(ex, "Update Activation Progress Bar Failed!");
            }
        }


        //Activate Device One By One
        private void activationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<ActivationTaskParam> activationTaskParamList = e.Argument as List<ActivationTaskParam>;
            // Reset here so a later run on the same object starts counting from zero.
            doneActivationCount = 0;
            totalActivationCount = activationTaskParamList.Count;
            bool isCancel = false;
            cts = new CancellationTokenSource();
            // A degree of 1 keeps devices sequential, which the shared fields (_zipFileName,
            // serverDownTimes, the counters) rely on. The token lets cts.Cancel end the loop with
            // OperationCanceledException.
            ParallelOptions po = new ParallelOptions { MaxDegreeOfParallelism =  1, CancellationToken = cts.Token };
            // Cleared before any device is activated in this run.
            TetraLicenseInterfaceSingleton.CacheAvailableEntitlement = null;
            try
            {
                Parallel.ForEach(activationTaskParamList, po, ActivateOneDevice);
            }
            catch (OperationCanceledException)
            {
                isCancel = true;
                LogManager.GetLogger("Exp_Logger").Debug("Activarion Cancelled!");
            }
            catch (System.Exception ex)
            {
                // Other failures are only logged and treated like a normal finish, so entitlements
                // are refreshed and the archive is still built from whatever results exist.
                LogManager.GetLogger("Exp_Logger").Error(ex, "Parallel Activation Task encounter an error!");
            }

            if (!isCancel)
            {
                // Runs whenever the loop was not cancelled, even if no device succeeded.
                _featureRepository.RefreshLoadedEntitlement();

                CreatZipArchiveFile(activationTaskParamList);
            }
            else
            {
                // On cancellation no archive is built, and the shared temporary binary folder is
                // deleted.
                RemoveTmpFile(activationTaskParamList);
            }
            
            // On a normal finish the completion handler gets the same list, now carrying each
            // device's ActivationResultObj.
            e.Result = activationTaskParamList;
        }

        /// <summary>
        /// Returns false once Dispose has released the worker.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                if (_activationBackgroundWorker == null)
                {
                    return false;
                }

                return _activationBackgroundWorker.IsBusy;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ActivationTask()
        {
            Dispose(true);
        }

        /// <summary>
        /// Guarded by _alreadyDisposed, so repeated calls do nothing. Requests worker cancellation,
        /// detaches the handlers, and cancels and disposes the token source.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (_alreadyDisposed)
            {
                return;
            }

            if (isDisposing)
            {
                if (this._activationBackgroundWorker != null)
                {
                    // CancelAsync only sets CancellationPending. The token source is also
                    // cancelled below, which stops the loop before the next device.
                    this._activationBackgroundWorker.CancelAsync();
                    this._activationBackgroundWorker.DoWork -= new DoWorkEventHandler(activationBackgroundWorker_DoWork);
                    this._activationBackgroundWorker.RunWorkerCompleted -= this._runWorkerCompleted;
                    this._activationBackgroundWorker.ProgressChanged -= this._progressChanged;
                    this._activationBackgroundWorker.Dispose();
                    this._activationBackgroundWorker = null;
                }

                if (cts != null)
                {
                    if (!cts.IsCancellationRequested)
                    {
                        cts.Cancel();
                    }

                    cts.Dispose();
                    cts = null;
                }
            }

            _alreadyDisposed = true;
        }

        /// <summary>
        /// Deletes the folder that holds the first param's binary, together with all its contents.
        /// A null or empty list does nothing, and errors are only logged.
        /// </summary>
        private void RemoveTmpFile(List<ActivationTaskParam> activationTaskParamList)
        {
            try
            {
                if (activationTaskParamList != null && activationTaskParamList.Count > 0)
                {
                    // If exception, all device binary should be made in a same directory
                    string tmpBinarySavingPath = activationTaskParamList[0].BinerySavingPath;
                    string tmpPath = Path.GetDirectoryName(tmpBinarySavingPath);

                    if (Directory.Exists(tmpPath))
                    {
                        Directory.Delete(tmpPath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Remove temporary folder error!");
            }
        }

        /// <summary>
        /// Moves each device binary into a fresh staging folder, zips that folder to _zipFileName,
        /// then deletes both the staging folder and the binary folder.
        /// </summary>
        private void CreatZipArchiveFile(List<ActivationTaskParam> activationTaskParamList)
        {
            string zipFileNameWithoutExtension = Path.GetFileNameWithoutExtension(_zipFileName);
            string zipFileDirectory = Path.GetDirectoryName(_zipFileName);
            // When _zipFileName is rooted, Path.Combine returns the second part unchanged, so
            // "C:\out\lic.zip" gives "C:\out\lic.zip.tmpdir".
            string tmpDirectory = Path.Combine(zipFileDirectory, String.Format("{0}.{1}", _zipFileName, "tmpdir"));
            bool hasBinary = false;

            if (Directory.Exists(tmpDirectory))
            {
                Directory.Delete(tmpDirectory, true);
            }

            Directory.CreateDirectory(tmpDirectory);

            // An old archive is deleted before checking for binaries, so if no device produced a
            // binary, no archive exists afterwards.
            if (File.Exists(_zipFileName))
            {
                File.Delete(_zipFileName);
            }

            foreach (ActivationTaskParam activationTaskParam in activationTaskParamList)
            {
                // A device's binary is packed only if its result has a non-empty LicenseBinary and
                // the file exists on disk.
                if (activationTaskParam != null && activationTaskParam.ActivationResultObj != null && activationTaskParam.ActivationResultObj.LicenseBinary != null && activationTaskParam.ActivationResultObj.LicenseBinary.Length > 0)
                {
                    string currentDirectory = Path.GetDirectoryName(activationTaskParam.BinerySavingPath);
                    string currentdestDireoctory = Path.Combine(tmpDirectory, Path.GetFileName(activationTaskParam.BinerySavingPath));
                    if (File.Exists(activationTaskParam.BinerySavingPath))
                    {
                        File.Move(activationTaskParam.BinerySavingPath, currentdestDireoctory);
                        hasBinary = true;
                    }
                }
            }

            FileStream fileStream = null;
            try
            {
                if (hasBinary)
                {
                    fileStream = new FileStream(_zipFileName, FileMode.Create, FileAccess.Write);
                    //Method One: use ZipFile to zip file
                    using (ZipFlie zip = new ZipFlie(tmpDirectory, fileStream))
                    {
                        // The zip object takes over the stream here. Clearing the local variable
                        // keeps the finally block from disposing it a second time.
                        fileStream = null;
                        zip.AddFiles(tmpDirectory);
                    }
                }
            }
            catch (Exception ex)
            {
                // Zip errors are logged and rethrown, so they leave DoWork and reach the
                // completion handler as the worker's error, and the cleanup below does not run.
                LogManager.GetLogger("Exp_Logger").Error(ex, "Create license licx file error!");
                throw;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }

            try
            {
                // Cleanup errors are only logged, so a leftover folder does not fail the run.
                if (Directory.Exists(tmpDirectory))
                {
                    Directory.Delete(tmpDirectory, true);
                }

                RemoveTmpFile(activationTaskParamList);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Remove temporary folder error!");
            }
        }

        /// <summary>
        /// Copies every entry of previousResult's three tables into finalResult, overwriting
        /// entries with equal keys. A null previousResult leaves finalResult unchanged, and a null
        /// finalResult is replaced by previousResult through the ref parameter.
        /// </summary>
        private void CombineResult(ref ActivationResult finalResult, ActivationResult previousResult)
        {
            if(previousResult == null)
            {
                return;
            }

            if(finalResult == null)
            {
                finalResult = previousResult;
                return;
            }

            foreach (var actvInfo in previousResult.FeatureActivationTable)
            {
                finalResult.FeatureActivationTable[actvInfo.Key] = actvInfo.Value;
            }

            foreach (var actvInfo in previousResult.FeatureActivationExceptionTable)
            {
                finalResult.FeatureActivationExceptionTable[actvInfo.Key] = actvInfo.Value;
            }

            foreach (var actvInfo in previousResult.RequestActivateFeature)
            {
                finalResult.RequestActivateFeature[actvInfo.Key] = actvInfo.Value;
            }
        }
    }
}
