namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Whether a device can be taken for an operation. The names of the free state (IDLE, Normal,
    /// Online, CONNECTED, IdentifiedDataService) are one value, and so are those of the taken
    /// state (Busy, PROG_MODE): DeviceAdapter moves a device Available -> Busy on connect and back
    /// on disconnect, and callers test the other names. A radio re-attached during a mode switch
    /// is held as Unknow (PendingConnection) until it is announced again.
    /// </summary>
    public enum CpsRadioState
    {
        Available = 0,
        IDLE = Available,
        Normal = Available,
        Online = Available,
        CONNECTED = Available,
        IdentifiedDataService = Available,
        Busy = 1,
        PROG_MODE = Busy,
        Unknow = 2,
        PendingConnection = Unknow,
    }
}
