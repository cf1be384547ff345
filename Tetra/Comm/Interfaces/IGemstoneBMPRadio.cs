using System.Collections.Generic;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A single-image (Gemstone BMP) radio whose flash packs sit in fixed slots.
    /// </summary>
    public interface IGemstoneBMPRadio
    {
        /// <summary>Header bytes of every occupied slot, by slot address.</summary>
        Dictionary<uint, byte[]> GetFlashpackSlotsInfo();

        /// <summary>Reads exactly size bytes at the decimal address.</summary>
        MemoryImage ReadImageWithExactAddrSize(string address, uint size);
    }
}
