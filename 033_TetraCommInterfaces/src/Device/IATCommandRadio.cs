using System;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.SequenceManager;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// AT commands to a radio in normal mode.
    /// </summary>
    public interface IATCommandRadio
    {
        event EventHandler<AtCmdEventArgs> AtCmdNotification;
        CommRC ATResetRadioToProgMode(bool rpProg);
        CommRC ATExecuteCustomMessage(string msg, out string reply);
        CommRC ATReadEmergencyStatus(out bool bInEmergency);
        CommRC ATGetDeviceMode(out DeviceMode devMode);
        CommRC ATSetRPState(RPDeivceState rpState);
        CommRC ATGetBatteryStatus(out int bcs, out int bcl);
        CommRC ATGetRadioInfo(out RadioManuInfo radioInfo);
        CommRC ATGetDMS(string accessCode, out string dmsData);
        CommRC ATEraseDMS(string accessCode);
        CommRC ATChangeDMSAccessCode(string accessCode, string defaultAccessCode);
        CommRC ATRetrieveMobilityLog(out byte[] logData);
        CommRC ATRetrieveSDSMsg(out byte[] msgData);
        CommRC ATRetrieveCalloutMsg(out byte[] msgData);
    }
}
