/*
 * Gives CodeplugSplitter the same two steps that CodeplugPack uses, with identical logic.
 * BreakdownCodeplugBlock turns keyed source blocks into units with a reserved prefix.
 * DistributeUnites turns the flattened unit list and the total codeplug size into a per-block unit
 * count, using MaxBlocks and BlockSize from this.fdi.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using BELVEVEX.Utility;

namespace FDISystem
{
    sealed partial class CodeplugSplitter : ICodeplugFDIPack
    {
        /// <summary>
        /// Slots up to index MaxBlocks - 2 fill in turn until their payload total passes
        /// codeplugSize / (MaxBlocks - 1). Example: size 5000, MaxBlocks 6, payloads 856, 856, 288,
        /// 100: the target is 1000. Slot 0 takes 856 then 856 and stops at 1712; slot 1 takes 288
        /// and 100 and the list ends. The result is [2, 2, 0, 0, 0, 0].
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
            // The per-slot target must stay below BlockSize; otherwise the error is
            // CodeplugExceedBlockSize.
            if (codeplugBlocks >= this.fdi.BlockSize) throw new FDIException(FDIErrorCodes.CodeplugExceedBlockSize);

            arrDisOfUnites = new int[this.fdi.MaxBlocks];
            unitIdx = 0;
            for (blockIdx = 0; blockIdx < (this.fdi.MaxBlocks - 1) && unitIdx < codeplugUnites.Count; blockIdx++)
            {
                arrDisOfUnites[blockIdx] = 0;
                // Because the test comes before each addition, a slot's total can exceed the
                // target by up to one unit's payload, and no slot entered is left empty.
                for (accuByteSize = 0; accuByteSize <= codeplugBlocks && unitIdx < codeplugUnites.Count;) 
                {
                    arrDisOfUnites[blockIdx]++;
                    Debug.Assert((codeplugUnites[unitIdx].Length - PDataPacket.SizeOfPrefix) > 0);
                    int minusValue = codeplugUnites[unitIdx].Length - PDataPacket.SizeOfPrefix;
                    accuByteSize += (uint)minusValue;
                    unitIdx++;
                }
            }
            // Set to -1 for an empty list, in which case the loop below does not run. If all
            // MaxBlocks - 1 slots were filled with units still left, later units are counted into
            // this last slot, which can then hold far more than the target.
            remainUnit = (int)blockIdx - 1;
            while (unitIdx < codeplugUnites.Count - 1)
            {
                arrDisOfUnites[remainUnit]++;
                unitIdx++;
            }
            if (blockIdx > 0)
            {
                if (arrDisOfUnites[blockIdx-1] == 0)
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
        /// One entry per source block, keyed the same. A block stays one unit when its data plus
        /// prefix fits 1024 bytes, so whole units can be larger than the 856-byte chunks a bigger
        /// block is cut into. Example: 1800 bytes give chunks of 856, 856 and 88, each behind its
        /// own zeroed prefix.
        /// </summary>
        static List<KeyValuePair<ushort, List<byte[]>>> BreakdownCodeplugBlock(KeyValuePair<ushort, byte[]>[] cpDataBlocks)
        {
            int iOfficialSize = 0, blockSize;
            int restOfDataSize;
            int srcPos;
            byte[] cpData, dataForCap;
            List<KeyValuePair<ushort, List<byte[]>>> codeplugUnitList = null;
            KeyValuePair<ushort, byte[]>[] newLgBlock = null;
            List<byte[]> cpAssembledBlock = null;

            if (cpDataBlocks == null) throw new ArgumentNullException("cpDataBlocks");    

            codeplugUnitList = new List<KeyValuePair<ushort, List<byte[]>>>();
            newLgBlock = cpDataBlocks;

            foreach (KeyValuePair<ushort, byte[]> pair in newLgBlock)
            {
                KeyValuePair<ushort, List<byte[]>> blockUnit;

                iOfficialSize = pair.Value.Length;
                Debug.Assert(iOfficialSize > 0);
                cpAssembledBlock = new List<byte[]>();

                if ((iOfficialSize + PDataPacket.SizeOfPrefix) <= 1024)
                {
                    //- Copy the original logical part into the new byte array
                    byte[] unitData;
                    unitData = new byte[iOfficialSize + PDataPacket.SizeOfPrefix];
                    Array.Copy(pair.Value, 0, unitData, PDataPacket.SizeOfPrefix, iOfficialSize);
                    cpAssembledBlock.Add(unitData);
                }
                else
                {
                    cpData = pair.Value;

                    srcPos = 0;
                    // restOfDataSize shrinks by exactly each chunk's length and srcPos grows by
                    // the same amount, so the chunks cover the source once, without gaps or
                    // overlap.
                    for (restOfDataSize = cpData.Length; restOfDataSize > 0;)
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
    }
}
