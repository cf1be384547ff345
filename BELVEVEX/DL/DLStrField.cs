/*
 * Holds a text field's value. DefaultUnPack turns the device value into editor text: a byte array
 * becomes hex digits, and any other value is read as a string, cut at its first NUL, with a
 * leading 0xFF character read as empty. Value, which DefaultPack returns unchanged, carries the
 * text back, and ValidateConsInternal checks its length against MaxLength. InitialValue gives the
 * definition's "default" attribute text.
 */
using System;
using System.Globalization;
using System.Text;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>
    /// A text field: characters (CPValue string, one char per code unit, cut at the first NUL; a first
    /// char 0xFF means empty) or raw bytes (CPValue byte[], shown as hex).
    /// </summary>
    public class DLStrField : DLField, IStrField
    {
        public DLStrField(DLDocument document, NodeDef def, DLNode parent, int index)
            : base(document, def, parent, index)
        {
        }

        public string Value
        {
            get { return (string)EditorValue ?? string.Empty; }
            set { EditorValue = value; }
        }

        public string Default
        {
            get { return Def.Attr("default") ?? string.Empty; }
        }

        public int MaxLength
        {
            get
            {
                // A byte field is shown as two hex digits per byte, so its limit doubles: 4 bytes
                // allow 8 characters. A length of 0 or less becomes int.MaxValue, and that limit
                // is passed to Evaluate as the third argument for "maxLength".
                int length = Def.Storage == StorageType.Bytes ? 2 * Def.Length : Def.Length;
                return (int)Doc.Evaluate(this, "maxLength", (double)(length > 0 ? length : int.MaxValue));
            }
        }

        public ConstraintLogic<double> ConDefault { get { return Doc.Bind<double>(this, "default"); } }
        public ConstraintLogic<int> ConMaxLength { get { return Doc.Bind<int>(this, "maxLength"); } }

        public override bool ValidateConsInternal(INode self)
        {
            // This is the field's only own check, and it counts characters: for a byte field, two
            // hex digits per byte.
            return Value.Length <= MaxLength;
        }

        protected override object ToEditor(object v)
        {
            return v == null ? string.Empty : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        internal override object DefaultPack()
        {
            return Value;
        }

        internal override object DefaultUnPack()
        {
            object cp = RawCP;
            byte[] bytes = cp as byte[];
            if (bytes != null)
            {
                var sb = new StringBuilder(bytes.Length * 2);
                foreach (byte b in bytes)
                {
                    // Each byte becomes two uppercase hex digits with no separator: bytes 0x0A
                    // 0x1B give "0A1B".
                    sb.AppendFormat(CultureInfo.InvariantCulture, "{0:X2}", b);
                }
                return sb.ToString();
            }
            string s = cp as string ?? string.Empty;
            int nul = s.IndexOf('\0');
            if (nul >= 0)
            {
                s = s.Substring(0, nul);
            }
            // A text whose first character is 0xFF is shown as an empty string.
            return s.Length > 0 && s[0] == (char)0xFF ? string.Empty : s;
        }

        internal override object InitialValue()
        {
            return Default;
        }
    }
}
