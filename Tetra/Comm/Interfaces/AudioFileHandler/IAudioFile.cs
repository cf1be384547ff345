namespace Tetra.Comm.Interfaces.AudioFileHandler
{
    /// <summary>
    /// An audio file a radio keeps beside its codeplug (e.g. the tone file tarball).
    /// </summary>
    public interface IAudioFile
    {
        /// <summary>Kind of audio, also the name it travels under.</summary>
        string AudioType { get; }

        /// <summary>Codeplug field that holds the file.</summary>
        string AudioTarballPath { get; }

        /// <summary>The file, or null when there is none.</summary>
        byte[] AudioFileData { get; }
    }
}
