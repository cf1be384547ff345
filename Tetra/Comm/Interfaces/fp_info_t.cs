using System;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// The flash pack area of a release ID: start and end address (u32, host order) followed by
    /// FP_VERSION_COUNT accepted pack versions. Unused entries have pack type 0.
    /// </summary>
    [Serializable]
    public class fp_info_t
    {
        public const int FP_VERSION_COUNT = 16;
        public const int SIZE = 8 + FP_VERSION_COUNT * fp_version_t.SIZE;

        public uint pFPStartAdd;
        public uint pFPEndAdd;
        public fp_version_t[] fp_packs = new fp_version_t[0];

        public void GetDatafromRaw(byte[] raw, uint offset)
        {
            pFPStartAdd = BitConverter.ToUInt32(raw, (int)offset);
            pFPEndAdd = BitConverter.ToUInt32(raw, (int)offset + 4);
            fp_packs = new fp_version_t[FP_VERSION_COUNT];
            for (int i = 0; i < FP_VERSION_COUNT; i++)
            {
                fp_packs[i] = new fp_version_t();
                fp_packs[i].GetDatafromRaw(raw, (uint)(offset + 8 + i * fp_version_t.SIZE));
            }
        }
    }
}
