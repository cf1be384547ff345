/*
 * Keeps undo and redo history as two stacks of steps, where each step is a list of field and
 * record-order entries. Begin and End bracket a step, and nested pairs join the outermost one.
 * RecordField and RecordOrder add entries to the open step, or make a one-entry step when none is
 * open. Undo and Redo pop a step from one stack, replay it and push it onto the other. Disable and
 * Enable keep a counter, and nothing is recorded while it is above zero.
 */
using System.Collections.Generic;
using System.Linq;

namespace BELVEVEX.DL
{
    /// <summary>
    /// The undo and redo history of a document: each modification (a user edit with all the changes its
    /// constraints make, or one change made outside an edit) is one step holding the field values and
    /// record orders before and after it.
    /// </summary>
    public class UndoManager
    {
        #region Steps
        private abstract class Entry
        {
            public abstract void Undo();
            public abstract void Redo();
        }

        private sealed class FieldEntry : Entry
        {
            public DLField Field;
            /// <summary>
            /// OldCp and OldValue come from the first change of the field in the step, while NewCp
            /// and NewValue are refreshed on each later change.
            /// </summary>
            public object OldCp, OldValue, NewCp, NewValue;
            public override void Undo() { Field.SetRaw(OldCp, OldValue); }
            public override void Redo() { Field.SetRaw(NewCp, NewValue); }
        }

        private sealed class OrderEntry : Entry
        {
            public DLRecSet Set;
            public List<DLRecord> Before, After;
            public override void Undo() { Set.RestoreOrder(Before); }
            public override void Redo() { Set.RestoreOrder(After); }
        }
        #endregion

        /// <summary>
        /// The last list of each stack is the step that Undo or Redo takes next.
        /// </summary>
        private readonly List<List<Entry>> undoSteps = new List<List<Entry>>();
        private readonly List<List<Entry>> redoSteps = new List<List<Entry>>();
        private List<Entry> current;
        /// <summary>
        /// Counts the open Begin calls; disabled counts the Disable calls not yet matched by
        /// Enable.
        /// </summary>
        private int depth;
        private int disabled;
        private bool dropCurrent;

        public bool CanUndo { get { return undoSteps.Count > 0; } }
        public bool CanRedo { get { return redoSteps.Count > 0; } }
        public bool Enabled { get { return disabled == 0; } }

        /// <summary>Opens a step; nested calls join the outer one.</summary>
        public void Begin()
        {
            if (depth++ == 0)
            {
                current = new List<Entry>();
                dropCurrent = false;
            }
        }

        /// <summary>Closes a step opened by <see cref="Begin"/>.</summary>
        public void End()
        {
            // An End with no open Begin is ignored, and only the outermost End closes the step.
            if (depth == 0 || --depth > 0)
            {
                return;
            }
            // An empty step, one marked by DropCurrent, or one closed while disabled is discarded.
            // A kept step clears redo, since the undone states no longer follow it.
            if (current.Count > 0 && !dropCurrent && Enabled)
            {
                undoSteps.Add(current);
                redoSteps.Clear();
            }
            current = null;
        }

        public void RecordField(DLField field, object oldCp, object oldValue)
        {
            if (!Enabled)
            {
                return;
            }
            // A change made outside Begin and End becomes a step of its own.
            bool single = depth == 0;
            if (single)
            {
                Begin();
            }
            // A field changed twice in one step keeps a single entry; for example, values 1 then 2
            // then 3 give Old 1 and New 3.
            FieldEntry e = current.OfType<FieldEntry>().FirstOrDefault(x => x.Field == field);
            if (e == null)
            {
                current.Add(e = new FieldEntry { Field = field, OldCp = oldCp, OldValue = oldValue });
            }
            // The new values are read from the field itself, so this must be called after the
            // field has been set.
            e.NewCp = field.RawCP;
            e.NewValue = field.RawValue;
            if (single)
            {
                End();
            }
        }

        public void RecordOrder(DLRecSet set, List<DLRecord> before)
        {
            if (!Enabled)
            {
                return;
            }
            bool single = depth == 0;
            if (single)
            {
                Begin();
            }
            // Before comes from the caller and is taken before the move, while After is a copy of
            // the order now.
            current.Add(new OrderEntry { Set = set, Before = before, After = set.Records.ToList() });
            if (single)
            {
                End();
            }
        }

        /// <summary>Keeps the step being recorded out of the history.</summary>
        public void DropCurrent()
        {
            dropCurrent = true;
        }

        public void Disable() { disabled++; }
        /// <summary>
        /// An Enable with no matching Disable is ignored.
        /// </summary>
        public void Enable() { if (disabled > 0) disabled--; }

        public void Clear()
        {
            undoSteps.Clear();
            redoSteps.Clear();
        }

        /// <summary>Undoes the last step; returns the fields it touched.</summary>
        public IList<DLField> Undo()
        {
            return Move(undoSteps, redoSteps, true);
        }

        /// <summary>Redoes the last undone step; returns the fields it touched.</summary>
        public IList<DLField> Redo()
        {
            return Move(redoSteps, undoSteps, false);
        }

        private static IList<DLField> Move(List<List<Entry>> from, List<List<Entry>> to, bool undo)
        {
            if (from.Count == 0)
            {
                return new List<DLField>();
            }
            List<Entry> step = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            // Undo runs the entries last to first, so the earliest old values are written last;
            // Redo replays them in recorded order.
            IEnumerable<Entry> order = undo ? Enumerable.Reverse(step) : step;
            foreach (Entry e in order)
            {
                if (undo) e.Undo(); else e.Redo();
            }
            to.Add(step);
            // Order entries give no fields, so a step made only of moves returns an empty list.
            return step.OfType<FieldEntry>().Select(e => e.Field).ToList();
        }
    }
}
