using System;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Info block of a language pack (24 bytes after the header): language id (one byte, three
    /// reserved), sizes of the prompt data, decode table and prompt table, prompt checksum and
    /// language/font id (u32 each, host order).
    /// </summary>
    [Serializable]
    public class fp_language_pack_info_t
    {
        public uint language_id;
        public uint size_prompt_data;
        public uint size_decode_table;
        public uint size_prompt_table;
        public uint checksum;
        public uint lang_font_id;

        public void GetDatafromRaw(byte[] raw, uint offset)
        {
            int o = (int)offset;
            language_id = raw[o];
            size_prompt_data = BitConverter.ToUInt32(raw, o + 4);
            size_decode_table = BitConverter.ToUInt32(raw, o + 8);
            size_prompt_table = BitConverter.ToUInt32(raw, o + 12);
            checksum = BitConverter.ToUInt32(raw, o + 16);
            lang_font_id = BitConverter.ToUInt32(raw, o + 20);
        }
    }
}
