/*
 * Editor-only structure, chosen by Build for virtual set nodes. Tetra-aware visitors get
 * VisitTetraCpVirtualStruct and must walk the children themselves. Plain visitors see it as a
 * normal tree node through VisitCpTreeNode, followed by its children.
 */
using BELVEVEX.CPCore;
using BELVEVEX.Tetra.CP;
using BELVEVEX.DL;

namespace BELVEVEX.Tetra.CP.Utility
{
    /// <summary>A structure of the editor only: it takes no space in the image.</summary>
    public class TetraCpVirtualStruct : TetraCpStructBase
    {
        public TetraCpVirtualStruct(NodeDef def, TetraCpStructBase parent, TetraCodeplug owner)
            : base(def, parent, owner)
        {
        }

        public override void Accept(IVisitor visitor, object context)
        {
            ITetraCpVisitor tetra = visitor as ITetraCpVisitor;
            if (tetra != null)
            {
                tetra.VisitTetraCpVirtualStruct(this, context);
            }
            else
            {
                visitor.VisitCpTreeNode(this, context);
                AcceptChildren(visitor, context);
            }
        }
    }
}
