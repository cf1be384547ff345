using Pritatro.Common.Communication.CommonUtil;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// AT commands to a radio in normal mode.
    /// </summary>
    public interface IATCommandRadio
    {
        CommRC ATResetRadioToProgMode(bool rpProg);
        CommRC ATExecuteCustomMessage(string msg, out string reply);
        CommRC ATGetDeviceMode(out DeviceMode devMode);
    }
}
