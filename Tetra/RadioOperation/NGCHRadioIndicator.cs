/*
 * Watches device-change events and, when a matching radio attaches in App mode, connects to it on
 * a background worker, switches it to DataExchange mode and disconnects again. The constructor
 * records the instance in a static field and Run subscribes the handler. The handler filters each
 * event and starts at most one worker per event, and that worker performs the connect, switch and
 * disconnect.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using BELVEVEX.Base;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.SequenceManager;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;

namespace Tetra.RadioOperation
{
	/// <summary>
	/// NGCH is Newly and successfully Connected Hardware
	/// </summary>
	public class NGCHRadioIndicator : ICommand
	{
		public NGCHRadioIndicator()
		{
			_instance = this;
			_rpFunction = new RPFunction();
		}

		#region ICommand Members

		/// <summary>
		/// Each call adds one more subscription to the event.
		/// </summary>
		public void Run()
		{
		    DeviceManagerSingleton.Instance.DeviceChangedEvent += Instance_DeviceChanged;
		}

		public object Owner { get; set; }

		#endregion

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void Instance_DeviceChanged(object sender, DeviceChangedEventArgs e)
        {
            // The guards look only at the first hardware entry. Fewer than two entries, an empty
            // key, a mode other than App, or a PID without "9006" ends handling.
            if (RadioIndicator.IsDisable)
                return;

            if (e.HwInfoList.Count < 2) //1- cps.exe, 1- some GPS device, etc
                return;

            if (string.IsNullOrEmpty(e.HwInfoList[0].Key))
                return;

            if (e.HwInfoList[0].Value.DeviceMode != DeviceMode.App)
                return;

            if (!e.HwInfoList[0].Value.PID.Contains("9006"))
                return;

            // Detach events are ignored. On attach, only the first entry of type Radio gets a
            // worker, passed its key, and later entries are not examined.
            if (e.AttachType == DeviceEventType.Attach)
            {
                for (int i = 0; i < e.HwInfoList.Count; i++)
                {
                    if (e.HwInfoList[i].Value.RadioType == TetraRadioType.Radio)
                    {
                        BackgroundWorker resetWorker = new CultureSafeBackGroundWorker(); //Must Not Dispose, since it is assigned to the trash.
						resetWorker.DoWork += new DoWorkEventHandler(resetWorker_DoWork);
						resetWorker.RunWorkerAsync(e.HwInfoList[i].Key);
                        return;
                    }
                }
            }
        }

        // DO NOT USE THIS FUNCTION TO HANDLE OTHER THINGS THAT IS NOT AROUND NGCH.
        private void resetWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string hwKey = e.Argument as string;
            if (NewUtil.ShouldSuppressAutoSwitchToProgMode(hwKey))
                return;

            IRadio radio = null;

            // In test mode the connect waits up to CONNECTION_WAIT_TIME and the thread then sleeps
            // SWITCH_WAIT_TIME before switching; otherwise the connect uses a wait of 0.
            if (TetraCommConstants.IsCPSInTestMode())
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(hwKey, NewUtil.CONNECTION_WAIT_TIME);
				System.Threading.Thread.Sleep(NewUtil.SWITCH_WAIT_TIME);
            }
            else
            {
                radio = DeviceManagerSingleton.Instance.ConnectRadio(hwKey, 0);
            }

			// A failed connect returns without switching or disconnecting.
			if (null == radio)
				return;

            // Switch errors are only logged, never rethrown, and a connected radio is always
            // disconnected afterwards.
            try
            {
                radio.SwitchMode(DeviceMode.DataExchange, false, false);
            }
            catch (CCustomException ce)
            {
                string infoMsg = "Received CustomException for Radio: " + radio.DisplayName + " at location: " + radio.Profile.PhysicalLocation;
                CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ce, ce.ErrorID + infoMsg);
            }
            catch (Exception ex)
            {
                string infoMsg = "Received General Error for Radio: " + radio.DisplayName + " at location: " + radio.Profile.PhysicalLocation;
                CommLoggerManager.GetLogger(this, CommConstants.COMM_LOGGER_NAME).Error(ex, infoMsg);
            }
            finally
            {
                DeviceManagerSingleton.Instance.DisconnectRadio(radio);
            }
        }

		private readonly RPFunction _rpFunction;
		private static NGCHRadioIndicator _instance;
	}
}
