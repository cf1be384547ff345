/*
 * The value kinds a stored field maps to. BitLenOfCpFieldType gives each kind's width, with 8 bits
 * for None.
 */
namespace BELVEVEX.Tetra.CP.Utility
{
    /// <summary>The value types of codeplug fields.</summary>
    public enum TetraCpFieldType
    {
        None,
        Boolean,
        Char,
        IDNum,
        S8,
        S16,
        S32,
        U8,
        UInt8,
        UInt16,
        UInt32,
        UTInt8,
        UTInt16,
        UUTInt8
    }
}
