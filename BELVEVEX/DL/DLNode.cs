/*
 * Base of every node in the document tree. It keeps the owning document, the definition, the
 * parent and an index, and works out the node's name, path, image offset and cursor by walking up
 * the parent chain. Path navigation splits a path into segments and resolves each one through
 * FindChild, which relies on ChildByName and ItemAt that subclasses override. The public GetNode
 * and GetChild calls then pass the node they reach to the document's RegisterAccess. A per-node
 * counter, checked on every ancestor, switches that registration off for a whole subtree, and node
 * properties can also be read and written by name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>
    /// Base of the nodes of a document tree. Navigation by path ("/cp_all_t/a/b[3]/c", "../x", "x[i]")
    /// registers, while a constraint runs, the node reached as one the constraint's node depends on.
    /// </summary>
    public abstract class DLNode : INode
    {
        #region Fields
        private readonly string name;
        /// <summary>
        /// Count of DisableDepReg calls not yet matched by EnableDepReg; registration is off while
        /// this is above zero here or on any ancestor.
        /// </summary>
        private int depRegDisabled;
        /// <summary>
        /// Created on the first AddDependent, so nodes that nothing reads carry no set.
        /// </summary>
        private HashSet<DLNode> dependents;
        #endregion

        protected DLNode(DLDocument document, NodeDef def, DLNode parent, int index)
        {
            Doc = document;
            Def = def;
            ParentNode = parent;
            Index = index;
            // An indexed node's name carries its number: definition name "ch" with index 3 gives
            // "ch[3]", while index -1 leaves the plain definition name.
            name = index >= 0 ? def.Name + "[" + index.ToString(CultureInfo.InvariantCulture) + "]" : def.Name;
        }

        #region Properties
        /// <summary>The definition element of the node.</summary>
        public NodeDef Def { get; private set; }
        public DLDocument Doc { get; private set; }
        public DLNode ParentNode { get; private set; }
        /// <summary>The record number or item number of the node, -1 for a named node.</summary>
        public int Index { get; internal set; }
        /// <summary>Offset of the node in the codeplug image.</summary>
        public int ImageOffset
        {
            get
            {
                if (ParentNode == null)
                {
                    return 0;
                }
                if (Index >= 0)
                {
                    // A variable record set has a header of 2 before its first record; e.g. parent
                    // at 100, variable set, index 3 and ItemSize 16 give 100 + 2 + 48 = 150.
                    int header = ParentNode.Def.Kind == NodeKind.RecSet && ParentNode.Def.Variable ? 2 : 0;
                    return ParentNode.ImageOffset + header + Index * Def.ItemSize;
                }
                // A named node sits at its definition's fixed offset inside the parent.
                return ParentNode.ImageOffset + Def.Offset;
            }
        }

        public string Name { get { return name; } }

        public virtual string FullName
        {
            get
            {
                if (ParentNode == null)
                {
                    return "/" + name;
                }
                // An indexed node appends its number to the parent's path instead of adding a
                // segment, so record 3 of "/r/ch" is "/r/ch[3]", which Resolve reads back as item
                // 3 of ch.
                return Index >= 0 ? ParentNode.FullName + "[" + Index.ToString(CultureInfo.InvariantCulture) + "]" : ParentNode.FullName + "/" + name;
            }
        }

        public INode Parent { get { return ParentNode; } }
        public abstract INode[] Children { get; }
        public IList<IField> FieldList { get { return Children.OfType<IField>().ToList(); } }
        public IDLDocument Document { get { return Doc; } }
        public object Tag { get; set; }

        public int[] Cursor
        {
            get
            {
                var indexes = new List<int>();
                // Collects the index of every indexed ancestor, outermost first; e.g. item 5 of a
                // field collection inside record 2 gives [2, 5], and a node with no indexed
                // ancestor gives an empty array.
                for (DLNode n = this; n != null; n = n.ParentNode)
                {
                    if (n.Index >= 0)
                    {
                        indexes.Insert(0, n.Index);
                    }
                }
                return indexes.ToArray();
            }
        }

        public virtual bool Visible { get { return Doc.Evaluate<bool>(this, "visible", true); } }
        /// <summary>
        /// A locked document makes every node read-only without running the editable constraint;
        /// for all three flags, true is passed as the fallback value.
        /// </summary>
        public virtual bool Editable { get { return !Doc.IsLocked && Doc.Evaluate<bool>(this, "editable", true); } }
        public virtual bool Applicable { get { return Doc.Evaluate<bool>(this, "applicable", true); } }
        public virtual bool Valid { get { return !Doc.IsInvalid(this); } }
        public bool IsSelfValidating { get { return ReferenceEquals(Doc.SelfValidatingNode, this); } }
        public bool DisableWarning4SetValueInLoading { get; set; }

        /// <summary>The nodes whose constraints read this node.</summary>
        internal IEnumerable<DLNode> Dependents { get { return dependents ?? Enumerable.Empty<DLNode>(); } }
        /// <summary>
        /// Disabling registration on a node therefore disables it for the whole subtree beneath it.
        /// </summary>
        internal bool DepRegEnabled { get { return depRegDisabled == 0 && (ParentNode == null || ParentNode.DepRegEnabled); } }
        #endregion

        #region Navigation
        public INode GetNode(string path)
        {
            DLNode node = Resolve(path);
            // Resolve registers nothing itself; only these public calls pass the reached node on,
            // and that node is null when the path leads nowhere.
            Doc.RegisterAccess(node);
            return node;
        }

        public IField GetField(string path)
        {
            return GetNode(path) as IField;
        }

        public ISet GetSet(string path)
        {
            return GetNode(path) as ISet;
        }

        public INode GetChild(string childName)
        {
            DLNode node = FindChild(childName);
            Doc.RegisterAccess(node);
            return node;
        }

        public INode GetSibling(string siblingName)
        {
            return ParentNode == null ? null : ParentNode.GetChild(siblingName);
        }

        /// <summary>The child named <paramref name="childName"/> ("x" or "x[i]"), null when none.</summary>
        public DLNode FindChild(string childName)
        {
            string baseName;
            int index;
            SplitIndex(childName, out baseName, out index);
            // A segment such as "[2]" has an empty base name and selects item 2 of this node
            // itself.
            DLNode node = baseName.Length == 0 ? this : ChildByName(baseName);
            // The index is applied to the named child, so "ch[3]" asks the child ch for its item
            // 3; a missing child or item yields null.
            return index >= 0 && node != null ? node.ItemAt(index) : node;
        }

        /// <summary>The node a path leads to from here, null when the path leads nowhere.</summary>
        public DLNode Resolve(string path)
        {
            if (path == null)
            {
                return null;
            }
            DLNode node = this;
            string[] segments = path.Split('/');
            int first = 0;
            // An absolute path must name the root as its first segment; e.g. "/r/a" from any node
            // starts at root r and resolves "a", and any other first name gives null.
            if (path.StartsWith("/", StringComparison.Ordinal))
            {
                node = Doc.RootNode;
                string rootSegment = segments.Length > 1 ? segments[1] : string.Empty;
                if (rootSegment != node.Name)
                {
                    return null;
                }
                first = 2;
            }
            for (int i = first; i < segments.Length && node != null; i++)
            {
                string seg = segments[i];
                // Empty and "." segments are skipped, so "a//b", "./a/b" and "a/b/" all resolve
                // like "a/b".
                if (seg.Length == 0 || seg == ".")
                {
                    continue;
                }
                // Going ".." from the root gives null, which ends the loop and becomes the result.
                node = seg == ".." ? node.ParentNode : node.FindChild(seg);
            }
            return node;
        }

        /// <summary>A direct child by definition name.</summary>
        protected virtual DLNode ChildByName(string childName)
        {
            return null;
        }

        /// <summary>Record or item <paramref name="i"/> of a record set or field collection; null for other nodes.</summary>
        public virtual DLNode ItemAt(int i)
        {
            return null;
        }

        private static void SplitIndex(string segment, out string baseName, out int index)
        {
            index = -1;
            baseName = segment;
            int open = segment.IndexOf('[');
            // A segment without a closing bracket is taken whole as a name; the text between the
            // brackets must parse as an integer, or int.Parse throws a FormatException.
            if (open >= 0 && segment.EndsWith("]", StringComparison.Ordinal))
            {
                baseName = segment.Substring(0, open);
                index = int.Parse(segment.Substring(open + 1, segment.Length - open - 2), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>All nodes below this one, depth first.</summary>
        public IEnumerable<DLNode> Descendants()
        {
            // Pre-order and lazy: each child comes before its own descendants, and nodes are
            // produced only as the caller enumerates.
            foreach (DLNode c in Children.Cast<DLNode>())
            {
                yield return c;
                foreach (DLNode d in c.Descendants())
                {
                    yield return d;
                }
            }
        }
        #endregion

        #region Behaviour
        /// <summary>The definition's own checks; true for nodes without a value.</summary>
        public virtual bool ValidateConsInternal(INode self)
        {
            return true;
        }

        public void SendWarningMessage(string title, string message)
        {
            // DisableWarning4SetValueInLoading quiets the warnings of values set while the document loads.
            if (!DisableWarning4SetValueInLoading || !Doc.IsLoading)
            {
                Doc.RaiseWarning(this, title, message);
            }
        }

        public bool ConfirmWithUser(string message)
        {
            return Doc.Confirm(this, message);
        }

        public void DisableDepReg()
        {
            // Calls nest, so each DisableDepReg needs a matching EnableDepReg before registration
            // resumes.
            depRegDisabled++;
        }

        public void EnableDepReg()
        {
            // Extra Enable calls stop at zero, so they cannot cancel a later Disable in advance.
            if (depRegDisabled > 0)
            {
                depRegDisabled--;
            }
        }

        internal void AddDependent(DLNode node)
        {
            if (dependents == null)
            {
                dependents = new HashSet<DLNode>();
            }
            dependents.Add(node);
        }

        internal void RemoveDependent(DLNode node)
        {
            if (dependents != null)
            {
                dependents.Remove(node);
            }
        }

        public virtual void Accept(Visitor visitor)
        {
            visitor.VisitNode(this);
            // The visitor sees a node before any of its children, in the order Children returns
            // them.
            foreach (DLNode c in Children.Cast<DLNode>())
            {
                c.Accept(visitor);
            }
        }

        /// <summary>Copies the values of the fields below <paramref name="source"/> into the fields of the same name here.</summary>
        public virtual void CopyValueFrom(INode source)
        {
            if (source == null)
            {
                return;
            }
            foreach (INode c in source.Children)
            {
                // Children are matched by name, index included, so item "x[2]" copies into this
                // node's "x[2]"; source children with no counterpart here are skipped.
                DLNode target = FindChild(c.Name);
                if (target != null)
                {
                    target.CopyValueFrom(c);
                }
            }
        }

        public object GetValue(string propertyName)
        {
            PropertyInfo p = FindProperty(propertyName);
            return p == null ? null : p.GetValue(this, null);
        }

        public T GetValue<T>(string propertyName)
        {
            object v = GetValue(propertyName);
            // A value that is null or already a T is cast directly; otherwise Convert.ChangeType
            // converts it with the invariant culture, e.g. a double 3.0 read as int becomes 3.
            if (v == null || v is T)
            {
                return (T)v;
            }
            return (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
        }

        public void SetValue(string propertyName, object value)
        {
            PropertyInfo p = FindProperty(propertyName);
            if (p == null || !p.CanWrite)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "{0} has no writable property {1}", FullName, propertyName));
            }
            // A value the property type can already hold is stored unchanged; any other value is
            // converted with the invariant culture, e.g. the string "12" becomes 12 for an int
            // property.
            object v = value == null || p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture);
            p.SetValue(this, v, null);
        }

        private PropertyInfo FindProperty(string propertyName)
        {
            // Only public instance properties that are not indexers count. A property declared on
            // the node's own runtime type wins over an inherited one of the same name, so
            // GetValue("Index") on a DLRefField reads its own Index, not DLNode's.
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.Name == propertyName && p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.DeclaringType == GetType() ? 0 : 1).FirstOrDefault();
        }
        #endregion

        public override string ToString()
        {
            return FullName;
        }
    }
}
