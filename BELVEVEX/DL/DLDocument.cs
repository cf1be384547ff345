using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility.SdsOtap;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.DL
{
    /// <summary>
    /// A codeplug document: the node tree built from a <see cref="CodeplugDefinition"/> with its values.
    /// It runs the constraint, transform and virtual-value methods the definition names, keeps the dirty
    /// state, undo/redo and the invalid nodes, and packs to / unpacks from the binary codeplug image.
    /// </summary>
    public class DLDocument : IDLDocument
    {
        #region Fields
        private static readonly ILog Log = LogManager.GetLogger("DLDocument");
        private readonly Stack<DLNode> evaluating = new Stack<DLNode>();
        private readonly HashSet<KeyValuePair<DLNode, string>> evaluatingAttrs = new HashSet<KeyValuePair<DLNode, string>>();
        private readonly Dictionary<NodeDef, Dictionary<string, Binding>> bindings = new Dictionary<NodeDef, Dictionary<string, Binding>>();
        private readonly Dictionary<DLNode, Dictionary<string, Delegate>> addedConstraints = new Dictionary<DLNode, Dictionary<string, Delegate>>();
        private readonly HashSet<DLNode> invalid = new HashSet<DLNode>();
        private readonly Dictionary<DLField, KeyValuePair<object, object>> legacy = new Dictionary<DLField, KeyValuePair<object, object>>();
        private readonly List<Tuple<NodeEventDelegate, INode>> lastValidHandlers = new List<Tuple<NodeEventDelegate, INode>>();
        private readonly UndoManager undo = new UndoManager();
        private Queue<DLNode> cascade;
        private int modificationDepth;
        private int constraintsSuspended;
        private readonly List<object> lockOwners = new List<object>();
        private bool modified;
        private int modifyCount;
        private string appImage = string.Empty;

        /// <summary>A bound constraint or handler: the delegate and the method behind it.</summary>
        private sealed class Binding
        {
            public Delegate Logic;
            public MethodInfo Method;
        }
        #endregion

        #region Construction
        /// <summary>An empty document; <see cref="Build"/> (or a CP service) gives it its definition and values.</summary>
        public DLDocument()
        {
            Warnings = new List<string>();
            InvalidNodesListWhenLoading = new List<INode>();
        }

        /// <summary>Builds the tree of a definition for a model, every field at its default, and checks it.</summary>
        public void Build(CodeplugDefinition definition, string model)
        {
            Definition = definition;
            RadioInfor = new DLRadioInfor(model, definition.Version);
            IsReady = false;
            invalid.Clear();
            bindings.Clear();
            addedConstraints.Clear();
            undo.Clear();
            RootNode = new DLSet(this, definition.Root, null);
            RootNode.Build();
            InitializeFields(RootNode);
            Ready(true);
        }

        /// <summary>Handlers run for a node's warning (title, resource key); the workbench shows them. Without one the warning is logged.</summary>
        public static Action<INode, string, string> WarningHandler { get; set; }
        /// <summary>Asks the user a yes/no question (resource key); without one the answer is no.</summary>
        public static Func<INode, string, bool> ConfirmHandler { get; set; }

        /// <summary>Raised after a modification, an undo or a redo changed values.</summary>
        public event EventHandler ContentChanged;

        internal DLNode CreateNode(NodeDef def, DLNode parent)
        {
            switch (def.Kind)
            {
                case NodeKind.Set:
                    var set = new DLSet(this, def, parent);
                    set.Build();
                    return set;
                case NodeKind.RecSet:
                    var recSet = new DLRecSet(this, def, parent);
                    recSet.Build((int)def.AttrDouble("records", 0));
                    return recSet;
                default:
                    if (def.Count > 0)
                    {
                        var collection = new DLFieldCollection(this, def, parent);
                        collection.Build();
                        return collection;
                    }
                    return CreateField(def, parent, -1);
            }
        }

        internal DLField CreateField(NodeDef def, DLNode parent, int index)
        {
            switch (def.Kind)
            {
                case NodeKind.Range: return new DLRangeField(this, def, parent, index);
                case NodeKind.List: return new DLListField(this, def, parent, index);
                case NodeKind.Bool: return new DLBoolField(this, def, parent, index);
                case NodeKind.Str: return new DLStrField(this, def, parent, index);
                case NodeKind.Ref: return new DLRefField(this, def, parent, index);
                default: return new DLDummyField(this, def, parent, index);
            }
        }

        /// <summary>Sets the fields below <paramref name="node"/> to their defaults.</summary>
        internal void InitializeFields(DLNode node)
        {
            bool wasReady = IsReady;
            IsReady = false;
            try
            {
                foreach (DLField f in new[] { node }.Concat(node.Descendants()).OfType<DLField>())
                {
                    f.Initialize();
                }
            }
            finally
            {
                IsReady = wasReady;
            }
        }

        /// <summary>Fills the virtual tables from the real ones and, when asked, checks every node.</summary>
        private void Ready(bool validate)
        {
            foreach (DLField f in RootNode.Descendants().OfType<DLField>())
            {
                f.Release();
            }
            IsReady = true;
            undo.Disable();
            bool wasLoading = IsLoading;
            IsLoading = true;
            try
            {
                RunSetHandlers("get");
                InvalidNodesListWhenLoading = validate ? ValidateAll() : new List<INode>();
            }
            finally
            {
                IsLoading = wasLoading;
                undo.Enable();
            }
            modified = false;
            OnLoaded();
        }

        /// <summary>Runs when the document was built or took the values of an image.</summary>
        protected virtual void OnLoaded()
        {
        }

        /// <summary>True while a record at its defaults.</summary>
        internal bool IsAtDefaults(DLRecord record)
        {
            return record.Descendants().OfType<DLField>().Where(f => f.Def.Storage != StorageType.None)
                .All(f => SameValue(f.RawCP, f.DefaultCPValue));
        }

        private static bool SameValue(object a, object b)
        {
            Array x = a as Array, y = b as Array;
            if (x != null && y != null)
            {
                return x.Length == y.Length && x.Cast<object>().SequenceEqual(y.Cast<object>());
            }
            return Equals(a, b);
        }
        #endregion

        #region Properties
        public CodeplugDefinition Definition { get; private set; }
        public bool BigEndian { get { return Definition.BigEndian; } }
        public DLSet RootNode { get; private set; }
        public INoneRecSet Root { get { return RootNode; } }
        public IRadioInfor RadioInfor { get; private set; }
        public string ArchFilePath { get; set; }
        /// <summary>A plain codeplug document tracks no SDS OTAP records; a tracked (profile) document overrides this.</summary>
        public virtual IRecordsTracker RecordTracker { get { return null; } }
        public bool IsInCopyMode { get; set; }
        public IList<INode> InvalidNodesListWhenLoading { get; private set; }
        /// <summary>Warnings (resource keys) raised without a handler to show them.</summary>
        public IList<string> Warnings { get; private set; }
        /// <summary>False while the tree is built and values are loaded.</summary>
        internal bool IsReady { get; private set; }
        /// <summary>True while values are loaded: warnings are not shown.</summary>
        public bool IsLoading { get; private set; }
        internal DLNode SelfValidatingNode { get; private set; }

        public string GetAppImage()
        {
            return appImage;
        }

        public void SetAppImage(string image)
        {
            appImage = image ?? string.Empty;
            modified = true;
        }
        #endregion

        #region State
        public virtual bool IsPureCodeplugDocument { get { return true; } }
        public int ModifyFlag { get { return modifyCount; } }
        public bool IsLocked { get { return lockOwners.Count > 0; } }
        public void Lock(object owner) { lockOwners.Add(owner ?? this); }
        public void Unlock(object owner) { lockOwners.Remove(owner ?? this); }
        public bool IsDocumentDirty() { return modified; }
        public void SetModifyFlag() { modified = true; modifyCount++; }
        public void SetDocumentClean() { modified = false; }

        public void Dispose()
        {
            undo.Clear();
            invalid.Clear();
            addedConstraints.Clear();
            lastValidHandlers.Clear();
        }
        #endregion

        #region Undo
        public bool CanUndo { get { return undo.CanUndo; } }
        public bool CanRedo { get { return undo.CanRedo; } }

        public void Undo()
        {
            AfterHistoryMove(undo.Undo());
        }

        public void Redo()
        {
            AfterHistoryMove(undo.Redo());
        }

        private void AfterHistoryMove(IList<DLField> fields)
        {
            foreach (DLField f in fields)
            {
                ValidateNode(f, false);
                // The nodes whose constraints read the field take its old value into account again.
                foreach (DLNode d in f.Dependents.ToList())
                {
                    ValidateNode(d, false);
                }
            }
            modified = true;
            OnContentChanged();
        }


        public void ClearUndoRedo() { undo.Clear(); }
        public void DisableUndoRedo() { undo.Disable(); }
        public void EnableUndoRedo() { undo.Enable(); }
        public void DisableUndoRedoForCurrentModification() { undo.DropCurrent(); }

        internal void RecordChange(DLField field, object oldCp, object oldValue)
        {
            if (evaluating.Count > 0)
            {
                // A field a constraint writes is not one its node depends on: the writer does not run
                // again because of its own write.
                field.RemoveDependent(evaluating.Peek());
            }
            if (!IsReady)
            {
                return;
            }
            if (IsOwnModification)
            {
                // A value set through the API is that field's own edit, as the first commit's
                // handlers expect (a talkgroup's delete unlinks the folder entries and their Valid
                // constraint disables them).
                Modify(field, oldCp, oldValue, () => RecordChange(field, oldCp, oldValue), false);
                return;
            }
            // A set that leaves the stored value as it was is no modification, nor is one made while
            // undo is off (values loaded into the virtual fields, the virtual tables written back at pack).
            if (!IsLoading && undo.Enabled && !SameValue(oldCp, field.RawCP))
            {
                modified = true;
                modifyCount++;
            }
            undo.RecordField(field, oldCp, oldValue);
            IRecordsTracker tracker = RecordTracker;
            if (tracker != null && tracker.TrackingEnabled && !IsLoading)
            {
                tracker.AfterSetField(field.FullName, DateTime.Now.ToOADate(), field.RawValue, modificationDepth > 0);
            }
            if (cascade != null)
            {
                cascade.Enqueue(field);
                foreach (DLNode d in field.Dependents)
                {
                    cascade.Enqueue(d);
                }
            }
        }

        internal void RecordOrderChanged(DLRecSet set, List<DLRecord> before)
        {
            if (!IsReady)
            {
                return;
            }
            if (IsOwnModification)
            {
                Modify(null, null, null, () => RecordOrderChanged(set, before), false);
                return;
            }
            modified = true;
            undo.RecordOrder(set, before);
            // The records that took other numbers are validated again with the nodes that read them:
            // constraints read record numbers (the folder links of the talkgroup entries).
            if (cascade != null)
            {
                foreach (DLNode n in set.Records.Where((r, i) => i >= before.Count || !ReferenceEquals(before[i], r)).SelectMany(r => r.Descendants()).Where(IsValidated))
                {
                    cascade.Enqueue(n);
                    foreach (DLNode d in n.Dependents)
                    {
                        cascade.Enqueue(d);
                    }
                }
            }
        }
        #endregion

        #region Constraints
        public void SuspendConstraint() { constraintsSuspended++; }
        public void ResumeConstraint() { if (constraintsSuspended > 0) constraintsSuspended--; }

        public void AppendLastValidHandler(NodeEventDelegate handler, INode node, AppendOption option)
        {
            if (handler == null)
            {
                return;
            }
            switch (option)
            {
                case AppendOption.Replace:
                    lastValidHandlers.RemoveAll(h => h.Item1.Method == handler.Method && h.Item1.Target == handler.Target);
                    break;
                case AppendOption.ExecuteOnce:
                    if (lastValidHandlers.Any(h => h.Item1.Method == handler.Method && ReferenceEquals(h.Item2, node)))
                    {
                        return;
                    }
                    break;
            }
            lastValidHandlers.Add(Tuple.Create(handler, node));
            if (modificationDepth == 0 && !validatingAll)
            {
                RunLastValidHandlers();
            }
        }

        private bool validatingAll;

        private void RunLastValidHandlers()
        {
            for (int round = 0; round < 100 && lastValidHandlers.Count > 0; round++)
            {
                var handlers = lastValidHandlers.ToList();
                lastValidHandlers.Clear();
                foreach (Tuple<NodeEventDelegate, INode> h in handlers)
                {
                    try
                    {
                        h.Item1(h.Item2);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Last-valid handler {0} failed on {1}", h.Item1.Method.Name, h.Item2);
                    }
                }
            }
        }

        public IList<INode> GetInvalidNodeList()
        {
            return invalid.OrderBy(n => n.FullName, StringComparer.Ordinal).Cast<INode>().ToList();
        }

        public IList<string> GetInvalidNodeFullPathList()
        {
            return GetInvalidNodeList().Select(n => n.FullName).ToList();
        }

        internal bool IsInvalid(DLNode node)
        {
            return invalid.Contains(node);
        }

        /// <summary>A field, or a node with a Valid constraint other than a field collection.</summary>
        private static bool IsValidated(DLNode n)
        {
            return n is DLField || (n.Def.Attr("valid") != null && !(n is DLFieldCollection));
        }

        /// <summary>Checks every field (not as the user's own edit); returns the invalid nodes.</summary>
        public IList<INode> ValidateAll()
        {
            bool wasValidatingAll = validatingAll;
            validatingAll = true;
            try
            {
                invalid.Clear();
                foreach (DLNode n in RootNode.Descendants().Where(IsValidated))
                {
                    ValidateNode(n, false);
                }
            }
            finally
            {
                validatingAll = wasValidatingAll;
            }
            if (!validatingAll)
            {
                RunLastValidHandlers();
            }
            return GetInvalidNodeList();
        }

        /// <summary>
        /// The user's edit of a field: the PreCheck and PreCheck4SetValue constraints may veto it; then the value is set and the
        /// field is validated as its own edit (a value that fails is refused: the old value comes back);
        /// every node whose constraints read a changed field is validated again, and the handlers queued
        /// with AppendLastValidHandler run last.
        /// </summary>
        internal void SetFieldValue(DLField field, object value)
        {
            if (constraintsSuspended > 0)
            {
                field.EditorValue = value;
                return;
            }
            if (!PreCheck(field, value, "precheck") || !PreCheck(field, value, "precheck4SetValue"))
            {
                return;
            }
            Modify(field, field.RawCP, field.RawValue, () => field.EditorValue = value, true);
        }

        /// <summary>
        /// True for a change made through the API outside an edit and outside the constraints (a delete
        /// handler's reset, a command's move of records): it is validated as an edit of its own. Values
        /// copied from another codeplug or imported (copy mode) are taken as they stand.
        /// </summary>
        private bool IsOwnModification
        {
            get { return cascade == null && modificationDepth == 0 && evaluating.Count == 0 && !IsLoading && undo.Enabled && constraintsSuspended == 0 && !IsInCopyMode; }
        }

        /// <summary>
        /// Runs <paramref name="change"/> as one modification: <paramref name="field"/> (when given)
        /// is validated as its own edit, then every node whose constraints read a changed field (or
        /// that <paramref name="change"/> queued) and the handlers queued with AppendLastValidHandler.
        /// A user's edit that its own check refuses is not taken.
        /// </summary>
        private void Modify(DLField field, object oldCp, object oldValue, Action change, bool userEdit)
        {
            bool outer = modificationDepth++ == 0;
            Queue<DLNode> outerCascade = cascade;
            undo.Begin();
            try
            {
                if (field != null && !legacy.ContainsKey(field))
                {
                    legacy[field] = new KeyValuePair<object, object>(oldCp, oldValue);
                }
                cascade = new Queue<DLNode>();
                change();
                var done = new HashSet<DLNode>();
                if (field != null)
                {
                    cascade.Clear();
                    foreach (DLNode d in field.Dependents)
                    {
                        cascade.Enqueue(d);
                    }
                    if (!ValidateNode(field, true) && userEdit)
                    {
                        // A value its own check refuses is not taken: the field gets its value back.
                        RestoreLegacyValue(field);
                        ValidateNode(field, false);
                    }
                    done.Add(field);
                }
                int budget = 100000;
                while (cascade.Count > 0 && budget-- > 0)
                {
                    DLNode n = cascade.Dequeue();
                    if (done.Add(n))
                    {
                        ValidateNode(n, false);
                    }
                }
                if (outer)
                {
                    cascade = null;
                    RunLastValidHandlers();
                }
            }
            finally
            {
                cascade = outerCascade;
                undo.End();
                if (--modificationDepth == 0)
                {
                    legacy.Clear();
                }
            }
            if (userEdit)
            {
                modified = true;
            }
            if (outer)
            {
                OnContentChanged();
            }
        }

        /// <summary>Puts back the value the field had when the user's edit began.</summary>
        internal void RestoreLegacyValue(DLField field)
        {
            KeyValuePair<object, object> old;
            if (legacy.TryGetValue(field, out old))
            {
                object oldCp = field.RawCP, oldValue = field.RawValue;
                field.SetRaw(old.Key, old.Value);
                RecordChange(field, oldCp, oldValue);
            }
        }

        private bool PreCheck(DLField field, object value, string attr)
        {
            string name = field.Def.Attr(attr);
            if (name == null)
            {
                return true;
            }
            MethodInfo m = MethodBinder.Find(name, field.GetType(), 2);
            if (m == null)
            {
                return true;
            }
            object arg = ConvertTo(value, m.GetParameters()[1].ParameterType);
            return Run(field, () => Convert.ToBoolean(Invoke(m, field, arg), CultureInfo.InvariantCulture), true);
        }

        /// <summary>
        /// Validates a node: its Valid constraint, and the definition's own checks unless that method is
        /// marked [ConstraintMethod("OverWrite")]. A node that does not apply is valid.
        /// </summary>
        internal bool ValidateNode(DLNode node, bool self)
        {
            if (constraintsSuspended > 0)
            {
                return !invalid.Contains(node);
            }
            DLNode oldSelf = SelfValidatingNode;
            SelfValidatingNode = self ? node : null;
            node.DisableWarning4SetValueInLoading = IsLoading;
            try
            {
                bool ok = true;
                if (node.Applicable)
                {
                    Binding valid = GetBinding(node, "valid");
                    if (valid != null)
                    {
                        var logic = (ConstraintLogic<bool>)valid.Logic;
                        ok = Run(node, () => logic(node), true);
                        bool overWrite = valid.Method != null && valid.Method.GetCustomAttributes(typeof(ConstraintMethodAttribute), false)
                            .Cast<ConstraintMethodAttribute>().Any(a => a.Mode == ConstraintMethodAttribute.OverWrite);
                        ok = ok && (overWrite || Run(node, () => node.ValidateConsInternal(node), true));
                    }
                    else
                    {
                        ok = node.ValidateConsInternal(node);
                    }
                }
                if (ok) invalid.Remove(node); else invalid.Add(node);
                return ok;
            }
            finally
            {
                SelfValidatingNode = oldSelf;
            }
        }

        internal void AddConstraint(DLNode node, string kind, Delegate logic)
        {
            Dictionary<string, Delegate> map;
            if (!addedConstraints.TryGetValue(node, out map))
            {
                addedConstraints[node] = map = new Dictionary<string, Delegate>(StringComparer.OrdinalIgnoreCase);
            }
            map[kind] = logic;
        }

        /// <summary>The constraint of kind <paramref name="attr"/> bound to the node, null when none.</summary>
        internal ConstraintLogic<T> Bind<T>(DLNode node, string attr)
        {
            Binding b = GetBinding(node, attr);
            return b == null ? null : b.Logic as ConstraintLogic<T> ?? WrapAs<T>(b);
        }

        private static ConstraintLogic<T> WrapAs<T>(Binding b)
        {
            Delegate inner = b.Logic;
            return self => (T)ConvertTo(inner.DynamicInvoke(self), typeof(T));
        }

        private Binding GetBinding(DLNode node, string attr)
        {
            Dictionary<string, Delegate> added;
            Delegate d;
            if (addedConstraints.TryGetValue(node, out added) && added.TryGetValue(attr, out d))
            {
                return new Binding { Logic = d, Method = d.Method };
            }
            string spec = node.Def.Attr(attr);
            if (spec == null || IsLiteral(spec))
            {
                return null;
            }
            Dictionary<string, Binding> map;
            if (!bindings.TryGetValue(node.Def, out map))
            {
                bindings[node.Def] = map = new Dictionary<string, Binding>();
            }
            Binding b;
            if (!map.TryGetValue(attr, out b))
            {
                MethodInfo m = MethodBinder.Find(spec, node.GetType(), 1);
                b = m == null ? null : new Binding { Method = m, Logic = MakeDelegate(m) };
                map[attr] = b;
            }
            return b;
        }

        /// <summary>A ConstraintLogic of the method's return type; the method itself when its parameter is INode.</summary>
        private static Delegate MakeDelegate(MethodInfo m)
        {
            Type logicType = typeof(ConstraintLogic<>).MakeGenericType(m.ReturnType == typeof(void) ? typeof(object) : m.ReturnType);
            Delegate d = m.ReturnType == typeof(void) ? null : Delegate.CreateDelegate(logicType, m, false);
            if (d != null)
            {
                return d;
            }
            ConstraintLogic<object> wrapper = self => Invoke(m, self);
            return wrapper;
        }

        private static bool IsLiteral(string spec)
        {
            double d;
            bool b;
            return bool.TryParse(spec, out b) || double.TryParse(spec, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// The value of an attribute that holds a literal or names a constraint method; the fallback when
        /// the attribute is absent or the method fails.
        /// </summary>
        internal T Evaluate<T>(DLNode node, string attr, T fallback)
        {
            string spec = node.Def.Attr(attr);
            if (spec != null && IsLiteral(spec) && (typeof(T) == typeof(bool) || typeof(T) == typeof(double) || typeof(T) == typeof(int)))
            {
                return (T)ConvertTo(spec, typeof(T));
            }
            if (!IsReady)
            {
                return fallback;
            }
            ConstraintLogic<T> logic = Bind<T>(node, attr);
            var key = new KeyValuePair<DLNode, string>(node, attr);
            if (logic == null || !evaluatingAttrs.Add(key))
            {
                // A constraint that reads its own attribute (a Min method reading the field's Min)
                // gets the definition's value.
                return fallback;
            }
            try
            {
                return Run(node, () => logic(node), fallback);
            }
            finally
            {
                evaluatingAttrs.Remove(key);
            }
        }

        /// <summary>Runs code of a constraint of <paramref name="node"/>: nodes it reaches become ones the node depends on.</summary>
        internal T Run<T>(DLNode node, Func<T> f, T fallback)
        {
            evaluating.Push(node);
            try
            {
                return f();
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Log.Error(inner, "Constraint of {0} failed", node.FullName);
                return fallback;
            }
            finally
            {
                evaluating.Pop();
            }
        }

        internal void RegisterAccess(DLNode target)
        {
            if (target == null || evaluating.Count == 0)
            {
                return;
            }
            DLNode source = evaluating.Peek();
            if (!ReferenceEquals(source, target) && source.DepRegEnabled && target.DepRegEnabled)
            {
                target.AddDependent(source);
            }
        }
        #endregion

        #region Virtual values
        /// <summary>Runs a field's get handler (returns the value) or set handler (takes the value).</summary>
        internal object CallHandler(DLField field, string kind, object value)
        {
            string name = field.Def.Attr(kind);
            MethodInfo m = MethodBinder.Find(name, field.GetType(), kind == "get" ? 1 : 2);
            if (m == null)
            {
                return null;
            }
            return Run<object>(field, () => kind == "get" ? Invoke(m, field) : Invoke(m, field, ConvertTo(value, m.GetParameters()[1].ParameterType)), null);
        }

        /// <summary>Runs the get (fill from the real tables) or set (write back) handlers of the virtual sets.</summary>
        private void RunSetHandlers(string kind)
        {
            foreach (DLNode n in new[] { (DLNode)RootNode }.Concat(RootNode.Descendants()).Where(x => !(x is DLField) && x.Def.Attr(kind) != null && x.Index < 0))
            {
                MethodInfo m = MethodBinder.Find(n.Def.Attr(kind), n.GetType(), 1);
                if (m != null)
                {
                    DLNode node = n;
                    Run<object>(node, () => Invoke(m, node), null);
                }
            }
        }
        #endregion

        #region Image
        /// <summary>
        /// The binary codeplug image of the document (the virtual tables are written back first, then the
        /// named pack transforms run again: some read other fields).
        /// </summary>
        public byte[] Pack()
        {
            undo.Disable();
            try
            {
                RunSetHandlers("set");
                foreach (DLField f in RootNode.Descendants().OfType<DLField>())
                {
                    f.Repack();
                }
            }
            finally
            {
                undo.Enable();
            }
            var image = new byte[Definition.ImageSize];
            foreach (DLNode n in RootNode.Descendants())
            {
                DLRecSet set = n as DLRecSet;
                if (set != null && set.Def.Variable && !set.Def.IsVirtual)
                {
                    int at = set.ImageOffset;
                    image[at] = (byte)(set.TotalNum >> 8);
                    image[at + 1] = (byte)set.TotalNum;
                }
                DLField f = n as DLField;
                if (f != null && f.Def.Storage != StorageType.None)
                {
                    byte[] bytes = ImageCodec.Encode(f.Def, f.RawCP, BigEndian);
                    Array.Copy(bytes, 0, image, f.ImageOffset, bytes.Length);
                }
            }
            return image;
        }

        /// <summary>
        /// Takes the values of a codeplug image (of this definition's size), then fills the virtual tables;
        /// with <paramref name="validate"/> every node is checked (the constraints run).
        /// </summary>
        public void Unpack(byte[] image, bool validate)
        {
            if (image == null || image.Length < Definition.ImageSize)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    "The codeplug image has {0} bytes, the definition {1} needs {2}", image == null ? 0 : image.Length, Definition.Version, Definition.ImageSize));
            }
            IsReady = false;
            Load(RootNode, image);
            invalid.Clear();
            undo.Clear();
            Ready(validate);
        }

        private void Load(DLNode node, byte[] image)
        {
            DLRecSet set = node as DLRecSet;
            if (set != null && set.Def.Variable && !set.Def.IsVirtual)
            {
                int at = set.ImageOffset;
                set.Build((image[at] << 8) | image[at + 1]);
                InitializeFields(set);
            }
            DLField f = node as DLField;
            if (f != null && f.Def.Storage != StorageType.None)
            {
                f.Load(ImageCodec.Decode(f.Def, image, f.ImageOffset, BigEndian));
            }
            foreach (DLNode c in node.Children.Cast<DLNode>())
            {
                Load(c, image);
            }
        }
        #endregion

        #region Messages
        internal void RaiseWarning(DLNode node, string title, string message)
        {
            if (IsLoading)
            {
                return;
            }
            Action<INode, string, string> handler = WarningHandler;
            if (handler != null)
            {
                handler(node, title, message);
            }
            else
            {
                Warnings.Add(message);
                Log.Debug("Warning on {0}: {1} {2}", node.FullName, title, message);
            }
        }

        internal bool Confirm(DLNode node, string message)
        {
            Func<INode, string, bool> handler = ConfirmHandler;
            return handler != null && !IsLoading && handler(node, message);
        }

        private void OnContentChanged()
        {
            EventHandler h = ContentChanged;
            if (h != null)
            {
                h(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Helpers
        /// <summary>Calls a static method, passing on the exception it throws.</summary>
        internal static object Invoke(MethodInfo m, params object[] args)
        {
            try
            {
                return m.Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException ?? ex).Throw();
                throw;
            }
        }

        internal static object ConvertTo(object v, Type type)
        {
            if (v == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(v))
            {
                return v;
            }
            if (type == typeof(bool))
            {
                return ImageCodec.ToBool(v);
            }
            bool b;
            if (v is string && bool.TryParse((string)v, out b) && (type == typeof(double) || type == typeof(int)))
            {
                v = b ? 1 : 0;
            }
            return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
