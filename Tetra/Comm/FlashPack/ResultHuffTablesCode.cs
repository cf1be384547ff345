namespace Tetra.Comm.FlashPack
{
    /// <summary>
    /// Result codes of the HuffmanLib calls. CODE_FREE_MEMORY_OK is the success code of every
    /// call; FreeTablesMemory gives CODE_FREE_MEMORY_ERROR (0) when nothing was freed.
    /// </summary>
    public enum ResultHuffTablesCode
    {
        CODE_FREE_MEMORY_ERROR = 0,
        CODE_FREE_MEMORY_OK = 1,
        CODE_COMPRESSION_FINISHED_NO_TABLE_SIZE = 2,
        CODE_ENCODING_ERROR = 3,
        CODE_INPUT_IS_EMPTY = 4,
        CODE_BUFFER_END_REALLOC_FAILED = 5,
        CODE_REALLOC_FOR_PROMPTS_FAILED = 6,
        CODE_MALLOC_FOR_PROMPTS_FAILED = 7,
        CODE_CALLOC_FOR_OFFSET_FAILED = 8,
        CODE_CALLOC_FOR_DECODE_FAILED = 9,
    }
}
