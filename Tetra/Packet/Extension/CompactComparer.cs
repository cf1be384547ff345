/*
 * Adapts two delegates into an IComparer of records: Compare passes both records and the priority
 * function to the compare function.
 */
using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// compares records by the given priority and compare functions
    /// </summary>
    internal class CompactComparer : IComparer<IRecord>
    {
        private GetElementPriority _priorityFunc;
        private CompareElement _compareFunc;

        public CompactComparer(GetElementPriority priorityFunc, CompareElement compareFunc)
        {
            _priorityFunc = priorityFunc;
            _compareFunc = compareFunc;
        }

        public int Compare(IRecord x, IRecord y)
        {
            // Without both delegates every pair compares as equal, so a sort gets no ordering
            // instead of calling a null delegate.
            if (_compareFunc == null || _priorityFunc == null)
            {
                return 0;
            }
            return _compareFunc(x, y, _priorityFunc);
        }
    }
}
