namespace TI.AISLib
{
    /// <summary>Reopens the link at the baud rate, dropping what was buffered.</summary>
    public delegate AisStatus ResetFxnDelegate(int baudRate);
}
