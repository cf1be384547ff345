namespace TI.AISLib
{
    /// <summary>Result of an AIS step or of a host I/O call: IN_PROGRESS means it went through.</summary>
    public enum AisStatus
    {
        IN_PROGRESS = 0,
        COMPLETE = 1,
        ERROR = 2,
    }
}
