using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Tetra.Comm.Interfaces;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// A firmware file (*.z19): a zip archive holding the firmware as "firmware.s19" (its S0
    /// header is the signature "v=..^o=..^s=..^m=.."), the codeplug version it goes with in
    /// "cpver.txt" (hex) and its flash packs as S-record files under "packs/", in subfolders for
    /// the packs of other hardware.
    /// </summary>
    public class Z19File
    {
        public const string FirmwareEntry = "firmware.s19";
        public const string CPVerEntry = "cpver.txt";
        public const string PacksFolder = "packs/";

        private readonly string _path;

        /// <summary>Reads the firmware record and codeplug version; throws when the file is no firmware file.</summary>
        public Z19File(string path)
        {
            _path = path;
            using (ZipFile zip = new ZipFile(path))
            {
                FirmwareRecord = ReadRecord(zip, FirmwareEntry);
                if (FirmwareRecord == null) throw new InvalidDataException("No firmware in " + path);
                CPVer = ReadText(zip, CPVerEntry);
            }
        }

        /// <summary>Codeplug version (hex) of this firmware.</summary>
        public string CPVer { get; private set; }

        public SRecord FirmwareRecord { get; private set; }

        /// <summary>
        /// The flash packs of the file by their path under "packs/" ("FL3401010000.s19",
        /// "hw2/FF3401020000.s19"). Folder packs come only with a hardware configuration given
        /// (the "ForiTM" configuration takes them all).
        /// </summary>
        public Dictionary<string, SRecord> FlashPacks(string hwConfig)
        {
            Dictionary<string, SRecord> packs = new Dictionary<string, SRecord>();
            using (ZipFile zip = new ZipFile(_path))
            {
                foreach (ZipEntry entry in zip)
                {
                    if (!entry.IsFile || !entry.Name.StartsWith(PacksFolder, StringComparison.OrdinalIgnoreCase)) continue;
                    string key = entry.Name.Substring(PacksFolder.Length);
                    if (key.IndexOf('/') >= 0 && string.IsNullOrEmpty(hwConfig)) continue;
                    packs.Add(key, ReadRecord(zip, entry.Name));
                }
            }
            return packs;
        }

        private static SRecord ReadRecord(ZipFile zip, string name)
        {
            string text = ReadText(zip, name);
            if (text == null) return null;
            SRecord record = new SRecord();
            record.LoadFromText(text);
            return record;
        }

        private static string ReadText(ZipFile zip, string name)
        {
            ZipEntry entry = zip.GetEntry(name);
            if (entry == null) return null;
            using (StreamReader reader = new StreamReader(zip.GetInputStream(entry)))
                return reader.ReadToEnd().Trim();
        }
    }
}
