/*
 * Cdecl entry points of HuffmanLib.dll used by Huffman. HuffTables compresses a zero-separated
 * UTF-16 buffer into a HuffedStruct, UnhuffTables expands one into a native prompt buffer, and the
 * two Free functions release what those calls allocated.
 */
using System.Runtime.InteropServices;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.FlashPack.HuffmanStructures;

namespace Tetra.Comm.FlashPack
{
    internal static class NativeMethods
    {
        [DllImport("HuffmanLib.dll",EntryPoint="UnhuffTables", CallingConvention=CallingConvention.Cdecl)]
        unsafe internal static extern int UnhuffTablesWrapper(HuffedStruct structInputHuffed,
            uint nHuffPromptDataTableSize, ushort** ppUnhuffPromptTable, uint* pBufferDataSize);

        [DllImport("HuffmanLib.dll", EntryPoint = "HuffTables", CallingConvention = CallingConvention.Cdecl)]
        unsafe internal static extern int HuffTablesWrapper(ushort* pUnhuffPromptTable, uint nUnhuffPromptTableSize,
                                                        out HuffedStruct pStructOutputHuffed);

        [DllImport("HuffmanLib.dll", EntryPoint = "FreeTablesMemory", CallingConvention = CallingConvention.Cdecl)]
        internal static unsafe extern int FreeTablesMemoryWrapper(HuffedStruct* pStructHuffed);

        /// <summary>
        /// UnhuffCS calls this only after every prompt string has been copied into managed strings,
        /// because the buffer was allocated by the native library.
        /// </summary>
        [DllImport("HuffmanLib.dll", EntryPoint = "FreePromptMemory", CallingConvention = CallingConvention.Cdecl)]
        unsafe internal static extern int FreePromptMemoryWrapper(ushort* pPrompts);
    }
}
