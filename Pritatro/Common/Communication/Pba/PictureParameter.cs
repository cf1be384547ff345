using System;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Input of the picture collect/push commands of a mass-storage radio.
    /// </summary>
    [Serializable]
    public class PictureParameter
    {
        public string FolderPath { get; set; }

        public string ArchiveFile { get; set; }

        public bool bFlag { get; set; }
    }
}
