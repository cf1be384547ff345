using System.Collections.Generic;
using System.Globalization;
using System.IO;
using FDISystem;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace BELVEVEX.CPService.Interface
{
    /// <summary>Packs the blocks of a codeplug into the memory image of an S-record export (joins the build with 019, which alone calls it; it needs 004).</summary>
    public static class FDIUtilImpl
    {
        /// <summary>Unit granularity of the FDI images built here.</summary>
        private const uint Granularity = 32;
        private static int lastFreeSpaceCheck = -1;

        /// <summary>
        /// The image at <paramref name="address"/>: with a block size and count, the blocks packed into an
        /// FDI of that geometry (V5 or V2 layout); without (a RAM export), the blocks' bytes one after another.
        /// </summary>
        public static MemoryImage Pack(List<KeyValuePair<ushort, byte[]>> blocks, uint codeplugSize, uint address,
            uint blockSize, uint blockNumber, FDIVersion fdiVersion, ByteOrder byteOrder)
        {
            byte[] bytes;
            if (blockSize == 0 || blockNumber == 0)
            {
                var plain = new MemoryStream();
                foreach (KeyValuePair<ushort, byte[]> block in blocks)
                {
                    plain.Write(block.Value, 0, block.Value.Length);
                }
                bytes = plain.ToArray();
                lastFreeSpaceCheck = -1;
            }
            else
            {
                FDISystem.FDIVersion version = fdiVersion == FDIVersion.Ver5 ? FDISystem.FDIVersion.V5x : FDISystem.FDIVersion.V2x;
                using (IFDI fdi = FDIEntity.CreateFDI(blockNumber, blockSize, Granularity, byteOrder, version))
                {
                    ICodeplugFDIPack pack = version == FDISystem.FDIVersion.V5x
                        ? (ICodeplugFDIPack)new CodeplugPack((FdiImage)fdi)
                        : new CodeplugSplitter((FdiBlockFile)fdi);
                    pack.WriteCodeplug(blocks, codeplugSize);
                    bytes = fdi.FDIRawStream;
                    lastFreeSpaceCheck = fdi.ValidateFreeSpace();
                }
            }
            var unit = new FlashMemoryUnit();
            unit.ChargeUnit(address.ToString(CultureInfo.InvariantCulture), bytes, 0, 1);
            var image = new MemoryImage();
            image.AddItem(unit);
            return image;
        }

        /// <summary>The first flash block of the last FDI packed that lacks free space, -1 when every block has enough (or no FDI was packed).</summary>
        public static int ValidateFreeSpace()
        {
            return lastFreeSpaceCheck;
        }
    }
}
