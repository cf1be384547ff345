namespace TI.AISLib
{
    /// <summary>Receives the progress lines of a boot.</summary>
    public delegate void LogFxnDelegate(string message);
}
