/*
 * Runs a stress test that repeatedly switches a radio between Normal and Kernel device modes as a
 * background task. OnDoWork first records the radio's transceiver count. It then runs either the
 * pure switch path or a loop in which each Normal-mode round enters Kernel mode, reads the
 * codeplug and writes it back. The pure switch path runs a configurable loop with optional
 * transceiver-count checks for MRC radios, and a fixed 1000-round loop for types other than MRC
 * and DV; both send a version request before leaving Normal mode. Every loop rewrites the
 * bracketed part of Description with the current round, and a failed step or an unexpected
 * transceiver count throws CCustomException.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;

using Pritatro.Common.LogUtility;

using BELVEVEX.Constant;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using BELVEVEX.FileHandler;
using BELVEVEX.TaskManager;

using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.CommonUtil;

using Tetra.Comm.Interfaces;
using Tetra.RadioOperation.AtomOperation;
using Tetra.FeatureRepository;
using BELVEVEX.Base;
using Tetra.Comm.Utility;


namespace Tetra.RadioOperation.StressTestTasks
{
    [Serializable]
    class StressTestSwitchModeTask : AbstractRadioOpTask
    {
        /// <summary>
        /// Baseline transceiver count, taken once at the start of OnDoWork; each enabled check in
        /// the MRC loop compares the current TransLocationMap count against it.
        /// </summary>
        private int tcvNumber = 0;
        /// <summary>
        /// When true, OnDoWork skips the codeplug read and write loop and runs only mode switching.
        /// </summary>
        public bool IsPureSwitchTask
        {
            get;
            set;
        }
        /// <summary>
        /// Enables the transceiver-count check after the Kernel-to-Kernel switch in the MRC loop.
        /// </summary>
        public bool IsCheckTCVP2P
        {
            get;
            set;
        }    
        /// <summary>
        /// Enables the transceiver-count check after the switch from Kernel back to Normal in the
        /// MRC loop.
        /// </summary>
        public bool IsCheckTCVP2A
        {
            get;
            set;
        }   
        /// <summary>
        /// Enables the transceiver-count check after the switch from Normal to Kernel in the MRC
        /// loop.
        /// </summary>
        public bool IsCheckTCVA2P
        {
            get;
            set;
        }  
        /// <summary>
        /// Milliseconds slept before the Kernel-to-Kernel switch; the value goes straight to
        /// Thread.Sleep, so -1 waits forever and any other negative value throws.
        /// </summary>
        public int DelayP2P
        {
            get;
            set;
        }

        /// <summary>
        /// Milliseconds slept before the switch from Kernel to Normal in the MRC loop.
        /// </summary>
        public int DelayP2A
        {
            get;
            set;
        }

        /// <summary>
        /// Milliseconds slept after the version request and before switching to Kernel in the MRC
        /// loop.
        /// </summary>
        public int DelayA2P
        {
            get;
            set;
        }

        /// <summary>
        /// Round count for the MRC loop and default for the codeplug loop, where a bracketed number
        /// in Description overrides it.
        /// </summary>
        public int MaxRoundTime
        {
            get;
            set;
        }

        public StressTestSwitchModeTask()
            : base()
        {

        }

        /// <summary>
        /// Used when the task is deserialized; it adds nothing beyond the base constructor.
        /// </summary>
        protected StressTestSwitchModeTask(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #region AbstractRadioOpTask 成员

        /// <summary>
        /// Reports false, so the task offers no cancellation, and none of the loops checks for it.
        /// </summary>
        public override bool SupportCancellation
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Expects eight arguments in this order: the pure-switch flag, three check flags
        /// (Kernel-to-Kernel, Kernel-to-Normal, Normal-to-Kernel), three delays in the same order,
        /// then the round count. A shorter array throws IndexOutOfRangeException, and an element of
        /// the wrong type throws InvalidCastException on unboxing.
        /// </summary>
        public override void Init(params object[] args)
        {
            this.IsPureSwitchTask = (bool)args[0];
            this.IsCheckTCVP2P = (bool)args[1];
            this.IsCheckTCVP2A = (bool)args[2];
            this.IsCheckTCVA2P = (bool)args[3];
            this.DelayP2P = (int)args[4];
            this.DelayP2A = (int)args[5];
            this.DelayA2P = (int)args[6];
            this.MaxRoundTime = (int)args[7];
        }


        /// <summary>
        /// Resets the pending feature status for the radio's TEI only when the task declares a
        /// codeplug write section and the current user is in the Admin role.
        /// </summary>
        public override void TaskSuccessCompleteHandle()
        {
            if (this.HasCodeplugWriteSection)
            {
                if (TetraCPSRolesManagerSingleton.IsInRole("Admin"))
                {
                    TetraLicenseUtil.ResetPendingFeatureStatus(this._radio.TEI);
                }
            }
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            // Taken before any switching, so later counts are measured against the radio's
            // starting state.
            tcvNumber = this._radio.ReadExtendedDeviceInfo().TransLocationMap.Count;
            // The pure switch path returns here and never reads a round count from Description; it
            // uses MaxRoundTime as it stands.
            if (IsPureSwitchTask)
            {
                RunMRCPureSwitchTask();
                return;
            }

            int MaxRoundT = MaxRoundTime;
            // A bracketed number in Description overrides MaxRoundTime, so "Switch [20]" gives 20
            // rounds; digits beyond the int range make Convert.ToInt32 throw OverflowException.
            Match m1 = Regex.Match(Description, @"\[(\d+)\]");
            if (m1.Success)
            {
                MaxRoundT = Convert.ToInt32(m1.Groups[1].Value);
            }
            // DV radios and hardware ID 515 end the task here with no switching and no progress
            // report.
            if (_radio.Profile.RadioType == Pritatro.Common.Communication.CommonUtil.TetraRadioType.DV ||
                515 == _radio.HwID)
            {
                return;
            }

            // Each round acts on the mode read at its start: it either enters Kernel and rewrites
            // the codeplug, or returns to Normal and waits five seconds.
            for (int i = 0; i < MaxRoundT; ++i)
            {
                if (this._radio.Profile.DeviceMode == DeviceMode.Normal)
                {
                    if (IsPortableRadio(_radio))
                    {
                        CheckPower();
                    }
                    _radio.SwitchMode(DeviceMode.Kernel, false, false);
                    ReadCPAtomOp readOperation = new ReadCPAtomOp(_radio);
                    readOperation.Run(ProgressChangedEventHandler);
                    // The document read in Kernel mode is written straight back and then disposed,
                    // so every Normal-mode round does one full read and one full write.
                    IDLDocument dlDocument = readOperation.OutPutPars[0] as IDLDocument;
                    WriteCPAtomOp writeOperation = new WriteCPAtomOp(_radio,
                                                                       dlDocument,
                                                                       true,
                                                                       true,
                                                                       false);
                    writeOperation.Run(new ProgressChangedEventHandler(this.ProgressChangedEventHandler));
                    dlDocument.Dispose();
                }
                else
                {
                    _radio.SwitchMode(DeviceMode.Normal, false, false);
                    Thread.Sleep(5000);
                }
                // Round 3 of 20 yields "[3/20]"; the greedy pattern replaces everything from the
                // first '[' to the last ']', and a Description without brackets is left unchanged.
                string roundInfo = String.Format("[{0}/{1}]", i + 1, MaxRoundT);
                Description = Regex.Replace(Description, @"\[.+\]", roundInfo);
                // Progress is a fixed 50 each round, so the round position travels in Description
                // rather than in the percentage.
                ReportProgress(50);
            }
            ReportProgress(50);
        }

        /// <summary>
        /// Fixed 1000-round loop used by the pure switch path for radio types other than MRC and
        /// DV; it ignores MaxRoundTime, the delay settings and the transceiver checks.
        /// </summary>
        private void RunSwitchPortableTask()
        {

            int MaxRoundT = 1000;
                
            for(int i = 0; i< MaxRoundT; i++)            
            {
                // In Normal mode, a successful version request must come before switching to
                // Kernel; a failed request throws and ends the task.
                if( this._radio.Profile.DeviceMode == DeviceMode.Normal)
                {
                    LogManager.GetLogger("TaskManager_Logger").UserOperation("-------Start test round {0} --------", i);
                    VerReq(_radio);
                    Thread.Sleep(100);
                    this._radio.SwitchMode(DeviceMode.Kernel, false, false);
                    Thread.Sleep(100);
                }
                else
                {
                    // From Kernel mode it switches to Kernel again with both flags set, then back
                    // to Normal, pausing a fixed number of milliseconds between steps.
                    Thread.Sleep(500);
                    this._radio.SwitchMode(DeviceMode.Kernel, true, true);
                    Thread.Sleep(1000);
                    this._radio.SwitchMode(DeviceMode.Normal, false, false);
                    Thread.Sleep(300);
                    
                }
                string roundInfo = String.Format("[{0}/{1}]", i + 1, MaxRoundT);
                Description = Regex.Replace(Description, @"\[.+\]", roundInfo);
                ReportProgress(50);
            }
            ReportProgress(50);
        }

        /// <summary>
        /// MRC radios go on into the configurable loop, and DV radios pass this test but return at
        /// the next one. Any other type runs RunSwitchPortableTask instead.
        /// </summary>
        private void RunMRCPureSwitchTask()
        {
            if (_radio.Profile.RadioType == Pritatro.Common.Communication.CommonUtil.TetraRadioType.MRC
                || _radio.Profile.RadioType == Pritatro.Common.Communication.CommonUtil.TetraRadioType.DV)
            {

            }
            else
            {
                RunSwitchPortableTask();
                return;
            }
            int MaxRoundT = MaxRoundTime;

            if (_radio.Profile.RadioType == Pritatro.Common.Communication.CommonUtil.TetraRadioType.DV ||
                515 == _radio.HwID)
            {
                return;
            }

            for (int i = 0; i < MaxRoundT; ++i)
            {
                if (this._radio.Profile.DeviceMode == DeviceMode.Normal)
                {
                    LogManager.GetLogger("TaskManager_Logger").UserOperation("-------Start test round {0} --------", i);
                    // A radio that CheckIsMRC does not report as MRC must first deliver a terminal
                    // ID, or WaitTerminalID throws.
                    if (!CheckIsMRC(_radio))
                    {
                        WaitTerminalID(_radio);
                    }
                    VerReq(_radio);
                    Thread.Sleep(DelayA2P);
                    this._radio.SwitchMode(DeviceMode.Kernel, false, false);
                    Thread.Sleep(100);
                    // The count is read after the 100 ms pause; on a mismatch the exception
                    // message reads ExtendedDeviceInfo a second time to report the actual count.
                    if (IsCheckTCVA2P)
                    {
                        if (this._radio.ReadExtendedDeviceInfo().TransLocationMap.Count != tcvNumber)
                        {
                            throw new CCustomException("Fail when Normal -> Kernel  Mode: The Tranceiver number is wrong, expect " + tcvNumber.ToString() + ", actuallly " + this._radio.ReadExtendedDeviceInfo().TransLocationMap.Count.ToString());
                        }
                    }
                }
                else
                {
                    // A Kernel-mode round does a Kernel-to-Kernel switch and then a switch to
                    // Normal; each switch follows its own configured delay and may be followed by
                    // a count check.
                    Thread.Sleep(DelayP2P);
                    this._radio.SwitchMode(DeviceMode.Kernel, true, true);
                    Thread.Sleep(100);
                    if (IsCheckTCVP2P)
                    {
                        if(this._radio.ReadExtendedDeviceInfo().TransLocationMap.Count != tcvNumber)
                        {
                            throw new CCustomException("Fail when Kernel -> Kernel Mode: The Tranceiver number is wrong, expect " + tcvNumber.ToString() + ", actuallly " + this._radio.ReadExtendedDeviceInfo().TransLocationMap.Count.ToString());
                        }
                    }
                    Thread.Sleep(DelayP2A);
                    this._radio.SwitchMode(DeviceMode.Normal, false, false);
                    Thread.Sleep(300);
                    
                    if (IsCheckTCVP2A)
                    {
                        if (this._radio.ReadExtendedDeviceInfo().TransLocationMap.Count != tcvNumber)
                        {
                            throw new CCustomException("Fail when Kernel to Normal Mode: The Tranceiver number is wrong, expect " + tcvNumber.ToString() + ", actuallly " + this._radio.ReadExtendedDeviceInfo().TransLocationMap.Count.ToString());
                        }
                    }
                    
                }
                string roundInfo = String.Format("[{0}/{1}]", i + 1, MaxRoundT);
                Description = Regex.Replace(Description, @"\[.+\]", roundInfo);
                ReportProgress(50);
            }
            ReportProgress(50);
        }

        /// <summary>
        /// Returns false for a null radio without waiting. Otherwise it waits for an RP indication
        /// and returns the MRC flag filled through the ref arguments, ignoring the result code and
        /// terminal ID.
        /// </summary>
        private Boolean CheckIsMRC(IRadio radio)
        {
            if (null != radio)
            {
                RPFunction rpf = new RPFunction();

                string terminalID = String.Empty;
                Boolean lastRPFlag = false;
                CommRC result = CommRC.SUCCESS;
                RPTerminalStatus rpStatus = RPTerminalStatus.NOP;
                Boolean isMrc = false;

                rpf.WaitForRPIndication(radio, ref terminalID, ref result, ref rpStatus, ref lastRPFlag, ref isMrc);
                LogManager.GetLogger("TaskManager_Logger").UserOperation("-------Is MRC Radio {0} --------", isMrc);
                return isMrc;
            }
            return false;
        }

        /// <summary>
        /// Throws CCustomException carrying the CommRC code when WaitForTerminalID reports failure;
        /// on success it only logs the terminal ID string.
        /// </summary>
        private void WaitTerminalID(IRadio radio)
        {
            RPFunction rpf = new RPFunction();
            CommRC result = CommRC.APP_TIMER_EXPIRED;
            RPTerminalType rpType = RPTerminalType.NOP;

            String terminalID = null; 
            String terminalIDStr = String.Empty;
            String rssi = null, baseClock = null;

            if (!rpf.WaitForTerminalID(radio, out terminalID, out terminalIDStr, out result, out rssi, out baseClock, out rpType))
            {
                LogManager.GetLogger("TaskManager_Logger").UserOperation("-------WaitTerminalID Fail! {0} --------", result.ToString());
                throw new CCustomException("-------WaitTerminalID Fail! --------" + result.ToString());
            }
            else
            {
                LogManager.GetLogger("TaskManager_Logger").UserOperation("-------WaitTerminalID =  {0} --------", terminalIDStr);
            }            
        }

        /// <summary>
        /// Sends the version request reply, then waits for the RP version info; either failure
        /// throws with its CommRC code, and success logs the transceiver firmware version.
        /// </summary>
        private void VerReq(IRadio radio)
        {
            CommRC result = CommRC.APP_MMI_UNSUPPORTED;
            result = radio.SendVerReqReply();
            if (result != CommRC.SUCCESS)
            {
                LogManager.GetLogger("TaskManager_Logger").UserOperation("-------VerReq  SendVerReqReply Fail! {0} --------", result.ToString());
                throw new CCustomException("-------VerReq  SendVerReqReply Fail!  --------" + result.ToString());
            }
            RPFunction rpf = new RPFunction();
            RPVersionInfo rpInfo = null;
            if (!rpf.WaitForRPVersionInfo(radio, ref rpInfo, ref result))
            {
                LogManager.GetLogger("TaskManager_Logger").UserOperation("-------VerReq  WaitForRPVersionInfo Fail! {0} --------", result.ToString());
                throw new CCustomException("-------VerReq  WaitForRPVersionInfo Fail!  --------" + result.ToString());
            }
            else
            {
                LogManager.GetLogger("TaskManager_Logger").UserOperation("-------VerReq  WaitForRPVersionInfo TCV FW verion=  {0} --------", rpInfo.MobileTransFwVersion);
            }
        }

        /// <summary>
        /// Looks the radio up by CpuID in the device manager and returns true only when that
        /// entry's profile is in Normal mode.
        /// </summary>
        private static Boolean IsPortableRadio(IRadio radio)
        {
            CpsDeviceInfoEventArgs info = DeviceManagerSingleton.Instance.GetDeviceInfo(radio.CpuID);
            if (info.Profile.DeviceMode == DeviceMode.Normal)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards progress from the read and write operations, so their percentage and state
        /// appear as this task's own progress.
        /// </summary>
        private void ProgressChangedEventHandler(Object sender, ProgressChangedEventArgs e)
        {
            ReportProgress(e.ProgressPercentage, e.UserState);
        }

        private void CheckPower()
        {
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
