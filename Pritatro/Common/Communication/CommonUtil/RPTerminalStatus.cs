namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Status of the terminal behind a repeater/RP interface.
    /// </summary>
    public enum RPTerminalStatus
    {
        NOP = 0,
        VPSNREGISTER,
        StatusError,
    }
}
