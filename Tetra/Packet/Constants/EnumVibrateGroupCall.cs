/*
 * Group call vibrate setting: on is 1, off is 2, and zero is unusable.
 */
namespace Tetra.Packet.Constants
{
   public enum EnumVibrateGroupCall
    {
        None_DontUse = 0,
        eVibeOff = 2,
        eVibeOn = 1
    }
}
