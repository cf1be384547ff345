/*
 * Gives the FDI classes unmanaged memory helpers and fixed-offset accessors over raw header
 * pointers. Each accessor goes through Get16, Get32, Put16 or Put32, which pick the byte order
 * from their argument on every call, so a caller must pass the image's order each time or fields
 * read swapped. Status fields follow erased-flash values: 0xFF bytes mean empty, and states
 * advance by clearing bits. The V2x table and multi-instance helpers forward to the V5x ones. No
 * accessor checks that its pointer lies inside the image.
 */
using System;
using System.Runtime.InteropServices;
using BELVEVEX.Mix;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    /// <summary>
    /// The native helpers of the converted FDI code: memory, and the field accessors of the two
    /// header layouts (V5x BlockHeader/UnitHeader, V2x gen_trailer/dfb_unit). Every multi-byte
    /// field is read and written in the image's byte order.
    /// </summary>
    internal static unsafe class Module1
    {
        #region - Constants -
        private const ushort BLOCK_SIGNATURE = 0xF0A5;      // ITEM_TABLE: marks a formatted V5x block
        private const ushort TRAILER_MAGIC = 0xA55A;        // marks a formatted V2x block
        /// <summary>
        /// Block states are compared as whole u16 values; STATE_RECLAIM is 0, the value left once
        /// every bit is cleared, and STATE_SPARE is all ones, as after an erase.
        /// </summary>
        private const ushort STATE_VALID = 0x0001;
        private const ushort STATE_WRITING = 0x0003;
        private const ushort STATE_ERASING = 0x0007;
        private const ushort STATE_RECLAIM = 0x0000;
        private const ushort STATE_SPARE = 0xFFFF;
        /// <summary>
        /// These block kinds are matched by equality against the V2x trailer flag field, so a
        /// trailer carrying two kind bits matches none of is_data_block, is_dmb or is_rsvd.
        /// </summary>
        private const ushort DATA_BLOCK = 0x0001, DMB_BLOCK = 0x0002, RSVD_BLOCK = 0x0004;
        // Unit status, cleared bit by bit as flash allows: free, allocating, valid, invalid.
        internal const byte UNIT_ALLOCATING = 0x7F, UNIT_VALID = 0x3F, UNIT_INVALID = 0x1F;
        /// <summary>
        /// Attribute bits are tested with AND in ush_is_string and ush_is_numeric, so one unit can
        /// carry both.
        /// </summary>
        internal const ushort ATTR_STRING = 0x0001, ATTR_NUMERIC = 0x0002;
        private const int MULTI_INSTANCE_HEADER = 4;        // ushort instance size + ushort count
        #endregion

        #region - Memory -
        /// <summary>
        /// Math.Max turns a zero size into a one-byte allocation; memory from here is released by
        /// FreeMemory or DeleteArr, which both call FreeHGlobal.
        /// </summary>
        internal static void* AllocMemory(uint size) { return (void*)Marshal.AllocHGlobal((IntPtr)Math.Max(size, 1u)); }
        internal static void FreeMemory(void* p) { Marshal.FreeHGlobal((IntPtr)p); }
        internal static void DeleteArr(void* p) { Marshal.FreeHGlobal((IntPtr)p); }
        internal static void memset(void* p, int value, uint size)
        {
            byte* b = (byte*)p;
            // Only the low byte of value is stored, so 255 and -1 fill identically.
            for (uint i = 0; i < size; i++) b[i] = (byte)value;
        }
        internal static void memcpy(void* dst, void* src, uint size)
        {
            // Arguments run destination first, as in C memcpy, while Buffer.MemoryCopy takes the
            // source first; size serves as both the destination capacity and the count.
            Buffer.MemoryCopy(src, dst, size, size);
        }
        #endregion

        #region - Byte order -
        /// <summary>
        /// PRITATRO is handled as big-endian; every other ByteOrder value reads little-endian.
        /// </summary>
        private static bool Big(ByteOrder o) { return o == ByteOrder.BigEndian || o == ByteOrder.PRITATRO; }
        internal static ushort Get16(byte* p, ByteOrder o)
        {
            // Example: bytes 0x12 0x34 give 0x1234 big-endian and 0x3412 little-endian.
            return Big(o) ? (ushort)(p[0] << 8 | p[1]) : (ushort)(p[1] << 8 | p[0]);
        }
        internal static uint Get32(byte* p, ByteOrder o)
        {
            // Built from two 16-bit reads: bytes 12 34 56 78 give 0x12345678 big-endian, while
            // little-endian takes the high half from p+2 (0x7856) and the low half from p
            // (0x3412), giving 0x78563412.
            return Big(o) ? ((uint)Get16(p, o) << 16 | Get16(p + 2, o)) : ((uint)Get16(p + 2, o) << 16 | Get16(p, o));
        }
        internal static void Put16(byte* p, uint v, ByteOrder o)
        {
            if (Big(o)) { p[0] = (byte)(v >> 8); p[1] = (byte)v; }
            else { p[0] = (byte)v; p[1] = (byte)(v >> 8); }
        }
        internal static void Put32(byte* p, uint v, ByteOrder o)
        {
            // The high half goes to the lower address only in big-endian, so Put32 mirrors Get32
            // in both orders.
            Put16(p + (Big(o) ? 0 : 2), v >> 16, o);
            Put16(p + (Big(o) ? 2 : 0), v & 0xFFFF, o);
        }
        #endregion

        #region - V5x block header (16 bytes: seq u32, extec u32, signature u16, logical u16, state u16, checksum u16) -
        internal static uint block_header_size() { return (uint)sizeof(BlockHeader); }
        internal static uint ITEM_TABLE() { return BLOCK_SIGNATURE; }
        private static ushort blk_state(BlockHeader* h, ByteOrder o) { return Get16((byte*)h + 12, o); }
        internal static bool blk_has_signature(BlockHeader* h, ByteOrder o) { return Get16((byte*)h + 8, o) == BLOCK_SIGNATURE; }
        internal static bool blk_state_valid(BlockHeader* h, ByteOrder o) { return blk_state(h, o) == STATE_VALID; }
        internal static bool blk_state_writing(BlockHeader* h, ByteOrder o) { return blk_state(h, o) == STATE_WRITING; }
        internal static bool blk_state_erasing(BlockHeader* h, ByteOrder o) { return blk_state(h, o) == STATE_ERASING; }
        internal static bool blk_state_spare(BlockHeader* h, ByteOrder o) { return blk_state(h, o) == STATE_SPARE; }
        /// <summary>
        /// Because STATE_RECLAIM is zero, the signature check keeps an all-zero header from
        /// counting as a block under reclaim.
        /// </summary>
        internal static bool blk_state_reclaim(BlockHeader* h, ByteOrder o) { return blk_has_signature(h, o) && blk_state(h, o) == STATE_RECLAIM; }
        internal static uint blk_logical_number(BlockHeader* h, ByteOrder o) { return Get16((byte*)h + 10, o); }
        // The block header setters carry the unit-header names of the converted code.
        internal static void ush_object_id_set(BlockHeader* h, uint v, ByteOrder o) { Put32((byte*)h, v, o); }
        /// <summary>
        /// By offset, object id writes the seq tag (u32 at 0), entry attribute the extec tag (u32
        /// at 4), object type the signature, location the logical number, unit multiplier the state
        /// and checksum the checksum field.
        /// </summary>
        internal static void ush_entry_attribute_set(BlockHeader* h, uint v, ByteOrder o) { Put32((byte*)h + 4, v, o); }
        internal static void ush_object_type_set(BlockHeader* h, uint v, ByteOrder o) { Put16((byte*)h + 8, v, o); }
        internal static void ush_location_set(BlockHeader* h, uint v, ByteOrder o) { Put16((byte*)h + 10, v, o); }
        internal static void ush_unit_multiplier_set(BlockHeader* h, uint v, ByteOrder o) { Put16((byte*)h + 12, v, o); }
        internal static void ush_checksum_set(BlockHeader* h, uint v, ByteOrder o) { Put16((byte*)h + 14, v, o); }
        #endregion

        #region - V5x unit header (12 bytes: id u16, type u8, status u8, location u16, size u16, entry attribute u8, table u8, attributes u16) -
        internal static uint ushort_slot_header_size() { return (uint)sizeof(UnitHeader); }
        internal static uint ORIGINAL_VERSION() { return 0x0F; }
        internal static bool ush_is_empty(UnitHeader* u, ByteOrder o)
        {
            // A header is empty when its id, type and status bytes are all 0xFF, as after an
            // erase; location and size are not consulted.
            return Get32((byte*)u, o) == uint.MaxValue;
        }
        internal static uint ush_object_id(UnitHeader* u, ByteOrder o) { return Get16((byte*)u, o); }
        internal static uint ush_object_type(UnitHeader* u, ByteOrder o) { return ((byte*)u)[2]; }
        internal static bool ush_is_valid(UnitHeader* u, ByteOrder o) { return ((byte*)u)[3] == UNIT_VALID; }
        internal static uint ush_location(UnitHeader* u, ByteOrder o) { return Get16((byte*)u + 4, o); }
        internal static uint as_object_size(UnitHeader* u, ByteOrder o) { return Get16((byte*)u + 6, o); }
        internal static uint ush_entry_attribute(UnitHeader* u, ByteOrder o) { return ((byte*)u)[8]; }
        internal static uint ush_table_number(UnitHeader* u, ByteOrder o) { return ((byte*)u)[9]; }
        internal static bool ush_is_string(UnitHeader* u, ByteOrder o) { return (Get16((byte*)u + 10, o) & ATTR_STRING) != 0; }
        internal static bool ush_is_numeric(UnitHeader* u, ByteOrder o) { return (Get16((byte*)u + 10, o) & ATTR_NUMERIC) != 0; }
        /// <summary>Writes a valid single-instance data unit header.</summary>
        internal static void ush_write(UnitHeader* u, uint id, uint type, uint location, uint units, ByteOrder o)
        {
            byte* b = (byte*)u;
            // Location and size are counts of granularity units, since FetchElementData multiplies
            // the stored size by the granularity.
            Put16(b, id, o);
            b[2] = (byte)type;
            Put16(b + 4, location, o);
            Put16(b + 6, units, o);
            // The entry attribute byte gets ORIGINAL_VERSION, while table number and attributes
            // are cleared, so the unit reads as neither string nor numeric.
            b[8] = (byte)ORIGINAL_VERSION();
            b[9] = 0;
            Put16(b + 10, 0, o);
            // The status byte is set last, after every other field, so in memory order the header
            // turns valid only once it is complete.
            b[3] = UNIT_VALID;
        }
        #endregion

        #region - V5x tables and multi-instance units -
        /// <summary>Entries of a group table that fit in a block: 4 bytes each, block header excluded.</summary>
        internal static uint STAB_MAX_INST_NUM(uint blockSize) { return (blockSize - block_header_size()) / 4; }
        /// <summary>
        /// Room for data in one multi-instance unit is the granularity minus its 4-byte header; for
        /// example, 32 gives 28.
        /// </summary>
        internal static int MAX_DATA_LENGTH(int granularity) { return granularity - MULTI_INSTANCE_HEADER; }
        internal static int SEQ_INSTANCE_SIZE() { return 8; }
        // A multi-instance unit: ushort instance size, ushort count, one status byte per instance,
        // then the instances.
        private static byte MultiStatus(byte* data, int loc, int instance) { return data[loc + MULTI_INSTANCE_HEADER + instance]; }
        /// <summary>
        /// Each instance's status byte sits after the 4-byte header at loc + 4 + instance; these
        /// two helpers return 1 or 0 rather than bool.
        /// </summary>
        internal static int MULTI_INSTANCE_IS_INVALID(byte* data, int loc, int instance) { return MultiStatus(data, loc, instance) == UNIT_INVALID ? 1 : 0; }
        internal static int MULTI_INSTANCE_IS_VALID(byte* data, int loc, int instance) { return MultiStatus(data, loc, instance) == UNIT_VALID ? 1 : 0; }
        internal static bool MULTI_INST_IS_ALLOCTING(byte* data, int loc, int instance) { return MultiStatus(data, loc, instance) == UNIT_ALLOCATING; }
        internal static bool MULTI_INST_IS_EMPTY(byte* data, int loc, int instance) { return MultiStatus(data, loc, instance) == 0xFF; }
        internal static int MULTI_INST_LOC(byte* data, int loc, int instance, ByteOrder o)
        {
            int size = Get16(data + loc, o), count = Get16(data + loc + 2, o);
            // The status area is rounded up to a multiple of 4 before the instances; for example,
            // loc 100, size 10, count 5 and instance 2 give 100 + 4 + 8 + 20 = 132.
            return loc + MULTI_INSTANCE_HEADER + ((count + 3) & ~3) + instance * size;
        }
        #endregion

        #region - V2x block trailer (16 bytes: seq u32, extec u32, magic u16, logical u16, data flags u16, reserved u16) -
        internal static uint sizeof_gen_trailer() { return (uint)sizeof(gen_trailer); }
        internal static uint trailer_magic_number() { return TRAILER_MAGIC; }
        private static ushort flags(gen_trailer* t, ByteOrder o) { return Get16((byte*)t + 12, o); }
        internal static bool magic_is_valid(gen_trailer* t, ByteOrder o) { return Get16((byte*)t + 8, o) == TRAILER_MAGIC; }
        internal static uint logical_block(gen_trailer* t, ByteOrder o) { return Get16((byte*)t + 10, o); }
        /// <summary>
        /// A trailer with valid magic whose logical number is 0xFFFF, the erased value, has no
        /// logical block assigned.
        /// </summary>
        internal static bool is_logical_block(gen_trailer* t, ByteOrder o) { return magic_is_valid(t, o) && logical_block(t, o) != 0xFFFF; }
        /// <summary>A block being reclaimed: it still names a logical block but holds no data flag.</summary>
        internal static bool has_logical_block(gen_trailer* t, ByteOrder o) { return is_logical_block(t, o) && flags(t, o) == STATE_RECLAIM; }
        /// <summary>
        /// InsertElementOnCertainBlock requires both this and is_logical_block before it writes
        /// into a block.
        /// </summary>
        internal static bool is_data_block(gen_trailer* t, ByteOrder o) { return flags(t, o) == DATA_BLOCK; }
        internal static bool is_dmb(gen_trailer* t, ByteOrder o) { return flags(t, o) == DMB_BLOCK; }
        internal static bool is_rsvd(gen_trailer* t, ByteOrder o) { return flags(t, o) == RSVD_BLOCK; }
        internal static void set_seq_tag(gen_trailer* t, uint v, ByteOrder o) { Put32((byte*)t, v, o); }
        internal static void set_extec_tag(gen_trailer* t, uint v, ByteOrder o) { Put32((byte*)t + 4, v, o); }
        internal static void set_magic_number(gen_trailer* t, uint v, ByteOrder o) { Put16((byte*)t + 8, v, o); }
        internal static void set_logical_block(gen_trailer* t, uint v, ByteOrder o) { Put16((byte*)t + 10, v, o); }
        internal static void set_data(gen_trailer* t, uint v, ByteOrder o) { Put16((byte*)t + 12, v, o); }
        internal static void set_trailer_reserved(gen_trailer* t, uint v, ByteOrder o) { Put16((byte*)t + 14, v, o); }
        #endregion

        #region - V2x unit (8 bytes: uid u16, type/flags u8, status/table u8, location u16, size u16) -
        internal static uint sizeof_unit() { return (uint)sizeof(dfb_unit); }
        internal static uint config_orientation() { return 1; }
        /// <summary>
        /// InsertElementOnCertainBlock walks unit headers from the block start until this returns
        /// true, so an all-0xFF entry ends the list.
        /// </summary>
        internal static bool eol(dfb_unit* u, ByteOrder o) { return Get32((byte*)u, o) == uint.MaxValue; }
        internal static uint uid(dfb_unit* u, ByteOrder o) { return Get16((byte*)u, o); }
        /// <summary>
        /// Byte 2 packs the type in bits 0 to 4 and the orientation in bit 5; bits 6 and 7 are read
        /// inverted, so a cleared bit makes operating_mode or sid true.
        /// </summary>
        internal static uint type(dfb_unit* u, ByteOrder o) { return (uint)(((byte*)u)[2] & 0x1F); }
        internal static uint orientation(dfb_unit* u, ByteOrder o) { return (uint)((((byte*)u)[2] >> 5) & 1); }
        internal static bool operating_mode(dfb_unit* u, ByteOrder o) { return (((byte*)u)[2] & 0x40) == 0; }
        internal static bool sid(dfb_unit* u, ByteOrder o) { return (((byte*)u)[2] & 0x80) == 0; }
        /// <summary>
        /// Only the high nibble of the status byte is compared with UNIT_VALID's (3); the low
        /// nibble holds the table id. For example, 0x35 is in use with table 5, and 0x1F is not in
        /// use.
        /// </summary>
        internal static bool in_use(dfb_unit* u, ByteOrder o) { return (((byte*)u)[3] >> 4) == (UNIT_VALID >> 4); }
        internal static uint table_id(dfb_unit* u, ByteOrder o) { return (uint)(((byte*)u)[3] & 0x0F); }
        internal static uint uloc(dfb_unit* u, ByteOrder o) { return Get16((byte*)u + 4, o); }
        internal static uint size(dfb_unit* u, ByteOrder o) { return Get16((byte*)u + 6, o); }
        /// <summary>Writes an in-use data unit: not an operating-mode or string unit, configured orientation.</summary>
        internal static void unit_write(dfb_unit* u, uint id, uint type, uint location, uint units, ByteOrder o)
        {
            byte* b = (byte*)u;
            Put16(b, id, o);
            // 0xC0 sets bits 6 and 7, so operating_mode and sid read false; with orientation 1 and
            // type 0 the byte is 0xE0.
            b[2] = (byte)(0xC0 | (config_orientation() << 5) | (type & 0x1F));
            Put16(b + 4, location, o);
            Put16(b + 6, units, o);
            // Status 0x30 passes in_use with table id 0, and it is written last, after the other
            // fields.
            b[3] = (byte)((UNIT_VALID & 0xF0) | 0x00);
        }
        #endregion

        #region - V2x tables and multi-instance units -
        /// <summary>
        /// Each V2x name forwards to its V5x counterpart, so group table size, multi-instance data
        /// room and instance locations are computed the same way for both layouts.
        /// </summary>
        internal static uint max_entries_in_group_table(uint blockSize) { return STAB_MAX_INST_NUM(blockSize); }
        internal static int max_size_of_multi_instance(int granularity) { return MAX_DATA_LENGTH(granularity); }
        internal static int table_entry_reserved_bytes() { return SEQ_INSTANCE_SIZE(); }
        internal static int multi_instance_is_invalid(byte* data, int loc, int instance) { return MULTI_INSTANCE_IS_INVALID(data, loc, instance); }
        internal static int multi_instance_is_valid(byte* data, int loc, int instance) { return MULTI_INSTANCE_IS_VALID(data, loc, instance); }
        internal static int multi_instance_location(byte* data, int loc, int instance, ByteOrder o) { return MULTI_INST_LOC(data, loc, instance, o); }
        internal static bool multi_instance_is_allocating(byte* data, int loc, int instance) { return MULTI_INST_IS_ALLOCTING(data, loc, instance); }
        internal static bool multi_instance_is_empty(byte* data, int loc, int instance) { return MULTI_INST_IS_EMPTY(data, loc, instance); }
        #endregion
    }
}
