/*
 * Reads a V2x flash image held in a native buffer. Each block ends in a trailer that marks it as a
 * logical data block. Unit headers run upward from the block start, and each unit's data sits
 * below the trailer at an offset counted in granularity steps. Validate derives the block count
 * and the granularity from a raw buffer. The finders return byte offsets of unit headers, or -1.
 * CalculateLocation turns a header offset into a data offset, which FetchSingleInstance copies
 * from. Dispose frees the buffer through Module1.DeleteArr.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    internal sealed partial class FdiBlockFile : IFDI
    {
        /// <summary>
        /// Count of whole blocks in the image. CheckFdiCorrectness sets it from the buffer length,
        /// and it bounds the raw stream copy, trailer initialisation and the validation scans.
        /// </summary>
        private ushort m_maxBlocksNum;
        private uint m_blockSize;
        /// <summary>
        /// Blocks holding data, as distinct from m_maxBlocksNum. The id scan, the finders and the
        /// free-space check loop only over this many blocks.
        /// </summary>
        private uint m_numOfBlocks;
        /// <summary>
        /// Native image buffer. FreeDataBuffer releases it with Module1.DeleteArr and nulls it, so
        /// a second release finds null and does nothing.
        /// </summary>
        private unsafe byte* m_pData;
        /// <summary>
        /// Upper bound that the finders, CalculateLocation and FetchSingleInstance check byte
        /// offsets against.
        /// </summary>
        private uint m_dataLength;
        /// <summary>
        /// Caches the Validate outcome. Once it is true, later calls return it without rescanning.
        /// </summary>
        private bool m_bIsValidated;
        /// <summary>
        /// Bytes per location step for unit data. CalculateGranularity accepts only 32 or 128.
        /// </summary>
        private uint m_unitGranularity;
        private ByteOrder m_byteOrder;
        private unsafe void FreeDataBuffer()
        {
            if (m_pData != null)
            {
                Module1.DeleteArr((void*)m_pData);
                m_pData = null;
            }
        }
        private unsafe void FreeDataBufferOnFinalize()
        {
            if (m_pData != null)
            {
                Module1.DeleteArr((void*)m_pData);
                m_pData = null;
            }
        }
        public int UnitGranularity
        {
            get
            {
                int granularity = (int)m_unitGranularity;
                return granularity;
            }
        }
        public FDIVersion Version
        {
            get
            {
                FDIVersion version = FDIVersion.V2x;
                return version;
            }
        }
        public uint MaxBlocks
        {
            get
            {
                uint maxBlocks = m_maxBlocksNum;
                return maxBlocks;
            }
        }
        public uint Blocks
        {
            get
            {
                uint blocks = m_numOfBlocks;
                return blocks;
            }
        }
        public uint BlockSize
        {
            get
            {
                uint blockSize = m_blockSize;
                return blockSize;
            }
        }
        /// <summary>
        /// Copies MaxBlocks × BlockSize bytes out of the native buffer into a new managed array on
        /// every get. Each read therefore allocates, and the array does not follow later changes to
        /// the image. For example, 8 blocks of 65536 bytes give a 524288-byte array.
        /// </summary>
        public unsafe byte[] FDIRawStream
        {
            get
            {
                uint i = (uint)0;
                byte[] fdiRawStreamResult = null;

                fdiRawStreamResult = new byte[m_maxBlocksNum * (int)m_blockSize];
                for (i = 0; i < m_maxBlocksNum * m_blockSize; i++)
                {
                    fdiRawStreamResult[i] = *(m_pData + i);
                }
                byte[] rawStream = fdiRawStreamResult;
                return rawStream;
            }
        }
        public ByteOrder FDIByteOrder { get { return m_byteOrder; } }
        /// <summary>
        /// A null buffer only reports the cached flag. Otherwise, unless the flag is already true,
        /// the checks run in order: sector size, version, correctness, granularity.
        /// CheckFdiCorrectness recounts m_maxBlocksNum, and CalculateGranularity then scans that
        /// many blocks. A false result is not final, so the next call with a buffer runs every
        /// check again.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Validate(byte* byBuffer, uint nBufferLength)
        {
            if (byBuffer == null)
            {
                bool isValidated = m_bIsValidated;
                return isValidated;
            }
            if (!m_bIsValidated)
            {
                m_bIsValidated = CalculateSectorSize(byBuffer, (uint)nBufferLength);
                // Each step tests m_bIsValidated first, so once an earlier check has failed the
                // later checks are not called and the flag stays false.
                if (m_bIsValidated && CalculateVersion(byBuffer) != 0)
                {
                    m_bIsValidated = true;
                }
                else
                {
                    m_bIsValidated = false;
                }
                if (m_bIsValidated && CheckFdiCorrectness(byBuffer, (uint)nBufferLength) != 0)
                {
                    m_bIsValidated = true;
                }
                else
                {
                    m_bIsValidated = false;
                }
                if (m_bIsValidated && CalculateGranularity(byBuffer) != 0)
                {
                    m_bIsValidated = true;
                }
                else
                {
                    m_bIsValidated = false;
                }
            }

            bool result = m_bIsValidated;
            return result;
        }
        /// <summary>
        /// Marks each used id as bit (id % 8) of byte (id &gt;&gt; 3) in the caller's bitmap. Bits
        /// are only ORed in, so the caller must pass zeroed memory of at least 32 bytes. Ids are
        /// cut to a byte, so id 10 sets mask 0x04 in byte 1 and id 260 is treated as 4. The method
        /// returns true in every case.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool FindAllUsedIds(byte* unit_ids, int type)
        {
            byte uid;
            List<uint> ids = null;

            ids = FindAllUsedIds(type);
            foreach (var uid_itr in ids)
            {
                uid = (byte)uid_itr;
                byte* pb = unit_ids + (uid >> 3);
                *pb = (byte)(*(unit_ids + (uid >> 3)) | (1 << (uid % 8)));
            }

            bool result = true;
            return result;
        }
        /// <summary>
        /// Collects the uid of every in-use header of the given type across the first m_numOfBlocks
        /// blocks. Only blocks whose trailer marks a logical data block are walked. Each walk stops
        /// at the eol header or when another header would reach the trailer. Duplicates are kept,
        /// and the order follows block and header position.
        /// </summary>
        public unsafe List<uint> FindAllUsedIds(int type)
        {
            dfb_unit* header;
            uint loc, idx;
            int id;
            List<uint> Idslist = null;

            idx = 0;
            loc = 0;
            gen_trailer* trailer;
            id = -1;
            Idslist = new List<uint>();
            while (idx < m_numOfBlocks)
            {
                // The trailer occupies the last sizeof_gen_trailer bytes of block idx.
                trailer = (gen_trailer*)(m_pData + (idx + 1) * m_blockSize - Module1.sizeof_gen_trailer());
                if (Module1.is_logical_block(trailer, FDIByteOrder) && Module1.is_data_block(trailer, FDIByteOrder))
                {
                    loc = idx * m_blockSize;
                    header = (dfb_unit*)(m_pData + loc);
                    while (loc + Module1.sizeof_unit() <= (idx + 1) * m_blockSize - Module1.sizeof_gen_trailer() &&
                    !Module1.eol(header, FDIByteOrder))
                    {
                        if ((int)Module1.type(header, FDIByteOrder) == type && Module1.in_use(header, FDIByteOrder))
                        {
                            id = (int)Module1.uid(header, FDIByteOrder);
                            Idslist.Add((uint)id);
                        }
                        loc += Module1.sizeof_unit();
                        header = (dfb_unit*)(m_pData + loc);
                    }
                }
                idx += 1;
            }
            List<uint> usedIds = Idslist;
            return usedIds;
        }
        /// <summary>
        /// Returns the index of the first block below the 40 percent free-space threshold, or -1
        /// when every block passes. Blocks that are not logical data blocks always pass.
        /// </summary>
        public int ValidateFreeSpace()
        {
            int i;
            int result;

            for (i = 0; i < m_numOfBlocks; i++)
            {
                if (!IsBlockHasEnoughFreeSpace(i))
                {
                    result = i;
                    return result;
                }
            }
            result = -1;
            return result;
        }
        /// <summary>
        /// Reads blockHeaderBuffer as a trailer. A size other than the trailer size returns false
        /// without reading the buffer, and a null buffer throws ArgumentNullException. Otherwise
        /// the trailer must be a logical block and must also be a data, dmb or reserved block or
        /// carry a valid magic number.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool IsDataBlock(byte* blockHeaderBuffer, uint size, ByteOrder byteOrder)
        {
            if (blockHeaderBuffer == null)
            {
                throw new ArgumentNullException("pBlockHeaderBuffer");
            }
            gen_trailer* bt;

            if (size != Module1.sizeof_gen_trailer())
            {
                return false;
            }
            bt = (gen_trailer*)blockHeaderBuffer;
            if (Module1.is_data_block(bt, byteOrder) || Module1.is_dmb(bt, byteOrder) || Module1.is_rsvd(bt, byteOrder) || Module1.magic_is_valid(bt, byteOrder))
            {
                if (Module1.is_logical_block(bt, byteOrder))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Headers grow up from the block start and unit data grows down from the trailer, so the
        /// free gap lies between the last header and the lowest data. An eol first header means an
        /// empty block, which passes. Otherwise the walk stops on the eol header and steps back to
        /// the last used header.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool IsBlockHasEnoughFreeSpace(int blockNumber)
        {
            // Any block number outside 0 to m_numOfBlocks − 1 throws ArgumentOutOfRangeException.
            if (blockNumber < 0 || blockNumber >= m_numOfBlocks)
            {
                throw new ArgumentOutOfRangeException();
            }
            byte* buffer = ((byte*)(m_pData + (blockNumber * m_blockSize)));
            gen_trailer* trailer = (gen_trailer*)(buffer + m_blockSize - Module1.sizeof_gen_trailer());
            if (Module1.is_logical_block(trailer, FDIByteOrder) && Module1.is_data_block(trailer, FDIByteOrder))
            {
                dfb_unit* header = (dfb_unit*)buffer;
                if (Module1.eol(header, FDIByteOrder))
                {
                    return true;
                }
                header += 1;
                while ((byte*)header < (byte*)trailer)
                {
                    if (Module1.eol(header, FDIByteOrder))
                    {
                        header--;
                        break;
                    }
                    header += 1;
                }
                // The gap is (trailer − uloc × granularity) − end of last header. With uloc 100
                // and granularity 128, the data starts 12800 bytes below the trailer. In a
                // 65536-byte block, a gap of 20000 bytes gives 20000 × 100 / 65536 = 30 percent,
                // under 40, so the block fails.
                int allocatedDataLength = (int)(((byte*)trailer - (int)Module1.uloc(header, FDIByteOrder) * UnitGranularity) - (byte*)(header + 1));
                int emptyPlaceOnBlockPercent;
                emptyPlaceOnBlockPercent = (int)((uint)(allocatedDataLength * 100) / m_blockSize);
                if (emptyPlaceOnBlockPercent < 40)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Writes a fresh trailer at the end of every block except the last. Each trailer is zeroed
        /// first, then given all-ones sequence and extec tags, the trailer magic number, the block
        /// index as logical number, the data flag and a fixed reserved value, all in m_byteOrder.
        /// </summary>
        private unsafe void InitializeBlocksInfo()
        {
            gen_trailer* trailer = null;
            int blockIndex = 0;

            for (blockIndex = 0; blockIndex < m_maxBlocksNum - 1; blockIndex++)
            {
                trailer = (gen_trailer*)(m_pData + (m_blockSize * (blockIndex + 1)) - Module1.sizeof_gen_trailer());
                Module1.memset((void*)trailer, 0, Module1.sizeof_gen_trailer());
                Module1.set_seq_tag(trailer, uint.MaxValue, m_byteOrder);
                Module1.set_extec_tag(trailer, uint.MaxValue, m_byteOrder);
                Module1.set_magic_number(trailer, Module1.trailer_magic_number(), m_byteOrder);
                Module1.set_logical_block(trailer, (uint)blockIndex, m_byteOrder);
                Module1.set_data(trailer, 1, m_byteOrder);
                Module1.set_trailer_reserved(trailer, 0xF0F0, m_byteOrder);
            }
        }
        /// <summary>
        /// In each block, steps through 4-byte words up to 16 bytes before the end and stops at the
        /// first word made of four 0xFF bytes. The check passes as soon as one block has that word
        /// at a non-zero offset that is a multiple of 8. A run at offset 24 passes, while one at 20
        /// or 0 does not. A block with no such word ends at the loop limit, which passes only if
        /// that limit is itself a multiple of 8.
        /// </summary>
        private unsafe int CalculateVersion(byte* byBuffer)
        {
            uint byte_counter, flag_counter;
            uint blockIndex = (uint)0;
            for (blockIndex = 0; blockIndex < m_maxBlocksNum; blockIndex++)
            {
                for (byte_counter = 0; byte_counter < m_blockSize - 16; byte_counter += 4)
                {
                    for (flag_counter = 0; flag_counter < 4; flag_counter++)
                    {
                        if ((*(byBuffer + (blockIndex * m_blockSize + byte_counter + flag_counter))) != 0xFF)
                        {
                            break;
                        }
                    }
                    if (flag_counter == 4)
                    {
                        break;
                    }
                }
                if (byte_counter != 0 && byte_counter % 8 == 0)
                {
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// For each logical data block, walks the headers and keeps the uloc of the last header
        /// that is neither operating_mode nor sid. State ends false only when the final header is
        /// of that kind. If that uloc is at least 15, the 0xFF bytes after the header list are
        /// skipped. The bytes from there to the trailer are then rounded up to a multiple of 32 and
        /// divided by uloc.
        /// </summary>
        private unsafe int CalculateGranularity(byte* byBuffer)
        {
            dfb_unit* fdi_unit;
            gen_trailer* trailer;
            byte* gap_ptr;
            int unit_offset;
            int unit_size;
            int unit_loc;
            bool State;
            uint blockIndex;
            unit_offset = 0;
            unit_loc = 0;
            gap_ptr = null;
            State = true;
            trailer = null;
            fdi_unit = null;
            for (blockIndex = 0; blockIndex < m_maxBlocksNum; ++blockIndex)
            {
                unit_offset = 0;
                trailer = (gen_trailer*)(byBuffer + (blockIndex + 1) * m_blockSize - Module1.sizeof_gen_trailer());
                if (Module1.is_logical_block(trailer, m_byteOrder) && Module1.is_data_block(trailer, m_byteOrder))
                {
                    unit_loc = 0;
                    State = true;
                    fdi_unit = (dfb_unit*)(byBuffer + blockIndex * m_blockSize);
                    while ((uint)unit_offset + Module1.sizeof_unit() <= m_blockSize - Module1.sizeof_gen_trailer() &&
                    !Module1.eol(fdi_unit, m_byteOrder))
                    {
                        if (Module1.operating_mode(fdi_unit, m_byteOrder) || Module1.sid(fdi_unit, m_byteOrder))
                            State = true;
                        else
                        {
                            State = false;
                            unit_loc = (int)Module1.uloc(fdi_unit, m_byteOrder);
                        }
                        unit_offset += (int)Module1.sizeof_unit();
                        fdi_unit = (dfb_unit*)(byBuffer + blockIndex * m_blockSize + unit_offset);
                    }
                    if (unit_loc >= 15 && !State)
                    {
                        // Starts one header past unit_offset, which already points at the eol
                        // header, so the eol slot itself is skipped.
                        gap_ptr = (byte*)(byBuffer + blockIndex * m_blockSize
                        + unit_offset + Module1.sizeof_unit());
                        while (gap_ptr < (byBuffer + (blockIndex + 1) * m_blockSize - Module1.sizeof_gen_trailer()) &&
                        (*gap_ptr) == 0xFF)
                        {
                            gap_ptr += 1;
                        }
                        unit_size = (int)(byBuffer + (blockIndex + 1) * m_blockSize - Module1.sizeof_gen_trailer() - gap_ptr);
                        // For example, 2550 bytes round up to 2560, so uloc 20 gives 128 and uloc
                        // 80 gives 32. Any other quotient leaves the block undecided, and the scan
                        // moves to the next block.
                        unit_size = (int)((uint)((unit_size + 31) & -32) / (uint)unit_loc);
                        if (unit_size == 32)
                        {
                            m_unitGranularity = 32;
                            break;
                        }
                        else if (unit_size == 128)
                        {
                            m_unitGranularity = 128;
                            break;
                        }
                    }
                }
            }
            // Only 32 and 128 pass, and a value already held in m_unitGranularity before the scan
            // counts as well.
            if (m_unitGranularity != 32 && m_unitGranularity != 128)
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Walks every whole block that fits in nBufferLength and reads the 16 bytes at its end as
        /// a trailer. It counts trailers with has_logical_block while the count is at most 1. After
        /// two have been counted, reaching another whole block returns 0. For example, logical
        /// blocks in blocks 0 and 1 of a four-block buffer fail at block 2.
        /// </summary>
        private unsafe int CheckFdiCorrectness(byte* byBuffer, uint nBufferLength)
        {
            gen_trailer* trailer;
            int int_status;
            byte* byBufferStart;
            byte* byBufptr;
            int numOfBlocks;
            int logicalBlockIndex;
            bool isCorrect = false;

            int_status = 0;
            byBufferStart = byBuffer;
            byBufptr = byBuffer;
            numOfBlocks = 0;
            logicalBlockIndex = 0;
            trailer = null;
            if (nBufferLength != 0)
            {
                while ((ulong)((byBufptr - byBufferStart) + m_blockSize) <= nBufferLength)
                {
                    trailer = (gen_trailer*)(byBufptr + m_blockSize - 16);
                    if (logicalBlockIndex <= 1)
                    {
                        if (Module1.has_logical_block(trailer, m_byteOrder))
                        {
                            logicalBlockIndex += 1;
                        }
                    }
                    else
                    {
                        int_status = 0;
                        return int_status;
                    }
                    byBufptr = (byte*)(byBufptr + m_blockSize);
                    numOfBlocks += 1;
                }
                // Becomes the number of whole blocks, and trailing bytes short of a block are
                // ignored, so 10000 bytes of 4096-byte blocks give 2. With a zero length the
                // earlier value is kept and alone decides the result.
                m_maxBlocksNum = (ushort)numOfBlocks;
            }
            if (m_maxBlocksNum != 0)
            {
                isCorrect = true;
            }
            else
            {
                isCorrect = false;
            }
            int_status = isCorrect ? 1 : 0;
            return int_status;
        }
        /// <summary>
        /// Maps a header offset to its data offset: the block start (found by a mask, which needs a
        /// power-of-two block size), plus the block size, minus the trailer, minus uloc ×
        /// granularity. For example, with 4096-byte blocks, a header at 4160, granularity 32 and
        /// uloc 3, the data starts at 8192 − trailer size − 96. Offsets outside 0 to m_dataLength −
        /// 1 give -1.
        /// </summary>
        private unsafe int CalculateLocation(int unit_header)
        {
            dfb_unit* header;
            int returnValueLocation;
            if (unit_header < 0 || unit_header >= m_dataLength)
            {
                returnValueLocation = -1;
            }
            else
            {
                header = null;
                header = (dfb_unit*)(m_pData + unit_header);
                returnValueLocation = (unit_header & ~((int)m_blockSize - 1)) + (int)m_blockSize - (int)Module1.sizeof_gen_trailer() -
                (int)(m_unitGranularity * Module1.uloc(header, FDIByteOrder));
            }
            return returnValueLocation;
        }
        /// <summary>
        /// Returns the offset of the first in-use header whose type equals object_type, scanning
        /// logical data blocks in order, and a type of 22 matches any type. The search stops at the
        /// first such header even when its uloc, size or data range fail the checks. In that case
        /// the result is -1 rather than a later header.
        /// </summary>
        private unsafe int FindFirst(int object_type)
        {
            dfb_unit* header;
            int headerLoc;
            int unitLocation;
            int unitLoc;
            gen_trailer* trailer;
            int unitDataSize;
            int unitSize;
            int returnValue = -1;
            headerLoc = -1;
            int i = 0;
            unitDataSize = 0;
            unitSize = 0;
            unitLoc = 0;
            unitLocation = -1;
            trailer = null;
            while (i < m_numOfBlocks && unitDataSize == 0)
            {
                headerLoc = i * (int)m_blockSize;
                trailer = (gen_trailer*)(m_pData + (i + 1) * (int)m_blockSize - Module1.sizeof_gen_trailer());
                if (Module1.is_logical_block(trailer, FDIByteOrder) &&
                Module1.is_data_block(trailer, FDIByteOrder))
                {
                    header = (dfb_unit*)(m_pData + headerLoc);
                    while (!Module1.eol(header, FDIByteOrder) &&
                    (uint)(headerLoc + (int)Module1.sizeof_unit()) < m_dataLength - Module1.sizeof_unit() - Module1.sizeof_gen_trailer() &&
                    unitDataSize == 0)
                    {
                        if (Module1.in_use(header, FDIByteOrder))
                        {
                            if ((int)Module1.type(header, FDIByteOrder) == object_type || object_type == 22)
                            {
                                unitLoc = (int)Module1.uloc(header, FDIByteOrder);
                                unitSize = (int)Module1.size(header, FDIByteOrder);
                                unitLocation = CalculateLocation(headerLoc);
                                // uloc must lie between 1 and the number of granules that fit
                                // below two headers and above the trailer, and size must be at
                                // least 1.
                                if (unitLoc >= 1 &&
                                unitLoc <= (m_blockSize - Module1.sizeof_gen_trailer() - Module1.sizeof_unit() * 2) / m_unitGranularity &&
                                unitSize >= 1)
                                {
                                    // The data must start at least two headers past this header
                                    // and end within m_dataLength, which keeps the header area and
                                    // the data area apart.
                                    if (unitLocation >= headerLoc + (int)Module1.sizeof_unit() * 2 &&
                                    (uint)(unitLocation + unitSize * (int)m_unitGranularity) <= m_dataLength)
                                    {
                                        returnValue = headerLoc;
                                    }
                                }
                                unitDataSize = 1;
                            }
                        }
                        headerLoc += (int)Module1.sizeof_unit();
                        header = (dfb_unit*)(m_pData + headerLoc);
                    }
                }
                i += 1;
            }
            return returnValue;
        }
        /// <summary>
        /// Continues after unit_header, starting one header further on in the block that contains
        /// that offset. Later blocks start at their first header. Unlike FindFirst, a candidate
        /// that fails the checks is skipped and the scan goes on. The offset of the first passing
        /// header is returned, or -1. An offset outside 0 to m_dataLength returns -1 at once.
        /// </summary>
        private unsafe int FindNext(int object_type, int unit_header)
        {
            dfb_unit* header;
            int i;

            int unitLocation;
            int unitDataSize;
            int unitSize;
            int unitLoc;
            int returnValue = -1;

            i = 0;
            unitDataSize = 0;
            gen_trailer* trailer;
            if (unit_header < 0 || unit_header > m_dataLength)
            {
                return returnValue;
            }
            unit_header += (int)Module1.sizeof_unit();
            // Only this first block is entered mid-block. Each later block starts at its own first
            // header.
            i = (int)(unit_header / m_blockSize);
            while (i < m_numOfBlocks && unitDataSize == 0)
            {
                trailer = (gen_trailer*)(m_pData + (i + 1) * m_blockSize - Module1.sizeof_gen_trailer());
                if (Module1.is_logical_block(trailer, FDIByteOrder) &&
                Module1.is_data_block(trailer, FDIByteOrder))
                {
                    header = (dfb_unit*)(m_pData + unit_header);
                    while (!Module1.eol(header, FDIByteOrder) && unitDataSize == 0 &&
                    (uint)(unit_header + (int)Module1.sizeof_unit()) < m_dataLength - Module1.sizeof_unit() - Module1.sizeof_gen_trailer())
                    {
                        if ((int)Module1.type(header, FDIByteOrder) == object_type || object_type == 22)
                        {
                            if (Module1.in_use(header, FDIByteOrder))
                            {
                                unitLoc = (int)Module1.uloc(header, FDIByteOrder);
                                unitSize = (int)Module1.size(header, FDIByteOrder);
                                unitLocation = CalculateLocation(unit_header);
                                if (unitLoc >= 1 &&
                                unitLoc <= (m_blockSize - Module1.sizeof_gen_trailer() - Module1.sizeof_unit() * 2) / m_unitGranularity &&
                                unitSize >= 1)
                                {
                                    if (unitLocation >= unit_header + (int)(Module1.sizeof_unit() * 2) &&
                                    (uint)(unitLocation + unitSize * (int)m_unitGranularity) <= m_dataLength)
                                    {
                                        unitDataSize = 1;
                                        returnValue = unit_header;
                                    }
                                }
                            }
                        }
                        unit_header += (int)Module1.sizeof_unit();
                        header = (dfb_unit*)(m_pData + unit_header);
                    }
                }
                i += 1;
                unit_header = i * (int)m_blockSize;
            }
            return returnValue;
        }
        /// <summary>
        /// Returns the byte offset of the first logical data block whose trailer carries
        /// logical_block as its number, or -1. For example, a match in physical block 3 with
        /// 65536-byte blocks gives 196608.
        /// </summary>
        private unsafe int FindLogicalBlock(int logical_block)
        {
            int i;
            gen_trailer* trailer;
            int loc;
            int temp;
            loc = -1;
            i = 0;
            temp = 0;
            while (i < m_numOfBlocks && temp == 0)
            {
                trailer = (gen_trailer*)(m_pData + (m_blockSize * (i + 1)) - Module1.sizeof_gen_trailer());
                if (Module1.is_logical_block(trailer, FDIByteOrder) &&
                    Module1.is_data_block(trailer, FDIByteOrder) &&
                    (int)Module1.logical_block(trailer, FDIByteOrder) == logical_block)
                {
                    loc = i * (int)m_blockSize;
                    temp = 1;
                }
                i += 1;
            }
            return loc;
        }
        /// <summary>
        /// The unit holds size × granularity bytes. When iSize asks for more, only that many bytes
        /// are copied and Failure is still returned, so the caller gets partial data. For example,
        /// size 3 at granularity 32 holds 96 bytes: a request for 100 copies 96 and fails, and a
        /// request for 64 copies 64 and succeeds. A copy that would pass m_dataLength is skipped
        /// and fails.
        /// </summary>
        private unsafe FDIErrorCodes FetchSingleInstance(int hdr_loc, int iSize, byte* file_data)
        {
            int iDataSpaceUnits;
            int loc;
            FDIErrorCodes returnValueResult;
            dfb_unit* header;
            returnValueResult = FDIErrorCodes.None;
            iDataSpaceUnits = -1;
            header = (dfb_unit*)(m_pData + hdr_loc);
            iDataSpaceUnits = (int)Module1.size(header, FDIByteOrder);
            iDataSpaceUnits *= (int)m_unitGranularity;
            loc = CalculateLocation(hdr_loc);
            if (iSize > iDataSpaceUnits)
            {
                if ((uint)(loc + iDataSpaceUnits) <= m_dataLength)
                {
                    Module1.memcpy((void*)file_data, (void*)(m_pData + loc), (uint)iDataSpaceUnits);
                    returnValueResult = FDIErrorCodes.Failure;
                }
                else
                {
                    returnValueResult = FDIErrorCodes.Failure;
                }
            }
            else
            {
                if ((uint)(loc + iSize) <= m_dataLength)
                {
                    Module1.memcpy((void*)file_data, (void*)(m_pData + loc), (uint)iSize);
                }
                else
                {
                    returnValueResult = FDIErrorCodes.Failure;
                }
            }

            return returnValueResult;
        }
        /// <summary>
        /// Walks headers from sector_start. It counts headers that match type, uid and table_id,
        /// are in use and have the configured orientation, and stops at the obj_instance-th match,
        /// whose offset goes to object_loc. An obj_instance of 0 ends the loop before any header
        /// and fails. The end bound sector_start + block size − trailer lines up with the trailer
        /// only when sector_start is a block start.
        /// </summary>
        private unsafe FDIErrorCodes FindFragmentInstance(int sector_start, int uid, int iType, int obj_instance,
        int table_number, int* object_loc)
        {
            dfb_unit* header;
            int loc = sector_start;
            FDIErrorCodes returnValueResult;
            int found_instances = 0;
            returnValueResult = FDIErrorCodes.None;
            header = null;
            *object_loc = -1;
            if (loc < 0 || (loc > m_dataLength))
            {
                returnValueResult = FDIErrorCodes.Failure;
                return returnValueResult;
            }
            header = (dfb_unit*)(m_pData + loc);
            while (!Module1.eol(header, FDIByteOrder) &&
            (found_instances != obj_instance) && loc <
            sector_start + (int)m_blockSize - (int)Module1.sizeof_gen_trailer())
            {
                if ((int)Module1.type(header, FDIByteOrder) == iType && Module1.orientation(header, FDIByteOrder) == Module1.config_orientation() &&
                Module1.in_use(header, FDIByteOrder) && (int)Module1.uid(header, FDIByteOrder) == uid &&
                (int)Module1.table_id(header, FDIByteOrder) == table_number)
                {
                    *object_loc = loc;
                    found_instances += 1;
                }
                loc += (int)Module1.sizeof_unit();
                header = (dfb_unit*)(m_pData + loc);
            }
            if (found_instances == obj_instance && *object_loc != -1)
            {
                returnValueResult = FDIErrorCodes.None;
            }
            else
            {
                returnValueResult = FDIErrorCodes.Failure;
            }

            return returnValueResult;
        }
        /// <summary>
        /// Walks headers the way FindFragmentInstance does, but starts at the block that contains
        /// sector_start, rounded down by the mask. It matches orientation against entry_attr and
        /// ignores the table id. Success likewise needs exactly obj_instance matches and a recorded
        /// offset.
        /// </summary>
        private unsafe FDIErrorCodes FindTableInstance(int sector_start, int uid, int iType, int obj_instance, int entry_attr,
        int* object_loc)
        {
            dfb_unit* header;
            int blockIndex = sector_start & ~((int)m_blockSize - 1);
            FDIErrorCodes returnValueResult;
            int found_instances = 0;

            returnValueResult = FDIErrorCodes.None;
            *object_loc = -1;
            if (blockIndex < 0 || (blockIndex > m_dataLength))
            {
                returnValueResult = FDIErrorCodes.Failure;
                return returnValueResult;
            }
            header = (dfb_unit*)(m_pData + blockIndex);
            while (!Module1.eol(header, FDIByteOrder) &&
            (found_instances != obj_instance) && blockIndex <
            sector_start + (int)m_blockSize - (int)Module1.sizeof_gen_trailer())
            {
                if ((int)Module1.type(header, FDIByteOrder) == iType && (int)Module1.orientation(header, FDIByteOrder) == entry_attr &&
                Module1.in_use(header, FDIByteOrder) && (int)Module1.uid(header, FDIByteOrder) == uid)
                {
                    *object_loc = blockIndex;
                    found_instances += 1;
                }
                blockIndex += (int)Module1.sizeof_unit();
                header = (dfb_unit*)(m_pData + blockIndex);
            }
            if (found_instances == obj_instance && *object_loc != -1)
            {
                returnValueResult = FDIErrorCodes.None;
            }
            else
            {
                returnValueResult = FDIErrorCodes.Failure;
            }

            return returnValueResult;
        }
        private uint GetMaxEntriesInGroupTable()
        {
            uint returnValueResult;
            returnValueResult = Module1.max_entries_in_group_table(m_blockSize);
            return returnValueResult;
        }
        private int GetMaxSizeOfMultiInstance()
        {
            int returnValueResult;
            returnValueResult = Module1.max_size_of_multi_instance((int)m_unitGranularity);
            return returnValueResult;
        }
        /// <summary>
        /// The multi-instance helpers hand the whole image buffer, a data offset and an instance
        /// number to Module1. Only multi_instance_location also receives the byte order.
        /// </summary>
        private unsafe int MultiInstanceIsInvalid(int data_loc, int instance)
        {
            int ret;
            ret = Module1.multi_instance_is_invalid(m_pData, data_loc, instance);
            return ret;
        }
        private unsafe int MultiInstanceIsValid(int data_loc, int instance)
        {
            int ret;
            ret = Module1.multi_instance_is_valid(m_pData, data_loc, instance);
            return ret;
        }
        private unsafe int GetMultiInstLoc(int loc, int instance)
        {
            int returnValue;
            returnValue = Module1.multi_instance_location(m_pData, loc, instance, FDIByteOrder);
            return returnValue;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MultiInstanceIsAllocating(int data_loc, int instance)
        {
            bool ret;
            ret = Module1.multi_instance_is_allocating(m_pData, data_loc, instance);
            return ret;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool MultiInstanceIsEmpty(int data_loc, int instance)
        {
            bool ret;
            ret = Module1.multi_instance_is_empty(m_pData, data_loc, instance);
            return ret;
        }
        /// <summary>
        /// Entries per sequence table are one granule divided by table_entry_reserved_bytes,
        /// rounded down.
        /// </summary>
        private int GetMaxEntriesInSequenceTable()
        {
            return ((int)(m_unitGranularity / (uint)Module1.table_entry_reserved_bytes()));
        }
        /// <summary>
        /// Dispose() passes true, which takes the first branch. Both branches free m_pData through
        /// DeleteArr and null it, so a repeated call does nothing.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool fromDestructor)
        {
            if (fromDestructor)
            {
                FreeDataBuffer();
            }
            else
            {
                FreeDataBufferOnFinalize();
            }
        }
        public void Dispose()
        {
            // Frees the buffer first, then suppresses finalization so the release does not run
            // again from a finalizer.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
