using System;
using System.Collections.Generic;

namespace msclr.interop
{
    // this class is used to quickly check
    // if the context node requires the unmanaged
    // context at all
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        /// <summary>
        /// Shared by every node; true means the node needs the unmanaged marshal context.
        /// </summary>
        public static bool _Needs_Context = true;
    }

    // This is the default context which will be
    // used when the user doesn't specify a context.
    internal class marshal_context : IDisposable
    {
        // stores the created objects in creation order
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        // disposes every stored object that can be disposed
        private void cleanup()
        {
            // Walks objects in creation order; entries that are not IDisposable are skipped.
            LinkedList<object>.Enumerator context = _clean_up_list.GetEnumerator();

            while (context.MoveNext())
            {
                IDisposable dispose = context.Current as IDisposable;

                if (dispose != null)
                {
                    dispose.Dispose();
                }
            }

            _clean_up_list.Clear();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the stored objects; there is no finalizer, so they
            // are otherwise left to their own finalizers.
            if (disposing)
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
