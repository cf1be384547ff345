using System.Runtime.InteropServices;

namespace BELVEVEX.Mix
{
    /// <summary>
    /// The 16-byte header at the end of each V5x flash block (sequence tag, extended tag,
    /// signature, logical block number, state, checksum). Fields are read through Module1 in the
    /// image's byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct BlockHeader
    {
        private uint seqTag;
        private uint extecTag;
        private ushort signature;
        private ushort logicalNumber;
        private ushort state;
        private ushort checksum;
    }
}
