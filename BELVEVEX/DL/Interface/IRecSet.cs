using System;
using System.Collections.Generic;

namespace BELVEVEX.DL.Interface
{
    /// <summary>A set of records of the same layout.</summary>
    public interface IRecSet : ISet, IEnumerable<IRecord>
    {
        int TotalNum { get; }
        int MaxNum { get; }
        IRecord this[int index] { get; }
        /// <summary>A field of a record by name, or by a path relative to the record.</summary>
        IField this[int index, string fieldName] { get; }
        /// <summary>The field of each record by name, or by a path relative to the record ("sort_data/next_alias").</summary>
        IList<IField> this[string fieldName] { get; }
        /// <summary>Moves <paramref name="count"/> records from <paramref name="start"/> by <paramref name="step"/> places.</summary>
        void MoveRecord(int start, int count, int step);
        /// <summary>Moves the record at <paramref name="index"/> by <paramref name="step"/> places.</summary>
        void MoveRecord(int index, int step);
        bool NeedSort(IComparer<IRecord> comparer);
        void Sort(IComparer<IRecord> comparer);
    }
}
