namespace Tetra.Comm
{
    /// <summary>
    /// Operations a session is opened for. It lives in Tetra.Comm so that code in Tetra.Comm.*
    /// finds it before the namespace Tetra.RadioOperation.
    /// </summary>
    [System.Flags]
    public enum RadioOperation
    {
        None = 0,
        Read = 0x01,
        Write = 0x02,
        Flash = 0x04,
        All = Read | Write | Flash,
        ALL = All,
    }
}
