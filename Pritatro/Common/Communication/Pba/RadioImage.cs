using System;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// A file to write to a radio.
    /// </summary>
    [Serializable]
    public class RadioImage
    {
        /// <summary>Kind of image.</summary>
        public enum UpdateFileType
        {
            TETRA_SW_IMAGE = 0,
            FLASH_STRAP,
            TETRA_CP_IMAGE,
        }

        public UpdateFileType FileType { get; set; }

        /// <summary>File to write; empty for the codeplug record, whose data is in the PbaObject.</summary>
        public string FilePath { get; set; }
    }
}
