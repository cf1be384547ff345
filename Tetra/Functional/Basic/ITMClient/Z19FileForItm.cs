using System.Collections.Generic;
using System.IO;

namespace Tetra.Functional.Basic.ITMClient
{
    /// <summary>
    /// A firmware (.z19) file handed to the ITM client by an import, with the OTAP packs split
    /// from it.
    /// </summary>
    public class Z19FileForItm
    {
        #region Constants

        /// <summary>
        /// The platform number is the two characters after the first one of a software name
        /// (e.g. "R14..." is platform "14"), the same rule the metadata export uses.
        /// </summary>
        private const int PlatformStartPos = 1;
        private const int PlatformLength = 2;

        #endregion

        /// <summary>
        /// Creates the entry for the .z19 file at <paramref name="filePath"/>; the platform is
        /// taken from the file name, which is the software name.
        /// </summary>
        public Z19FileForItm(string filePath)
        {
            FilePath = filePath;
            OtapPackList = new List<OtapPackFile>();

            string softwareName = Path.GetFileNameWithoutExtension(filePath ?? string.Empty);
            PlatformId = softwareName.Length >= PlatformStartPos + PlatformLength
                ? softwareName.Substring(PlatformStartPos, PlatformLength)
                : string.Empty;
        }

        /// <summary>
        /// Full path of the .z19 file.
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// Platform number of the firmware (e.g. "14" for NGCH).
        /// </summary>
        public string PlatformId { get; private set; }

        /// <summary>
        /// OTAP packs created from this firmware, paths relative to the OTAP output folder.
        /// </summary>
        public List<OtapPackFile> OtapPackList { get; private set; }
    }
}
