namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// Byte order of radio memory, firmware and packs. The names of the framework generations
    /// share the values; the numbers are those of a firmware signature's "o=" item. VC, the
    /// little-endian CPU family whose radios take no audio files, has a value of its own.
    /// </summary>
    public enum ByteOrder
    {
        NONE = 0,
        Undefine = NONE,
        Undefined = NONE,
        UNKNOWN = NONE,
        Invalid = NONE,

        LittleEndian = 2,
        LITTLE_ENDIAN = LittleEndian,
        LITTLE_ENDIAN_2 = LittleEndian,
        INTEL = LittleEndian,
        ByteOrderIntel = LittleEndian,
        LSB = LittleEndian,

        BigEndian = 3,
        BIG_ENDIAN = BigEndian,
        BIG_ENDIAN_3 = BigEndian,
        PRITATRO = BigEndian,
        ByteOrderPritatro = BigEndian,
        MSBFirst = BigEndian,

        /// <summary>Words big-endian, bytes within them little-endian.</summary>
        MIX_ENDIAN = 4,

        VC = 5,
    }
}
