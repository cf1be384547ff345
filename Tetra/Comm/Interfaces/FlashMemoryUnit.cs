using System;
using System.Globalization;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A block of flash memory: start address and bytes.
    /// </summary>
    [Serializable]
    public class FlashMemoryUnit : IMemoryUnit
    {
        private uint _address;
        private byte[] _data = new byte[0];

        public uint Address
        {
            get { return _address; }
        }

        public byte[] Data
        {
            get { return _data; }
        }

        /// <summary>Fills the unit with data at the address (decimal, or hex with "0x").</summary>
        public void ChargeUnit(string address, byte[] data)
        {
            ChargeUnit(ParseAddress(address), data);
        }

        public void ChargeUnit(uint address, byte[] data)
        {
            _address = address;
            _data = data == null ? new byte[0] : (byte[])data.Clone();
        }

        /// <summary>
        /// Fills the unit with data from offset, padded with 0xFF (erased flash) up to a multiple
        /// of alignment bytes.
        /// </summary>
        public void ChargeUnit(string address, byte[] data, int offset, int alignment)
        {
            int length = data == null ? 0 : Math.Max(0, data.Length - offset);
            int padded = alignment > 1 ? (length + alignment - 1) / alignment * alignment : length;
            byte[] buffer = new byte[padded];
            for (int i = length; i < padded; i++)
            {
                buffer[i] = 0xFF;
            }
            if (length > 0)
            {
                Array.Copy(data, offset, buffer, 0, length);
            }
            _address = ParseAddress(address);
            _data = buffer;
        }

        private static uint ParseAddress(string address)
        {
            string text = address.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return uint.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return Convert.ToUInt32(text, CultureInfo.InvariantCulture);
        }
    }
}
