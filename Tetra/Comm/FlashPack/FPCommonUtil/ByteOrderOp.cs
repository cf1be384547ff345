/*
 * Swaps the byte order of 32-bit and 16-bit values in place. The host-order bytes from
 * BitConverter are put back together with the first byte as the most significant, so on a
 * little-endian host 0x11223344 becomes 0x44332211.
 */
using System;
using System.Text;
using BELVEVEX.Utility;

namespace Tetra.Comm.FlashPack.FPCommonUtil
{
    public class ByteOrderOp
    {
        public static void ReverseBytesRaw(ref uint value)
        {
            byte[] byteValue = null;
            
            byteValue = BitConverter.GetBytes(value);
            uint index = 0;
            value = (uint)byteValue[index] << 24 | (uint)byteValue[index + 1] << 16 | (uint)byteValue[index + 2] << 8 | (uint)byteValue[index + 3];
        }
        public static void ReverseBytesRaw(ref ushort value)
        {
            byte[] byteValue = BitConverter.GetBytes(value);
            uint index = 0;
            value = (ushort)(byteValue[index] << 8 | byteValue[index + 1]);
        }
    }
}
