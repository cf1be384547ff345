using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    // copies a managed string into unmanaged Unicode memory
    // and releases that memory when disposed or finalized
    internal class UnicodeStringHolder : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// Writes the unmanaged copy's address into the caller's pointer; the caller must not free
        /// it, this holder owns it.
        /// </summary>
        public unsafe UnicodeStringHolder(char** _to_object, string _from_object)
        {
            IntPtr allocated = Marshal.StringToHGlobalUni(_from_object);
            _ip = allocated;
            *_to_object = (char*)_ip.ToPointer();
        }

        private void cleanup()
        {
            // A zero handle means nothing was allocated, so there is nothing to free.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        ~UnicodeStringHolder()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches release the same HGlobal block; the explicit path suppresses finalization
        /// so it is freed once.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_ip != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(_ip);
                    _ip = IntPtr.Zero;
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
            // this object is now gone, so we don't want
            // the gc to finalize it
            GC.SuppressFinalize(this);
        }
    }
}
