namespace Tetra.Comm.Utility
{
    /// <summary>Pack types of the older flash pack generation (the pack_type byte of a pack header).</summary>
    public enum PackType : byte
    {
        PACK_TYPE_LANGUAGE = (byte)fp_pack_type_t.LANGUAGE_PACK,
        PACK_TYPE_FONT = (byte)fp_pack_type_t.FONT_PACK,
        PACK_TYPE_LOCAL_LANGUAGE = (byte)fp_pack_type_t.FLASH_IMAGE_LLS_PACK,
    }
}
