using System;
using System.Collections.Generic;
using BELVEVEX.Mix;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    sealed partial class FdiImage : IFDI
    {
        #region - Public methods -
        /// <summary>
        /// Opens a V5x image from its raw bytes (copied); throws FDIException when the bytes do not
        /// validate as an image of this version.
        /// </summary>
        public unsafe FdiImage(byte[] fdiStream, ByteOrder byteOrder)
        {
            if (fdiStream == null || fdiStream.Length == 0) throw new FDIException(FDIErrorCodes.Failure);
            this.m_byteOrder = byteOrder;
            this.m_dataLength = (uint)fdiStream.Length;
            this.m_pData = (byte*)Module1.AllocMemory(this.m_dataLength);
            if (this.m_pData == null) throw new FDIException(FDIErrorCodes.OutOfRam);
            fixed (byte* src = fdiStream) Module1.memcpy(this.m_pData, src, this.m_dataLength);
            this.m_bIsValidated = false;
            if (!this.Validate(this.m_pData, this.m_dataLength)) throw new FDIException(FDIErrorCodes.FDIFailure);
            this.m_numOfBlocks = this.m_maxBlocksNum;
        }

        ~FdiImage()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Returns the data of the valid unit with this object type and id (whole granularity
        /// units), or null if there is none.
        /// </summary>
        public unsafe byte[] FetchElementData(int type, int id)
        {
            for (int unit = FindFirst(type); unit >= 0; unit = FindNext(type, unit))
            {
                UnitHeader* pUnit = (UnitHeader*)(m_pData + unit);
                if ((int)Module1.ush_object_id(pUnit, FDIByteOrder) != id) continue;
                byte[] data = new byte[Module1.as_object_size(pUnit, FDIByteOrder) * m_unitGranularity];
                fixed (byte* p = data)
                    if (FetchSingleInstance(unit, data.Length, p) != FDIErrorCodes.None) return null;
                return data;
            }
            return null;
        }
        #endregion

        #region - Private methods -
        /// <summary>
        /// Finds the block size: the smallest power of two (4 KB to 1 MB) dividing the buffer for
        /// which every block but the spare ends in a signed block header.
        /// </summary>
        private unsafe bool CalculateSectorSize(byte* byBuffer, uint nBufferLength)
        {
            for (uint size = 0x1000; size <= 0x100000 && size <= nBufferLength; size <<= 1)
            {
                if (nBufferLength % size != 0) continue;
                uint blocks = nBufferLength / size, signed = 0;
                for (uint b = 0; b < blocks; b++)
                    if (Module1.blk_has_signature((BlockHeader*)(byBuffer + (b + 1) * size - Module1.block_header_size()), m_byteOrder))
                        signed++;
                if (signed > 0 && signed + 1 >= blocks)
                {
                    m_blockSize = size;
                    m_maxBlocksNum = (ushort)blocks;
                    return true;
                }
            }
            return false;
        }

        /// <summary>The lowest id not used by a valid unit of this type.</summary>
        private int FindFirstAvailableId(int type)
        {
            List<uint> used = FindAllUsedIds(type);
            int id = 0;
            while (used.Contains((uint)id)) id++;
            return id;
        }

        /// <summary>
        /// Writes one unit into the given block: header in the first free slot, data below the last
        /// unit's data. Returns FlashFull when the block has no room.
        /// </summary>
        private unsafe FDIErrorCodes InsertSingleInstanceOnCertainBlock(int blockIndex, int id, byte* data, int elemSize, int type)
        {
            int unitHeader, unitOffset, dataSpace, logicalBlock;
            int units = (int)((elemSize + m_unitGranularity - 1) / m_unitGranularity);
            AllocateSpaceOnCertainBlock(blockIndex, &unitHeader, &unitOffset, &dataSpace, units, &logicalBlock, type);
            if (dataSpace <= 0) return FDIErrorCodes.FlashFull;
            Module1.memcpy(m_pData + dataSpace, data, (uint)elemSize);
            Module1.ush_write((UnitHeader*)(m_pData + unitHeader), (uint)id, (uint)type, (uint)unitOffset, (uint)units, FDIByteOrder);
            return FDIErrorCodes.None;
        }
        #endregion
    }
}
