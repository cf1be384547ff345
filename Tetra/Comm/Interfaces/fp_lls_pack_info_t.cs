using System;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// Info block of a user-defined (local) language pack, 24 bytes: prompt data size in bytes,
    /// decode table and prompt table sizes in entries, size of the id list (u32 each, host
    /// order), then the language the pack is based on (one byte) and seven reserved bytes.
    /// </summary>
    [Serializable]
    public class fp_lls_pack_info_t
    {
        public const int SIZE = 24;

        public uint size_prompt_data;
        public uint size_decode_table;
        public uint size_prompt_table;
        public uint size_prompt_string_ids_table;
        public uint pack_based_language;

        public fp_lls_pack_info_t()
        {
        }

        public fp_lls_pack_info_t(fp_lls_pack_info_t other)
        {
            size_prompt_data = other.size_prompt_data;
            size_decode_table = other.size_decode_table;
            size_prompt_table = other.size_prompt_table;
            size_prompt_string_ids_table = other.size_prompt_string_ids_table;
            pack_based_language = other.pack_based_language;
        }

        public void GetDatafromRaw(byte[] raw, uint offset)
        {
            int o = (int)offset;
            size_prompt_data = BitConverter.ToUInt32(raw, o);
            size_decode_table = BitConverter.ToUInt32(raw, o + 4);
            size_prompt_table = BitConverter.ToUInt32(raw, o + 8);
            size_prompt_string_ids_table = BitConverter.ToUInt32(raw, o + 12);
            pack_based_language = raw[o + 16];
        }

        public byte[] GenerateRawData()
        {
            byte[] raw = new byte[SIZE];
            BitConverter.GetBytes(size_prompt_data).CopyTo(raw, 0);
            BitConverter.GetBytes(size_decode_table).CopyTo(raw, 4);
            BitConverter.GetBytes(size_prompt_table).CopyTo(raw, 8);
            BitConverter.GetBytes(size_prompt_string_ids_table).CopyTo(raw, 12);
            raw[16] = (byte)pack_based_language;
            return raw;
        }
    }
}
