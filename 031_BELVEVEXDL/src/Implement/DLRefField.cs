using System;
using System.Globalization;
using System.Linq;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>
    /// A reference to a record of the record set at RecSetPath (definition attribute recSet, or the
    /// RecSetPath constraint). AbsIndex is the record number, -1 for none; the device value is AbsIndex,
    /// or AbsIndex + 1 with 0 for none when the definition says base="1". The choices are the aliases of
    /// the records (SelRecordsAlias constraint, else the record's alias or name field) that pass the
    /// ValidSelRecord constraint; both constraints are run with SelRecord set to each record in turn.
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

        public int AbsIndex
        {
            get { return Convert.ToInt32(EditorValue, CultureInfo.InvariantCulture); }
            set { EditorValue = value; }
        }

        public int Default { get { return (int)Doc.Evaluate(this, "default", Def.AttrDouble("default", -1)); } }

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
                int i = AbsIndex;
                return set != null && i >= 0 && i < set.TotalNum ? set[i] : null;
            }
        }

        public string[] AllChoices
        {
            get
            {
                IRecSet set = TargetSet;
                return set == null ? new string[0] : set.Select(r => AliasOf(r)).ToArray();
            }
        }

        public string[] Choices
        {
            get
            {
                IRecSet set = TargetSet;
                return set == null ? new string[0] : set.Where(r => IsSelectable(r)).Select(r => AliasOf(r)).ToArray();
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
                    return -1;
                }
                return set.Where(r => IsSelectable(r)).Select(r => r.RecNum).ToList().IndexOf(sel.RecNum);
            }
            set
            {
                IRecSet set = TargetSet;
                if (set == null)
                {
                    return;
                }
                var selectable = set.Where(r => IsSelectable(r)).ToList();
                AbsIndex = value >= 0 && value < selectable.Count ? selectable[value].RecNum : -1;
            }
        }

        public bool IsSelChoiceValid
        {
            get
            {
                IRecord sel = SelRecord;
                return sel != null && IsSelectable(sel);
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
            return AbsIndex < 0 || IsSelChoiceValid;
        }

        private bool IsSelectable(IRecord record)
        {
            return WithProbe(record, () => Doc.Evaluate(this, "validSelRecord", true));
        }

        private string AliasOf(IRecord record)
        {
            string alias = WithProbe(record, () => Doc.Evaluate<string>(this, "selRecordsAlias", null));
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
            int i = Convert.ToInt32(v, CultureInfo.InvariantCulture);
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
            return Base > 0 ? (i < 0 ? 0 : i + Base) : i;
        }

        internal override object DefaultUnPack()
        {
            long cp = ImageCodec.ToLong(RawCP);
            if (Base > 0)
            {
                return cp <= 0 ? -1 : (int)(cp - Base);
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
