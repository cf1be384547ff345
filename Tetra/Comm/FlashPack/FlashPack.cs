/*
 * Declares two plain data carriers, each describing three tables and their sizes. One refers to
 * each table through an unmanaged byte pointer; the other keeps one managed byte array with a uint
 * value per table. Neither type has methods or checks, so callers must keep every pointer, value
 * and size consistent themselves.
 */
using Pritatro.Common.LogUtility;

namespace Tetra.Comm.FlashPack
{
    /// <summary>
    /// Its pointer fields need an unsafe context, and copying the struct copies only the addresses,
    /// so the memory they reach must stay valid for as long as any copy is read.
    /// </summary>
    public struct HuffedStruct
    {

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public unsafe byte* pHuffPromptDataTable;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public unsafe byte* pHuffDecodeTable;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public unsafe byte* pHuffOffsetTable;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint nHuffPromptDataTableSize;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint nHuffDecodeTableSize;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint nHuffOffsetTableSize;
    }// huffed struct


    /// <summary>
    /// Copying this struct copies the array reference, so all copies share one huffData buffer.
    /// </summary>
    public struct HuffedStructCS
    {
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public byte[] huffData;

        /// <summary>
        /// These uint fields are plain numbers, not pointers, and nothing here checks them against
        /// huffData's length.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffPromptDataPtr;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffDecodeTablePtr;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffOffsetTablePtr;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffPromptDataTableSize;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffDecodeTableSize;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public uint huffOffsetTableSize;
    }
}
