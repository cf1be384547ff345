/*
 * Address kinds: zero is marked not for use, and 2 is unassigned.
 */
namespace Tetra.Packet.Constants
{
   public enum EnumAddressType
    {
         None_DontUse = 0,
        eISSI = 1, 
        eMS_ISDN = 3
    }
}
