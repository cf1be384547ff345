/*
 * Stored structure or record array that dispatches visitors. A visitor implementing
 * ITetraCpVisitor gets VisitTetraCpStruct alone and must walk the children itself. Any other
 * visitor sees the node through VisitCpTreeNode and then each child, in the order Build added
 * them.
 */
using BELVEVEX.CPCore;
using BELVEVEX.Tetra.CP;
using BELVEVEX.DL;

namespace BELVEVEX.Tetra.CP.Utility
{
    /// <summary>A structure or array of records of the layout.</summary>
    public class TetraCpStruct : TetraCpStructBase
    {
        public TetraCpStruct(NodeDef def, TetraCpStructBase parent, TetraCodeplug owner)
            : base(def, parent, owner)
        {
        }

        public override void Accept(IVisitor visitor, object context)
        {
            ITetraCpVisitor tetra = visitor as ITetraCpVisitor;
            if (tetra != null)
            {
                tetra.VisitTetraCpStruct(this, context);
            }
            else
            {
                visitor.VisitCpTreeNode(this, context);
                AcceptChildren(visitor, context);
            }
        }
    }
}
