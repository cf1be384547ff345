/*
 * Four requests to the terminal behind a repeater interface, each returning a CommRC status; three
 * pass their results through out parameters, such as the terminal's mode, status and identifiers.
 */
using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Requests to the terminal behind a repeater/RP interface.
    /// </summary>
    public interface IRPRadio
    {
        CommRC GetRPVersionInfo(out RPVersionInfo versionInfo);
        CommRC SendVerReqReply();
        CommRC GetRPIndication(out DeviceMode devMode, out string terminalID, out RPTerminalStatus terminalStatus, out bool isMRC);
        CommRC RPGetTerminalID(out string cpuID, out string pairedCpuID, out string chSN, out string chDieID, out RPTerminalType terminalType);
    }
}
