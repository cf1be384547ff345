/*
 * Call target kinds numbered 0 to 2: group, private and phone.
 */
namespace Tetra.Packet.Constants
{
    public enum EnumTaregtType
    {
        eGroupTarget = 0,
        ePrivateTarget = 1,
        ePhoneTarget = 2
    } 
}
