using System;
using System.Globalization;
using System.Linq;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>
    /// A reference to a record of the record set at RecSetPath (definition attribute recSet, or the
    /// RecSetPath constraint). AbsIndex is the record number, -1 for none; when the definition says
    /// base="1" the first choice is none: AbsIndex 0 is none and AbsIndex n is record n - 1. The device
    /// value is AbsIndex (with base="1", 0 for none). The choices are the aliases of the records
    /// (SelRecordsAlias constraint, else the record's alias or name field) that pass the ValidSelRecord
    /// constraint, after an empty none choice with base="1"; both constraints are run with SelRecord set
    /// to each record in turn (the alias constraint only for records that may be chosen).
    /// </summary>
    public class DLRefField : DLField, IRefField
    {
        private IRecord probe;
        private bool probing;

        public DLRefField(DLDocument document, NodeDef def, DLNode parent, int index)
            : base(document, def, parent, index)
        {
        }

        private int Base { get { return (int)Def.AttrDouble("base", 0); } }

        /// <summary>The AbsIndex of no reference.</summary>
        private int NoneIndex { get { return Base > 0 ? 0 : -1; } }

        /// <summary>The leading none choice (base="1"), else nothing.</summary>
        private string[] NoneChoice { get { return Base > 0 ? new[] { string.Empty } : new string[0]; } }

        public int AbsIndex
        {
            get { return Convert.ToInt32(EditorValue, CultureInfo.InvariantCulture); }
            set { EditorValue = value; }
        }

        public int Default { get { return (int)Doc.Evaluate(this, "default", Def.AttrDouble("default", NoneIndex)); } }

        public string RecSetPath
        {
            get { return Doc.Evaluate<string>(this, "recSetPath", null) ?? Def.Attr("recSet") ?? string.Empty; }
        }

        /// <summary>The record set referred to.</summary>
        public IRecSet TargetSet { get { return GetSet(RecSetPath) as IRecSet; } }

        public IRecord SelRecord
        {
            get
            {
                if (probing)
                {
                    return probe;
                }
                IRecSet set = TargetSet;
                int i = AbsIndex - Base;
                return set != null && i >= 0 && i < set.TotalNum ? set[i] : null;
            }
        }

        public string[] AllChoices
        {
            get
            {
                IRecSet set = TargetSet;
                return set == null ? new string[0] : NoneChoice.Concat(set.Select(r => AliasOf(r))).ToArray();
            }
        }

        public string[] Choices
        {
            get
            {
                IRecSet set = TargetSet;
                return set == null ? new string[0] : NoneChoice.Concat(set.Where(r => IsSelectable(r)).Select(r => AliasOf(r))).ToArray();
            }
        }

        public int Index
        {
            get
            {
                IRecSet set = TargetSet;
                IRecord sel = SelRecord;
                if (set == null || sel == null)
                {
                    return AbsIndex == NoneIndex ? NoneIndex : -1;
                }
                int i = set.Where(r => IsSelectable(r)).Select(r => r.RecNum).ToList().IndexOf(sel.RecNum);
                return i < 0 ? -1 : i + Base;
            }
            set
            {
                IRecSet set = TargetSet;
                if (set == null)
                {
                    return;
                }
                var selectable = set.Where(r => IsSelectable(r)).ToList();
                int i = value - Base;
                AbsIndex = i >= 0 && i < selectable.Count ? selectable[i].RecNum + Base : NoneIndex;
            }
        }

        public bool IsSelChoiceValid
        {
            get
            {
                IRecord sel = SelRecord;
                return sel != null ? IsSelectable(sel) : Base > 0 && AbsIndex == NoneIndex;
            }
        }

        public void SetStrValue(string[] choices, string value)
        {
            int i = choices == null ? -1 : Array.IndexOf(choices, value);
            if (choices != null && choices.SequenceEqual(AllChoices))
            {
                AbsIndex = i;
            }
            else
            {
                Index = i;
            }
        }

        public override string DeleteValueString { get { return string.Empty; } }

        public ConstraintLogic<double> ConDefault { get { return Doc.Bind<double>(this, "default"); } }
        public ConstraintLogic<string> ConRecSetPath { get { return Doc.Bind<string>(this, "recSetPath"); } }
        public ConstraintLogic<string> ConSelRecordsAlias { get { return Doc.Bind<string>(this, "selRecordsAlias"); } }
        public ConstraintLogic<bool> ConValidSelRecord { get { return Doc.Bind<bool>(this, "validSelRecord"); } }

        /// <summary>No reference, or one to a record that may be chosen.</summary>
        public override bool ValidateConsInternal(INode self)
        {
            return AbsIndex <= NoneIndex || IsSelChoiceValid;
        }

        private bool IsSelectable(IRecord record)
        {
            return WithProbe(record, () => Doc.Evaluate(this, "validSelRecord", true));
        }

        /// <summary>
        /// The text of a record: the SelRecordsAlias constraint for a record that may be chosen (it is
        /// not run on a selection its ValidSelRecord refuses, such as a folder as its own parent),
        /// else the record's alias or name field.
        /// </summary>
        private string AliasOf(IRecord record)
        {
            string alias = IsSelectable(record) ? WithProbe(record, () => Doc.Evaluate<string>(this, "selRecordsAlias", null)) : null;
            if (alias != null)
            {
                return alias;
            }
            IField named = record["alias"] ?? record["name"];
            return named != null ? named.StrValue : string.Format(CultureInfo.InvariantCulture, "{0} {1}", record.Parent.Name, record.RecNum + 1);
        }

        private T WithProbe<T>(IRecord record, Func<T> f)
        {
            IRecord oldProbe = probe;
            bool oldProbing = probing;
            probe = record;
            probing = true;
            try
            {
                return f();
            }
            finally
            {
                probe = oldProbe;
                probing = oldProbing;
            }
        }

        protected override object ToEditor(object v)
        {
            return (int)ImageCodec.ToLong(v);
        }

        protected override string ToText(object v)
        {
            int i = Convert.ToInt32(v, CultureInfo.InvariantCulture) - Base;
            IRecSet set = TargetSet;
            return set != null && i >= 0 && i < set.TotalNum ? AliasOf(set[i]) : string.Empty;
        }

        protected override object FromText(string text)
        {
            return Array.IndexOf(AllChoices, text);
        }

        internal override object DefaultPack()
        {
            int i = AbsIndex;
            return Base > 0 ? Math.Max(0, i) : i;
        }

        internal override object DefaultUnPack()
        {
            long cp = ImageCodec.ToLong(RawCP);
            if (Base > 0)
            {
                return cp <= 0 ? 0 : (int)cp;
            }
            long none = (long)ImageCodec.ToLong(ImageCodec.ToStorage(Def, -1));
            return cp == none ? -1 : (int)cp;
        }

        internal override object InitialValue()
        {
            return Default;
        }
    }
}
