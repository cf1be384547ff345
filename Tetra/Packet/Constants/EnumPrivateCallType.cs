/*
 * Private call kinds, where simplex is 0 and duplex is 1.
 */
namespace Tetra.Packet.Constants
{
   public enum EnumPrivateCallType
    {
        eSimplex = 0,
        eDuplex = 1
    }
}
