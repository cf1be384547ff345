/*
 * Fills in the image-specific pieces of the shared codeplug layout in CodeplugUnitMap: the byte
 * order, element fetch and insert through fdi, and the packet checksum. A write runs
 * FlatCodeplugUnitList, then GenerateCodeplugMapUnit, which counts the flattened packets, then
 * WriteToFDI. A read goes back through the map unit. Flat and Read share PacketChecksum, so a
 * packet passes on read only when its payload is unchanged.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    sealed partial class CodeplugPack : ICodeplugFDIPack
    {
        #region Implementation of ICodeplugFDIPack
        /// <summary>Reads the codeplug blocks back from the image (single-packet blocks first).</summary>
        public List<KeyValuePair<ushort, byte[]>> GetCodeplugBlockDataSet()
        {
            try
            {
                // Id 0 comes from GetCodeplugMapUnit and every other id from the type-0 elements;
                // a null or short unit makes Read throw ElementError.
                return CodeplugUnitMap.Read(id => id == 0 ? this.GetCodeplugMapUnit() : this.fdi.FetchElementData(CodeplugUnitMap.CodeplugUnitType, id),
                    this.fdi.FDIByteOrder, PacketChecksum);
            }
            catch (FDIException fe)
            {
                throw new CCustomException(FDIException.GetCustomErrorCode(fe.ErrorCode), fe.Message, fe);
            }
        }
        #endregion

        #region Private methods
        private List<byte[]> FlatCodeplugUnitList(List<KeyValuePair<ushort, List<byte[]>>> codeplugUnitList)
        {
            return CodeplugUnitMap.Flat(codeplugUnitList, this.fdi.FDIByteOrder, PacketChecksum);
        }

        private byte[] GenerateCodeplugMapUnit(List<byte[]> cpUnitList, int[] arrDistOfUnites, int blockCount)
        {
            return CodeplugUnitMap.GenerateMap(cpUnitList, arrDistOfUnites, blockCount, this.fdi.FDIByteOrder);
        }

        private unsafe void WriteToFDI(byte[] cpUnitMap, List<byte[]> cpUnitList, int[] arrDistOfUnites)
        {
            CodeplugUnitMap.Write(cpUnitMap, cpUnitList, arrDistOfUnites, (block, data, id) =>
            {
                fixed (byte* p = data)
                    return this.fdi.InsertElementOnCertainBlock(block, p, data.Length, CodeplugUnitMap.CodeplugUnitType, id);
            });
        }

        /// <summary>Checksum of a packet's payload (the bytes after its prefix).</summary>
        private static unsafe ushort PacketChecksum(byte[] packet)
        {
            // The prefix, which holds the checksum field, is left out of the sum, so Flat can
            // compute the checksum before storing it there.
            fixed (byte* p = packet)
                return CalcUnitDataCheckSum(p + PDataPacket.SizeOfPrefix, (uint)(packet.Length - PDataPacket.SizeOfPrefix));
        }
        #endregion
    }
}
