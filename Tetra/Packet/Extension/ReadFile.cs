/*
 * Reads a file as consecutive byte chunks: the constructor opens it read-only through a
 * BinaryReader, each Read continues where the last stopped, and Dispose closes both.
 */
using System;
using System.IO;

namespace Tetra.Packet.Extension
{
    public class ReadFile : IDisposable
    {
        BinaryReader FR;
        FileStream FS;

        public ReadFile(String FilePath)
        {
            FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            FR = new BinaryReader(FS);
        }

        /// <summary>
        /// Near the end of the file this returns fewer bytes than asked for, and an empty array
        /// once the file is exhausted.
        /// </summary>
        public Byte[] Read(Int32 sizeValue) => FR.ReadBytes(sizeValue);
        #region IDisposeable interface

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                FR.Close();
                FS.Close();
            }
        }
        #endregion
    }
}       //end namespace Tetra.Packet.Extension
