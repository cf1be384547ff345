using System;
using System.Linq;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace BELVEVEX.Tetra.FirmwareOtapContent
{
    /// <summary>Reads what the crawlers need from a firmware file.</summary>
    public static class Z19Content
    {
        /// <summary>The software version: the "v=" item of the firmware signature, else the codeplug version.</summary>
        public static string SoftwareVersion(Z19File z19)
        {
            string signature = z19.FirmwareRecord.Signature ?? string.Empty;
            string version = signature.Split('^').Where(i => i.StartsWith("v=", StringComparison.Ordinal)).Select(i => i.Substring(2)).FirstOrDefault();
            return string.IsNullOrEmpty(version) ? z19.CPVer : version;
        }

        /// <summary>The bytes of an S-record image, from its lowest to its highest address (gaps filled with 0xFF).</summary>
        public static byte[] Flatten(SRecord record)
        {
            if (record == null || record.Image == null || record.Image.Count == 0)
            {
                return new byte[0];
            }

            uint start = record.Image.Min(u => u.Address);
            uint end = record.Image.Max(u => u.Address + (uint)u.Data.Length);
            byte[] bytes = Enumerable.Repeat((byte)0xFF, (int)(end - start)).ToArray();
            foreach (IMemoryUnit unit in record.Image)
            {
                Array.Copy(unit.Data, 0, bytes, unit.Address - start, unit.Data.Length);
            }
            return bytes;
        }
    }
}
