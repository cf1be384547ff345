/*
 * Stress-tests codeplug writing by reading the radio's codeplug once and writing that same
 * document back for a number of rounds. The round count defaults to 100 and can be set by a
 * bracketed number in Description, which is then rewritten with each round's position. Progress
 * from the read and write operations is forwarded as the task's own.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

using Pritatro.Common.LogUtility;

using BELVEVEX.Constant;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using BELVEVEX.FileHandler;
using BELVEVEX.TaskManager;

using Pritatro.Common.Communication.TetraUtility;

using Tetra.Comm.Interfaces;
using Tetra.RadioOperation.AtomOperation;
using Tetra.FeatureRepository;
using BELVEVEX.Base;


namespace Tetra.RadioOperation.StressTestTasks
{
    [Serializable]
    class StressTestWriteTask : AbstractRadioOpTask
    {
        public StressTestWriteTask()
            : base()
        {

        }

        protected StressTestWriteTask(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #region AbstractRadioOpTask 成员

        public override bool SupportCancellation
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Takes no arguments; the round count comes only from Description.
        /// </summary>
        public override void Init(params object[] args)
        {
            
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            int roundNum = 100;
            // "Write [5]" gives five writes; a number beyond the int range makes Convert.ToInt32
            // throw OverflowException.
            Match m = Regex.Match(Description, @"\[(\d+)\]");
            if (m.Success)
            {
                roundNum = Convert.ToInt32(m.Groups[1].Value);
            }

            // The read happens once before the loop, so every round writes the same document.
            ReadCPAtomOp readOperation = new ReadCPAtomOp(this._radio);
            readOperation.Run(new ProgressChangedEventHandler(this.ProgressChangedEventHandler));
            IDLDocument dlDocument = readOperation.OutPutPars[0] as IDLDocument;
            for (int i = 0; i < roundNum; ++i)
            {
                WriteCPAtomOp writeOperation = new WriteCPAtomOp(this._radio,
                                                                   dlDocument,
                                                                   true,
                                                                   true,
                                                                   false);
                writeOperation.Run(new ProgressChangedEventHandler(this.ProgressChangedEventHandler));

                // After round 2 of 5, Description holds "[2/5]"; the greedy pattern replaces
                // everything from the first '[' to the last ']'.
                string roundInfo = String.Format("[{0}/{1}]", i + 1, roundNum);
                Description = Regex.Replace(Description, @"\[.+\]", roundInfo);
                
            }
            // Only one fixed report of 50 follows the loop; progress within the rounds comes from
            // the write operation's forwarded events.
            ReportProgress(50);
            return;
        
        }

        private void ProgressChangedEventHandler(Object sender, ProgressChangedEventArgs e)
        {
            ReportProgress(e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// Resets the pending feature status for the radio's TEI only when a codeplug write section
        /// is declared and the current user is in the Admin role.
        /// </summary>
        public override void TaskSuccessCompleteHandle()
        {
            if (this.HasCodeplugWriteSection)
            {
                if (TetraCPSRolesManagerSingleton.IsInRole("Admin"))
                {
                    TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
                }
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
