namespace BELVEVEX.Tetra.PackManager.Util
{
    /// <summary>Error ids of the pack manager (the ErrorID of the CCustomException it throws).</summary>
    public enum PMErrorCode
    {
        RPK_SRC_NF,
        RPK_INVALID_FILE,
        RPK_NO_HEADER,
        RPK_NO_CONTENT,
        RPK_FORMAT,
        RPK_DECOMPRESS,
        RPK_DECRYPT,
        DECRYPT_FAIL,
        VERIFY_FAIL,
        PM0623_Packet_Duplicated,
        PM0624_Packet_Higher_Than_CPS,
        PM0625_Definition_Not_Found
    }
}
