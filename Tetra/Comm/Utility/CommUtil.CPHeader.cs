using System;
using System.Globalization;

namespace Tetra.Comm.Utility
{
    /// <summary>
    /// The codeplug header that Gemstone-platform radios keep in front of their codeplug image.
    /// </summary>
    public static partial class CommUtil
    {
        /// <summary>Length in bytes of a Gemstone codeplug header.</summary>
        public const int GEMSTONE_CP_HEADER_SIZE = 12;

        /// <summary>
        /// The header of a Gemstone codeplug of <paramref name="cpLength"/> bytes, little-endian like
        /// the radio: header length (u16), model type (u16), codeplug version (u16, its hex digits:
        /// "7500" is 0x7500), reserved 0xFFFF (u16), codeplug length (u32). Throws on a version that
        /// is not 1 to 4 hex digits.
        /// </summary>
        public static byte[] InitGemstoneCPHead(uint cpLength, ushort modelType, string cpVersion)
        {
            ushort version;
            if (!ushort.TryParse(cpVersion, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out version))
            {
                throw new ArgumentException("Invalid codeplug version: " + cpVersion, "cpVersion");
            }
            byte[] header = new byte[GEMSTONE_CP_HEADER_SIZE];
            BitConverter.GetBytes((ushort)GEMSTONE_CP_HEADER_SIZE).CopyTo(header, 0);
            BitConverter.GetBytes(modelType).CopyTo(header, 2);
            BitConverter.GetBytes(version).CopyTo(header, 4);
            BitConverter.GetBytes((ushort)0xFFFF).CopyTo(header, 6);
            BitConverter.GetBytes(cpLength).CopyTo(header, 8);
            return header;
        }
    }
}
