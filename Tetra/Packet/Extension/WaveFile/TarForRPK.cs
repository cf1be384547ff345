using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Tar;

namespace Tetra.Packet.Extension.WaveFile
{
    /// <summary>
    /// The tone tarball of the codeplug (audio_tones/tonefile_tarball): a tar archive held as the
    /// field's bytes, one entry per imported tone, named by the tone's fixed slot name.
    /// </summary>
    public static class TarForRPK
    {
        /// <summary>
        /// Builds the archive that results from applying <paramref name="action"/> to
        /// <paramref name="tarball"/> (null for none) with the entries of
        /// <paramref name="keyAndFilePath"/> (entry name → file to store; the file is not read for
        /// Remove). False when a named entry to remove is not in the archive.
        /// </summary>
        public static bool UpdateTar(Dictionary<string, string> keyAndFilePath, byte[] tarball, TarFileAction action, out byte[] newTarball)
        {
            newTarball = null;
            List<KeyValuePair<string, byte[]>> entries = ReadEntries(tarball);
            foreach (KeyValuePair<string, string> pair in keyAndFilePath)
            {
                int existing = entries.FindIndex(e => e.Key == pair.Key);
                if (action == TarFileAction.Remove)
                {
                    if (existing < 0)
                    {
                        return false;
                    }
                    entries.RemoveAt(existing);
                    continue;
                }
                KeyValuePair<string, byte[]> entry = new KeyValuePair<string, byte[]>(pair.Key, File.ReadAllBytes(pair.Value));
                if (existing >= 0)
                {
                    entries[existing] = entry;
                }
                else
                {
                    entries.Add(entry);
                }
            }
            newTarball = WriteEntries(entries);
            return true;
        }

        /// <summary>
        /// Extracts the entry <paramref name="key"/> of <paramref name="tarball"/> into a new
        /// temporary directory; false when the archive has no such entry.
        /// </summary>
        public static bool ReturnTarballFilePath(string key, byte[] tarball, out string filePath)
        {
            filePath = null;
            KeyValuePair<string, byte[]> entry = ReadEntries(tarball).Find(e => e.Key == key);
            if (entry.Key == null)
            {
                return false;
            }
            string dir = Path.Combine(Path.GetTempPath(), "CPS_Tones_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            filePath = Path.Combine(dir, Path.GetFileName(key) + (Path.HasExtension(key) ? string.Empty : ".wav"));
            File.WriteAllBytes(filePath, entry.Value);
            return true;
        }

        #region Archive
        private static List<KeyValuePair<string, byte[]>> ReadEntries(byte[] tarball)
        {
            List<KeyValuePair<string, byte[]>> entries = new List<KeyValuePair<string, byte[]>>();
            if (tarball == null || tarball.Length == 0)
            {
                return entries;
            }
            using (TarInputStream tar = new TarInputStream(new MemoryStream(tarball), Encoding.UTF8))
            {
                TarEntry entry;
                while ((entry = tar.GetNextEntry()) != null)
                {
                    if (entry.IsDirectory)
                    {
                        continue;
                    }
                    using (MemoryStream data = new MemoryStream())
                    {
                        tar.CopyEntryContents(data);
                        entries.Add(new KeyValuePair<string, byte[]>(entry.Name, data.ToArray()));
                    }
                }
            }
            return entries;
        }

        private static byte[] WriteEntries(List<KeyValuePair<string, byte[]>> entries)
        {
            MemoryStream result = new MemoryStream();
            using (TarOutputStream tar = new TarOutputStream(result, Encoding.UTF8))
            {
                tar.IsStreamOwner = false;
                foreach (KeyValuePair<string, byte[]> pair in entries)
                {
                    TarEntry entry = TarEntry.CreateTarEntry(pair.Key);
                    entry.Size = pair.Value.Length;
                    tar.PutNextEntry(entry);
                    tar.Write(pair.Value, 0, pair.Value.Length);
                    tar.CloseEntry();
                }
            }
            return result.ToArray();
        }
        #endregion
    }
}
