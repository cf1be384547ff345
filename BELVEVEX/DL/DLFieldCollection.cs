/*
 * Holds one field for each position the shared definition counts. Build creates them through the
 * document's CreateField, after which the collection answers for them. Visibility, editability and
 * applicability are read from the first item, and an empty collection counts as all three. The
 * indexer registers each access with the document. Validation passes only when every item passes,
 * and a visitor meets the collection before its items, in order.
 */
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>An array of fields of one definition (e.g. language_enabled[0..n]).</summary>
    public class DLFieldCollection : DLNode, IFieldCollection
    {
        /// <summary>
        /// Empty until Build runs; until then Count is 0 and the three constraint properties return
        /// true.
        /// </summary>
        private readonly List<DLField> items = new List<DLField>();

        public DLFieldCollection(DLDocument document, NodeDef def, DLNode parent)
            : base(document, def, parent, -1)
        {
        }

        internal void Build()
        {
            // Each item gets its position as its index, which DLField.ItemDefault uses to pick
            // entry i of the "defaults" list. For example, "1,0" starts item 1 at "0", and item 2
            // falls back to InitialValue.
            for (int i = 0; i < Def.Count; i++)
            {
                items.Add(Doc.CreateField(Def, this, i));
            }
        }

        public override INode[] Children { get { return items.Cast<INode>().ToArray(); } }

        /// <summary>The definition's constraints are those of the items (they share it): the collection takes its first item's.</summary>
        public override bool Visible { get { return items.Count == 0 || items[0].Visible; } }
        public override bool Editable { get { return items.Count == 0 || items[0].Editable; } }
        public override bool Applicable { get { return items.Count == 0 || items[0].Applicable; } }

        public int Count { get { return items.Count; } }

        public IField this[int index]
        {
            get
            {
                DLNode node = ItemAt(index);
                // The access is registered before the cast; an index outside 0..Count-1 gives null
                // from ItemAt.
                Doc.RegisterAccess(node);
                return node as IField;
            }
        }

        public override DLNode ItemAt(int i)
        {
            return i >= 0 && i < items.Count ? items[i] : null;
        }

        public override bool ValidateConsInternal(INode self)
        {
            // Each item is checked against itself, not against the collection.
            return items.All(f => f.ValidateConsInternal(f));
        }

        public override void Accept(Visitor visitor)
        {
            visitor.VisitFieldCollection(this);
            foreach (DLField f in items)
            {
                f.Accept(visitor);
            }
        }
    }
}
