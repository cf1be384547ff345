using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    sealed partial class FdiBlockFile : IFDI
    {
        #region - Public methods -
        /// <summary>
        /// Opens a V2x image from its raw bytes (copied); throws FDIException when the bytes do not
        /// validate as an image of this version.
        /// </summary>
        public unsafe FdiBlockFile(byte[] fdiStream, ByteOrder byteOrder)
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

        ~FdiBlockFile()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Returns the data of the in-use unit with this type and uid (whole granularity units), or
        /// null if there is none.
        /// </summary>
        public unsafe byte[] FetchElementData(int type, int id)
        {
            for (int unit = FindFirst(type); unit >= 0; unit = FindNext(type, unit))
            {
                dfb_unit* header = (dfb_unit*)(m_pData + unit);
                if ((int)Module1.uid(header, FDIByteOrder) != id) continue;
                byte[] data = new byte[Module1.size(header, FDIByteOrder) * m_unitGranularity];
                fixed (byte* p = data)
                    if (FetchSingleInstance(unit, data.Length, p) != FDIErrorCodes.None) return null;
                return data;
            }
            return null;
        }

        /// <summary>
        /// Writes one single-instance unit (type 0 is the only kind supported) into the given block;
        /// an id of -1 takes the first free one. Returns FlashFull when the block has no room.
        /// </summary>
        public unsafe FDIErrorCodes InsertElementOnCertainBlock(int blockIndex, byte* data, int elemSize, int type, int id)
        {
            if (m_pData == null || elemSize == 0 || data == null) return FDIErrorCodes.Failure;
            if (type != 0) throw new NotSupportedException("Only single-instance units can be written.");
            if (blockIndex < 0 || blockIndex >= m_numOfBlocks) throw new ArgumentOutOfRangeException("blockIndex");
            if (id == -1)
            {
                List<uint> used = FindAllUsedIds(type);
                for (id = 0; used.Contains((uint)id); id++) { }
            }
            byte* block = m_pData + blockIndex * m_blockSize;
            gen_trailer* trailer = (gen_trailer*)(block + m_blockSize - Module1.sizeof_gen_trailer());
            if (!Module1.is_logical_block(trailer, FDIByteOrder) || !Module1.is_data_block(trailer, FDIByteOrder))
                return FDIErrorCodes.Failure;
            dfb_unit* header = (dfb_unit*)block;
            uint lastLoc = 0;
            while (!Module1.eol(header, FDIByteOrder)) { lastLoc = Module1.uloc(header, FDIByteOrder); header++; }
            uint units = (uint)((elemSize + m_unitGranularity - 1) / m_unitGranularity);
            byte* dataStart = (byte*)trailer - (lastLoc + units) * m_unitGranularity;
            if (dataStart < (byte*)(header + 2)) return FDIErrorCodes.FlashFull;
            Module1.memcpy(dataStart, data, (uint)elemSize);
            Module1.unit_write(header, (uint)id, (uint)type, lastLoc + units, units, FDIByteOrder);
            return FDIErrorCodes.None;
        }
        #endregion

        #region - Private methods -
        /// <summary>
        /// Finds the block size: the smallest power of two (4 KB to 1 MB) dividing the buffer for
        /// which every block but the spare ends in a formatted trailer.
        /// </summary>
        private unsafe bool CalculateSectorSize(byte* byBuffer, uint nBufferLength)
        {
            for (uint size = 0x1000; size <= 0x100000 && size <= nBufferLength; size <<= 1)
            {
                if (nBufferLength % size != 0) continue;
                uint blocks = nBufferLength / size, signed = 0;
                for (uint b = 0; b < blocks; b++)
                    if (Module1.magic_is_valid((gen_trailer*)(byBuffer + (b + 1) * size - Module1.sizeof_gen_trailer()), m_byteOrder))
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
        #endregion
    }
}
