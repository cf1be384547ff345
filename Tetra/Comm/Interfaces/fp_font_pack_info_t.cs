using System;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Info block of a font pack (28 bytes after the header): font id, font height, block
    /// character width, unicode-to-glyph and glyph data sizes, language/font id and device id
    /// (u32 each, host order).
    /// </summary>
    [Serializable]
    public class fp_font_pack_info_t
    {
        public uint font_id;
        public uint font_height;
        public uint blk_char_width;
        public uint unicode_to_glyph_data_size;
        public uint glyph_data_size;
        public uint lang_font_id;
        public uint device_id;

        public void GetDatafromRaw(byte[] raw, uint offset)
        {
            int o = (int)offset;
            font_id = BitConverter.ToUInt32(raw, o);
            font_height = BitConverter.ToUInt32(raw, o + 4);
            blk_char_width = BitConverter.ToUInt32(raw, o + 8);
            unicode_to_glyph_data_size = BitConverter.ToUInt32(raw, o + 12);
            glyph_data_size = BitConverter.ToUInt32(raw, o + 16);
            lang_font_id = BitConverter.ToUInt32(raw, o + 20);
            device_id = BitConverter.ToUInt32(raw, o + 24);
        }
    }
}
