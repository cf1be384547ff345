/*
 * Two layouts of the same compressed prompt tables. HuffedStruct holds raw pointers and sizes as
 * passed to and from the native library. HuffedStructCS keeps all tables in one managed byte array
 * addressed by offsets, so it can be serialized. Huffman.UnhuffCS turns the second into the first
 * by pinning the array at each offset.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Tetra.Comm.FlashPack.HuffmanStructures
{
    /// <summary>
    /// When Huff fills this struct, the pointers reference native memory that FreeHuff hands back
    /// to the library.
    /// </summary>
    public struct HuffedStruct
    {
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public unsafe byte* pHuffPromptDataTable;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public unsafe byte* pHuffDecodeTable;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public unsafe byte* pHuffOffsetTable;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint nHuffPromptDataTableSize;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint nHuffDecodeTableSize;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint nHuffOffsetTableSize;
    };

    /// <summary>
    /// Each offset plus its size must lie within huffData, or UnhuffCS returns false. An offset
    /// equal to the array length is also rejected.
    /// </summary>
    [Serializable]
    public struct HuffedStructCS
    {
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public byte[] huffData;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffPromptDataPtr;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffDecodeTablePtr;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffOffsetTablePtr;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffPromptDataTableSize;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffDecodeTableSize;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffOffsetTableSize;
    };
}
