/*
 * Holds the children of a set or record, built from the definition's children through the
 * document's CreateNode, and finds them by position or name. The indexer reports each read to the
 * document, so a constraint being evaluated becomes a dependent of the child it reads.
 */
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>A node whose children are the named nodes of its definition (a set or a record).</summary>
    public abstract class DLContainer : DLNode
    {
        private readonly List<DLNode> children = new List<DLNode>();
        private readonly Dictionary<string, DLNode> byName = new Dictionary<string, DLNode>();
        private INode[] childArray;

        protected DLContainer(DLDocument document, NodeDef def, DLNode parent, int index)
            : base(document, def, parent, index)
        {
        }

        public override INode[] Children
        {
            // Built on first read and cached; Build clears it so the next read includes the new
            // children.
            get { return childArray ?? (childArray = children.Cast<INode>().ToArray()); }
        }

        /// <summary>Creates the children of the definition.</summary>
        internal void Build()
        {
            foreach (NodeDef c in Def.Children)
            {
                DLNode node = Doc.CreateNode(c, this);
                children.Add(node);
                // Under a duplicate name the later child wins the lookup while both stay in the
                // list.
                byName[c.Name] = node;
            }
            childArray = null;
        }

        protected override DLNode ChildByName(string childName)
        {
            DLNode node;
            return byName.TryGetValue(childName, out node) ? node : null;
        }

        /// <summary>The child field by name (string) or position (int).</summary>
        public IField this[object key]
        {
            get
            {
                // An out-of-range position or unknown name gives null, which RegisterAccess
                // ignores; a child that is no field also gives null.
                DLNode node = key is int ? (((int)key) >= 0 && ((int)key) < children.Count ? children[(int)key] : null) : ChildByName(key as string);
                Doc.RegisterAccess(node);
                return node as IField;
            }
        }
    }
}
