using BELVEVEX.CPCore;
using BELVEVEX.DL;
using BELVEVEX.Tetra.CP.Utility;

namespace BELVEVEX.Tetra.CP
{
    /// <summary>A stored field of the layout.</summary>
    public class TetraCpField : TetraCpFieldBase, ICpField
    {
        public TetraCpField(NodeDef def, TetraCpStructBase parent)
            : base(def, parent)
        {
        }

        /// <summary>Bits of the whole field (all items of an array field).</summary>
        public int BitLength { get { return Def.Size * 8; } }

        /// <summary>
        /// The higher dimension of a two-dimensional field (the number of items of an array of texts
        /// or byte strings), as text; null for a single value or a one-dimensional array, whose item
        /// count is BitLength over the bits of its type.
        /// </summary>
        public string Dim_Higher
        {
            get
            {
                bool multiUnitItem = Def.Storage == StorageType.Chars || Def.Storage == StorageType.Bytes;
                return multiUnitItem && Def.Count > 1 ? Def.Count.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            }
        }

        /// <summary>The bits of a value that are used (all of them: fields are byte aligned).</summary>
        public uint Mask { get { return BitLength >= 32 ? uint.MaxValue : (1u << BitLength) - 1; } }

        public TetraCpFieldType CodeplugFieldType
        {
            get
            {
                switch (Def.Storage)
                {
                    case StorageType.Boolean: return TetraCpFieldType.Boolean;
                    case StorageType.Chars: return Def.CharSize == 2 ? TetraCpFieldType.UInt16 : TetraCpFieldType.Char;
                    case StorageType.Bytes:
                    case StorageType.U8: return TetraCpFieldType.UInt8;
                    case StorageType.S8: return TetraCpFieldType.S8;
                    case StorageType.U16: return TetraCpFieldType.UInt16;
                    case StorageType.S16: return TetraCpFieldType.S16;
                    case StorageType.U32: return TetraCpFieldType.UInt32;
                    case StorageType.S32: return TetraCpFieldType.S32;
                    default: return TetraCpFieldType.None;
                }
            }
        }

        public override void Accept(IVisitor visitor, object context)
        {
            ITetraCpVisitor tetra = visitor as ITetraCpVisitor;
            if (tetra != null)
            {
                tetra.VisitTetraCpField(this, context);
            }
            else
            {
                visitor.VisitCpField(this, context);
            }
        }
    }
}
