using BELVEVEX.CPService.Interface;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Comm.Utility
{
    /// <summary>
    /// Where and how a codeplug is exported as an S-record file: its flash address and area size, whether it
    /// is packed for the flash (FDI blocks of blockSize, blockNumber of them, in fdiVersion's layout), its
    /// byte order, and the model and codeplug version it is for.
    /// </summary>
    public class Cp_INFO
    {
        public uint address;
        public uint size;
        public bool isFlash;
        public bool isIntelByteOrder;
        public uint blockSize;
        public uint blockNumber;
        public FDIVersion fdiVersion;
        public ByteOrder byteOrder;
        /// <summary>True for radios whose codeplug image starts with a codeplug header (Gemstone platform).</summary>
        public bool hasCPHeader;
        public int extModeNumber;
        public string cpVersion;
        public string modelType;
        public string UniqueModeNumber;

        /// <summary>A copy of the values.</summary>
        public Cp_INFO Clone()
        {
            return (Cp_INFO)MemberwiseClone();
        }
    }
}
