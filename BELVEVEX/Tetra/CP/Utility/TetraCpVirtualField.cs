/*
 * Editor-only field that reports a BitLength of 0 and is never given image bytes. Tetra-aware
 * visitors get VisitTetraCpVirtualField. Plain visitors see it as an ordinary field through
 * VisitCpField, so they must check BitLength to skip it.
 */
using BELVEVEX.CPCore;
using BELVEVEX.Tetra.CP;
using BELVEVEX.DL;

namespace BELVEVEX.Tetra.CP.Utility
{
    /// <summary>A field of the editor only: it takes no space in the image.</summary>
    public class TetraCpVirtualField : TetraCpFieldBase, ICpField
    {
        public TetraCpVirtualField(NodeDef def, TetraCpStructBase parent)
            : base(def, parent)
        {
        }

        public int BitLength { get { return 0; } }

        public override void Accept(IVisitor visitor, object context)
        {
            ITetraCpVisitor tetra = visitor as ITetraCpVisitor;
            if (tetra != null)
            {
                tetra.VisitTetraCpVirtualField(this, context);
            }
            else
            {
                visitor.VisitCpField(this, context);
            }
        }
    }
}
