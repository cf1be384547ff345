/*
 * Presents a codeplug field as a bool: every read goes through ImageCodec.ToBool, and packing
 * writes a bool for Boolean storage or an int 1/0 otherwise, with the default coming from the
 * document's evaluation of the "default" attribute.
 */
using System;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.DL
{
    /// <summary>A yes/no field; stored as a Boolean byte or as 0/1 in a number.</summary>
    public class DLBoolField : DLField, IBoolField
    {
        public DLBoolField(DLDocument document, NodeDef def, DLNode parent, int index)
            : base(document, def, parent, index)
        {
        }

        public bool Value
        {
            get { return ImageCodec.ToBool(EditorValue); }
            set { EditorValue = value; }
        }

        public bool Default
        {
            // The default is evaluated as a double so that a literal or a constraint method can
            // supply it; an absent attribute gives false (0.0), and any nonzero result reads as
            // true.
            get { return Doc.Evaluate(this, "default", ImageCodec.ToBool(Def.Attr("default") ?? "false") ? 1.0 : 0.0) != 0; }
        }

        public ConstraintLogic<double> ConDefault { get { return Doc.Bind<double>(this, "default"); } }

        protected override object ToEditor(object v)
        {
            return ImageCodec.ToBool(v);
        }

        protected override string ToText(object v)
        {
            return ImageCodec.ToBool(v).ToString();
        }

        internal override object DefaultPack()
        {
            // For example, true packs as the bool true into a Boolean byte, but as 1 into a number
            // field.
            return Def.Storage == StorageType.Boolean ? (object)Value : (Value ? 1 : 0);
        }

        internal override object DefaultUnPack()
        {
            return ImageCodec.ToBool(RawCP);
        }

        internal override object InitialValue()
        {
            return Default;
        }
    }
}
