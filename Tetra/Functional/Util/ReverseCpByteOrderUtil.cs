using System;
using System.Globalization;
using BELVEVEX.CPService;
using BELVEVEX.DL;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// Converts a packed codeplug image between the byte order of its definition (most significant
    /// byte first) and a little-endian radio's: every multi-byte number (the 16- and 32-bit fields,
    /// the record counts of variable record sets and 2-byte characters) is reversed in place, found
    /// through the codeplug definition of the image's version and model type.
    /// </summary>
    public static class ReverseCpByteOrderUtil
    {
        private const int ModelTypeOffset = 8;

        /// <summary>
        /// Reverses the numbers of <paramref name="image"/> in place. <paramref name="fromRadio"/>: the
        /// image comes from the radio (little-endian) and goes to the definition's order; otherwise the
        /// other way. A Gemstone image has the same layout (its header is kept apart).
        /// </summary>
        public static void ReverseCpByteOrder(byte[] image, bool isGemstone, bool fromRadio = true)
        {
            if (image == null || image.Length < ParseCpImage.BlockHeaderSize + ModelTypeOffset + 2)
            {
                throw new CCustomException(CommRC.INVALID_INPUT.ToString(), "No codeplug image to convert.");
            }
            bool bigEndian = !fromRadio;
            string version = ParseCpImage.GetCodeplugVersion(image, ParseCpImage.BlockHeaderSize, bigEndian);
            int at = ParseCpImage.BlockHeaderSize + ModelTypeOffset;
            int modelType = bigEndian ? (image[at] << 8) | image[at + 1] : image[at] | (image[at + 1] << 8);
            CodeplugDefinition definition = PackStore.Instance.GetDefinition(modelType.ToString(CultureInfo.InvariantCulture), version);
            if (definition == null)
            {
                throw new CCustomException(CommRC.INVALID_INPUT.ToString(),
                    "No codeplug definition for model type " + modelType + ", version " + version);
            }
            Reverse(definition.Root, 0, image);
        }

        /// <summary>
        /// Reverses the numbers of the node. Block headers stay in the definition's order: they are
        /// not the radio's data, and 028's FDIAdapter reads their ids in host order on both sides.
        /// </summary>
        private static void Reverse(NodeDef def, int offset, byte[] image)
        {
            if (def.IsVirtual || def.Name == "header")
            {
                return;
            }
            if (def.Kind == NodeKind.RecSet)
            {
                int header = def.Variable ? 2 : 0;
                Swap(image, offset, header);
                for (int i = 0; i < def.Count; i++)
                {
                    foreach (NodeDef child in def.Children)
                    {
                        Reverse(child, offset + header + i * def.ItemSize + child.Offset, image);
                    }
                }
                return;
            }
            if (def.Children.Count > 0)
            {
                foreach (NodeDef child in def.Children)
                {
                    Reverse(child, offset + child.Offset, image);
                }
                return;
            }
            int unit = def.Storage == StorageType.Chars ? (def.CharSize == 2 ? 2 : 0) : NodeDef.SizeOf(def.Storage, def.Length, def.CharSize);
            if (unit < 2 || def.Storage == StorageType.Bytes)
            {
                return;
            }
            for (int pos = offset; pos + unit <= offset + def.Size && pos + unit <= image.Length; pos += unit)
            {
                Swap(image, pos, unit);
            }
        }

        private static void Swap(byte[] image, int offset, int length)
        {
            if (length > 1 && offset + length <= image.Length)
            {
                Array.Reverse(image, offset, length);
            }
        }
    }
}
