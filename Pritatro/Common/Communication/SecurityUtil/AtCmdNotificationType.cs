namespace Pritatro.Common.Communication.SecurityUtil
{
    /// <summary>
    /// Unsolicited AT notification of a radio in normal mode.
    /// </summary>
    public enum AtCmdNotificationType
    {
        Unknown = 0,
        BatteryStatus,
        EmergencyStatus,
        DeviceMode,
        CustomMessage,
    }
}
