using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// An event that holds its handlers' targets weakly, so a subscriber that was not unsubscribed
    /// can still be collected; handlers of collected targets are dropped. A handler of a window
    /// (ISynchronizeInvoke) is called on the window's thread, so it can touch its controls.
    /// </summary>
    public class WeakEvent<TEventArgs> where TEventArgs : EventArgs
    {
        private readonly List<Entry> entries = new List<Entry>();

        /// <summary>Subscribes the handler.</summary>
        public void Add(EventHandler<TEventArgs> handler)
        {
            if (handler == null)
            {
                return;
            }
            lock (entries)
            {
                foreach (Delegate single in handler.GetInvocationList())
                {
                    entries.Add(new Entry(single));
                }
            }
        }

        /// <summary>Unsubscribes the handler (same target and method).</summary>
        public void Remove(EventHandler<TEventArgs> handler)
        {
            if (handler == null)
            {
                return;
            }
            lock (entries)
            {
                foreach (Delegate single in handler.GetInvocationList())
                {
                    entries.RemoveAll(entry => entry.Method == single.Method && (entry.IsStatic ? single.Target == null : entry.Target.Target == single.Target));
                }
            }
        }

        /// <summary>Calls the live handlers in the order they subscribed (a window's handler later, on its thread).</summary>
        public void Invok(object sender, TEventArgs e)
        {
            List<Entry> live = new List<Entry>();
            lock (entries)
            {
                entries.RemoveAll(entry => !entry.IsStatic && !entry.Target.IsAlive);
                live.AddRange(entries);
            }
            foreach (Entry entry in live)
            {
                object target = entry.IsStatic ? null : entry.Target.Target;
                ISynchronizeInvoke window = target as ISynchronizeInvoke;
                if (window != null && window.InvokeRequired)
                {
                    window.BeginInvoke(new Func<object, object[], object>(entry.Method.Invoke), new object[] { target, new object[] { sender, e } });
                }
                else if (entry.IsStatic || target != null)
                {
                    entry.Method.Invoke(target, new object[] { sender, e });
                }
            }
        }

        private sealed class Entry
        {
            public Entry(Delegate handler)
            {
                Method = handler.Method;
                IsStatic = handler.Target == null;
                Target = IsStatic ? null : new WeakReference(handler.Target);
            }

            public MethodInfo Method { get; private set; }

            public WeakReference Target { get; private set; }

            public bool IsStatic { get; private set; }
        }
    }
}
