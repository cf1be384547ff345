namespace TI.AISLib
{
    /// <summary>Reads size bytes into buffer at index within timeout ms (-1: no limit).</summary>
    public delegate AisStatus ReadFxnDelegate(byte[] buffer, int index, int size, int timeout);
}
