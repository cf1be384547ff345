using BELVEVEX.CPCore;
using BELVEVEX.Tetra.CP;
using BELVEVEX.DL;

namespace BELVEVEX.Tetra.CP.Utility
{
    /// <summary>A field of several items of one type (a field collection of the definition).</summary>
    public class TetraCpArrayField : TetraCpField
    {
        public TetraCpArrayField(NodeDef def, TetraCpStructBase parent)
            : base(def, parent)
        {
        }

        public override void Accept(IVisitor visitor, object context)
        {
            ITetraCpVisitor tetra = visitor as ITetraCpVisitor;
            if (tetra != null)
            {
                tetra.VisitTetraCpArrayField(this, context);
            }
            else
            {
                visitor.VisitCpField(this, context);
            }
        }
    }
}
