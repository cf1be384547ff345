/*
 * Reads and writes Motorola S-record text, keeping the data as a MemoryImage plus the S0
 * signature. LoadFromText checks each record, turns S1 to S3 records into FlashMemoryUnit blocks
 * and compacts them; LoadFromImage adopts an existing image instead. WriteToS19 emits S0, S3 and
 * S7 records built by Record, whose checksums match what LoadFromText demands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A Motorola S-record file: the S0 header carries the signature text, S1/S2/S3 records the
    /// data (16/24/32-bit addresses), which is kept as a MemoryImage.
    /// </summary>
    [Serializable]
    public class SRecord
    {
        public SRecord()
        {
            Image = new MemoryImage();
            Signature = string.Empty;
        }

        public string Signature { get; set; }

        public MemoryImage Image { get; private set; }

        /// <summary>Loads the S-record file; true when it held data.</summary>
        public bool LoadFromFile(string path)
        {
            LoadFromText(File.ReadAllText(path));
            // A file holding only an S0 header leaves Image empty and yields false.
            return Image != null && Image.Count > 0;
        }

        /// <summary>Parses S-record text; a record with a bad checksum throws InvalidDataException.</summary>
        public void LoadFromText(string text)
        {
            Image = new MemoryImage();
            // Trim drops a trailing carriage return, so CRLF and LF files both parse.
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length < 4 || line[0] != 'S') continue;
                // Integer division drops a dangling odd character; a non-hex pair throws from
                // byte.Parse.
                byte[] bytes = new byte[(line.Length - 2) / 2];
                for (int i = 0; i < bytes.Length; i++) bytes[i] = byte.Parse(line.Substring(2 + 2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                byte sum = 0;
                foreach (byte b in bytes) sum += b;
                // The count byte must equal the number of bytes after it, and all bytes must sum
                // to 0xFF modulo 256. For example, 12 hex pairs need a count of 11.
                if (bytes.Length < 1 || bytes[0] != bytes.Length - 1 || sum != 0xFF) throw new InvalidDataException("Bad S-record: " + line);
                int addrLen = line[1] == '0' || line[1] == '1' ? 2 : line[1] == '2' ? 3 : line[1] == '3' ? 4 : 0;
                // S5, S7 to S9 and any other type pass the checksum test but are not stored.
                if (addrLen == 0) continue;
                uint address = 0;
                for (int i = 0; i < addrLen; i++) address = address << 8 | bytes[1 + i];
                byte[] data = new byte[bytes.Length - 2 - addrLen];
                Array.Copy(bytes, 1 + addrLen, data, 0, data.Length);
                if (line[1] == '0') Signature = Encoding.ASCII.GetString(data).TrimEnd('\0');
                else
                {
                    FlashMemoryUnit unit = new FlashMemoryUnit();
                    unit.ChargeUnit(address, data);
                    Image.AddItem(unit);
                }
            }
            Image.CompactUnits();
        }

        /// <summary>Takes an image and signature, to be written as S3 records of bytesPerRecord data bytes.</summary>
        public void LoadFromImage(MemoryImage image, string signature, int bytesPerRecord)
        {
            // The image is kept by reference, so later changes to it show up in WriteToS19.
            Image = image ?? new MemoryImage();
            Signature = signature ?? string.Empty;
            // An S3 count byte covers the data, 4 address bytes and the checksum, so at most 250
            // data bytes fit in 255.
            _bytesPerRecord = Math.Max(1, Math.Min(bytesPerRecord, 250));
        }

        public void WriteToS19(string path)
        {
            StringBuilder text = new StringBuilder();
            text.Append(Record('0', 0, Encoding.ASCII.GetBytes(Signature), 2));
            foreach (IMemoryUnit unit in Image)
            {
                for (int at = 0; at < unit.Data.Length; at += _bytesPerRecord)
                {
                    byte[] chunk = new byte[Math.Min(_bytesPerRecord, unit.Data.Length - at)];
                    Array.Copy(unit.Data, at, chunk, 0, chunk.Length);
                    // For example, 70 bytes at address A with 32 per record give records at A,
                    // A+32 and A+64 of 32, 32 and 6 bytes.
                    text.Append(Record('3', unit.Address + (uint)at, chunk, 4));
                }
            }
            text.Append(Record('7', 0, new byte[0], 4));
            File.WriteAllText(path, text.ToString());
        }

        private static string Record(char type, uint address, byte[] data, int addrLen)
        {
            List<byte> bytes = new List<byte> { (byte)(data.Length + addrLen + 1) };
            for (int i = addrLen - 1; i >= 0; i--) bytes.Add((byte)(address >> (8 * i)));
            bytes.AddRange(data);
            byte sum = 0;
            foreach (byte b in bytes) sum += b;
            // The ones' complement of the sum's low byte makes the whole record sum to 0xFF, as
            // LoadFromText checks.
            bytes.Add((byte)~sum);
            StringBuilder line = new StringBuilder("S").Append(type);
            foreach (byte b in bytes) line.Append(b.ToString("X2"));
            return line.Append("\r\n").ToString();
        }

        /// <summary>
        /// Stays 32 unless LoadFromImage sets it, so an image from LoadFromText is written back in
        /// 32-byte records.
        /// </summary>
        private int _bytesPerRecord = 32;
    }
}
