using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using BELVEVEX.Tetra.PackManager;

namespace BELVEVEX.CPService
{
    /// <summary>
    /// Reads the codeplug version and model from an image without its definition: the root block (FDI
    /// block 1) comes first in every image, and its data starts with the version (8 chars), the model
    /// type (16 bits), the home MCC (32 bits, with MCCConverter.ProtectionFlag), the home MNC (16 bits)
    /// and the model number (16 chars).
    /// </summary>
    public static class ParseCpImage
    {
        #region Layout of the root block
        public const ushort RootBlockId = 1;
        /// <summary>Bytes of the block header (the block ID) before the root block's data in an image.</summary>
        public const int BlockHeaderSize = 2;
        private const int VersionOffset = 0, VersionLength = 8;
        private const int ModelTypeOffset = 8, HomeMccOffset = 10;
        private const int ModelNumberOffset = 16, ModelNumberLength = 16;
        #endregion

        /// <summary>
        /// The data of the root block among FDI blocks (ID, data); null when it is missing. 028's
        /// FDIAdapter keys the blocks by their header ID read in host (little-endian) order, so
        /// the root block of a big-endian image has the key 0x0100.
        /// </summary>
        public static byte[] GetCpRootBlock(List<KeyValuePair<ushort, byte[]>> fdiBlockList)
        {
            return fdiBlockList == null ? null : fdiBlockList.Where(b => b.Key == RootBlockId || b.Key == (ushort)(RootBlockId << 8)).Select(b => b.Value).FirstOrDefault();
        }

        public static string GetCodeplugVersion(byte[] rootBlock, int offset, bool isBigEndian)
        {
            return ReadChars(rootBlock, offset + VersionOffset, VersionLength);
        }

        public static string GetModelNumber(byte[] rootBlock, int offset)
        {
            return ReadChars(rootBlock, offset + ModelNumberOffset, ModelNumberLength);
        }

        public static string GetHomeMcc(byte[] rootBlock, int offset, bool isBigEndian)
        {
            uint homeMcc = (uint)ReadUInt16(rootBlock, offset + HomeMccOffset + (isBigEndian ? 2 : 0), isBigEndian);
            return Pritatro.Common.Communication.TetraUtility.MCCConverter.ToString(Pritatro.Common.Communication.TetraUtility.MCCConverter.DecrypteHomeMcc(homeMcc));
        }

        /// <summary>The codeplug version and the model (from the model type) of a whole image; the model is null when the packs don't know it.</summary>
        public static void GetCpVersionAndCpModel(byte[] image, bool isBigEndian, out IModel model, out string cpVersion)
        {
            cpVersion = GetCodeplugVersion(image, BlockHeaderSize, isBigEndian);
            model = ModelHandlerFactorySingleton.GetInstance().GetModel(ReadUInt16(image, BlockHeaderSize + ModelTypeOffset, isBigEndian));
        }

        /// <summary>The codeplug version and model type (as text) of a whole image stored most significant byte first.</summary>
        public static void GetCpVersionAndCpModel(byte[] image, out string cpVersion, out string modelType)
        {
            cpVersion = GetCodeplugVersion(image, BlockHeaderSize, true);
            modelType = ReadUInt16(image, BlockHeaderSize + ModelTypeOffset, true).ToString(CultureInfo.InvariantCulture);
        }

        private static string ReadChars(byte[] data, int offset, int length)
        {
            var sb = new StringBuilder(length);
            for (int i = offset; i < offset + length && i < data.Length && data[i] != 0; i++)
            {
                sb.Append((char)data[i]);
            }
            return sb.ToString();
        }

        private static int ReadUInt16(byte[] data, int offset, bool isBigEndian)
        {
            if (data == null || offset + 1 >= data.Length)
            {
                return 0;
            }
            return isBigEndian ? (data[offset] << 8) | data[offset + 1] : data[offset] | (data[offset + 1] << 8);
        }
    }
}
