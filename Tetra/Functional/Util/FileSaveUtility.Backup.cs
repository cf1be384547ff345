using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELVEVEX.CPService;
using BELVEVEX.FileHandler;
using BELVEVEX.Tetra.PackManager;
using Tetra.Comm.Interfaces.AudioFileHandler;

namespace Tetra.Functional.Util
{
    /// <summary>Backups of what is read from a radio.</summary>
    public static partial class FileSaveUtility
    {
        /// <summary>
        /// Writes a backup archive of a radio's codeplug image, language pack and audio files. The
        /// model and version come from the image's root_data, the application image from the
        /// software the radio runs; the CPU id goes into the archive's name list as item "CpuId".
        /// </summary>
        public static bool BackupFile(string cpuId, byte[] llpData, byte[] cpImage, AudioFilesHolder audioFiles, string backupPath)
        {
            if (cpImage == null || string.IsNullOrEmpty(backupPath))
            {
                return false;
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(backupPath));
            Directory.CreateDirectory(dir);
            var items = new List<KeyValuePair<string, byte[]>> { new KeyValuePair<string, byte[]>(CArchiveFile.CodeplugItem, cpImage) };
            if (llpData != null)
            {
                items.Add(new KeyValuePair<string, byte[]>(CArchiveFile.LlpItem, llpData));
            }
            if (audioFiles != null)
            {
                items.AddRange(audioFiles.AudioFiles().Where(a => a.AudioFileData != null)
                    .Select(a => new KeyValuePair<string, byte[]>(a.AudioTarballPath, a.AudioFileData)));
            }
            items.Add(new KeyValuePair<string, byte[]>("CpuId", System.Text.Encoding.UTF8.GetBytes(cpuId ?? string.Empty)));
            string model, version;
            ParseCpImage.GetCpVersionAndCpModel(cpImage, out version, out model);
            Tetra.Comm.Interfaces.CpsDeviceInfoEventArgs radio = Tetra.Comm.Interfaces.DeviceManagerSingleton.Instance.GetDeviceInfo(cpuId);
            CArchiveFile.Write(backupPath, model, version, radio == null ? string.Empty : radio.RadioVersion, false, items);
            return true;
        }
    }
}
