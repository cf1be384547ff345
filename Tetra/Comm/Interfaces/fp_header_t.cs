using System;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// The 16-byte flash pack header: checksum (u32, offset 0), pack type, header version,
    /// product platform, release, revision and sub-revision (one byte each, offsets 4-9), two
    /// reserved bytes and the pack size (u32, offset 12). The two u32 fields are read in host
    /// order; callers swap them for big-endian packs.
    /// </summary>
    [Serializable]
    public class fp_header_t
    {
        public const int SIZE = 16;

        public uint checksum;
        public uint pack_type;
        public uint header_version;
        public uint pack_product_platform;
        public uint pack_release_number;
        public uint pack_revision_number;
        public uint pack_sub_revision_num;
        public uint pack_size;

        public fp_header_t()
        {
        }

        public fp_header_t(fp_header_t other)
        {
            checksum = other.checksum;
            pack_type = other.pack_type;
            header_version = other.header_version;
            pack_product_platform = other.pack_product_platform;
            pack_release_number = other.pack_release_number;
            pack_revision_number = other.pack_revision_number;
            pack_sub_revision_num = other.pack_sub_revision_num;
            pack_size = other.pack_size;
        }

        /// <summary>Reads the header at the start of raw (at least 16 bytes).</summary>
        public void GetHeaderfromRawData(byte[] raw)
        {
            checksum = BitConverter.ToUInt32(raw, 0);
            pack_type = raw[4];
            header_version = raw[5];
            pack_product_platform = raw[6];
            pack_release_number = raw[7];
            pack_revision_number = raw[8];
            pack_sub_revision_num = raw[9];
            pack_size = BitConverter.ToUInt32(raw, 12);
        }

        /// <summary>The 16 header bytes, the u32 fields in host order.</summary>
        public byte[] GeneratellpHeaderData()
        {
            byte[] raw = new byte[SIZE];
            BitConverter.GetBytes(checksum).CopyTo(raw, 0);
            raw[4] = (byte)pack_type;
            raw[5] = (byte)header_version;
            raw[6] = (byte)pack_product_platform;
            raw[7] = (byte)pack_release_number;
            raw[8] = (byte)pack_revision_number;
            raw[9] = (byte)pack_sub_revision_num;
            BitConverter.GetBytes(pack_size).CopyTo(raw, 12);
            return raw;
        }
    }
}
