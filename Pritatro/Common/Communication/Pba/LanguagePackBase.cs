using System;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// A flash pack as the device service lists it.
    /// </summary>
    [Serializable]
    public class LanguagePackBase
    {
        public string PackID { get; set; }

        /// <summary>Image name of the pack.</summary>
        public string PackFilePath { get; set; }

        /// <summary>Firmware file the pack is taken from when written.</summary>
        public string sourceFilePath { get; set; }
    }
}
