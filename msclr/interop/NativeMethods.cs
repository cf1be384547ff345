using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    /// <summary>The native memory calls of the marshalling helpers.</summary>
    internal static unsafe class NativeMethods
    {
        /// <summary>Frees a buffer the marshalling helpers allocated with Marshal.AllocHGlobal.</summary>
        internal static void FreeBuffer(void* buffer)
        {
            Marshal.FreeHGlobal((IntPtr)buffer);
        }
    }
}
