namespace Tetra.Comm.Interfaces.AudioFileHandler
{
    /// <summary>Names of the items of a codeplug archive (.cpe), as BELVEVEX.FileHandler.CArchiveFile writes them.</summary>
    public static class ArchiveFile
    {
        public static class ArchiveItemNames
        {
            /// <summary>The packed codeplug image (CArchiveFile.CodeplugItem).</summary>
            public const string CodePlugName = "CodePlug";
            /// <summary>The language pack (CArchiveFile.LlpItem).</summary>
            public const string LLP = "LLP";
        }
    }
}
