/*
 * Four CJK sorting choices, numbered 0 to 3 in declared order.
 */
namespace Tetra.Packet.Constants
{
    public enum CJKSortingMethod
    {
        PinYingSimplifiedMethod = 0,
        BopomofoTraditionalMethod,
        UnicodeMethod,
        JapaneseMethod,
    }

}
