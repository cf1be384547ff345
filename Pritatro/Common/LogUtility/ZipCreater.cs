using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Pritatro.Common.LogUtility
{
    /// <summary>
    /// Writes a new zip archive entry by entry (files or bytes); the archive's folder is created
    /// when missing. Dispose finishes the archive when Close was not called.
    /// </summary>
    public class ZipCreater : IDisposable
    {
        #region Fields

        private ZipOutputStream zip;

        #endregion

        #region Methods

        /// <summary>Creates (or overwrites) the archive.</summary>
        public void Open(string zipFilePath)
        {
            Close();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(zipFilePath)));
            zip = new ZipOutputStream(File.Create(zipFilePath));
            zip.SetLevel(9);
        }

        /// <summary>Adds the file under the entry name.</summary>
        public void Add(string filePath, string entryName)
        {
            PutEntry(entryName, File.GetLastWriteTime(filePath));
            using (FileStream input = File.OpenRead(filePath))
            {
                input.CopyTo(zip);
            }
            zip.CloseEntry();
        }

        /// <summary>Adds the bytes under the entry name.</summary>
        public void Add(byte[] data, string entryName)
        {
            PutEntry(entryName, DateTime.Now);
            zip.Write(data, 0, data.Length);
            zip.CloseEntry();
        }

        /// <summary>Finishes and closes the archive.</summary>
        public void Close()
        {
            if (zip != null)
            {
                zip.Finish();
                zip.Close();
                zip = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        private void PutEntry(string entryName, DateTime time)
        {
            if (zip == null)
            {
                throw new InvalidOperationException("The zip archive is not open.");
            }
            zip.PutNextEntry(new ZipEntry(ZipEntry.CleanName(entryName)) { DateTime = time });
        }

        #endregion
    }
}
