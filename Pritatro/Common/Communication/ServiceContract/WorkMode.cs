namespace Pritatro.Common.Communication.ServiceContract
{
    /// <summary>
    /// How discovery exposes radios: plain (nonVSP) or through virtual serial ports.
    /// </summary>
    public enum WorkMode
    {
        nonVSP = 0,
        VSP,
    }
}
