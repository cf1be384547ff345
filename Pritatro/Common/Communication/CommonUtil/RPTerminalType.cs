namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Kind of terminal behind a repeater/RP interface.
    /// </summary>
    public enum RPTerminalType
    {
        IP = 0,
        VEHICULAR,
        NOP,
    }
}
