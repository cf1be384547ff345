using System;
using System.Collections.Generic;
using Tetra.Comm.CccProxy;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// The data of one device-service call: the codeplug as FDI blocks, the user-defined language
    /// pack (LLP), audio files, files to flash, and for GeneralOperation a command code with its
    /// binary-serialized input.
    /// </summary>
    [Serializable]
    public class PbaObject
    {
        private List<KeyValuePair<ushort, byte[]>> _codeplugBlocks;
        private byte[] _llpData;
        private readonly Dictionary<string, byte[]> _audioFiles = new Dictionary<string, byte[]>();

        #region General operation
        public TetraGeneralCommandCode GeneralCommandCode { get; set; }

        /// <summary>Binary-serialized input of the command, or null.</summary>
        public byte[] GeneralInputBuffer { get; set; }
        #endregion

        #region Update data
        /// <summary>Images to flash and the codeplug record of a write or update.</summary>
        public UpdateDeviceData UpdateData { get; set; }

        /// <summary>Firmware file to write.</summary>
        public string FWpath { get; set; }

        /// <summary>Flashstrap file to write.</summary>
        public string FlashStrapPath { get; set; }

        public LanguagePackData LanguagePackData { get; set; }
        #endregion

        #region Codeplug and LLP
        /// <summary>Sets the codeplug as FDI blocks (block id -> block bytes).</summary>
        public void SetCodeplug(List<KeyValuePair<ushort, byte[]>> fdiBlockList)
        {
            _codeplugBlocks = fdiBlockList == null ? null : new List<KeyValuePair<ushort, byte[]>>(fdiBlockList);
        }

        /// <summary>The codeplug as FDI blocks; an empty list when there is none.</summary>
        public List<KeyValuePair<ushort, byte[]>> GetCodeplugInFbiBlockList()
        {
            return _codeplugBlocks == null ? new List<KeyValuePair<ushort, byte[]>>() : new List<KeyValuePair<ushort, byte[]>>(_codeplugBlocks);
        }

        /// <summary>True when a codeplug was set.</summary>
        public bool HasCodeplug
        {
            get { return _codeplugBlocks != null; }
        }

        public void SetLlp(byte[] llpData)
        {
            _llpData = llpData;
        }

        /// <summary>The LLP, or null when none was set (null on a write means: keep the radio's).</summary>
        public byte[] GetLlpData()
        {
            return _llpData;
        }
        #endregion

        #region Audio files
        /// <summary>Sets the data of an audio file by its type; null removes it.</summary>
        public void SetAudioFile(string audioType, byte[] data)
        {
            if (data == null)
            {
                _audioFiles.Remove(audioType);
            }
            else
            {
                _audioFiles[audioType] = data;
            }
        }

        /// <summary>The data of an audio file, or null when the object holds none of that type.</summary>
        public byte[] GetAudioFile(string audioType)
        {
            byte[] data;
            return _audioFiles.TryGetValue(audioType, out data) ? data : null;
        }

        /// <summary>Types of the audio files held.</summary>
        public ICollection<string> AudioFileTypes
        {
            get { return _audioFiles.Keys; }
        }
        #endregion
    }
}
