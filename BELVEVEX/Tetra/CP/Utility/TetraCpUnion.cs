using BELVEVEX.CPCore;
using BELVEVEX.Tetra.CP;
using BELVEVEX.DL;

namespace BELVEVEX.Tetra.CP.Utility
{
    /// <summary>A structure whose children share its space (none of the shipped definitions declares one).</summary>
    public class TetraCpUnion : TetraCpStructBase
    {
        public TetraCpUnion(NodeDef def, TetraCpStructBase parent, TetraCodeplug owner)
            : base(def, parent, owner)
        {
        }

        /// <summary>
        /// The dispatch is the same as for a structure. A TETRA visitor gets the union alone; other
        /// visitors get the node and then its children.
        /// </summary>
        public override void Accept(IVisitor visitor, object context)
        {
            ITetraCpVisitor tetra = visitor as ITetraCpVisitor;
            if (tetra != null)
            {
                tetra.VisitTetraCpUnion(this, context);
            }
            else
            {
                visitor.VisitCpTreeNode(this, context);
                AcceptChildren(visitor, context);
            }
        }
    }
}
