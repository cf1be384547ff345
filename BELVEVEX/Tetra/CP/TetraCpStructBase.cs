using System.Collections.Generic;
using BELVEVEX.CPCore;
using BELVEVEX.DL;
using BELVEVEX.Tetra.CP.Utility;

namespace BELVEVEX.Tetra.CP
{
    /// <summary>A structure of the layout: a set, or an array of records (Dimension holds the number of records).</summary>
    public abstract class TetraCpStructBase : TetraCpFieldBase, ICpTreeNode
    {
        private readonly List<ICpElement> children = new List<ICpElement>();

        protected TetraCpStructBase(NodeDef def, TetraCpStructBase parent, TetraCodeplug owner)
            : base(def, parent)
        {
            OwnerCodeplug = owner;
            Dimension = def.Kind == NodeKind.RecSet ? new[] { def.Count } : new int[0];
        }

        public TetraCodeplug OwnerCodeplug { get; private set; }
        /// <summary>Records of an array ([n]); empty for a plain structure.</summary>
        public int[] Dimension { get; private set; }
        public IList<ICpElement> ChildElements { get { return children; } }
        public int ImageSize { get { return Def.Size; } }
        public int LayoutSize { get { return Def.ItemSize; } }

        internal void Add(ICpElement element)
        {
            children.Add(element);
        }

        /// <summary>Visits the structure, then its children.</summary>
        protected void AcceptChildren(IVisitor visitor, object context)
        {
            foreach (ICpElement c in children)
            {
                c.Accept(visitor, context);
            }
        }
    }
}
