using System;
using System.IO;
using System.Text;

namespace Tetra.Packet.Extension.WaveFile
{
    /// <summary>
    /// Reads the format of a RIFF/WAVE file: sample format, sample rate, bits per sample and the
    /// file size. <see cref="IsFileLoadOK"/> is false for a file that is missing or not a wave file.
    /// The file stays open (and so unchanged) until the helper is disposed.
    /// </summary>
    public class WaveFileHelper : IDisposable
    {
        /// <summary>WAVE_FORMAT_PCM, the only format tag named here; other tags show as their number.</summary>
        private const int WAVE_FORMAT_PCM = 1;

        private BinaryReader reader;

        public WaveFileHelper(string filePath)
        {
            try
            {
                reader = new BinaryReader(File.OpenRead(filePath));
                {
                    FileSize = reader.BaseStream.Length;
                    if (ReadTag(reader) != "RIFF")
                    {
                        return;
                    }
                    reader.ReadInt32();
                    if (ReadTag(reader) != "WAVE")
                    {
                        return;
                    }
                    // Chunks are walked until "fmt "; each chunk is padded to an even size.
                    while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                    {
                        string chunk = ReadTag(reader);
                        int size = reader.ReadInt32();
                        if (chunk == "fmt " && size >= 16)
                        {
                            int tag = reader.ReadInt16();
                            FormatTag = tag == WAVE_FORMAT_PCM ? "PCM" : tag.ToString();
                            reader.ReadInt16();
                            SamlesPerSecVal = reader.ReadInt32();
                            reader.ReadInt32();
                            reader.ReadInt16();
                            BitsPerSample = reader.ReadInt16();
                            IsFileLoadOK = true;
                            return;
                        }
                        reader.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);
                    }
                }
            }
            catch (IOException)
            {
                IsFileLoadOK = false;
            }
            catch (UnauthorizedAccessException)
            {
                IsFileLoadOK = false;
            }
        }

        #region Properties
        public bool IsFileLoadOK { get; private set; }
        /// <summary>Size of the whole file in bytes.</summary>
        public long FileSize { get; private set; }
        /// <summary>"PCM", or the number of another format tag.</summary>
        public string FormatTag { get; private set; }
        /// <summary>Samples per second.</summary>
        public int SamlesPerSecVal { get; private set; }
        public int BitsPerSample { get; private set; }
        #endregion

        public void Dispose()
        {
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
        }

        private static string ReadTag(BinaryReader reader)
        {
            return Encoding.ASCII.GetString(reader.ReadBytes(4));
        }
    }
}
