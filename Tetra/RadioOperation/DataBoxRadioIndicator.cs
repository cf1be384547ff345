/*
 * Watches device-change events and, when a particular pair of devices is attached, resets a Uai2
 * radio to program mode on a background worker. Run must be called to subscribe; until then
 * nothing happens. The event handler checks the device list and starts one worker for the first
 * Uai2 entry. The worker connects by CPU id, tries the reset up to three times, and disconnects in
 * every case. A final failure is rethrown as CCustomException so the completion handler can show
 * an error dialog. Other exceptions are only logged, and no dialog appears for them.
 */
using Pritatro.Common;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.SequenceManager;
using System;
using System.ComponentModel;
using System.Linq;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication;

namespace Tetra.RadioOperation
{
    public class DataBoxRadioIndicator : ICommand
    {
        /// <summary>
        /// Holds the most recently constructed instance.
        /// </summary>
        private static DataBoxRadioIndicator _instance;
        public DataBoxRadioIndicator()
        {
            _instance = this;
        }

        public object Owner { get; set; }

        public void Run()
        {
            // Each call adds another subscription, so calling Run twice starts two workers per
            // matching attach.
            DeviceManagerSingleton.Instance.DeviceChangedEvent += new EventHandler<DeviceChangedEventArgs>(Instance_DeviceChanged);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void Instance_DeviceChanged(object sender, DeviceChangedEventArgs e)
        {
            if (RadioIndicator.IsDisable) return;
            if (e.HwInfoList.Count != 2) return;//or this toke UPC will be taken as programmr radio and normal databox together as attached
            if (string.IsNullOrEmpty(e.HwInfoList[0].Key)) return;
            // The first entry must be in normal mode and have a PID containing "9011"; detach
            // events that pass these checks are then ignored below.
            if (e.HwInfoList[0].Value.DeviceMode != DeviceMode.Normal || !e.HwInfoList[0].Value.PID.Contains("9011")) return;

            if (e.AttachType == DeviceEventType.DEVICE_ATTACHED)
            {
                // If suppression applies to any device in the pair, no reset is started for either
                // of them.
                if (e.HwInfoList.Any(x=> NewUtil.ShouldSuppressAutoSwitchToProgMode(x.Key))) return;
                // The break means that only the first Uai2 entry is reset, even if both are Uai2.
                for (int i = 0; i < e.HwInfoList.Count; i++)
                {
                    if (e.HwInfoList[i].Value.RadioType == TetraRadioType.Uai2)
                    {
                        //by IKWSZ-703                                                        
                        BackgroundWorker resetWorker = new CultureSafeBackGroundWorker();
                        resetWorker.DoWork += new DoWorkEventHandler(resetWorker_DoWork);
                        resetWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(resetWorkerCompleted);                        
                        // The CPU id key is passed to the worker, which connects on its own
                        // thread.
                        resetWorker.RunWorkerAsync(e.HwInfoList[i].Key);
                        break;
                    }
                }
            }
        }

        private void resetWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string cpuId = e.Argument as string;
            // Without a connected radio the worker just returns, so the completion handler sees no
            // error.
            IRadio rad = DeviceManagerSingleton.Instance.ConnectRadio(cpuId, -1);
            if (rad == null) return;

            try
            {
                // Each failed attempt, including the last one, is followed by a one-second sleep.
                // If all attempts fail, the loop runs with retryCount 3, 2 and 1, making three
                // attempts and about three seconds of sleep before it stops at 0.
                int retryCount = 3;
                Pritatro.Common.Communication.CommonUtil.CommRC ret = Pritatro.Common.Communication.CommonUtil.CommRC.FAILED;
                //wait sometime to allow radio to ready for switching from progHalting to normal mode after doing something previsouly
                //and smart card will be disable
                if (TetraCommConstants.IsCPSInTestMode())
                    System.Threading.Thread.Sleep(NewUtil.SWITCH_WAIT_TIME);//need more time to stablize but need handling the error code returned
                do
                {
                    ret = rad.ATResetRadioToProgMode(false);
                    if (ret != CommRC.SUCCESS)
                        System.Threading.Thread.Sleep(1000);

                    if (ret == CommRC.SUCCESS) break;
                } while (--retryCount > 0);
                if (ret != CommRC.SUCCESS)
                {
                    // The final failure is logged just below and rethrown, so e.Error carries it
                    // to the completion dialog.
                    throw new CCustomException(Pritatro.Common.Communication.CommonUtil.CommRC.FAILED.ToString(), rad.DisplayName);
                }
            }
            catch (CCustomException cEx)
            {
                // The log entry names the radio and its physical location, with the exception's
                // error id prefixed.
                string message = "Received CustomException for Radio: " + rad.DisplayName + " at location: " + rad.Profile.PhysicalLocation;
                CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(cEx, cEx.ErrorID+message);                
                throw;
            }
            catch (Exception ex)
            {
                // These errors are swallowed, so e.Error stays null and the completion handler
                // shows nothing.
                string message = "Received General Error for Radio: " + rad.DisplayName + " at location: " + rad.Profile.PhysicalLocation;                    
                CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ex, message);
            }
            finally
            {
                // This also runs after the rethrow above, so the radio is disconnected before the
                // completion handler runs.
                DeviceManagerSingleton.Instance.DisconnectRadio(rad);
            }
        }

        private void resetWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) return;
            // Only CCustomException produces a dialog. Its text is the localized string looked up
            // by ErrorID, then " on ", then the exception message.
            if (e.Error != null && e.Error is CCustomException)
            {
                CCustomException cEx = e.Error as CCustomException;
                CMsgDialog msgBox = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(cEx.ErrorID) + " on " + cEx.Message);
                msgBox.ShowWithSendmail(BELVEVEX.Base.WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
