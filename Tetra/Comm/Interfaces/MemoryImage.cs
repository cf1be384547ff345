using System;
using System.Collections.Generic;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// An image of radio memory as a list of blocks (IMemoryUnit), e.g. what ReadImage returns or
    /// WriteImage writes.
    /// </summary>
    [Serializable]
    public class MemoryImage : List<IMemoryUnit>
    {
        public void AddItem(IMemoryUnit unit)
        {
            Add(unit);
        }

        /// <summary>Total number of bytes of all blocks.</summary>
        public uint Size
        {
            get
            {
                uint size = 0;
                foreach (IMemoryUnit unit in this)
                {
                    size += (uint)unit.Data.Length;
                }
                return size;
            }
        }

        /// <summary>
        /// Sorts the blocks by address and merges blocks that touch or overlap (a later block
        /// overwrites an earlier one where they overlap), so that [0] holds the first run.
        /// </summary>
        public void CompactUnits()
        {
            if (Count < 2)
            {
                return;
            }
            List<IMemoryUnit> units = new List<IMemoryUnit>(this);
            units.Sort((a, b) => a.Address.CompareTo(b.Address));
            List<IMemoryUnit> result = new List<IMemoryUnit>();
            uint start = units[0].Address;
            List<byte> run = new List<byte>(units[0].Data);
            for (int i = 1; i < units.Count; i++)
            {
                IMemoryUnit unit = units[i];
                ulong runEnd = (ulong)start + (ulong)run.Count;
                if (unit.Address <= runEnd)
                {
                    int at = (int)(unit.Address - start);
                    for (int j = 0; j < unit.Data.Length; j++)
                    {
                        if (at + j < run.Count)
                        {
                            run[at + j] = unit.Data[j];
                        }
                        else
                        {
                            run.Add(unit.Data[j]);
                        }
                    }
                }
                else
                {
                    result.Add(NewUnit(start, run));
                    start = unit.Address;
                    run = new List<byte>(unit.Data);
                }
            }
            result.Add(NewUnit(start, run));
            Clear();
            AddRange(result);
        }

        /// <summary>
        /// Copies up to size bytes from address out of the unit that holds the address; the copy
        /// is shorter when the unit ends first. False when no unit holds the address.
        /// </summary>
        public bool GetData(uint address, uint size, out byte[] data)
        {
            foreach (IMemoryUnit unit in this)
            {
                if (address < unit.Address || address - unit.Address >= (uint)unit.Data.Length)
                {
                    continue;
                }
                uint offset = address - unit.Address;
                data = new byte[Math.Min(size, (uint)unit.Data.Length - offset)];
                Array.Copy(unit.Data, (int)offset, data, 0, data.Length);
                return true;
            }
            data = new byte[0];
            return false;
        }

        private static IMemoryUnit NewUnit(uint address, List<byte> data)
        {
            FlashMemoryUnit unit = new FlashMemoryUnit();
            unit.ChargeUnit(address, data.ToArray());
            return unit;
        }
    }
}
