using System;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;

namespace Tetra.Comm.Utility
{
    /// <summary>
    /// Waits for the answers of the RP (radio programming) interface of a radio: the ready
    /// indication, the terminal identity and the version info. Each wait asks the radio and
    /// reports whether a successful answer came.
    /// </summary>
    public class RPFunction
    {
        private static bool IsSuccess(CommRC rc)
        {
            return rc == CommRC.SUCCESS || rc == CommRC.NO_ERROR;
        }

        /// <summary>
        /// Waits for the RP indication. rpIndication is "terminal id:status"; modeSwitchSelfReset
        /// is true when the radio reports that it is already in programming mode.
        /// </summary>
        public bool WaitForRPIndication(IRadio radio, out string rpIndication, out CommRC rc, out RPTerminalStatus status, out bool modeSwitchSelfReset)
        {
            DeviceMode mode;
            string terminalId;
            bool isMrc;
            rc = radio.GetRPIndication(out mode, out terminalId, out status, out isMrc);
            rpIndication = IsSuccess(rc) ? terminalId + ":" + status : string.Empty;
            modeSwitchSelfReset = IsSuccess(rc) && mode == DeviceMode.ProgMode;
            return IsSuccess(rc);
        }

        /// <summary>Waits for the RP indication; fills the terminal id, status and MRC flag.</summary>
        public bool WaitForRPIndication(IRadio radio, ref string terminalID, ref CommRC result, ref RPTerminalStatus rpStatus, ref bool lastRPFlag, ref bool isMrc)
        {
            DeviceMode mode;
            string id;
            RPTerminalStatus status;
            bool mrc;
            result = radio.GetRPIndication(out mode, out id, out status, out mrc);
            if (!IsSuccess(result))
            {
                return false;
            }
            terminalID = id;
            rpStatus = status;
            isMrc = mrc;
            lastRPFlag = true;
            return true;
        }

        /// <summary>
        /// Waits for the terminal identity: the CPU id (build minor id), the paired CPU id (build
        /// identifier), the control-head serial number, its die id and the terminal type.
        /// </summary>
        public bool WaitForTerminalID(IRadio radio, out string buildMinorID, out string buildIdentifier, out CommRC rc, out string mcontainer, out string rpNumber, out RPTerminalType type)
        {
            rc = radio.RPGetTerminalID(out buildMinorID, out buildIdentifier, out mcontainer, out rpNumber, out type);
            return IsSuccess(rc) && !string.IsNullOrEmpty(buildMinorID);
        }

        /// <summary>Waits for the version info of the mobile transceiver.</summary>
        public bool WaitForRPVersionInfo(IRadio radio, ref RPVersionInfo rpInfo, ref CommRC result)
        {
            RPVersionInfo info;
            result = radio.GetRPVersionInfo(out info);
            if (!IsSuccess(result) || info == null)
            {
                return false;
            }
            rpInfo = info;
            return true;
        }
    }
}
