using System;
using Pritatro.Common.Communication.Pba;

namespace Tetra.Comm.Interfaces.AudioFileHandler
{
    /// <summary>
    /// An audio file and the codeplug field it belongs to; it travels in a PbaObject under its type.
    /// </summary>
    [Serializable]
    public class AudioFile : IAudioFile
    {
        public AudioFile(string audioType, string audioTarballPath)
        {
            AudioType = audioType;
            AudioTarballPath = audioTarballPath;
        }

        public string AudioType { get; private set; }

        public string AudioTarballPath { get; private set; }

        public byte[] AudioFileData { get; set; }

        /// <summary>Takes this file from a PbaObject read from the radio (null when absent).</summary>
        public void GetFile(PbaObject pbaObject)
        {
            AudioFileData = pbaObject.GetAudioFile(AudioType);
        }

        /// <summary>Puts this file into a PbaObject to write; a file without data is left out.</summary>
        public void SetFile(PbaObject pbaObject)
        {
            if (AudioFileData != null)
            {
                pbaObject.SetAudioFile(AudioType, AudioFileData);
            }
        }
    }
}
