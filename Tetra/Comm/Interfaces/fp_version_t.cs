using System;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// One flash pack version accepted by a firmware (8 bytes in the release ID: pack type,
    /// product platform, release, revision, sub-revision, three reserved bytes).
    /// </summary>
    [Serializable]
    public class fp_version_t
    {
        public const int SIZE = 8;

        public uint pack_type;
        public uint fp_product_platform;
        public uint fp_release_num;
        public uint fp_revision_num;
        public uint fp_sub_revision_num;

        public void GetDatafromRaw(byte[] raw, uint offset)
        {
            pack_type = raw[offset];
            fp_product_platform = raw[offset + 1];
            fp_release_num = raw[offset + 2];
            fp_revision_num = raw[offset + 3];
            fp_sub_revision_num = raw[offset + 4];
        }
    }
}
