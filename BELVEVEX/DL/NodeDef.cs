using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace BELVEVEX.DL
{
    /// <summary>
    /// One element of a codeplug definition: a set, a record set or a field, with its storage, its
    /// limits and the names of the code methods (constraints, transforms, virtual handlers) bound to it.
    /// </summary>
    public class NodeDef
    {
        #region Fields
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.Ordinal);
        private readonly List<NodeDef> children = new List<NodeDef>();
        private readonly List<KeyValuePair<int, string>> choices = new List<KeyValuePair<int, string>>();
        #endregion

        #region Properties
        public NodeKind Kind { get; private set; }
        public string Name { get; private set; }
        public NodeDef ParentDef { get; private set; }
        public IList<NodeDef> Children { get { return children; } }
        /// <summary>The value to text list of a List field, in definition order.</summary>
        public IList<KeyValuePair<int, string>> Choices { get { return choices; } }
        public StorageType Storage { get; private set; }
        /// <summary>Number of characters of a Chars field or bytes of a Bytes field.</summary>
        public int Length { get; private set; }
        /// <summary>Bytes per character of a Chars field (1 or 2).</summary>
        public int CharSize { get; private set; }
        /// <summary>Number of records of a record set, or of items of a field collection (0 for a single field).</summary>
        public int Count { get; private set; }
        /// <summary>True for a record set whose number of records varies (a 16-bit count precedes the records).</summary>
        public bool Variable { get; private set; }
        /// <summary>True for nodes that exist in the editor only (not in the image).</summary>
        public bool IsVirtual { get; private set; }
        /// <summary>Bytes of one item (one record of a set, one field of a collection).</summary>
        public int ItemSize { get; private set; }
        /// <summary>Bytes the node takes in its parent.</summary>
        public int Size { get; private set; }
        /// <summary>Offset of the node in its parent (in its record for the fields of a record).</summary>
        public int Offset { get; private set; }
        #endregion

        #region Attributes
        /// <summary>An attribute of the element, null when absent.</summary>
        public string Attr(string name)
        {
            string value;
            return attributes.TryGetValue(name, out value) ? value : null;
        }

        public double AttrDouble(string name, double fallback)
        {
            string s = Attr(name);
            double d;
            return s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : fallback;
        }

        /// <summary>The full definition path with "[]" for record sets, e.g. /cp_all_t/a/ADD_table/model_number.</summary>
        public string DefPath
        {
            get { return ParentDef == null ? "/" + Name : ParentDef.DefPath + "/" + Name; }
        }
        #endregion

        #region Parsing
        /// <summary>Reads an element and its children.</summary>
        public static NodeDef Parse(XmlElement element, NodeDef parent)
        {
            NodeKind kind;
            if (!Enum.TryParse(element.LocalName, false, out kind))
            {
                throw new FormatException(string.Format(CultureInfo.InvariantCulture, "Unknown definition element <{0}>", element.LocalName));
            }
            var def = new NodeDef { Kind = kind, ParentDef = parent };
            foreach (XmlAttribute a in element.Attributes)
            {
                def.attributes[a.LocalName] = a.Value;
            }
            def.Name = def.Attr("name");
            if (string.IsNullOrEmpty(def.Name))
            {
                throw new FormatException("A definition element has no name under " + (parent == null ? "/" : parent.DefPath));
            }
            def.IsVirtual = def.Attr("virtual") == "true" || (parent != null && parent.IsVirtual);
            def.Count = (int)def.AttrDouble(kind == NodeKind.RecSet ? "max" : "count", kind == NodeKind.RecSet ? 1 : 0);
            def.Variable = def.Attr("variable") == "true";
            def.Length = (int)def.AttrDouble("length", 0);
            def.CharSize = (int)def.AttrDouble("charSize", 1);
            def.Storage = def.IsVirtual || kind == NodeKind.Dummy ? StorageType.None : StorageOf(def);
            foreach (XmlNode child in element.ChildNodes)
            {
                XmlElement e = child as XmlElement;
                if (e == null)
                {
                    continue;
                }
                if (e.LocalName == "Choice")
                {
                    def.choices.Add(new KeyValuePair<int, string>(int.Parse(e.GetAttribute("value"), CultureInfo.InvariantCulture), e.GetAttribute("text")));
                }
                else
                {
                    NodeDef parsed = Parse(e, def);
                    if (def.children.Any(c => c.Name == parsed.Name))
                    {
                        throw new FormatException("The definition names " + parsed.DefPath + " twice");
                    }
                    def.children.Add(parsed);
                }
            }
            string range = def.Attr("choiceRange");
            if (range != null && def.choices.Count == 0)
            {
                // choiceRange="low-high" gives the choices low..high with the numbers as texts.
                string[] ends = range.Split('-');
                int low = int.Parse(ends[0], CultureInfo.InvariantCulture), high = int.Parse(ends[ends.Length - 1], CultureInfo.InvariantCulture);
                for (int v = low; v <= high; v++)
                {
                    def.choices.Add(new KeyValuePair<int, string>(v, v.ToString(CultureInfo.InvariantCulture)));
                }
            }
            def.ComputeLayout();
            return def;
        }

        private static StorageType StorageOf(NodeDef def)
        {
            string type = def.Attr("type");
            if (type != null)
            {
                return (StorageType)Enum.Parse(typeof(StorageType), type, false);
            }
            switch (def.Kind)
            {
                case NodeKind.Bool: return StorageType.Boolean;
                case NodeKind.Str: return def.Attr("bytes") == "true" ? StorageType.Bytes : StorageType.Chars;
                case NodeKind.Range: return StorageType.U16;
                case NodeKind.List:
                case NodeKind.Ref: return StorageType.U8;
                default: return StorageType.None;
            }
        }

        /// <summary>Bytes one value of a storage type takes.</summary>
        public static int SizeOf(StorageType storage, int length, int charSize)
        {
            switch (storage)
            {
                case StorageType.Boolean:
                case StorageType.U8:
                case StorageType.S8: return 1;
                case StorageType.U16:
                case StorageType.S16: return 2;
                case StorageType.U32:
                case StorageType.S32: return 4;
                case StorageType.Chars: return length * charSize;
                case StorageType.Bytes: return length;
                default: return 0;
            }
        }

        /// <summary>Lays the children out one after the other (byte aligned) and sizes the node.</summary>
        private void ComputeLayout()
        {
            if (Kind == NodeKind.Set || Kind == NodeKind.RecSet)
            {
                int offset = 0;
                foreach (NodeDef c in children)
                {
                    c.Offset = offset;
                    offset += c.Size;
                }
                ItemSize = IsVirtual ? 0 : offset;
                Size = Kind == NodeKind.RecSet ? ItemSize * Count + (Variable && !IsVirtual ? 2 : 0) : ItemSize;
            }
            else
            {
                ItemSize = SizeOf(Storage, Length, CharSize);
                Size = ItemSize * Math.Max(1, Count);
            }
        }
        #endregion
    }
}
