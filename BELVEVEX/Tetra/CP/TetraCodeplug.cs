/*
 * Builds an in-memory tree of layout elements from a codeplug definition, plus a flat lookup of
 * those elements by path. The constructor makes the root structure and hands it to Build. Build
 * walks the definition's children depth first. Set and record-set nodes become structures and are
 * recursed into; every other node becomes a virtual, array or single field. Each element built is
 * entered in the table under its full path, and GetRecord searches that table.
 */
using System.Collections.Generic;
using BELVEVEX.CPCore;
using BELVEVEX.DL;
using BELVEVEX.Tetra.CP.Utility;

namespace BELVEVEX.Tetra.CP
{
    /// <summary>The binary layout of a codeplug definition: structures, arrays and fields with their offsets and sizes.</summary>
    public class TetraCodeplug : ICodeplug, ICpElementTable
    {
        /// <summary>
        /// Keys are full paths such as "/Root/Child". Build stores entries with the indexer, so a
        /// later element with the same path replaces the earlier one instead of throwing.
        /// </summary>
        private readonly Dictionary<string, ICpElement> table = new Dictionary<string, ICpElement>();

        public TetraCodeplug(CodeplugDefinition definition)
        {
            Definition = definition;
            var root = new TetraCpStruct(definition.Root, null, this);
            Build(root);
            CpTreeRoot = root;
        }

        public CodeplugDefinition Definition { get; private set; }
        public ICpTreeNode CpTreeRoot { get; private set; }
        public ICpElementTable CpElementTable { get { return this; } }

        public ICpElement GetCpElement(string path)
        {
            return GetRecord(path);
        }

        /// <summary>The element at <paramref name="path"/> (record indexes are dropped); null when none.</summary>
        public ICpElement GetRecord(string path)
        {
            ICpElement e;
            // A null path gives null instead of throwing. The trailing slash is trimmed after
            // indexes are stripped, so "/A/B/" and "/A/B" find the same entry.
            return path != null && table.TryGetValue(DLUtil.StripIndexes(path).TrimEnd('/'), out e) ? e : null;
        }

        private void Build(TetraCpStructBase node)
        {
            table[node.FullPath] = node;
            foreach (NodeDef c in node.Def.Children)
            {
                TetraCpFieldBase element;
                if (c.Kind == NodeKind.Set || c.Kind == NodeKind.RecSet)
                {
                    // IsVirtual picks a structure that takes no image space; both kinds are
                    // recursed into the same way.
                    TetraCpStructBase child = c.IsVirtual ? (TetraCpStructBase)new TetraCpVirtualStruct(c, node, this) : new TetraCpStruct(c, node, this);
                    node.Add(child);
                    Build(child);
                    continue;
                }
                // Storage is tested before Count, so a node without storage is a virtual field
                // even when its Count is above zero.
                if (c.Storage == StorageType.None)
                {
                    element = new TetraCpVirtualField(c, node);
                }
                else if (c.Count > 0)
                {
                    element = new TetraCpArrayField(c, node);
                }
                else
                {
                    element = new TetraCpField(c, node);
                }
                node.Add(element);
                table[element.FullPath] = element;
            }
        }
    }
}
