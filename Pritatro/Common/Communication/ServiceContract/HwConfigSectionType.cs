namespace Pritatro.Common.Communication.ServiceContract
{
    /// <summary>
    /// Part named by a hardware-configuration section.
    /// </summary>
    public enum HwConfigSectionType
    {
        Flash = 1,
        Lcd = 2,
        Keypad = 3,
        Audio = 4,
    }
}
