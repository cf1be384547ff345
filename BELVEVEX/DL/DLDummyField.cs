using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>A field the definition declares but this model does not hold: it keeps its default, takes no space and is not shown.</summary>
    public class DLDummyField : DLRangeField, IDummyField
    {
        public DLDummyField(DLDocument document, NodeDef def, DLNode parent, int index)
            : base(document, def, parent, index)
        {
        }

        public override bool Visible { get { return false; } }
        public override bool Editable { get { return false; } }
    }
}
