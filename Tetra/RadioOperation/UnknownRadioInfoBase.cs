using System;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// A radio row of the authentication dialog: a radio whose codeplug cannot be read as it is
    /// (password locked, or its home MCC is encrypted). The user types the radio's password
    /// into UserPassword.
    /// </summary>
    public class UnknownRadioInfoBase : RadioInfoBase
    {
        private string _userPassword = string.Empty;

        /// <summary>The password the user entered for the radio.</summary>
        public string UserPassword
        {
            get { return _userPassword; }
            set
            {
                _userPassword = value ?? string.Empty;
                OnPropertyChanged("UserPassword");
            }
        }

        /// <summary>
        /// Reads the radio's information; throws RO_WRONG_RADIO_STATUS when the radio needs no
        /// authentication.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            CpsDeviceInfoEventArgs info = DeviceManagerSingleton.Instance.GetDeviceInfo(CPUID);
            if (info == null || !(info.PwdAuthState == RadioPwdAuthState.Locked || MCCConverter.IsHomeMccEncrypted(info.HomeMCC)))
            {
                throw new CCustomException(ROErrorCode.RO_WRONG_RADIO_STATUS.ToString(), "The radio " + CPUID + " needs no authentication.");
            }
        }
    }
}
