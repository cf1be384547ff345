/*
 * Common base of every layout element. It holds the definition node and the parent structure, and
 * derives path and position by walking up the parents. FullPath and GlobalOffset recurse to the
 * root, so both depend on the parent links set when the codeplug's constructor builds the tree.
 * NextSibling looks the element up in its parent's child list.
 */
using System.Linq;
using BELVEVEX.CPCore;
using BELVEVEX.DL;
using BELVEVEX.Tetra.CP;

namespace BELVEVEX.Tetra.CP.Utility
{
    /// <summary>Base of the elements of a TETRA codeplug layout, made from a definition node.</summary>
    public abstract class TetraCpFieldBase : ICpElement
    {
        protected TetraCpFieldBase(NodeDef def, TetraCpStructBase parent)
        {
            Def = def;
            Parent = parent;
        }

        /// <summary>The definition node the element stands for.</summary>
        public NodeDef Def { get; private set; }
        public TetraCpStructBase Parent { get; private set; }
        public string StringId { get { return Def.Name; } }
        public string FullPath { get { return Parent == null ? "/" + StringId : Parent.FullPath + "/" + StringId; } }
        public int Offset { get { return Def.Offset; } }

        public int GlobalOffset
        {
            get
            {
                if (Parent == null)
                {
                    // The root counts as offset 0, whatever its own Offset is.
                    return 0;
                }
                // A record array marked Variable has two bytes before its records, so its children
                // shift by 2. For example, a parent at global offset 100 and a child Offset of 4
                // give 106.
                int header = Parent.Def.Kind == NodeKind.RecSet && Parent.Def.Variable ? 2 : 0;
                return Parent.GlobalOffset + header + Offset;
            }
        }

        public ICpTreeNode ParentTreeNode { get { return Parent; } }

        public ICpElement NextSibling
        {
            get
            {
                if (Parent == null)
                {
                    return null;
                }
                var siblings = Parent.ChildElements;
                // IndexOf is a linear search. An element missing from the list, and the last
                // child, both give null.
                int i = siblings.IndexOf(this);
                return i >= 0 && i + 1 < siblings.Count ? siblings[i + 1] : null;
            }
        }

        public abstract void Accept(IVisitor visitor, object context);

        public override string ToString()
        {
            return FullPath;
        }
    }
}
