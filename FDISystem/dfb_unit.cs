using System.Runtime.InteropServices;

namespace FDISystem
{
    /// <summary>
    /// The 8-byte V2x unit header (uid, type with flag bits, status with table id, location and
    /// size in granularity units).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct dfb_unit
    {
        private ushort uid;
        private byte type;
        private byte status;
        private ushort uloc;
        private ushort size;
    }
}
