/*
 * Radio info record that, on initialization, looks up the device info for its CPUID and takes the
 * ESN from it, replacing a blank value with a localized not-supported text. A CCustomException
 * whose ErrorID matches RO_WRONG_RADIO_STATUS is ignored both during OnInitialize and when
 * assigned to InitException. Such a radio therefore records no init error. Any other exception is
 * rethrown or stored normally.
 */
using System;
using Tetra.Comm.Interfaces;
using BELVEVEX.Base;
using Tetra.Functional.Constants;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.ResourceManager;
using BELVEVEX.TaskManager;

namespace Tetra.RadioOperation
{
    public class ESNDisplayRadioInfo : RadioInfoBase
    {
        private bool _isLab = TetraCPSRolesManagerSingleton.IsInRole("Lab");

        public ESNDisplayRadioInfo()
        { }

        protected override void OnInitialize()
        {
            try
            {
                // Base initialization runs first; if it throws the wrong-radio-status error, the
                // ESN lookup is skipped and ESN stays unset.
                base.OnInitialize();
                //ESN                
                CpsDeviceInfoEventArgs deviceinfo = DeviceManagerSingleton.Instance.GetDeviceInfo(this.CPUID);
                if (null != deviceinfo)
                {
                    this.ESN = deviceinfo.ESN;

                    if (string.IsNullOrWhiteSpace(this.ESN))
                    {
                        this.ESN = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ESN_NotSupported");
                    }
                }
            }
            catch (Exception x)
            {
                CCustomException cx = x as CCustomException;
                // Only the wrong-radio-status error is absorbed; any other exception, including a
                // non-CCustomException, is rethrown unchanged.
                if (null == cx || !cx.ErrorID.Equals(ROErrorCode.RO_WRONG_RADIO_STATUS.ToString()))
                    throw;
            }
        }

        public override Exception InitException
        {
            get
            {
                return base.InitException;
            }
            set
            {
                CCustomException cx = value as CCustomException;
                //Init ESN exception and rttm exception is excepted.
                //Don't need to handle it. It will waste the reading time.
                if (null == cx || !cx.ErrorID.Equals(ROErrorCode.RO_WRONG_RADIO_STATUS.ToString()))
                    base.InitException = value;
            }
        }

        /// <summary>
        /// Get ESN of Radio
        /// </summary>
        public string ESN { get; set; }
    }
}
