namespace TI.AISLib
{
    /// <summary>Security of the device's boot: the signatures a secure stream holds are sent as data of their commands.</summary>
    public enum AisSecureType
    {
        NONE = 0,
        GENERIC = 1,
        CUSTOM = 2,
    }
}
