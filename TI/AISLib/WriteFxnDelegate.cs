namespace TI.AISLib
{
    /// <summary>Writes size bytes of buffer from index within timeout ms (-1: no limit).</summary>
    public delegate AisStatus WriteFxnDelegate(byte[] buffer, int index, int size, int timeout);
}
