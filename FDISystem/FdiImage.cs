/*
 * Reads a V5x flash image kept in a native buffer. Each block ends in a block header with a
 * signature, a state and a logical number. Fixed-size slot headers run upward from the block
 * start, and each unit's data lies below the block header at ush_location × granularity bytes.
 * Validate derives the block count and the granularity from a raw buffer. The finders, the
 * allocator and the fetch then walk m_pData with those values, and CalculateLocation turns slot
 * offsets into data offsets. Dispose frees the buffer with Module1.FreeMemory.
 */
using System;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Mix;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FDISystem
{
    internal sealed partial class FdiImage : IFDI
    {
        // Data members
        private ushort m_maxBlocksNum;			// number of blocks in the FDI file
        private uint m_blockSize;				// size of each block in bytes
        private uint m_numOfBlocks;				// number of blocks containing data
        /// <summary>
        /// Native image buffer. FreeDataOnDispose and FreeDataOnFinalize release it with
        /// Module1.FreeMemory and null it, so a second release finds null and does nothing.
        /// </summary>
        unsafe private byte* m_pData;
        /// <summary>
        /// Length of data in file
        /// </summary>
        private uint m_dataLength;
        /// <summary>
        /// Cached Validate outcome. Once it is true, later calls return it without rescanning.
        /// </summary>
        private bool m_bIsValidated;
        /// <summary>
        /// Set by CalculateGranularity to 32 or 128. It turns ush_location values and object sizes
        /// into byte counts.
        /// </summary>
        private uint m_unitGranularity;
        private ByteOrder m_byteOrder;

        private unsafe void FreeDataOnDispose()
        {
            if (m_pData != null)
            {
                Module1.FreeMemory((void*)m_pData);
                m_pData = null;
            }
        }
        private unsafe void FreeDataOnFinalize()
        {
            if (m_pData != null)
            {
                Module1.FreeMemory((void*)m_pData);
                m_pData = null;
            }
        }

        public int UnitGranularity
        {
            get
            {
                return (int)m_unitGranularity;
            }
        }
        public FDIVersion Version
        {
            get
            {
                return FDIVersion.V5x;
            }
        }
        public uint MaxBlocks
        {
            get
            {
                return (m_maxBlocksNum);
            }
        }
        public uint Blocks
        {
            get
            {
                return (m_numOfBlocks);
            }
        }
        public uint BlockSize
        {
            get
            {
                return (m_blockSize);
            }
        }
        /// <summary>
        /// Copies MaxBlocks × BlockSize bytes, one at a time, into a new managed array on each get,
        /// so the result does not follow later changes. For example, 4 blocks of 131072 bytes give
        /// 524288 bytes.
        /// </summary>
        public unsafe byte[] FDIRawStream
        {
            get
            {
                uint i;
                byte[] fdiContent = null;
                fdiContent = new byte[m_maxBlocksNum * m_blockSize];
                for (i = 0; i < m_maxBlocksNum * m_blockSize; i++)
                    fdiContent[i] = *(m_pData + i);
                return fdiContent;
            }
        }

        /// <summary>
        /// Determines the byte ordering of the FDI, and the associated functionality.
        /// </summary>
        public ByteOrder FDIByteOrder { get { return m_byteOrder; } }
        
        /// <summary>
        /// A null buffer reports the cached flag. Otherwise the four checks run in order, and
        /// because &amp;&amp; binds tighter than ?:, each line keeps the flag false and skips its
        /// call once an earlier check has failed. CheckFdiCorrectness recounts m_maxBlocksNum,
        /// which CalculateGranularity then walks. A false result is recomputed on the next call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Validate(byte* byBuffer, uint nBufferLength)
        {
            if (byBuffer == null)
                return m_bIsValidated;
            if (!m_bIsValidated)
            {
                m_bIsValidated = CalculateSectorSize(byBuffer, nBufferLength);
                m_bIsValidated = m_bIsValidated && (CalculateVersion(byBuffer) != 0) ? true : false;
                m_bIsValidated = m_bIsValidated && (CheckFdiCorrectness(byBuffer, nBufferLength) != 0) ? true : false;
                m_bIsValidated = m_bIsValidated && (CalculateGranularity(byBuffer) != 0) ? true : false;
            }
            return m_bIsValidated;
        }

        /// <summary>
        /// Returns Failure when there is no image buffer, elemSize is 0 or data is null. An id of
        /// -1 is replaced by FindFirstAvailableId(type) before insertion. Type 0 goes to
        /// InsertSingleInstanceOnCertainBlock on the given block, and that method's error code is
        /// returned.
        /// </summary>
        unsafe public FDIErrorCodes InsertElementOnCertainBlock(int blockIndex, byte* data, int elemSize, int type, int id)
        {
            FDIErrorCodes error = FDIErrorCodes.None;
            if (m_pData == null || elemSize == 0 || data == null)
                error = FDIErrorCodes.Failure;
            else
            {
                // if client does not have id then we must find one
                if (id == -1)
                    id = FindFirstAvailableId(type);
                if (type != 0 && elemSize <= GetMaxSizeOfMultiInstance())
                {
                    throw new System.NotImplementedException();
                }
                if (type == 0)
                    error = InsertSingleInstanceOnCertainBlock(blockIndex, id, data, elemSize, type);
                else
                    throw new System.NotImplementedException();
            }
            return error;
        }

        /// <summary>
        /// Sets bit (id % 8) of byte (id &gt;&gt; 3) in unit_ids for each used id. Ids are cut to a
        /// byte, so the buffer needs 32 bytes. Bits are only ORed in, so the buffer should start
        /// zeroed. For example, id 9 sets 0x02 in byte 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool FindAllUsedIds(byte* unit_ids, int type)
        {
            byte index;
            List<uint> lstIds = null;
            lstIds = FindAllUsedIds(type);
            foreach (uint id in lstIds)
            {
                index = (byte)id;
                unit_ids[index >> 3] |= (byte)(1 << (index % 8));
            }
            return true;
        }

        /// <summary>
        /// Walks the slots of each of the first m_numOfBlocks blocks whose block header has a
        /// signature and a valid state. Each walk runs from the block start until an empty slot, or
        /// until the next slot would reach the block header. It collects ush_object_id of valid
        /// slots of the given type, and duplicates are kept.
        /// </summary>
        unsafe public List<uint> FindAllUsedIds(int type)
        {
            UnitHeader* pUnit;
            BlockHeader* pBlockHeader;
            int offset;
            uint totalInstanceOffset;
            int id = -1;
            List<uint> res = null;
            totalInstanceOffset = 0;
            res = new List<uint>();
            for (; totalInstanceOffset < m_numOfBlocks; totalInstanceOffset++)
            {
                // The block header sits in the last block_header_size bytes of each block.
                pBlockHeader = (BlockHeader*)(m_pData + (totalInstanceOffset + 1) * m_blockSize - Module1.block_header_size());
                if (Module1.blk_has_signature(pBlockHeader, FDIByteOrder)
                    && Module1.blk_state_valid(pBlockHeader, FDIByteOrder))
                {
                    offset = (int)(totalInstanceOffset * m_blockSize);
                    int blockDataEnd = (int)((totalInstanceOffset + 1) * m_blockSize - Module1.block_header_size());
                    pUnit = (UnitHeader*)(m_pData + offset);
                    while (offset + (int)Module1.ushort_slot_header_size() <= blockDataEnd
                           && !Module1.ush_is_empty(pUnit, FDIByteOrder))
                    {
                        if ((int)Module1.ush_object_type(pUnit, FDIByteOrder) == type && Module1.ush_is_valid(pUnit, FDIByteOrder))
                        {
                            id = (int)Module1.ush_object_id(pUnit, FDIByteOrder);
                            res.Add((uint)id);
                        }
                        offset += (int)Module1.ushort_slot_header_size();
                        pUnit = (UnitHeader*)(m_pData + offset);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the index of the first block below the free-space threshold, or -1. Blocks
        /// without a signed, valid header always pass.
        /// </summary>
        public int ValidateFreeSpace()
        {
            int result = 0;
            for (; result < m_numOfBlocks; result++)
            {
                if (!IsBlockHasEnoughFreeSpace(result))
                    return result;
            }
            return -1;
        }

        /// <summary>
        /// Accepts the buffer only when size equals block_header_size. Any of the valid, writing,
        /// erasing or spare states then counts, provided the signature is present. A null buffer
        /// throws ArgumentNullException, and a wrong size returns false without reading.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static unsafe public bool IsDataBlock(byte* blockHeaderBuffer, uint size, ByteOrder byteOrder)
        {
            BlockHeader* pBlockHeader;
            if (blockHeaderBuffer == null)
                throw new ArgumentNullException("pBlockHeaderBuffer");
            if (size != Module1.block_header_size())
                return false;
            pBlockHeader = (BlockHeader*)blockHeaderBuffer;
            if (Module1.blk_state_valid(pBlockHeader, byteOrder) || Module1.blk_state_writing(pBlockHeader, byteOrder)
                || Module1.blk_state_erasing(pBlockHeader, byteOrder) || Module1.blk_state_spare(pBlockHeader, byteOrder))
            {
                return Module1.blk_has_signature(pBlockHeader, byteOrder);
            }
            return false;
        }

        #region private
        /// <summary>
        /// Finds the last used slot by stepping 12 bytes at a time from the block start until an
        /// empty slot, then stepping back one. The free gap runs from the end of that slot up to
        /// the lowest unit data, which sits ush_location × granularity bytes below the block
        /// header. In a 131072-byte block, a 60000-byte gap gives 45 percent and passes, while
        /// 50000 gives 38 and fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool IsBlockHasEnoughFreeSpace(int blockNumber)
        {
            const int NEED_FREE_SPACE = 40;
            // Any block number outside 0 to m_numOfBlocks − 1 throws ArgumentOutOfRangeException.
            if (blockNumber < 0 || (uint)blockNumber >= m_numOfBlocks)
                throw new ArgumentOutOfRangeException();
            UnitHeader* pUnit;
            BlockHeader* pBlockDescriptor;
            byte* chBlock_start = (m_pData + blockNumber * m_blockSize);
            pBlockDescriptor = (BlockHeader*)(chBlock_start + m_blockSize - Module1.block_header_size());
            if (Module1.blk_has_signature(pBlockDescriptor, FDIByteOrder)
                && Module1.blk_state_valid(pBlockDescriptor, FDIByteOrder))
            {
                // attempt to get to last unit
                pUnit = (UnitHeader*)chBlock_start;
                // An empty first slot means nothing is stored, so the block counts as having room.
                if (Module1.ush_is_empty(pUnit, FDIByteOrder))
                    return (true);
                pUnit = (UnitHeader*)((byte*)pUnit + 12);
                while (pUnit < pBlockDescriptor)
                {
                    if (Module1.ush_is_empty(pUnit, FDIByteOrder))
                    {
                        pUnit = (UnitHeader*)((byte*)pUnit - 12);
                        break;
                    }
                    pUnit = (UnitHeader*)((byte*)pUnit + 12);
                }
                // find enough space
                uint freeSpace = (uint)(((byte*)pBlockDescriptor - (int)Module1.ush_location(pUnit, FDIByteOrder) * this.UnitGranularity) - ((byte*)pUnit + 12));
                // The percentage is taken against the whole block size and rounded down by integer
                // division.
                int res = (int)((freeSpace * 100) / m_blockSize);
                if (res < NEED_FREE_SPACE)
                    return false;
            }
            return (true);
        }
        /// <summary>
        /// Rewrites the block header of every block except the last. Each header is zeroed first.
        /// The unit-header setters then give it an all-ones id and entry attribute, ITEM_TABLE as
        /// type, the block index as location, a multiplier of 1 and a fixed checksum value.
        /// </summary>
        private unsafe void InitializeBlocksInfo()
        {
            BlockHeader* pUnit = (BlockHeader*)0;
            for (int blockCounter = 0; blockCounter < m_maxBlocksNum - 1; blockCounter++)
            {
                pUnit = (BlockHeader*)(m_pData + m_blockSize * (blockCounter + 1) - Module1.block_header_size());
                Module1.memset((void*)pUnit, 0, Module1.block_header_size());
                Module1.ush_object_id_set(pUnit, uint.MaxValue, m_byteOrder);
                Module1.ush_entry_attribute_set(pUnit, uint.MaxValue, m_byteOrder);
                Module1.ush_object_type_set(pUnit, Module1.ITEM_TABLE(), m_byteOrder);
                Module1.ush_location_set(pUnit, (uint)blockCounter, m_byteOrder);
                Module1.ush_unit_multiplier_set(pUnit, 1, m_byteOrder);
                Module1.ush_checksum_set(pUnit, 0xF0F0, m_byteOrder);
            }
        }
        /// <summary>
        /// Works like the V2x check but with 12 instead of 8. Within a block, the first 4-byte word
        /// made of all 0xFF bytes must sit at a non-zero multiple of 12. Offsets 24 or 36 pass,
        /// while 16 or 0 do not. A block with no such word stops at its loop limit, which passes
        /// only when that limit is a multiple of 12.
        /// </summary>
        private unsafe int CalculateVersion(byte* byBuffer)
        {
            uint i, j;
            uint nBlockNum = 0;
            i = 0;
            j = 0;
            nBlockNum = 0;
            for (nBlockNum = 0; nBlockNum < m_maxBlocksNum; nBlockNum++)
            {
                for (i = 0; i < m_blockSize - 16; i += 4)
                {
                    for (j = 0; j < 4 && byBuffer[nBlockNum * m_blockSize + i + j] == 0xFF; j++)
                    ;
                    if (j == 4)
                        break;
                }
                if (i != 0 && i % 12 == 0) // must be aligned on a multiple of 12
                    return 1;
            }
            return 0;
        }
        /// <summary>
        /// For each signed, valid block, walks the slots and records ush_location of the last slot
        /// that is neither string nor numeric. bLastOffsetMatches stays false only when the final
        /// slot is such a slot. If that location is at least 15, the 0xFF run after the slot list
        /// is skipped. The bytes left up to the block header are then rounded up to 32 and divided
        /// by the location.
        /// </summary>
        private unsafe int CalculateGranularity(byte* byBuffer)
        {
            uint uBlockNum;
            int nUnitsOffset, nUnitSpace;
            int uGranularityFromBlock;
            bool bLastOffsetMatches;
            int nLastOffset;
            byte* pData;
            uGranularityFromBlock = 0;
            nUnitsOffset = 0;
            nLastOffset = 0;
            uBlockNum = 0;
            bLastOffsetMatches = true;
            UnitHeader* pUnit = (UnitHeader*)0;
            BlockHeader* blkHeader;
            for (uBlockNum = 0; uBlockNum < m_maxBlocksNum; uBlockNum++)
            {
                nUnitsOffset = 0;
                blkHeader = (BlockHeader*)(byBuffer + (uBlockNum + 1) * m_blockSize - Module1.block_header_size());
                if (Module1.blk_has_signature(blkHeader, m_byteOrder)
                    && Module1.blk_state_valid(blkHeader, m_byteOrder))
                {
                    nUnitSpace = 0;
                    bLastOffsetMatches = true;
                    pUnit = (UnitHeader*)(byBuffer + uBlockNum * m_blockSize);
                    int nBlockDataEnd = (int)m_blockSize - (int)Module1.block_header_size();
                    while (nUnitsOffset + (int)Module1.ushort_slot_header_size() <= nBlockDataEnd
                           && !Module1.ush_is_empty(pUnit, m_byteOrder))
                    {
                        if (Module1.ush_is_string(pUnit, m_byteOrder)
                            || Module1.ush_is_numeric(pUnit, m_byteOrder))
                            bLastOffsetMatches = true;
                        else
                        {
                            bLastOffsetMatches = false;
                            nUnitSpace = (int)Module1.ush_location(pUnit, m_byteOrder);
                        }
                        nUnitsOffset += (int)Module1.ushort_slot_header_size();
                        pUnit = (UnitHeader*)(byBuffer + uBlockNum * m_blockSize + nUnitsOffset);
                    } // while
                    if (nUnitSpace >= 15 && !bLastOffsetMatches)
                    {
                        pData = byBuffer + uBlockNum * m_blockSize + nUnitsOffset + (int)Module1.ushort_slot_header_size();
                        while (pData < byBuffer + (uBlockNum + 1) * m_blockSize - Module1.block_header_size() && *pData == 0xFF)
                            pData++;
                        nLastOffset = (int)(byBuffer + ((int)uBlockNum + 1) * m_blockSize - Module1.block_header_size() - pData);
                        // For example, 1900 bytes round up to 1920. Location 15 then gives 128,
                        // and location 60 gives 32; either one ends the scan. Location 20 gives
                        // 96, which leaves this block undecided.
                        uGranularityFromBlock = (int)((uint)((nLastOffset + 31) & ~31) / (uint)nUnitSpace);
                        if (uGranularityFromBlock == 32)
                        {
                            m_unitGranularity = 32;
                            break; // we can't get better granularity
                        }
                        else if (uGranularityFromBlock == 128)
                        {
                            m_unitGranularity = 128;
                            break; // we can't get better granularity
                        }
                    }
                } // if
            }
            // A value held before this call also passes if it is 32 or 128.
            return ((m_unitGranularity == 32 || m_unitGranularity == 128) ? 1 : 0);
        }
        /// <summary>
        /// Counts the whole blocks that fit in nBufferLength whose last 16 bytes read as a block
        /// header in reclaim state. Once more than one has been counted, the next whole block makes
        /// the check return 0. m_maxBlocksNum becomes the number of whole blocks walked, so 300000
        /// bytes of 131072-byte blocks give 2.
        /// </summary>
        private unsafe int CheckFdiCorrectness(byte* byBuffer, uint nBufferLength)
        {
            byte* pCurrent = byBuffer;
            BlockHeader* pBlockDescriptor;
            int descriptorCounter = 0;
            int nValue;
            if (nBufferLength != 0)
            {
                while ((uint)((pCurrent - byBuffer) + m_blockSize) <= nBufferLength)
                {
                    pBlockDescriptor = (BlockHeader*)(pCurrent + m_blockSize - 16);
                    if (descriptorCounter > 1)
                        return 0;
                    if (Module1.blk_state_reclaim(pBlockDescriptor, m_byteOrder))
                        descriptorCounter++;
                    pCurrent += m_blockSize;
                }
                m_maxBlocksNum = (UInt16)((pCurrent - byBuffer) / m_blockSize);
            }
            // A zero buffer length leaves m_maxBlocksNum unchanged, and that value alone decides
            // the result.
            nValue = (m_maxBlocksNum != 0) ? 1 : 0;
            return nValue;
        }
        /// <summary>
        /// Turns a slot offset into a data offset. The offset is rounded down to the block start
        /// with a mask, which holds for power-of-two block sizes. Then the block size is added and
        /// the block header and ush_location × granularity are subtracted. For example, a
        /// 65536-byte block, a slot at 65560, location 4 and granularity 128 give 131072 − header
        /// size − 512. Offsets outside the image return -1.
        /// </summary>
        private unsafe int CalculateLocation(int unit_header)
        {
            if (unit_header < 0 || unit_header >= m_dataLength)
                return -1;
            UnitHeader* unit = (UnitHeader*)(m_pData + unit_header);
            var location = (unit_header & ~((int)m_blockSize - 1))
                            + (int)m_blockSize - (int)Module1.block_header_size()
                            - (int)(m_unitGranularity * Module1.ush_location(unit, FDIByteOrder));
            return location;
        }

        /// <summary>
        /// Plans room for a unit of `units` granules in one block and reports through the pointers.
        /// unit_header gets the first empty slot. unit_offset gets the new location, which is the
        /// previous slot's location plus units, or units alone in an empty block. data_space gets
        /// the byte offset where the data would start, and logicalBlock the block's logical number.
        /// data_space becomes 0 when the block is not signed and valid or the space is negative.
        /// </summary>
        private unsafe void AllocateSpaceOnCertainBlock(int blockIndex
                                            , int* unit_header
                                            , int* unit_offset
                                            , int* data_space
                                            , int units
                                            , int* logicalBlock
                                            , int type)
        {
            // At or above this reserve the method returns at once. A smaller non-negative space is
            // still reported through the fallback at the end.
            const int MIN_RESERVE_COUNT = 22282;

            UnitHeader* pUnit;
            BlockHeader* pBlockDescriptor;

            if (type != 0)
                throw new NotImplementedException();
            if (blockIndex < 0 || blockIndex >= m_numOfBlocks)
                throw new ArgumentOutOfRangeException("blockIndex");

            int i = blockIndex;
            int size_of_optimal_space = 0;
            int optimal_logical_block = 0;
            int optimal_header = 0, space_available_on_header = 0, spaceAvailFinal = 0;

            pBlockDescriptor
                    = (BlockHeader*)(m_pData + (i + 1) * m_blockSize - Module1.block_header_size());
            if (Module1.blk_has_signature(pBlockDescriptor, FDIByteOrder)
                && Module1.blk_state_valid(pBlockDescriptor, FDIByteOrder))
            {
                *unit_header = i * (int)m_blockSize;
                // trying to find the unit header which we would work with
                pUnit = (UnitHeader*)(m_pData + *unit_header);
                int blockDataEnd = (i + 1) * (int)m_blockSize - (int)Module1.block_header_size();
                // Advances to the first empty slot, or stops where another slot would overlap the
                // block header.
                while (*unit_header + (int)Module1.ushort_slot_header_size() <= blockDataEnd
                       && !Module1.ush_is_empty(pUnit, FDIByteOrder))
                {
                    *unit_header += (int)Module1.ushort_slot_header_size();
                    pUnit = (UnitHeader*)(m_pData + *unit_header);
                }
                // go here only if the first header is empty
                if (*unit_header == i * (int)m_blockSize)
                    *unit_offset = units;
                else
                {
                    UnitHeader* pTest = (UnitHeader*)(m_pData + *unit_header - (int)Module1.ushort_slot_header_size());
                    *unit_offset = (int)Module1.ush_location(pTest, FDIByteOrder) + units;
                }
                *data_space = ((i + 1) * (int)m_blockSize - (int)m_unitGranularity * *unit_offset - (int)Module1.block_header_size());
                // The new slot plus one more header must fit below the data. Example: block 1 of
                // 65536 bytes, empty, granularity 128 and units 4 give unit_offset 4 and
                // data_space = 131072 − 512 − header size. The space is then that value minus
                // 65536 minus two slot headers.
                space_available_on_header = *data_space - (*unit_header + (int)Module1.ushort_slot_header_size() * 2);

                if ((type == 0 && space_available_on_header >= MIN_RESERVE_COUNT)
                    || (type != 0 && space_available_on_header >= 0))
                {
                    *logicalBlock = (int)Module1.blk_logical_number(pBlockDescriptor, FDIByteOrder);
                    return;
                }
                else
                	if (space_available_on_header >= 0 && size_of_optimal_space == 0)
                	{
                        optimal_header = *unit_header;
                        optimal_logical_block = *unit_offset;
                		size_of_optimal_space = *data_space;
                        spaceAvailFinal = (int)Module1.blk_logical_number(pBlockDescriptor, FDIByteOrder);
                    }
            }
	// The fallback writes back the recorded values, which equal those just computed for this
	// single block. Its effect is that data_space is set to 0 when nothing was recorded.
	if (size_of_optimal_space > 0)
	{
		*unit_header = optimal_header;
		*unit_offset = optimal_logical_block;
		*data_space = size_of_optimal_space;
        *logicalBlock = spaceAvailFinal;
	}
	else
		*data_space = 0;
        }

        /// <summary>
        /// Returns the first valid slot of the requested type in signed, valid blocks, and 22
        /// matches any type. The scan ends at that first match. Its offset is returned only if the
        /// location, the size (held in id from as_object_size) and the data range pass, otherwise
        /// -1.
        /// </summary>
        private unsafe int FindFirst(int object_type)
        {
            UnitHeader* pUnit;
            int unit_header = -1, stab_start = 0, id, unit_offset, j = 0, nRes = -1;
            BlockHeader* pDes;

            for (; j < m_numOfBlocks && stab_start == 0; j++)
            {
                unit_header = j * (int)m_blockSize;
                pDes = (BlockHeader*)(m_pData + (j + 1) * (int)m_blockSize - Module1.block_header_size());

                if (Module1.blk_has_signature(pDes, FDIByteOrder)
                    && Module1.blk_state_valid(pDes, FDIByteOrder))
                {
                    pUnit = (UnitHeader*)(m_pData + unit_header);
                    while (!Module1.ush_is_empty(pUnit, FDIByteOrder) && unit_header + Module1.ushort_slot_header_size()
                                < m_dataLength - Module1.ushort_slot_header_size() - Module1.block_header_size() && stab_start == 0)
                    {
                        if (Module1.ush_is_valid(pUnit, FDIByteOrder))
                        {
                            if (((int)Module1.ush_object_type(pUnit, FDIByteOrder) == object_type) || (22 == object_type))
                            {
                                unit_offset = (int)Module1.ush_location(pUnit, FDIByteOrder);
                                id = (int)Module1.as_object_size(pUnit, FDIByteOrder);
                                // checking if retreived values are correct
                                int str = CalculateLocation(unit_header);
                                int maxNumber = (int)((m_blockSize - Module1.block_header_size()
                                                        - Module1.ushort_slot_header_size() * 2)
                                                                / m_unitGranularity);
                                // Location must be 1 to maxNumber granules and size at least 1.
                                // The data must start at least two slot headers past this slot and
                                // end inside the image.
                                if (unit_offset >= 1
                                    && unit_offset <= maxNumber
                                    && id >= 1
                                    && str >= unit_header + (int)Module1.ushort_slot_header_size() * 2
                                    && str + (int)(id * m_unitGranularity) <= m_dataLength)
                                    nRes = unit_header;
                                stab_start = 1;
                            }
                        }// if
                        unit_header += (int)Module1.ushort_slot_header_size();
                        pUnit = (UnitHeader*)(m_pData + unit_header);
                    }// while header
                }
            }
            return nRes;
        }

        /// <summary>
        /// Resumes one slot after unit_header within its block, then continues from the start of
        /// each later block. Candidates that fail the checks are skipped, and the first passing
        /// slot's offset is returned, or -1. Offsets outside 0 to m_dataLength return -1.
        /// </summary>
        private unsafe int FindNext(int object_type, int unit_header)
        {
            UnitHeader* pUnit;
            int i, stab_start = 0;
            int unit_offset, id, nRes = -1;

            if (unit_header < 0 || unit_header > m_dataLength)
                return nRes;

            unit_header += (int)Module1.ushort_slot_header_size();
            i = (int)(unit_header / m_blockSize);
            while (i < m_numOfBlocks && stab_start == 0)
            {
                BlockHeader* pDes;
                pDes = (BlockHeader*)(m_pData + (i + 1) * m_blockSize - Module1.block_header_size());
                if (Module1.blk_has_signature(pDes, FDIByteOrder)
                    && Module1.blk_state_valid(pDes, FDIByteOrder))
                {
                    pUnit = (UnitHeader*)(m_pData + unit_header);
                    while (!Module1.ush_is_empty(pUnit, FDIByteOrder) && stab_start == 0
                                && unit_header + Module1.ushort_slot_header_size() < m_dataLength
                                    - Module1.ushort_slot_header_size() - Module1.block_header_size())
                    {
                        if (((int)Module1.ush_object_type(pUnit, FDIByteOrder) == object_type) || (22 == object_type))
                            if (Module1.ush_is_valid(pUnit, FDIByteOrder))
                            {
                                unit_offset = (int)Module1.ush_location(pUnit, FDIByteOrder);
                                id = (int)Module1.as_object_size(pUnit, FDIByteOrder);
                                int str = CalculateLocation(unit_header);
                                if (unit_offset >= 1
                                    && unit_offset <= (int)((m_blockSize - Module1.block_header_size()
                                                        - Module1.ushort_slot_header_size() * 2)
                                                             / m_unitGranularity)
                                    && id >= 1
                                    && str >= unit_header + (int)Module1.ushort_slot_header_size() * 2
                                    && str + (int)(id * m_unitGranularity) <= m_dataLength)
                                {
                                    stab_start = 1;
                                    nRes = unit_header;
                                }

                            }
                        unit_header += (int)Module1.ushort_slot_header_size();
                        pUnit = (UnitHeader*)(m_pData + unit_header);
                    }
                }
                i++;
                unit_header = i * (int)m_blockSize;
            }
            return nRes;
        }

        /// <summary>
        /// Returns the byte offset of the first signed, valid block whose logical number equals
        /// logical_block, else -1. For example, a match in block 2 with 65536-byte blocks gives
        /// 131072.
        /// </summary>
        private unsafe int FindLogicalBlock(int logical_block)
        {
            int i = 0, stab_start = 0;
            BlockHeader* pDes;
            int nRes = -1;
            for (; i < m_numOfBlocks && stab_start == 0; i++)
            {
                pDes = (BlockHeader*)(m_pData + m_blockSize * (i + 1) - Module1.block_header_size());
                if (Module1.blk_has_signature(pDes, FDIByteOrder)
                    && Module1.blk_state_valid(pDes, FDIByteOrder))
                    if ((int)Module1.blk_logical_number(pDes, FDIByteOrder) == logical_block)
                    {
                        stab_start = 1;
                        nRes = i * (int)m_blockSize;
                    }
            }
            return nRes;
        }
        /// <summary>
        /// Capacity is as_object_size × granularity bytes. A larger request copies only the
        /// capacity and returns Failure. A request of the same size or less copies iSize bytes and
        /// returns None. Copies that would run past m_dataLength are skipped and fail. For example,
        /// size 2 at granularity 128 holds 256 bytes, so iSize 300 copies 256 and returns Failure.
        /// </summary>
        private unsafe FDIErrorCodes FetchSingleInstance(int unit_header, int iSize, byte* data)
        {
            int data_size = -1;
            FDIErrorCodes res = FDIErrorCodes.None;
            int loc_start = -1;

            UnitHeader* pObject = (UnitHeader*)(m_pData + unit_header);
            data_size = (int)Module1.as_object_size(pObject, FDIByteOrder);
            data_size = data_size * (int)m_unitGranularity;
            loc_start = CalculateLocation(unit_header);
            // Check if we have enough space for copying coordinated unit
            if (iSize > data_size)
            {
                if (loc_start + data_size <= (int)m_dataLength)
                {
                    Module1.memcpy((void*)data, (void*)(m_pData + loc_start), (uint)data_size);
                    res = FDIErrorCodes.Failure;
                }
                else
                    res = FDIErrorCodes.Failure;
            }
            else
            {
                if (loc_start + iSize <= (int)m_dataLength)
                    Module1.memcpy((void*)data, (void*)(m_pData + loc_start), (uint)iSize);
                else
                    res = FDIErrorCodes.Failure;
            }
            return res;
        }

        /// <summary>
        /// Counts valid slots from sector_start that have a matching type, object id and table
        /// number and an entry attribute of ORIGINAL_VERSION. It stops at the obj_instance-th match
        /// and returns its offset in object_loc. The walk also ends at an empty slot or at
        /// sector_start + block size − block header. An obj_instance of 0 never enters the loop and
        /// fails.
        /// </summary>
        private unsafe FDIErrorCodes FindFragmentInstance(int sector_start, int uid, int iType, int obj_instance, int table_number, int* object_loc)
        {
            UnitHeader* pObject;
            int i = sector_start, inst_num = 0;
            FDIErrorCodes error = FDIErrorCodes.None;
            pObject = null;
            *object_loc = -1;

            // offset exceeds limits
            if (i < 0 || i > m_dataLength)
            {
                error = FDIErrorCodes.Failure;
                return error;
            }
            pObject = (UnitHeader*)(m_pData + i);
            while (!Module1.ush_is_empty(pObject, FDIByteOrder) && inst_num != obj_instance
                    && i < sector_start + m_blockSize - Module1.block_header_size())
            {
                if ((int)Module1.ush_object_type(pObject, FDIByteOrder) == iType
                    && Module1.ush_entry_attribute(pObject, FDIByteOrder) == Module1.ORIGINAL_VERSION()
                    && Module1.ush_is_valid(pObject, FDIByteOrder)
                    && (int)Module1.ush_object_id(pObject, FDIByteOrder) == uid
                    && (int)Module1.ush_table_number(pObject, FDIByteOrder) == table_number)
                {
                    *object_loc = i;
                    inst_num++;
                }
                i += (int)Module1.ushort_slot_header_size();
                pObject = (UnitHeader*)(m_pData + i);
            }
            if (inst_num == obj_instance && *object_loc != -1)
                error = FDIErrorCodes.None;
            else
                error = FDIErrorCodes.Failure;
            return error;
        }
        /// <summary>
        /// Starts at the block that contains sector_start, rounded down by the mask. It matches
        /// entry_attr and object id instead of the table number, and otherwise counts and reports
        /// like FindFragmentInstance.
        /// </summary>
        private unsafe FDIErrorCodes FindTableInstance(int sector_start
                                    , int uid, int iType, int obj_instance
                                    , int entry_attr, int* object_loc)
        {
            int i = sector_start & ~((int)(m_blockSize - 1));
            UnitHeader* pObject;
            int inst_num = 0;
            FDIErrorCodes error = FDIErrorCodes.None;
            *object_loc = -1;
            if (i < 0 || i > m_dataLength)
            {
                error = FDIErrorCodes.Failure;
                return error; // offset exceeds limits
            }

            pObject = (UnitHeader*)(m_pData + i);
            while (!Module1.ush_is_empty(pObject, FDIByteOrder) && inst_num != obj_instance
                    && i < sector_start + m_blockSize - Module1.block_header_size())
            {
                if ((int)Module1.ush_object_type(pObject, FDIByteOrder) == iType
                    && (int)Module1.ush_entry_attribute(pObject, FDIByteOrder) == entry_attr
                    && Module1.ush_is_valid(pObject, FDIByteOrder)
                    && (int)Module1.ush_object_id(pObject, FDIByteOrder) == uid)
                {
                    *object_loc = i;
                    inst_num++;
                }
                i += (int)Module1.ushort_slot_header_size();
                pObject = (UnitHeader*)(m_pData + i);
            }
            if (inst_num == obj_instance && *object_loc != -1)
                error = FDIErrorCodes.None;
            else
                error = FDIErrorCodes.Failure;
            return error;
        }
        private uint GetMaxEntriesInGroupTable()
        {
            uint nMaxNum = Module1.STAB_MAX_INST_NUM(m_blockSize);
            return nMaxNum;
        }
        private int GetMaxSizeOfMultiInstance()
        {
            return Module1.MAX_DATA_LENGTH((int)m_unitGranularity);
        }
        /// <summary>
        /// The multi-instance helpers pass the whole buffer, a data offset and an instance number
        /// to Module1. Only MULTI_INST_LOC also takes the byte order.
        /// </summary>
        private unsafe int MultiInstanceIsInvalid(int data_loc, int instance)
        {
            int value = Module1.MULTI_INSTANCE_IS_INVALID(m_pData,data_loc, instance);
            return value;
        }
        private unsafe int MultiInstanceIsValid(int data_loc, int instance)
        {
            int value = Module1.MULTI_INSTANCE_IS_VALID(m_pData, data_loc, instance);
            return value;
        }

        private unsafe int GetMultiInstLoc(int loc, int instance)
        {
            int nRes = Module1.MULTI_INST_LOC(m_pData, loc, instance, FDIByteOrder);
            return nRes;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MultiInstanceIsAllocating(int data_loc, int instance) 
	{
		bool bRes = Module1.MULTI_INST_IS_ALLOCTING(m_pData, data_loc, instance);
		return bRes;
	}

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MultiInstanceIsEmpty(int data_loc, int instance)
        {
            bool bRes = Module1.MULTI_INST_IS_EMPTY(m_pData, data_loc, instance);
            return bRes;
        }

        /// <summary>
        /// Sequence entries per granule are the granularity divided by SEQ_INSTANCE_SIZE, rounded
        /// down.
        /// </summary>
        private int GetMaxEntriesInSequenceTable()
        {
                int nRes = (int)(m_unitGranularity / (uint)Module1.SEQ_INSTANCE_SIZE());
		        return nRes;
        }
        #endregion private

        /// <summary>
        /// Dispose() passes true. Both branches free m_pData with FreeMemory and null it, so a
        /// repeated call does nothing more.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
        {
            if (bDisposing)
                FreeDataOnDispose();
            else
                FreeDataOnFinalize();
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs after the buffer is freed, so finalization does not release it again.
            GC.SuppressFinalize(this);
        }

    }
}
