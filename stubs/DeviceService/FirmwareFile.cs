// Stand-in for the device service (see SimulatedDeviceService.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Stubs.DeviceService
{
    /// <summary>
    /// The parts of a firmware file (*.z19: a zip archive of S-record files) that a simulated radio
    /// holds when it comes from the factory: the firmware ("firmware.s19") and the flash packs
    /// ("packs/*.s19" of the top folder, in name order). Each S-record file is read as a list of
    /// (address, data) records.
    /// </summary>
    public static class FirmwareFile
    {
        /// <summary>The records of the firmware and the data of each pack, in name order; release is the "v=" item of the firmware's signature (its S0 header), empty without one.</summary>
        public static void Read(string path, out List<KeyValuePair<uint, byte[]>> firmware, out List<byte[]> packs, out string release)
        {
            firmware = null;
            release = string.Empty;
            SortedDictionary<string, byte[]> packFiles = new SortedDictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, byte[]> entry in ReadZip(File.ReadAllBytes(path)))
            {
                if (entry.Key == "firmware.s19")
                {
                    firmware = ReadSRecords(entry.Value);
                    release = ReadRelease(entry.Value);
                }
                else if (entry.Key.StartsWith("packs/", StringComparison.OrdinalIgnoreCase) && entry.Key.IndexOf('/', 6) < 0)
                {
                    packFiles[entry.Key] = Join(ReadSRecords(entry.Value));
                }
            }
            if (firmware == null)
            {
                throw new SimulatedRadioException("InvalidFile", "No firmware in " + path);
            }
            packs = new List<byte[]>(packFiles.Values);
        }

        /// <summary>The files of a zip archive, read through its local file headers (stored or deflated).</summary>
        private static IEnumerable<KeyValuePair<string, byte[]>> ReadZip(byte[] zip)
        {
            int offset = 0;
            while (offset + 30 <= zip.Length && BitConverter.ToUInt32(zip, offset) == 0x04034B50)
            {
                int method = BitConverter.ToUInt16(zip, offset + 8);
                int packedSize = BitConverter.ToInt32(zip, offset + 18);
                int nameLength = BitConverter.ToUInt16(zip, offset + 26);
                int dataStart = offset + 30 + nameLength + BitConverter.ToUInt16(zip, offset + 28);
                string name = Encoding.UTF8.GetString(zip, offset + 30, nameLength);
                MemoryStream packed = new MemoryStream(zip, dataStart, packedSize);
                MemoryStream data = new MemoryStream();
                if (method == 8)
                {
                    using (DeflateStream inflate = new DeflateStream(packed, CompressionMode.Decompress))
                    {
                        inflate.CopyTo(data);
                    }
                }
                else
                {
                    packed.CopyTo(data);
                }
                yield return new KeyValuePair<string, byte[]>(name, data.ToArray());
                offset = dataStart + packedSize;
            }
        }

        /// <summary>The data records (S1, S2, S3) of an S-record file with their addresses.</summary>
        private static List<KeyValuePair<uint, byte[]>> ReadSRecords(byte[] file)
        {
            List<KeyValuePair<uint, byte[]>> records = new List<KeyValuePair<uint, byte[]>>();
            foreach (string raw in Encoding.ASCII.GetString(file).Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length < 4 || line[0] != 'S' || line[1] < '1' || line[1] > '3')
                {
                    continue;
                }
                int addressLength = line[1] - '0' + 1;
                int count = byte.Parse(line.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                uint address = uint.Parse(line.Substring(4, addressLength * 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                byte[] data = new byte[count - addressLength - 1];
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = byte.Parse(line.Substring(4 + (addressLength + i) * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                records.Add(new KeyValuePair<uint, byte[]>(address, data));
            }
            return records;
        }

        /// <summary>The "v=" item of the S0 header ("v=R07.001.0001^o=2^..."), empty without one.</summary>
        private static string ReadRelease(byte[] file)
        {
            foreach (string raw in Encoding.ASCII.GetString(file).Split('\n'))
            {
                string line = raw.Trim();
                if (line.StartsWith("S0", StringComparison.Ordinal) && line.Length >= 10)
                {
                    int count = byte.Parse(line.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    StringBuilder text = new StringBuilder();
                    for (int i = 0; i < count - 3; i++)
                    {
                        text.Append((char)byte.Parse(line.Substring(8 + i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                    }
                    foreach (string item in text.ToString().Split('^'))
                    {
                        if (item.StartsWith("v=", StringComparison.Ordinal))
                        {
                            return item.Substring(2);
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>The records of a pack (addresses from 0) as one image.</summary>
        private static byte[] Join(List<KeyValuePair<uint, byte[]>> records)
        {
            uint end = 0;
            foreach (KeyValuePair<uint, byte[]> record in records)
            {
                end = Math.Max(end, record.Key + (uint)record.Value.Length);
            }
            byte[] image = new byte[end];
            foreach (KeyValuePair<uint, byte[]> record in records)
            {
                record.Value.CopyTo(image, record.Key);
            }
            return image;
        }
    }
}
