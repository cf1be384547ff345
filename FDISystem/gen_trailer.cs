using System.Runtime.InteropServices;

namespace FDISystem
{
    /// <summary>
    /// The 16-byte trailer at the end of each V2x flash block (sequence tag, extended tag, magic
    /// number, logical block, data flags, reserved).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct gen_trailer
    {
        private uint seq_tag;
        private uint extec_tag;
        private ushort magic;
        private ushort logical_block;
        private ushort data;
        private ushort reserved;
    }
}
