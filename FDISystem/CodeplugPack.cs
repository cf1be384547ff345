/*
 * Packs a list of keyed codeplug blocks into an FDI image. WriteCodeplug first copies the blocks
 * and splits each one into units that have room for a prefix. It then moves single-unit blocks
 * ahead of split ones and flattens the units. From the total codeplug size it decides how many
 * units each FDI block takes, builds a map unit and writes the map and units to the image. Every
 * step that reads block geometry uses the stored image reference; Dispose or finalization sets it
 * to null. Any exception on the write path leaves WriteCodeplug as a CCustomException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    sealed partial class CodeplugPack : ICodeplugFDIPack
    {
        /// <summary>
        /// Stores only a reference to the image; neither Dispose nor the finalizer disposes the
        /// image itself, they just drop the reference.
        /// </summary>
        public CodeplugPack(FdiImage fdiSystem)
        {
            this.fdi = fdiSystem;
        }
        ~CodeplugPack()
        {
            this.Dispose(false);
        }
        #region Implementation of ICodeplugFDIPack
        public IFDI FDI
        {
            get { return this.fdi; }
        }

        public void WriteCodeplug(List<KeyValuePair<ushort, byte[]>> cpBlocks, uint codeplugSize)
        {
            KeyValuePair<ushort, byte[]>[] newCpBlocks = null;
            List<KeyValuePair<ushort, List<byte[]>>> newBlockedCPData = null;
            List<byte[]> cpUnitList = null;
            int[] arrDistOfUnites = null;
            byte[] cpUnitMap = null;
            CCustomException ce;
            try
            {
                // This throw is inside the try, so a null list reaches the caller as a
                // CCustomException with DotFXExceptionCode and the ArgumentNullException as inner
                // exception.
                if (cpBlocks == null) throw new ArgumentNullException("cpBlocks");

                newCpBlocks = cpBlocks.ToArray();

                newBlockedCPData = CodeplugPack.BreakdownCodeplugBlock(newCpBlocks);

                // Whole blocks are reordered, never their units, so the chunks of one split block
                // stay together and in source order.
                newBlockedCPData = CodeplugPack.ArrangeCodeplugUnitList(newBlockedCPData);

                cpUnitList = this.FlatCodeplugUnitList(newBlockedCPData);

                arrDistOfUnites = this.DistributeUnites(cpUnitList, codeplugSize);

                // The third argument is the number of source blocks, not the number of flattened
                // units.
                cpUnitMap = this.GenerateCodeplugMapUnit(cpUnitList, arrDistOfUnites, cpBlocks.Count);

                this.WriteToFDI(cpUnitMap, cpUnitList, arrDistOfUnites);
            }
            catch (FDIException fe)
            {
                // FDI failures keep their meaning: the flag-style FDIErrorCodes value is
                // translated by GetCustomErrorCode and the FDIException becomes the inner
                // exception.
                ce = new CCustomException(FDIException.GetCustomErrorCode(fe.ErrorCode), fe.Message, fe);
                throw ce;
            }
            catch (Exception e)
            {
                ce = new CCustomException(FDIException.DotFXExceptionCode, e.Message, e);
                throw ce;
            }
        }

        #endregion

        #region Private methods
        private byte[] GetCodeplugMapUnit()
        {
            byte[] unit = null;
            unit = this.fdi.FetchElementData(0, 0);
            return (unit);
        }
        /// <summary>
        /// Stable partition on unit count: blocks with at most one unit come first, split blocks
        /// after, each group in input order. Example: A(1 unit), B(3), C(1) gives A, C, B. A null
        /// Value throws NullReferenceException.
        /// </summary>
        private static List<KeyValuePair<ushort, List<byte[]>>> ArrangeCodeplugUnitList(List<KeyValuePair<ushort, List<byte[]>>> codeplugUnitList)
        {
            List<KeyValuePair<ushort, List<byte[]>>> newList = null;
            List<KeyValuePair<ushort, List<byte[]>>> lgBlockList = null;
            List<KeyValuePair<ushort, List<byte[]>>> smlBlockList = null;

            if (codeplugUnitList == null) throw new ArgumentNullException("codeplugUnitList");

            newList = new List<KeyValuePair<ushort, List<byte[]>>>();
            smlBlockList = new List<KeyValuePair<ushort, List<byte[]>>>();
            lgBlockList = new List<KeyValuePair<ushort, List<byte[]>>>();
            foreach (KeyValuePair<ushort, List<byte[]>> cpBlock in codeplugUnitList)
            {
                if (cpBlock.Value.Count > 1) lgBlockList.Add(cpBlock);
                else smlBlockList.Add(cpBlock);
            }
            newList.AddRange(smlBlockList);
            newList.AddRange(lgBlockList);
            return (newList);
        }

        /// <summary>
        /// Adds the nSize bytes at pData into a 16-bit total that wraps at 65536. It then returns
        /// (0xAAAA + sum + 1) mod 65536, because ~ on the int-promoted sum yields -sum - 1.
        /// Example: bytes 01 02 sum to 3 and give 0xAAAE; an empty range gives 0xAAAB. Zero bytes
        /// add nothing either way, and the caller must make nSize bytes readable.
        /// </summary>
        private static unsafe ushort CalcUnitDataCheckSum(byte* pData, uint nSize)
        {
            byte *pByteRun;
            UInt16 sChecksum, sData;
            byte *rawByteArray;

            rawByteArray = pData;
            sData = 0;
            sChecksum = 0;
            pByteRun = rawByteArray;
            while (pByteRun < (rawByteArray + nSize))
            {
                if (*pByteRun == 0) ;
                else
                {
                    sChecksum += (UInt16)(*pByteRun & 0xFF);
                }
                pByteRun++;
            }
            sData = (UInt16)(0xAAAA - ~(sChecksum & 0xFFFF));
            return (sData);
        }
        /// <summary>
        /// Greedy fill with a per-slot byte target of codeplugSize / (MaxBlocks - 1), where a unit
        /// counts by its length minus the prefix. Slots from index 0 take units until their total
        /// passes the target, and slot MaxBlocks - 1 is never filled. Example: size 3000, MaxBlocks
        /// 4, payloads 600, 600, 600, 200: the target is 1000, slot 0 takes 600 + 600 = 1200, slot
        /// 1 takes 600 + 200, result [2, 2, 0, 0].
        /// </summary>
        private int[] DistributeUnites(List<byte[]> codeplugUnites, uint codeplugSize)
        {
            int[] arrDisOfUnites = null;
            uint blockIdx = 0U, codeplugBlocks;
            uint accuByteSize = 0U;
            int unitIdx = 0;
            int remainUnit;

            codeplugBlocks = codeplugSize / (this.fdi.MaxBlocks - 1);
            Debug.Assert(codeplugBlocks < this.fdi.BlockSize);
            // The target must stay below BlockSize; for example BlockSize 1024 with MaxBlocks 4
            // rejects a 3072-byte codeplug, whose target is exactly 1024. MaxBlocks 1 makes the
            // divisor above zero and throws DivideByZeroException.
            if (codeplugBlocks >= this.fdi.BlockSize) throw new FDIException(FDIErrorCodes.CodeplugExceedBlockSize);

            arrDisOfUnites = new int[this.fdi.MaxBlocks];
            unitIdx = 0;
            for (blockIdx = 0; blockIdx < (this.fdi.MaxBlocks - 1) && unitIdx < codeplugUnites.Count; blockIdx++)
            {
                arrDisOfUnites[blockIdx] = 0;
                // The total is tested before a unit is added, so every slot entered takes at least
                // one unit, even one whose payload alone exceeds the target.
                for (accuByteSize = 0; accuByteSize <= codeplugBlocks && unitIdx < codeplugUnites.Count; )
                {
                    arrDisOfUnites[blockIdx]++;
                    Debug.Assert((codeplugUnites[unitIdx].Length - PDataPacket.SizeOfPrefix) > 0);
                    int minusValue = codeplugUnites[unitIdx].Length - PDataPacket.SizeOfPrefix;
                    accuByteSize += (uint)minusValue;
                    unitIdx++;
                }
            }
            remainUnit = (int)blockIdx - 1;
            // Runs only when the slot limit stopped the fill with units left over; it counts
            // further units into the last filled slot instead of opening a new one.
            while (unitIdx < codeplugUnites.Count - 1)
            {
                arrDisOfUnites[remainUnit]++;
                unitIdx++;
            }
            if (blockIdx > 0)
            {
                if (arrDisOfUnites[blockIdx - 1] == 0)
                {
                    int putterIdx;

                    for (putterIdx = (int)this.fdi.MaxBlocks - 2; putterIdx >= 0; putterIdx--)
                    {
                        if (arrDisOfUnites[putterIdx] == 0)
                        {
                            int pickerIdx;
                            for (pickerIdx = putterIdx - 1; pickerIdx >= 0; pickerIdx--)
                            {
                                if (arrDisOfUnites[pickerIdx] > 0)
                                {
                                    arrDisOfUnites[putterIdx] += 1;
                                    arrDisOfUnites[pickerIdx] -= 1;
                                    break;
                                }
                            }
                        }
                        else break;
                    }
                }
            }

            return (arrDisOfUnites);
        }
        /// <summary>
        /// Each keyed block becomes one entry with the same key, holding units whose first
        /// PDataPacket.SizeOfPrefix bytes are left zero, followed by the data. If data plus prefix
        /// fits in 1024 bytes, the block stays one unit; otherwise it is cut into 856-byte chunks
        /// with a shorter last chunk. Example: 500 bytes give one unit; 2000 bytes give chunks of
        /// 856, 856 and 288.
        /// </summary>
        private static List<KeyValuePair<ushort, List<byte[]>>> BreakdownCodeplugBlock(KeyValuePair<ushort, byte[]>[] cpDataBlocks)
        {
            List<KeyValuePair<ushort, List<byte[]>>> codeplugUnitList = null;
            KeyValuePair<ushort, byte[]>[] lBlocks = null;
            List<byte[]> cpAssembledBlock = null;
            int iOfficialSize = 0, blockSize, restOfDataSize, srcPos;
            byte[] cpData, unitData = null, dataForCap = null;

            if (cpDataBlocks == null) throw new ArgumentNullException("cpDataBlocks");

            codeplugUnitList = new List<KeyValuePair<ushort, List<byte[]>>>();
            lBlocks = cpDataBlocks;

            for (int index = 0; index < lBlocks.Length; index++)
            {
                KeyValuePair<ushort, byte[]> pair = lBlocks[index];
                KeyValuePair<ushort, List<byte[]>> blockUnit;

                iOfficialSize = pair.Value.Length;
                Debug.Assert(iOfficialSize > 0);
                cpAssembledBlock = new List<byte[]>();

                if ((iOfficialSize + PDataPacket.SizeOfPrefix) <= 1024)
                {
                    unitData = new byte[iOfficialSize + PDataPacket.SizeOfPrefix];
                    Array.Copy(pair.Value, 0, unitData, PDataPacket.SizeOfPrefix, iOfficialSize);
                    cpAssembledBlock.Add(unitData);
                }
                else
                {
                    cpData = pair.Value;
                    srcPos = 0;
                    for (restOfDataSize = cpData.Length; restOfDataSize > 0; )
                    {
                        if (restOfDataSize < 856)
                        {
                            blockSize = restOfDataSize;
                        }
                        else
                        {
                            blockSize = 856;
                        }
                        dataForCap = new byte[blockSize + PDataPacket.SizeOfPrefix];
                        Array.Copy(cpData, srcPos, dataForCap, (int)PDataPacket.SizeOfPrefix, blockSize);
                        srcPos += blockSize;
                        restOfDataSize -= blockSize;

                        cpAssembledBlock.Add(dataForCap);
                    }
                }
                blockUnit = new KeyValuePair<ushort, List<byte[]>>(pair.Key, cpAssembledBlock);
                codeplugUnitList.Add(blockUnit);
            }

            return (codeplugUnitList);
        }
        #endregion
        #region Private members
        #region IDisposable Members

        /// <summary>
        /// The finalizer passes false and Dispose() passes true; both paths end up only nulling the
        /// image reference.
        /// </summary>
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                //	Free unmanaged objects here
                this.ClearFdiOnFinalize();
                return;
            }
            //	Explicitly Free Managed objects here.

            this.ClearFdi();
            return;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        private void ClearFdiOnFinalize()
        {
            this.fdi = null;
            return;
        }

        /// <summary>
        /// After either clear, FDI returns null and a later WriteCodeplug fails when
        /// DistributeUnites reads the image geometry, reaching the caller as a CCustomException.
        /// </summary>
        private void ClearFdi()
        {
            this.fdi = null;
            return;
        }
        #endregion
        private FdiImage fdi;
    }
}
