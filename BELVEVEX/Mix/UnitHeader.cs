using System.Runtime.InteropServices;

namespace BELVEVEX.Mix
{
    /// <summary>
    /// The 12-byte V5x unit header at the start of a block (id, type, status, location and size
    /// in granularity units, entry attribute, table number, attributes). The unit's data lies
    /// location units before the block header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct UnitHeader
    {
        private ushort objectId;
        private byte objectType;
        private byte status;
        private ushort location;
        private ushort size;
        private byte entryAttribute;
        private byte tableNumber;
        private ushort attributes;
    }
}
