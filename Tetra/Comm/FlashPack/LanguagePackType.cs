namespace Tetra.Comm.FlashPack
{
    /// <summary>Pack type of a language pack read from a radio slot; LLP is the user-defined (local) language pack.</summary>
    public enum LanguagePackType : ushort
    {
        LLP = (ushort)fp_pack_type_t.FLASH_IMAGE_LLS_PACK,
    }
}
