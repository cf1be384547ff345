/*
 * Two serializable radio-operation tasks that stress a radio by repeatedly reading its codeplug,
 * or reading it and writing the same document back. Each takes its pass count from a bracketed
 * number in Description, defaulting to 100. Each pass runs a new atom operation, relays the atom's
 * progress through the task's own ReportProgress, and disposes the read document. After each pass
 * the bracket in Description is rewritten as a running counter. Neither task supports
 * cancellation, and because HasCodeplugWriteSection returns false here, the license reset in
 * TaskSuccessCompleteHandle is skipped.
 */
using System;
using System.Runtime.Serialization;
using BELVEVEX.TaskManager;
using Tetra.RadioOperation.AtomOperation;
using System.Text.RegularExpressions;
using System.Globalization;
using System.ComponentModel;
using BELVEVEX.DL.Interface;
using BELVEVEX.Base;
using Tetra.FeatureRepository;
using Tetra.Comm.Interfaces;
namespace Tetra.RadioOperation.StressTestTasks
{
    [Serializable()]
    class StressTestReadTask : AbstractRadioOpTask
    {
        public StressTestReadTask()
            : base()
        {

        }

        protected StressTestReadTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            
        }

        #region ITask Members

        public override bool SupportCancellation
        {
            get { return false; }
        }

        
        public override void OnDoWork(DoWorkEventArgs e)
        {
            int totalCount = 100;
            // Only digits inside brackets match, so "Stress [25]" gives 25 passes. A number too
            // large for Int32 makes Convert.ToInt32 throw before any pass runs.
            Match m = Regex.Match(this.Description, @"\[(\d+)\]");
            if (m.Success) { totalCount = Convert.ToInt32(m.Groups[1].Value); }
            try
            {
                for (int i = 0; i < totalCount; i++)
                {

                    var readAtom = new ReadCPAtomOp(this._radio);
                    readAtom.Run(ProgressChangedEventHandler);
                    // The read atom's first output parameter is taken as the codeplug document. It
                    // is disposed every pass, before the next read.
                    var document = readAtom.OutPutPars[0] as IDLDocument;
                    document.Dispose();

                    string count = string.Format("[{0}/{1}]", i + 1, totalCount);
                    // The greedy pattern replaces everything from the first '[' to the last ']'.
                    // For example, "Stress [25]" becomes "Stress [1/25]" and then "Stress [2/25]".
                    this.Description = Regex.Replace(Description, @"\[.+\]", count);
                }
                // Reported once, after every pass has finished.
                this.ReportProgress(50);
            }
            catch
            {
                // Failures are turned into a cancelled result only when cancellation was
                // requested. Otherwise "throw;" rethrows the exception with its original stack.
                if (this.CancellationPending)
                {
                    e.Cancel = true; return;
                }
                throw;
            }

        }

        /// <summary>
        /// Passes the atom's percentage and user state through unchanged.
        /// </summary>
        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            this.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        public override void Init(params object[] args)
        {
            
        }

        public override void TaskSuccessCompleteHandle()
        {
            if (this.HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)this._radio).TEI);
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

    [Serializable()]
    class StressTestReadWriteTask : AbstractRadioOpTask
    {
        public StressTestReadWriteTask()
            : base()
        {
            
        }

        protected StressTestReadWriteTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            
        }

        #region ITask Members

        public override bool SupportCancellation
        {
            get { return false; }
        }

        public override void Init(params object[] args)
        {
            
        }


        public override void OnDoWork(DoWorkEventArgs e)
        {
            int totalCount = 100;
            Match m = Regex.Match(this.Description, @"\[(\d+)\]");
            if (m.Success) { totalCount = Convert.ToInt32(m.Groups[1].Value); }

            // Unlike the read-only task, there is no catch here, so any read or write failure
            // propagates out of OnDoWork.
            for (int i = 0; i < totalCount; i++)
            {
                var readAtom = new ReadCPAtomOp(this._radio);
                readAtom.Run(this.ProgressChangedEventHandler);
                IDLDocument document = readAtom.OutPutPars[0] as IDLDocument;

                // The write atom receives the document read just above, so each pass writes back
                // what it read.
                var writeAtom = new WriteCPAtomOp(
                    this._radio, document, true, true, false);
                writeAtom.Run(this.ProgressChangedEventHandler);
                // Disposed only after the write has run, because the write atom uses this
                // document.
                document.Dispose();

                string count = string.Format(
                   CultureInfo.CurrentCulture, "[{0}/{1}]", i + 1, totalCount);
                this.Description = Regex.Replace(Description, @"\[.+\]", count);
            }
            this.ReportProgress(50);
        }

        private void ProgressChangedEventHandler(object sender,
            ProgressChangedEventArgs e)
        {
            this.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        public override void TaskSuccessCompleteHandle()
        {
            // Same guard as in the read task, so with HasCodeplugWriteSection false the reset is
            // not called.
            if (this.HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)this._radio).TEI);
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
