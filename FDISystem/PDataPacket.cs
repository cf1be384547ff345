namespace FDISystem
{
    /// <summary>
    /// Prefix of every codeplug packet stored as an FDI unit: block id (u16), packet index (u8),
    /// packet count (u8), payload length (u16) and payload checksum (u16), in the image's byte order.
    /// </summary>
    internal static class PDataPacket
    {
        public const int SizeOfPrefix = 8;
    }
}
