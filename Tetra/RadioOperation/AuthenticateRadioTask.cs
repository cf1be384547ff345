/*
 * Background task that authenticates the connected radio and reports progress to the task manager.
 * Init stores the password before the task runs. OnDoWork then chooses the credential by role and
 * radio state and passes it to the radio. It reports progress at 0, 30 and 60, with pauses
 * between, and then reports the end. It relies on _radio having been set by the inherited
 * ConnectRadio.
 */
namespace Tetra.RadioOperation
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Threading;

    using BELVEVEX.Base;
    using BELVEVEX.ConfigManager;
    using BELVEVEX.Gui;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.TaskManager;
    using BELVEVEX.Utility;

    using global::Tetra.FeatureRepository;
    using global::Tetra.Functional;
    using global::Tetra.Functional.Constants;
    using global::Tetra.MigrationHandler;

    using Tetra.Functional.Util;
    using Pritatro.Common.Communication.TetraUtility;
    using Pritatro.Common.Communication.CommonUtil;


    [Serializable]
    public class AuthenticateRadioTask : AbstractRadioOpTask
    {
        #region fields
        /// <summary>
        /// Set by Init; stays null if Init receives no arguments or a non-string first argument.
        /// </summary>
        private string userPassword;
        #endregion

        #region contructors
        public AuthenticateRadioTask()
        {
        }

        protected AuthenticateRadioTask(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region obverrides

        /// <summary>
        /// A single progress section with weight 100.
        /// </summary>
        private static readonly double[] CostTime4Operation = new double[] { 100D };

        public override void OnDoWork(DoWorkEventArgs e)
        {
            try
            {
                var progressPorcessor = new ProgressProcessor(CostTime4Operation, false);
                progressPorcessor.ProgressChanged += this.ProgressChangedEventHandler;

                var opID = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Authenticate_Radio_Operation_ID");

                var progress = new ProgressChangedEventArgs(0, opID);
                progressPorcessor.ReportSectionProgress(this, progress);

                Thread.Sleep(1000);
                progressPorcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(30, opID));

                // Lab users whose radio is not yet in the ARchecked state pass a value derived
                // from the radio's ARP through CpaClass.Gup. Everyone else, and Lab users with an
                // already checked radio, pass the SHA-256 of the password given to Init.
                if (TetraCPSRolesManagerSingleton.IsInRole("Lab") && !(_radio.PwdAuthState == RadioPwdAuthState.ARchecked))
                {
                    _radio.Ar(CpaClass.Gup(_radio.ARP), true);
                }
                else
                {
                    _radio.Ar(CryptAndZipUtilty.GetSHA256(this.userPassword), true);
                }

                Thread.Sleep(500);

                progressPorcessor.ReportSectionProgress(this, new ProgressChangedEventArgs(60, opID));
                Thread.Sleep(500);

                progressPorcessor.ReportEnd(this, string.Empty);
            }
            catch
            {
                // Rethrows unchanged, so failures reach the task framework with their original
                // stack.
                throw;
            }
        }

        public override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            base.OnRunWorkerCompleted(e);
        }

        /// <summary>
        /// Forwards the progress processor's events to the task's own progress reporting.
        /// </summary>
        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            this.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// 任务执行成功之后的操作
        /// </summary>
        public override void TaskSuccessCompleteHandle()
        {
            // As defined in this class, HasCodeplugWriteSection returns false, so the reset runs
            // only for a derived class that returns true there.
            if (this.HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(_radio.TEI);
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

        #region methods

        public override void Init(params object[] args)
        {
            // With no arguments the previous password, or null, is kept.
            if (args.Length == 0)
            {
                return;
            }

            this.userPassword = args[0] as string;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        #endregion
    }
}
