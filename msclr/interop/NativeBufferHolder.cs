/*
 * Owns a native character buffer and frees it through NativeMethods.FreeBuffer. An explicit
 * Dispose frees the buffer, resets the pointer so a repeat call skips it, and suppresses
 * finalization. Otherwise the finalizer frees the buffer through cleanup.
 */
using System;
using System.Runtime.ExceptionServices;

namespace msclr.interop
{
    // frees a native character buffer when disposed or finalized
    internal class NativeBufferHolder : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void cleanup()
        {
            NativeMethods.FreeBuffer((void*)_ptr);
        }

        ~NativeBufferHolder()
        {
            Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // Only this branch checks for null and clears the pointer afterwards.
            if (disposing)
            {
                if (_ptr != null)
                {
                    NativeMethods.FreeBuffer((void*)_ptr);
                    _ptr = null;
                }
            }
            else
            {
                cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
