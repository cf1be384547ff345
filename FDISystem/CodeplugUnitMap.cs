using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    /// <summary>
    /// The codeplug layout shared by CodeplugSplitter (V2x) and CodeplugPack (V5x): every packet is
    /// a unit of type 0 with ids 1..n, preceded by a PDataPacket prefix; unit 0 is the map unit
    /// (u16 block count, u16 packet count, u16 flash block count, then u16 packets per flash block).
    /// </summary>
    internal static class CodeplugUnitMap
    {
        internal const int CodeplugUnitType = 0;

        /// <summary>Flattens the packets in order and fills each packet's prefix.</summary>
        internal static unsafe List<byte[]> Flat(List<KeyValuePair<ushort, List<byte[]>>> units, ByteOrder order, Func<byte[], ushort> checksum)
        {
            List<byte[]> flat = new List<byte[]>();
            foreach (KeyValuePair<ushort, List<byte[]>> block in units)
            {
                for (int i = 0; i < block.Value.Count; i++)
                {
                    byte[] packet = block.Value[i];
                    fixed (byte* p = packet)
                    {
                        Module1.Put16(p, block.Key, order);
                        p[2] = (byte)i;
                        p[3] = (byte)block.Value.Count;
                        Module1.Put16(p + 4, (uint)(packet.Length - PDataPacket.SizeOfPrefix), order);
                        Module1.Put16(p + 6, checksum(packet), order);
                    }
                    flat.Add(packet);
                }
            }
            return flat;
        }

        internal static unsafe byte[] GenerateMap(List<byte[]> flat, int[] distribution, int blockCount, ByteOrder order)
        {
            byte[] map = new byte[6 + 2 * distribution.Length];
            fixed (byte* p = map)
            {
                Module1.Put16(p, (uint)blockCount, order);
                Module1.Put16(p + 2, (uint)flat.Count, order);
                Module1.Put16(p + 4, (uint)distribution.Length, order);
                for (int i = 0; i < distribution.Length; i++) Module1.Put16(p + 6 + 2 * i, (uint)distribution[i], order);
            }
            return map;
        }

        /// <summary>
        /// Writes the map unit into block 0, then each flash block's share of packets; packets the
        /// distribution leaves over go to the last block that took any.
        /// </summary>
        internal static void Write(byte[] map, List<byte[]> flat, int[] distribution, Func<int, byte[], int, FDIErrorCodes> insert)
        {
            Check(insert(0, map, 0));
            int id = 1, lastBlock = 0;
            for (int block = 0; block < distribution.Length; block++)
            {
                for (int k = 0; k < distribution[block] && id <= flat.Count; k++, id++)
                {
                    Check(insert(block, flat[id - 1], id));
                    lastBlock = block;
                }
            }
            for (; id <= flat.Count; id++) Check(insert(lastBlock, flat[id - 1], id));
        }

        /// <summary>
        /// Reads the packets back through the map unit and joins them per codeplug block. A block's packets
        /// follow one another in unit order; their index and count are kept in one byte each, so a block of
        /// more than 255 packets (e.g. a call block of 300 KB) is checked modulo 256.
        /// </summary>
        internal static unsafe List<KeyValuePair<ushort, byte[]>> Read(Func<int, byte[]> fetch, ByteOrder order, Func<byte[], ushort> checksum)
        {
            byte[] map = fetch(0);
            if (map == null || map.Length < 6) throw new FDIException(FDIErrorCodes.ElementError);
            int units;
            fixed (byte* p = map) units = Module1.Get16(p + 2, order);
            List<ushort> blockOrder = new List<ushort>();
            Dictionary<ushort, List<byte[]>> packets = new Dictionary<ushort, List<byte[]>>();
            Dictionary<ushort, byte> counts = new Dictionary<ushort, byte>();
            for (int id = 1; id <= units; id++)
            {
                byte[] unit = fetch(id);
                if (unit == null || unit.Length < PDataPacket.SizeOfPrefix) throw new FDIException(FDIErrorCodes.ElementError);
                fixed (byte* p = unit)
                {
                    ushort blockId = Module1.Get16(p, order);
                    int length = Module1.Get16(p + 4, order);
                    if (PDataPacket.SizeOfPrefix + length > unit.Length) throw new FDIException(FDIErrorCodes.ElementError);
                    byte[] packet = new byte[PDataPacket.SizeOfPrefix + length];
                    Array.Copy(unit, packet, packet.Length);
                    if (checksum(packet) != Module1.Get16(p + 6, order)) throw new FDIException(FDIErrorCodes.ChecksumFailure);
                    if (!packets.ContainsKey(blockId))
                    {
                        packets[blockId] = new List<byte[]>();
                        counts[blockId] = p[3];
                        blockOrder.Add(blockId);
                    }
                    if (p[2] != (byte)packets[blockId].Count || p[3] != counts[blockId]) throw new FDIException(FDIErrorCodes.ElementError);
                    packets[blockId].Add(packet);
                }
            }
            List<KeyValuePair<ushort, byte[]>> blocks = new List<KeyValuePair<ushort, byte[]>>();
            foreach (ushort blockId in blockOrder)
            {
                List<byte> data = new List<byte>();
                if ((byte)packets[blockId].Count != counts[blockId]) throw new FDIException(FDIErrorCodes.ElementError);
                foreach (byte[] packet in packets[blockId])
                {
                    for (int i = PDataPacket.SizeOfPrefix; i < packet.Length; i++) data.Add(packet[i]);
                }
                blocks.Add(new KeyValuePair<ushort, byte[]>(blockId, data.ToArray()));
            }
            return blocks;
        }

        private static void Check(FDIErrorCodes result)
        {
            if (result != FDIErrorCodes.None) throw new FDIException(result);
        }
    }
}
