/*
 * Reads the radio's codeplug, sets or clears the password on the codeplug, the radio or both,
 * writes the codeplug back, then either turns the radio off or resets its device info. Init must
 * fill the new password, old password, scope flag, power-off flag and mixed protection mode before
 * OnDoWork runs. The configured protection mode and the radio's password auth state choose the
 * path. Radio-side changes go through SetRadioPasswd with SHA-256 hashes, and codeplug-side
 * changes go through CpaClass on the read document. Progress is reported in two weighted sections,
 * read then write, and is relayed through ProgressChangedEventHandler.
 */
using System;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using System.Runtime.Serialization;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;
using Tetra.RadioOperation.AtomOperation;
using System.ComponentModel;
using BELVEVEX.DL.Interface;
using BELVEVEX.Base;
using Tetra.UserOptions;
using Tetra.FeatureRepository;

namespace Tetra.RadioOperation
{
    [Serializable]
    public class SetRadioPasswordTsk : AbstractRadioOpTask
    {
        private string userPassword;
        private string oldPassword;
        /// <summary>
        /// Scope flag tested by IsRadioProtected and IsCodeplugProtected; a value other than 1, 2
        /// or 3 (such as the default 0) matches neither.
        /// </summary>
        private int pFlag;
        private bool _powerOff;
        private MixedProtectionMode _mixedProtectionMode;

        private const int scopeCodeplug = 1;

        private const int scopeRadio = 2;

        /// <summary>
        /// Value 3 makes both IsRadioProtected and IsCodeplugProtected return true.
        /// </summary>
        private const int scopeCodeplugAndRadio = 3;

        public SetRadioPasswordTsk()
        {
        }

        protected SetRadioPasswordTsk(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override void OnDoWork(DoWorkEventArgs e)
        {
            // Section one covers the codeplug read; MoveToNextSection switches to the write
            // section before WriteCPAtomOp runs.
            var progressProcessor = new ProgressProcessor(CostTime4Operation);
            progressProcessor.ProgressChanged += ProgressChangedEventHandler;
            var readCpPsAtomOp = new ReadCPAtomOp(new object[]
                                                      {
                                                          _radio
                                                      });
            readCpPsAtomOp.Run(progressProcessor.ReportSectionProgress);
            // The "as" cast yields null if the first output is not an IDLDocument.
            var doc = readCpPsAtomOp.OutPutPars[0] as IDLDocument;

            var pcMode = SecurityOptions.RetrieveProtectionMode();
            // This branch updates only the codeplug document. It runs when the auth state is
            // Unknown, the mode is Codeplug, or the mode is Mix with CodeplugOnly.
            if (((IProgrammRadio)_radio).PwdAuthState == RadioPwdAuthState.Unknown || pcMode == ProtectionMode.Codeplug
                || (pcMode == ProtectionMode.Mix &&
                    _mixedProtectionMode == MixedProtectionMode.CodeplugOnly))
            {
                //pwdauthstate is unknown, no matter shunting or protected, call CPAPro with old password,
                //if old password not correct, pop up exception warning on UI;
                //if correct, set new password.
                if (!TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                {
                    // The Lab role skips verification of the old password against the codeplug.
                    CpaClass.Vro(doc, new string[] { oldPassword });
                }
                // For a locked radio, the radio password is cleared directly with the old password
                // hash, and the device info is then reset.
                if (((IProgrammRadio)_radio).PwdAuthState == RadioPwdAuthState.Locked)
                {
                    //when locked radio, because of the previous command will lose connection,so compensate the command 
                    DisableRadioPwd();
                    DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, false);
                }
                CpaClass.SrpByMode(doc, userPassword, pFlag, _mixedProtectionMode);

            }
            else
            {
                // Old-password verification is needed only if bit 0 of GFG is set or a legacy
                // password exists.
                if (((CpaClass.GFG(doc) & 1) != 0) || CpaClass.IsHaveLegacyPassword(doc))
                {
                    if (!TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                    {
                        CpaClass.Vro(doc, new string[] { oldPassword });//for upgrade case verify old password
                    }
                }

                bool needWriteWoValue = false;

                // IsNullOrEmpty already rejects null, so an empty or null password gives a null
                // hash, which later means "no password".
                byte[] userPwdHash = (null != userPassword && !string.IsNullOrEmpty(userPassword)) ? CryptAndZipUtilty.GetSHA256(userPassword) : null;
                byte[] oldPwdHash = (null != oldPassword && !string.IsNullOrEmpty(oldPassword)) ? CryptAndZipUtilty.GetSHA256(oldPassword) : null;
                // A locked radio cannot be changed without the old password, so this fails before
                // anything is written.
                if (null == oldPwdHash && ((IProgrammRadio)_radio).PwdAuthState == RadioPwdAuthState.Locked)
                {
                    throw new CCustomException(TetraErrorCode.RF_SECURITY_VERIFY_OLDPWD_FAIL.ToString(), "Verify Old Password Fail");
                }

                // Example: pFlag 1, state Locked, new password "abc". IsRadioProtected is false
                // and the password is non-empty, so the else-if clears the radio password with
                // (null, oldHash), and the codeplug then receives "abc".
                if (IsRadioProtected() || string.IsNullOrEmpty(userPassword))
                {
                    needWriteWoValue = true;
                    //remove password from radio
                    if (((IProgrammRadio)_radio).PwdAuthState == RadioPwdAuthState.Shared)
                    {
                        //shared radio, no need remove radio password because radio not has this
                        oldPwdHash = null;
                    }

                }
                else if (((IProgrammRadio)_radio).PwdAuthState == RadioPwdAuthState.Locked)
                {
                    needWriteWoValue = true;
                    userPwdHash = null;
                }

                if (needWriteWoValue)
                {
                    try
                    {
                        ((IProgrammRadio)_radio).SetRadioPasswd(userPwdHash, oldPwdHash);
                    }
                    catch (CCustomException ce)
                    {
                        // A radio verify failure is rethrown as the task's old-password error;
                        // other errors keep their original stack through "throw;".
                        if (ce.ErrorID == CommRC.PWD_VERIFY_FAIL.ToString())
                        {
                            throw new CCustomException(TetraErrorCode.RF_SECURITY_VERIFY_OLDPWD_FAIL.ToString(), "Verify Old Password Fail");
                        }
                        throw;
                    }
                }
                
                // scopeCodeplug is passed here instead of pFlag. An empty password also goes
                // through SrpByMode, while a radio-only scope clears the codeplug password with an
                // empty string and 0.
                if (IsCodeplugProtected() || string.IsNullOrEmpty(userPassword))
                {
                    CpaClass.SrpByMode(doc, userPassword, scopeCodeplug,_mixedProtectionMode);

                }
                else
                {
                    //remove old Cp password
                    CpaClass.Srp(doc, "", 0);
                }
            }

            progressProcessor.MoveToNextSection();
            // The document holds the password changes made above, so it must be written after
            // every branch.
            new WriteCPAtomOp(new object[]{_radio, doc,true}).Run(progressProcessor.ReportSectionProgress);
            if (_powerOff)
            {
                RadioUtilFactory.Instance.TurnOffRadio(_radio);
            }
            else
            {
                //Should always reset radio info to wait codeplug write back, since we send RP to clear password first.
                DeviceManagerSingleton.Instance.ResetDeviceInfo(_radio, true);
            }
        }

        /// <summary>
        /// Clears the radio password by sending a null new hash with the old password's hash; an
        /// empty old password fails at once.
        /// </summary>
        private void DisableRadioPwd()
        {
            if(string.IsNullOrEmpty(oldPassword))
            {
                throw new CCustomException(TetraErrorCode.RF_SECURITY_VERIFY_OLDPWD_FAIL.ToString(), "Verify Old Password Fail");
            }

            try
            {
                //shuting operation
                ((IProgrammRadio)_radio).SetRadioPasswd(null, CryptAndZipUtilty.GetSHA256(oldPassword));
            }
            catch (CCustomException ce)
            {
                if (ce.ErrorID == CommRC.PWD_VERIFY_FAIL.ToString())
                {
                    throw new CCustomException(TetraErrorCode.RF_SECURITY_VERIFY_OLDPWD_FAIL.ToString(), "Verify Old Password Fail");
                }
                throw;
            }
        }

        private bool IsRadioProtected()
        {
            return pFlag == scopeRadio || pFlag == scopeCodeplugAndRadio;
        }

        private bool IsCodeplugProtected()
        {
            return pFlag == scopeCodeplug || pFlag == scopeCodeplugAndRadio;
        }

        public override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            base.OnRunWorkerCompleted(e);
        }

        public override void Init(params object[] args)
        {
            // With fewer than five arguments, every field keeps its default: null passwords, pFlag
            // 0 and no power-off. Wrong argument types fail at the casts.
            if(args.Length >= 5)
            {
                userPassword = args[0] as string;
                oldPassword = args[1] as string;
                pFlag = (int)args[2];
                _powerOff = (bool)args[3];
                _mixedProtectionMode = (MixedProtectionMode)args[4];
            }
        }

        private void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e)
        {
            ReportProgress(e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// Adds nothing beyond the base data, so these password and scope fields are not written to
        /// the serialized form.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override void TaskSuccessCompleteHandle()
        {
            // HasCodeplugWriteSection is fixed to true here, so in effect only the Admin role
            // decides whether pending feature status is reset for the radio's TEI.
            if (HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole("Admin"))
            {
                TetraLicenseUtil.ResetPendingFeatureStatus(((IProgrammRadio)_radio).TEI);
            }
        }

        public override bool HasCodeplugWriteSection
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Relative weights of the read section (10) and the write section (25) for
        /// ProgressProcessor.
        /// </summary>
        private static readonly double[] CostTime4Operation = new double[] { 10, 25 };
    }
}
