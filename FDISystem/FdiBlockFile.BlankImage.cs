/*
 * Creates an empty image: allocates nBlock × blockSize bytes of unmanaged memory, fills them with
 * 0xFF, calls InitializeBlocksInfo, and only then sets m_bIsValidated.
 */
using System;
using System.Diagnostics;

using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    sealed partial class FdiBlockFile : IFDI
    {
        #region - Public methods -
        public unsafe FdiBlockFile(UInt32 nBlock, UInt32 blockSize, UInt32 granularity, ByteOrder byteOrder)
        {
            // - Initialize properties -
            this.m_unitGranularity = granularity;
            // Only the ushort maximum block count is truncated; m_numOfBlocks keeps the full
            // nBlock.
            this.m_maxBlocksNum = (ushort)nBlock;
            this.m_blockSize = blockSize;
            this.m_numOfBlocks = nBlock;
            this.m_bIsValidated = false;

            this.m_byteOrder = byteOrder;
            this.m_dataLength = nBlock * blockSize;

            bool bAlloc = ((byte*)(this.m_pData = (byte*)Module1.AllocMemory(this.m_dataLength)) != null);
            Debug.Assert(bAlloc);

            if (this.m_pData == null) throw new FDIException(FDIErrorCodes.OutOfRam);
            // Before InitializeBlocksInfo runs, all-0xFF bytes make every unit header test as
            // empty through eol and ush_is_empty.
            Module1.memset(this.m_pData, 255, this.m_dataLength);

            this.InitializeBlocksInfo();

            this.m_bIsValidated = true;
            return;
        }
        #endregion
    }
}
