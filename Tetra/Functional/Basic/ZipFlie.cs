/*
 * Builds a zip archive of folder trees into a caller-supplied stream, naming each entry by its
 * path relative to a root folder. The constructor makes the root end with a directory separator
 * and wraps the target in a ZipOutputStream at compression level 3. AddFiles walks a folder
 * recursively and writes each file as one entry, but refuses a later folder when it is too large.
 * Close finishes the archive, and Dispose releases the stream if Close was not called.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Tetra.Functional.Basic
{
    public class ZipFlie : IDisposable
    {
        private const int MaxSize = 5000000; // should ensure it smaller than 5M to make it available to be sent as email attachment
        private bool disposed = false;
        private ZipOutputStream _outputSteam;
        private string _sourceRootFolder;

        public ZipFlie(string sourceRootFolder, Stream targetStream)
        {
            _sourceRootFolder = sourceRootFolder;
            // An empty root throws here because index -1 is read.
            if (_sourceRootFolder[_sourceRootFolder.Length - 1] != Path.DirectorySeparatorChar)
            {
                // The trailing separator lets the Substring in the recursive AddFiles strip it
                // too: root "C:\data" becomes "C:\data\", so "C:\data\a\b.txt" is stored as
                // "a\b.txt".
                _sourceRootFolder = _sourceRootFolder + Path.DirectorySeparatorChar;
            }

            _outputSteam = new ZipOutputStream(targetStream);
            _outputSteam.SetLevel(3); // ZIP compression level 0-9.
        }

        public bool AddFiles(string sourceFolder)
        {
            
            // The first folder added to an empty stream skips both size checks.
            if (_outputSteam.Length != 0) // if already have contents in zip file
            {
                if (DirSize(sourceFolder) > 500000000) // should not be larger than 500M before zip
                {
                    return false;
                }
                // The estimate comes from zipping the whole folder again into memory, so the
                // folder is compressed twice when accepted.
                if (_outputSteam.Length + GetCompressedSize(sourceFolder) > MaxSize)
                {
                    return false;
                }
            }

            AddFiles(sourceFolder, _sourceRootFolder, _outputSteam);

            return true;
        }

        /// <summary>
        /// AddFiles must not run after Close, since the stream field is then null.
        /// </summary>
        public void Close()
        {
            _outputSteam.Finish();
            _outputSteam.Close();
            _outputSteam = null;
        }

        #region Functions
        private static long DirSize(string folder)
        {
            return DirSize(new DirectoryInfo(folder));
        }

        /// <summary>
        /// Sums the lengths of the files directly in this directory, then recurses into each
        /// subdirectory.
        /// </summary>
        private static long DirSize(DirectoryInfo d)
        {
            long size = 0;

            // Add file sizes.
            FileInfo[] fis = d.GetFiles();
            foreach (FileInfo fi in fis)
            {
                size += fi.Length;
            }

            // Add subdirectory sizes.
            DirectoryInfo[] ds = d.GetDirectories();
            foreach (DirectoryInfo di in ds)
            {
                size += DirSize(di);
            }
            return size;
        }

        private static long GetCompressedSize(string folder)
        {
            FastZip fz = new FastZip();
            using (MemoryStream ms = new MemoryStream())
            {
                fz.CreateZip(ms, folder, true, null, null);
                // This counts the whole trial archive, including its headers and central
                // directory.
                return ms.ToArray().Length;
            }
        }
        private static void AddFiles(string sourceFolder, string sourceRootFolder, ZipOutputStream s)
        {
            // Entries that are directories recurse with the same root, and all other entries are
            // written as files.
            string[] files = Directory.GetFileSystemEntries(sourceFolder);
            foreach (string entry in files)
            {
                if (Directory.Exists(entry))
                {
                    AddFiles(entry, sourceRootFolder, s);
                }
                else
                {
                    using (FileStream zipFile = File.OpenRead(entry))
                    {
                        // Each file is loaded fully into memory before it is written.
                        byte[] buffer = new byte[zipFile.Length];
                        zipFile.Read(buffer, 0, buffer.Length);
                        ZipEntry item = new ZipEntry(entry.Substring(sourceRootFolder.Length));
                        item.DateTime = DateTime.Now;
                        // The entry size is set before PutNextEntry so that it is recorded in the
                        // entry header.
                        item.Size = zipFile.Length;
                        s.PutNextEntry(item);
                        s.Write(buffer, 0, buffer.Length);
                    }
                }                
            }
        }
        #endregion Functions

        #region IDisposable members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes every call after the first a no-op.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (_outputSteam != null)
                {
                    _outputSteam.Dispose();
                    _outputSteam = null;
                }
            }

            disposed = true;
        }
        #endregion IDisposable members
    }
}
