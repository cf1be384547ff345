namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Power supply of a radio.
    /// </summary>
    public enum PowerSupplyStatus
    {
        NORMAL = 0,
        Line,
        DC_NOT_CONNECTED,
        PowerManagement_STATUS_EXT_UNAVAILABLE,
    }
}
