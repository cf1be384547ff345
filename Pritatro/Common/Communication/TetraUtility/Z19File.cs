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
    /// the packs of other hardware. The boot loaders and the upstart kernel, when the file has
    /// them, are "bootloader/BL2.s19", "BL2B.s19", "BL3.s19" and "UK.s19" (a hardware
    /// configuration may have its own copies in "bootloader/&lt;configuration&gt;/"); their
    /// versions are the "v=" items of their signatures. Hardware component images are S-record
    /// files under "hwcomponent/"; the factory upstart kernel (an AIS boot image) is "FUK.bin".
    /// </summary>
    public class Z19File
    {
        public const string FirmwareEntry = "firmware.s19";
        public const string CPVerEntry = "cpver.txt";
        public const string PacksFolder = "packs/";
        public const string BootLoaderFolder = "bootloader/";
        public const string BootLoader2Entry = "BL2.s19";
        public const string BootLoader2BEntry = "BL2B.s19";
        public const string BootLoader3Entry = "BL3.s19";
        public const string UpstartKernelEntry = "UK.s19";
        public const string HWComponentFolder = "hwcomponent/";
        public const string FactoryUpstartKernelEntry = "FUK.bin";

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

        #region Boot loaders
        /// <summary>Whether the file carries the boot loaders (at least boot loader 2).</summary>
        public bool ContainsBootLoader
        {
            get { return GetBootRecord(BootLoader2Entry, null) != null; }
        }

        public string BootLoader2Ver
        {
            get { return GetBootVersion(BootLoader2Entry); }
        }

        public string BootLoader2BVer
        {
            get { return GetBootVersion(BootLoader2BEntry); }
        }

        public string BootLoader3Ver
        {
            get { return GetBootVersion(BootLoader3Entry); }
        }

        public string UpstartKernelVer
        {
            get { return GetBootVersion(UpstartKernelEntry); }
        }

        /// <summary>Boot loader 2 for this hardware configuration; null when the file has none.</summary>
        public SRecord GetBootLoader2(string hwConfig)
        {
            return GetBootRecord(BootLoader2Entry, hwConfig);
        }

        /// <summary>Boot loader 2B for this hardware configuration; null when the file has none.</summary>
        public SRecord GetBootLoader2B(string hwConfig)
        {
            return GetBootRecord(BootLoader2BEntry, hwConfig);
        }

        /// <summary>Boot loader 3 for this hardware configuration; null when the file has none.</summary>
        public SRecord GetBootLoader3(string hwConfig)
        {
            return GetBootRecord(BootLoader3Entry, hwConfig);
        }

        /// <summary>The upstart kernel for this hardware configuration; null when the file has none.</summary>
        public SRecord GetUpstartKernel(string hwConfig)
        {
            return GetBootRecord(UpstartKernelEntry, hwConfig);
        }

        #endregion

        #region Hardware components and factory kernel
        public bool ContainsHWComponent
        {
            get { return HWComponentNames().Count > 0; }
        }

        /// <summary>File names of the hardware component images.</summary>
        public List<string> HWComponentNames()
        {
            List<string> names = new List<string>();
            using (ZipFile zip = new ZipFile(_path))
            {
                foreach (ZipEntry entry in zip)
                {
                    if (entry.IsFile && entry.Name.StartsWith(HWComponentFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        names.Add(entry.Name.Substring(HWComponentFolder.Length));
                    }
                }
            }
            return names;
        }

        /// <summary>The hardware component image of this file name, or null.</summary>
        public SRecord GetHwComponentByFileName(string fileName)
        {
            using (ZipFile zip = new ZipFile(_path))
                return ReadRecord(zip, HWComponentFolder + fileName);
        }

        public bool ContainsFuk
        {
            get
            {
                using (ZipFile zip = new ZipFile(_path))
                    return zip.GetEntry(FactoryUpstartKernelEntry) != null;
            }
        }

        /// <summary>The bytes of the factory upstart kernel, or null when the file has none.</summary>
        public byte[] GetFactoryUpstartKernal()
        {
            using (ZipFile zip = new ZipFile(_path))
            {
                ZipEntry entry = zip.GetEntry(FactoryUpstartKernelEntry);
                if (entry == null) return null;
                using (Stream input = zip.GetInputStream(entry))
                using (MemoryStream output = new MemoryStream())
                {
                    input.CopyTo(output);
                    return output.ToArray();
                }
            }
        }
        #endregion

        #region Private
        /// <summary>The copy of the hardware configuration if there is one, else the common one, else null.</summary>
        private SRecord GetBootRecord(string name, string hwConfig)
        {
            using (ZipFile zip = new ZipFile(_path))
            {
                if (!string.IsNullOrEmpty(hwConfig) && zip.GetEntry(BootLoaderFolder + hwConfig + "/" + name) != null)
                {
                    return ReadRecord(zip, BootLoaderFolder + hwConfig + "/" + name);
                }
                return ReadRecord(zip, BootLoaderFolder + name);
            }
        }

        /// <summary>The "v=" item of the common record's signature; empty when there is none.</summary>
        private string GetBootVersion(string name)
        {
            SRecord record = GetBootRecord(name, null);
            if (record == null) return string.Empty;
            foreach (string item in record.Signature.Split('^'))
            {
                int eq = item.IndexOf('=');
                if (eq > 0 && item.Substring(0, eq).Trim().Equals("v", StringComparison.OrdinalIgnoreCase))
                {
                    return item.Substring(eq + 1).Trim();
                }
            }
            return string.Empty;
        }
        #endregion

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
