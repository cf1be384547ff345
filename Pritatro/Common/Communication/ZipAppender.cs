using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Pritatro.Common.Communication
{
    /// <summary>
    /// Adds files to an existing zip archive.
    /// </summary>
    public class ZipAppender : IDisposable
    {
        private ZipFile _zip;

        /// <summary>Opens the archive for appending.</summary>
        public void Open(string zipFilePath)
        {
            Close();
            _zip = new ZipFile(zipFilePath);
        }

        /// <summary>Adds (or replaces) the file under the entry name.</summary>
        public void AddFile(string filePath, string entryName)
        {
            if (_zip == null)
            {
                throw new InvalidOperationException("The zip archive is not open.");
            }
            _zip.BeginUpdate();
            _zip.Add(filePath, entryName);
            _zip.CommitUpdate();
        }

        private void Close()
        {
            if (_zip != null)
            {
                _zip.Close();
                _zip = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
