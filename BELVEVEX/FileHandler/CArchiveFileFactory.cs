namespace BELVEVEX.FileHandler
{
    /// <summary>Opens codeplug archive files.</summary>
    public static class CArchiveFileFactory
    {
        /// <summary>The archive reader for <paramref name="path"/>; null when the file is not a codeplug archive.</summary>
        public static IArchiveFile OpenArchiveFileFactory(string path)
        {
            var archive = new CArchiveFile();
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, byte[]>> items = null;
            return archive.ReadArchiveFile(path, ref items) ? archive : null;
        }
    }
}
