/*
 * Menu command that moves connected devices back to Application mode. It first collects the CPU
 * IDs of connected devices that are neither in Application nor Interrogation mode, including
 * unknown-mode devices only if they are programmable. It then starts one background worker per
 * device. Each worker connects, requests Application mode unless the radio is LTM, and always
 * disconnects. Run returns once the workers are started, without waiting for any switch to finish.
 */
using System.Collections.Generic;

using BELVEVEX.Base;
using Tetra.Comm.Interfaces;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// command that switch all connect programmble but not in appmode device to app mode
    /// </summary>
    public class SwitchToAppModeCmd:AbstractMenuCommand
    {
        #region Methods

        public override void Run()
        {
            List<CpsDeviceInfoEventArgs> cpsDeviceList = DeviceManagerSingleton.Instance.GetDeviceInfoList();
            // Candidates are collected first, so the device list is scanned completely before any
            // switching starts.
            var radios = new List<string>();
            foreach (CpsDeviceInfoEventArgs cpsDevice in cpsDeviceList)
            {
                if (cpsDevice.State == CpsRadioState.CONNECTED
                    && cpsDevice.DeviceMode != Pritatro.Common.Communication.CommonUtil.DeviceMode.Application
                    && cpsDevice.DeviceMode != Pritatro.Common.Communication.CommonUtil.DeviceMode.Interrogation)
                {
                    // Devices in a known non-application mode always qualify; devices in Unknown
                    // mode qualify only when ProgrammableDevice is true.
                    if (cpsDevice.DeviceMode != Pritatro.Common.Communication.CommonUtil.DeviceMode.Unknown
                        || cpsDevice.ProgrammableDevice == true)
                    {
                        //not in application mode
                        radios.Add(cpsDevice.CpuID);
                    }
                }
            }

            foreach (string cpuId in radios)
            {
                SwithRadio(cpuId);
            }
        }

        /// <summary>
        /// Each call starts its own worker, so several radios switch concurrently rather than one
        /// after another.
        /// </summary>
        private static void SwithRadio(string cpuId)
        {
            using (CultureSafeBackGroundWorker bw = new
                CultureSafeBackGroundWorker())
            {
                bw.DoWork += new System.ComponentModel.DoWorkEventHandler(delegate(
                                                                                      object sender,
                                                                                      System.ComponentModel.DoWorkEventArgs
                                                                                        e)
                {
                    // If the connection fails and null comes back, that device is skipped without
                    // any report.
                    IRadio radio = DeviceManagerSingleton.Instance.ConnectRadio(cpuId, 10);
                    if (radio != null)
                    {
                        try
                        {
                            if (radio.Profile.RadioType != TetraRadioType.LTM)
                            {//Requirement: does not switch back to app mode for tablet devices.
                                radio.SwitchModeNoWait(DeviceMode.Application);
                            }
                        }
                        finally
                        {
                            // Disconnects even when the mode switch throws, so a failed switch
                            // does not leave the radio connected.
                            DeviceManagerSingleton.Instance.DisconnectRadio(radio);
                        }
                    }
                });
                bw.RunWorkerAsync();
            }
        }
        #endregion
    }
}
