/*
 * Common surface of both image formats: block geometry, granularity, byte order, a raw image copy,
 * and a free-space check returning the first failing block or -1.
 */
using System;

using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;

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
