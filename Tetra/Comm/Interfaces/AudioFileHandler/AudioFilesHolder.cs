using System;
using System.Collections.Generic;

namespace Tetra.Comm.Interfaces.AudioFileHandler
{
    /// <summary>
    /// The audio files of a codeplug: one AudioFile per kind the radios keep.
    /// </summary>
    [Serializable]
    public class AudioFilesHolder : ICloneable
    {
        /// <summary>Type name and codeplug field of the tone file tarball.</summary>
        public const string ToneFileType = "ToneFile";
        public const string ToneFileTarballPath = "/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/tonefile_tarball";

        private readonly List<AudioFile> _audioFiles = new List<AudioFile>();

        public AudioFilesHolder()
        {
            _audioFiles.Add(new AudioFile(ToneFileType, ToneFileTarballPath));
        }

        public IEnumerable<IAudioFile> AudioFiles()
        {
            return _audioFiles.ToArray();
        }

        /// <summary>A copy whose files hold copies of the data.</summary>
        public object Clone()
        {
            AudioFilesHolder copy = new AudioFilesHolder();
            for (int i = 0; i < _audioFiles.Count; i++)
            {
                byte[] data = _audioFiles[i].AudioFileData;
                copy._audioFiles[i].AudioFileData = data == null ? null : (byte[])data.Clone();
            }
            return copy;
        }
    }
}
