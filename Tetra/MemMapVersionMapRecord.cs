using System;

namespace Tetra
{
    /// <summary>Which memory map (MemMapID) the radios of some models and codeplug versions use.</summary>
    [Serializable]
    public class MemMapVersionMapRecord
    {
        public string MemMapID { get; set; }

        /// <summary>Unique model numbers and model group names, separated by ",".</summary>
        public string ModelList { get; set; }

        /// <summary>Codeplug versions "low-high" (either end may be left out; ranges separated by ","), empty for all.</summary>
        public string CPVersionRange { get; set; }
    }
}
