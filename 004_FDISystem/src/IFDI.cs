using System;

using BELVEVEX.Utility;

namespace FDISystem
{
    public interface IFDI : IDisposable
    {
        byte[] FDIRawStream { get; }
        int UnitGranularity { get; }
        FDIVersion Version { get; }
        uint MaxBlocks { get; }
        uint Blocks { get; }
        uint BlockSize { get; }
        ByteOrder FDIByteOrder { get; }
        /// <summary>
        /// Free-space check on the image.
        /// </summary>
        int ValidateFreeSpace();
    }
}
