using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.DL
{
    /// <summary>
    /// Base of the fields. A field holds its editor value (Value) and its device value (CPValue, of the
    /// .NET type of its storage); setting one runs the field's transform to give the other (a named pack
    /// transform that gives null keeps the device value). A field with get/set handlers in the definition
    /// is virtual: its value comes from, and goes to, those handlers; one without a set handler holds a
    /// value given to it until the document takes values again (another field's pack transform reads it).
    /// </summary>
    public abstract class DLField : DLNode, IField
    {
        #region Fields
        protected static readonly ILog Log = LogManager.GetLogger("DLField");
        private object editorValue;
        private object cpValue;
        private object defaultCPValue;
        private bool inTransform;
        private bool inVirtualGet;
        private bool held;
        private byte[] lent, lentCopy;
        private ITransform transform;
        #endregion

        protected DLField(DLDocument document, NodeDef def, DLNode parent, int index)
            : base(document, def, parent, index)
        {
        }

        #region Conversions the kinds provide
        /// <summary>Converts any value to the kind's editor type (double, int, bool or string).</summary>
        protected abstract object ToEditor(object v);
        /// <summary>The device value of the current editor value without a named transform.</summary>
        internal abstract object DefaultPack();
        /// <summary>The editor value of the current device value without a named transform.</summary>
        internal abstract object DefaultUnPack();
        /// <summary>The editor value the field starts with (definition attribute "default" or the Default constraint).</summary>
        internal abstract object InitialValue();
        /// <summary>The editor value as text.</summary>
        protected virtual string ToText(object v)
        {
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
        /// <summary>The editor value of a text.</summary>
        protected virtual object FromText(string text)
        {
            return ToEditor(text);
        }
        #endregion

        #region Values
        /// <summary>True when the value comes from get/set handlers (a set handler alone takes the values given).</summary>
        public bool IsComputed { get { return Def.Attr("get") != null || Def.Attr("set") != null; } }

        /// <summary>The editor value, untyped.</summary>
        public object EditorValue
        {
            get
            {
                TakeChangeInPlace();
                if (Def.Attr("get") != null && !inVirtualGet && !held && Doc.IsReady)
                {
                    inVirtualGet = true;
                    try
                    {
                        object v = Doc.CallHandler(this, "get", null);
                        if (v != null)
                        {
                            editorValue = ToEditor(v);
                        }
                    }
                    finally
                    {
                        inVirtualGet = false;
                    }
                }
                return editorValue;
            }
            set
            {
                object v = ToEditor(value);
                if (inTransform || inVirtualGet)
                {
                    editorValue = v;
                    return;
                }
                object oldCp = cpValue, oldValue = editorValue;
                editorValue = v;
                if (IsComputed)
                {
                    if (Def.Attr("set") != null && Doc.IsReady)
                    {
                        // The set handler reads the value being set (its field counts as held).
                        held = true;
                        Doc.CallHandler(this, "set", v);
                    }
                    held = Def.Attr("set") == null && Doc.IsReady;
                    cpValue = v;
                }
                else
                {
                    try
                    {
                        cpValue = Packed();
                    }
                    catch (FormatException ex)
                    {
                        // Neither the transform nor the plain conversion packs the value: it is refused.
                        Log.Error(ex, "Value {0} of {1} refused", v, FullName);
                        editorValue = oldValue;
                        return;
                    }
                }
                Doc.RecordChange(this, oldCp, oldValue);
            }
        }

        public object CPValue
        {
            get
            {
                if (IsComputed)
                {
                    return EditorValue;
                }
                if (!inTransform && lent == null && cpValue is byte[])
                {
                    lent = (byte[])cpValue;
                    lentCopy = (byte[])lent.Clone();
                }
                return cpValue;
            }
            set
            {
                if (inTransform)
                {
                    cpValue = ToStorage(value);
                    return;
                }
                if (IsComputed)
                {
                    EditorValue = value;
                    return;
                }
                object oldCp = cpValue, oldValue = editorValue;
                cpValue = ToStorage(value);
                editorValue = ToEditor(RunTransform(false));
                Doc.RecordChange(this, oldCp, oldValue);
            }
        }

        public object DefaultCPValue
        {
            get { return Clone(defaultCPValue); }
            set { defaultCPValue = ToStorage(value); }
        }

        /// <summary>Sets both values without transform, validation or undo (loading and undo).</summary>
        internal void SetRaw(object cp, object value)
        {
            cpValue = cp;
            editorValue = value;
        }

        internal object RawCP { get { return cpValue; } }
        internal object RawValue { get { return editorValue; } }

        /// <summary>Starts the field at its initial value; the device value found becomes the default device value.</summary>
        internal void Initialize()
        {
            editorValue = ToEditor(ItemDefault() ?? InitialValue());
            if (!IsComputed)
            {
                // The editor value is taken back from the device value, so that it reads the same as
                // after the image is saved and opened again.
                cpValue = Packed();
                editorValue = ToEditor(RunTransform(false));
            }
            else
            {
                cpValue = editorValue;
            }
            defaultCPValue = cpValue;
        }

        /// <summary>
        /// The start value of an item of a field collection, or of the field of a record, given by the
        /// definition's "defaults" list (comma-separated, item or record i takes entry i); null for
        /// other fields and past the list.
        /// </summary>
        private object ItemDefault()
        {
            string list = Def.Attr("defaults");
            int i = ParentNode is DLFieldCollection ? Index : ParentNode is DLRecord ? ParentNode.Index : -1;
            if (list == null || i < 0)
            {
                return null;
            }
            string[] parts = list.Split(',');
            return i < parts.Length ? parts[i].Trim() : null;
        }

        /// <summary>Runs the named pack transform again (the document is written): it may read other fields.</summary>
        internal void Repack()
        {
            TakeChangeInPlace();
            if (!IsComputed && Def.Attr("pack") != null)
            {
                cpValue = Packed();
            }
        }

        /// <summary>
        /// Bytes changed in place in the array CPValue gave (024's tone import writes its checksum so)
        /// are taken as a new device value: the editor value is unpacked from them.
        /// </summary>
        private void TakeChangeInPlace()
        {
            byte[] copy = lentCopy;
            bool changed = lent != null && ReferenceEquals(lent, cpValue) && !lent.SequenceEqual(copy);
            lent = lentCopy = null;
            if (changed)
            {
                object oldValue = editorValue;
                editorValue = ToEditor(RunTransform(false));
                Doc.RecordChange(this, copy, oldValue);
            }
        }

        /// <summary>A virtual field takes its value from its get handler again (the document took values).</summary>
        internal void Release()
        {
            held = false;
        }

        /// <summary>Takes a device value read from an image and unpacks it.</summary>
        internal void Load(object cp)
        {
            cpValue = ToStorage(cp);
            editorValue = ToEditor(RunTransform(false));
        }

        public byte[] BinCPValue
        {
            get { return Def.Storage == StorageType.None ? null : ImageCodec.Encode(Def, RawCP, Doc.BigEndian); }
        }

        public string StrValue
        {
            get { return ToText(EditorValue); }
            set { EditorValue = FromText(value); }
        }

        public virtual string DeleteValueString
        {
            get { return ToText(ToEditor(InitialValue())); }
        }

        public ITransform Transform
        {
            get { return transform ?? (transform = Def.Attr("pack") != null || Def.Attr("unpack") != null ? (ITransform)new NamedTransform(Def.Attr("pack"), Def.Attr("unpack")) : new StockTransform()); }
        }

        /// <summary>The device value of the editor value; null from a named pack transform keeps the device value.</summary>
        private object Packed()
        {
            object v = RunTransform(true);
            return v == null && cpValue != null && Def.Attr("pack") != null ? cpValue : ToStorage(v);
        }

        /// <summary>Runs the pack (device value from editor value) or unpack of the field's transform.</summary>
        private object RunTransform(bool pack)
        {
            inTransform = true;
            try
            {
                return pack ? Transform.Pack(this) : Transform.UnPack(this);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Transform of {0} failed; the plain conversion is used", FullName);
                return pack ? DefaultPack() : DefaultUnPack();
            }
            finally
            {
                inTransform = false;
            }
        }

        /// <summary>Converts a value to the .NET type of the field's storage.</summary>
        protected object ToStorage(object v)
        {
            return ImageCodec.ToStorage(Def, v);
        }

        private static object Clone(object v)
        {
            Array a = v as Array;
            return a != null ? a.Clone() : v;
        }
        #endregion

        #region Constraints
        public ConstraintLogic<bool> ConApplicable { get { return Doc.Bind<bool>(this, "applicable"); } }
        public ConstraintLogic<bool> ConEditable { get { return Doc.Bind<bool>(this, "editable"); } }
        public ConstraintLogic<bool> ConValid { get { return Doc.Bind<bool>(this, "valid"); } }
        public ConstraintLogic<bool> ConVisible { get { return Doc.Bind<bool>(this, "visible"); } }

        public void AddConstraint(string kind, ConstraintLogic<bool> logic)
        {
            Doc.AddConstraint(this, kind, logic);
        }
        #endregion

        #region Methods
        public object GetFieldValue()
        {
            return EditorValue;
        }

        public void SetFieldValue(object value)
        {
            Doc.SetFieldValue(this, value);
        }

        public void SetFieldValueWithoutValidating(object value)
        {
            Doc.SuspendConstraint();
            try
            {
                EditorValue = value;
            }
            finally
            {
                Doc.ResumeConstraint();
            }
        }

        public void Reset()
        {
            CPValue = DefaultCPValue;
        }

        public void RestoreLegacyValue()
        {
            Doc.RestoreLegacyValue(this);
        }

        public string[] GetOtherDependOnMeList()
        {
            return Dependents.Select(d => d.FullName).Distinct().OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        public override INode[] Children { get { return new INode[0]; } }

        public override void Accept(Visitor visitor)
        {
            visitor.VisitField(this);
        }

        public override void CopyValueFrom(INode source)
        {
            IField f = source as IField;
            if (f != null)
            {
                CPValue = f.CPValue;
            }
        }
        #endregion
    }
}
