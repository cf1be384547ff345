/*
 * Vibrate and ring modes numbered 0 to 3 in declared order.
 */
namespace Tetra.Packet.Constants
{
    public enum EnumVibrateMode
    {
        eVibeAndRing = 0,
        eVibeOnly = 1,
        eRingOnly = 2,
        eIndividuallySet = 3
    }
}
