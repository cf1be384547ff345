namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>State of the creation of a radio on a serial (RS232) port, keyed by port name and start time.</summary>
    public enum RS232DeviceCreateStatus
    {
        None = 0,
        Creating,
        Cancelling_Creating,
        Create_Done,
    }
}
