/*
 * Keeps an int editor value and shows it as a choice text. Texts and values are matched by
 * searching the ValueChoiceMap (the constraint's map, else the definition's) and then the
 * definition's own choices. A value found in neither shows as its number, and an unknown text is
 * read as a number. AbsIndex is a position in the value map, while Index is a position in the
 * offered texts. Validation checks only that the selected text is still offered.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>
    /// A field that takes one of the definition's choices (Choice elements: value and text). The
    /// Choices constraint narrows the texts offered, the ValueChoiceMap constraint replaces the map.
    /// </summary>
    public class DLListField : DLField, IListField
    {
        public DLListField(DLDocument document, NodeDef def, DLNode parent, int index)
            : base(document, def, parent, index)
        {
        }

        public int Value
        {
            get { return Convert.ToInt32(EditorValue, CultureInfo.InvariantCulture); }
            set { EditorValue = value; }
        }

        public int Default
        {
            get
            {
                // With no "default" attribute the first choice's key is used, or 0 with no
                // choices. For example, choices 3 and 5 give 3 unless the constraint says
                // otherwise. The evaluated double is cast to int, so any fraction is dropped.
                double fallback = Def.Choices.Count > 0 ? Def.Choices[0].Key : 0;
                return (int)Doc.Evaluate(this, "default", Def.AttrDouble("default", fallback));
            }
        }

        /// <summary>Every choice text of the definition.</summary>
        public string[] AllChoices { get { return Def.Choices.Select(c => c.Value).ToArray(); } }

        public IList<KeyValuePair<int, string>> ValueChoiceMap
        {
            // When the constraint gives null, the definition's choices are copied into a new list.
            get { return Doc.Evaluate<IList<KeyValuePair<int, string>>>(this, "valueChoiceMap", null) ?? Def.Choices.ToList(); }
        }

        /// <summary>The choice texts offered now.</summary>
        public string[] OfferedChoices
        {
            // When the constraint gives null, every text of the current value map is offered.
            get { return Doc.Evaluate<string[]>(this, "choices", null) ?? ValueChoiceMap.Select(c => c.Value).ToArray(); }
        }

        public string SelChoice { get { return TextOf(Value); } }

        /// <summary>The position of the value in the value to text map (that of the ValueChoiceMap constraint, else the definition's).</summary>
        public int AbsIndex
        {
            get
            {
                int v = Value;
                IList<KeyValuePair<int, string>> map = ValueChoiceMap;
                // The scan returns the first entry with the value, so a repeated key always maps
                // to its first position.
                for (int i = 0; i < map.Count; i++)
                {
                    if (map[i].Key == v)
                    {
                        return i;
                    }
                }
                return -1;
            }
            set
            {
                IList<KeyValuePair<int, string>> map = ValueChoiceMap;
                // A position outside the map is ignored, and the value stays as it was.
                if (value >= 0 && value < map.Count)
                {
                    Value = map[value].Key;
                }
            }
        }

        public int Index
        {
            // The match is by text, so when two choices share a text the first offered one is
            // found. A value whose text is not offered gives -1.
            get { return Array.IndexOf(OfferedChoices, SelChoice); }
            set
            {
                string[] offered = OfferedChoices;
                if (value >= 0 && value < offered.Length)
                {
                    Value = ValueOf(offered[value]);
                }
            }
        }

        public ConstraintLogic<string[]> ConChoices { get { return Doc.Bind<string[]>(this, "choices"); } }
        public ConstraintLogic<double> ConDefault { get { return Doc.Bind<double>(this, "default"); } }
        public ConstraintLogic<IList<KeyValuePair<int, string>>> ConValueChoiceMap { get { return Doc.Bind<IList<KeyValuePair<int, string>>>(this, "valueChoiceMap"); } }

        /// <summary>The selected choice is among those offered.</summary>
        public override bool ValidateConsInternal(INode self)
        {
            return OfferedChoices.Contains(SelChoice);
        }

        private string TextOf(int v)
        {
            // Searching the definition's choices after the constraint map lets a value the
            // constraint map lacks still show its definition text. For example, a value of 7 in
            // neither map shows as "7".
            foreach (KeyValuePair<int, string> c in ValueChoiceMap.Concat(Def.Choices))
            {
                if (c.Key == v)
                {
                    return c.Value;
                }
            }
            return v.ToString(CultureInfo.InvariantCulture);
        }

        private int ValueOf(string text)
        {
            foreach (KeyValuePair<int, string> c in ValueChoiceMap.Concat(Def.Choices))
            {
                if (c.Value == text)
                {
                    return c.Key;
                }
            }
            // A text matching no choice is read as a number through ImageCodec.
            return (int)ImageCodec.ToLong(text);
        }

        protected override object ToEditor(object v)
        {
            // Every input, whether int, double or text, goes through ImageCodec.ToLong and is then
            // narrowed to int.
            return (int)ImageCodec.ToLong(v);
        }

        protected override string ToText(object v)
        {
            return TextOf(Convert.ToInt32(v, CultureInfo.InvariantCulture));
        }

        protected override object FromText(string text)
        {
            return ValueOf(text);
        }

        internal override object DefaultPack()
        {
            // The plain pack is that of the list transform, used when no named transform is set or
            // when one fails.
            return new BELVEVEX.CP.Transform.CPTList().Pack(this);
        }

        internal override object DefaultUnPack()
        {
            // The raw device value is read as a long; the caller then narrows it to int through
            // ToEditor.
            return ImageCodec.ToLong(RawCP);
        }

        internal override object InitialValue()
        {
            // A new list field starts at Default, so a "default" constraint can change its start
            // value.
            return Default;
        }
    }
}
