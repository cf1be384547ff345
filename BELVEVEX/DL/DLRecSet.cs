using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>
    /// A record set. A fixed set always holds MaxNum records (deleting one resets it and moves it to the
    /// end); a variable set (definition attribute variable="true") holds from 0 to MaxNum records.
    /// </summary>
    public class DLRecSet : DLNode, IRecSet
    {
        private readonly List<DLRecord> records = new List<DLRecord>();

        public DLRecSet(DLDocument document, NodeDef def, DLNode parent)
            : base(document, def, parent, -1)
        {
        }

        /// <summary>Creates the records: all of them for a fixed set, <paramref name="count"/> for a variable one.</summary>
        internal void Build(int count)
        {
            records.Clear();
            for (int i = 0; i < (Def.Variable ? Math.Min(count, MaxNum) : MaxNum); i++)
            {
                records.Add(NewRecord(i));
            }
        }

        private DLRecord NewRecord(int i)
        {
            var rec = new DLRecord(Doc, Def, this, i);
            rec.Build();
            return rec;
        }

        #region IRecSet
        public int TotalNum { get { return records.Count; } }
        public int MaxNum { get { return Def.Count; } }
        public override INode[] Children { get { return records.Cast<INode>().ToArray(); } }

        public IRecord this[int index]
        {
            get
            {
                DLNode rec = ItemAt(index);
                Doc.RegisterAccess(rec);
                return rec as IRecord;
            }
        }

        public IField this[int index, string fieldName]
        {
            get
            {
                DLRecord rec = ItemAt(index) as DLRecord;
                return rec == null ? null : FieldOf(rec, fieldName);
            }
        }

        /// <summary>The field of a record by name, or by a path relative to the record ("sort_data/next_alias").</summary>
        private static IField FieldOf(DLRecord rec, string fieldName)
        {
            return fieldName.IndexOf('/') < 0 ? rec[fieldName] : rec.GetField(fieldName);
        }

        public IList<IField> this[string fieldName]
        {
            get { return records.Select(r => FieldOf(r, fieldName)).ToList(); }
        }

        public override DLNode ItemAt(int i)
        {
            return i >= 0 && i < records.Count ? records[i] : null;
        }

        public IEnumerator<IRecord> GetEnumerator()
        {
            return records.Cast<IRecord>().ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void MoveRecord(int index, int step)
        {
            MoveRecord(index, 1, step);
        }

        public void MoveRecord(int start, int count, int step)
        {
            if (count <= 0 || step == 0 || start < 0 || start + count > records.Count)
            {
                return;
            }
            int target = Math.Max(0, Math.Min(records.Count - count, start + step));
            if (target == start)
            {
                return;
            }
            List<DLRecord> before = records.ToList();
            List<DLRecord> block = records.GetRange(start, count);
            records.RemoveRange(start, count);
            records.InsertRange(target, block);
            Reindex();
            Doc.RecordOrderChanged(this, before);
        }

        public bool NeedSort(IComparer<IRecord> comparer)
        {
            for (int i = 1; i < records.Count; i++)
            {
                if (comparer.Compare(records[i - 1], records[i]) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public void Sort(IComparer<IRecord> comparer)
        {
            List<DLRecord> before = records.ToList();
            List<DLRecord> sorted = records.Select((r, i) => new { r, i })
                .OrderBy(x => (IRecord)x.r, comparer).ThenBy(x => x.i).Select(x => x.r).ToList();
            records.Clear();
            records.AddRange(sorted);
            Reindex();
            Doc.RecordOrderChanged(this, before);
        }
        #endregion

        #region Adding and deleting
        /// <summary>Adds a record with default values at <paramref name="index"/>; false when the set is full.</summary>
        public bool InsertRecord(int index)
        {
            index = Math.Max(0, Math.Min(index, records.Count));
            List<DLRecord> before = records.ToList();
            DLRecord rec;
            if (Def.Variable)
            {
                if (records.Count >= MaxNum)
                {
                    return false;
                }
                rec = NewRecord(records.Count);
                Doc.InitializeFields(rec);
            }
            else
            {
                // A fixed set reuses its last record, which must be unused (still at its defaults).
                rec = records[records.Count - 1];
                if (!Doc.IsAtDefaults(rec))
                {
                    return false;
                }
                records.RemoveAt(records.Count - 1);
            }
            records.Insert(index, rec);
            Reindex();
            Doc.RecordOrderChanged(this, before);
            return true;
        }

        /// <summary>Appends a record with default values; false when the set is full.</summary>
        public bool AddRecord()
        {
            if (!Def.Variable)
            {
                int firstUnused = records.FindIndex(r => Doc.IsAtDefaults(r));
                return firstUnused >= 0;
            }
            return InsertRecord(records.Count);
        }

        /// <summary>Puts back an earlier order of records (undo and redo of moves and inserts).</summary>
        internal void RestoreOrder(IList<DLRecord> order)
        {
            records.Clear();
            records.AddRange(order);
            Reindex();
        }

        internal IList<DLRecord> Records { get { return records; } }

        private void Reindex()
        {
            for (int i = 0; i < records.Count; i++)
            {
                records[i].Index = i;
            }
        }
        #endregion
    }
}
