using System;

namespace Tetra
{
    /// <summary>The hardware ids a model (by unique model number) is built with.</summary>
    [Serializable]
    public class ModelHwIDMapRecord
    {
        public string CommonModelNumber { get; set; }

        /// <summary>Decimal hardware ids, separated by ",".</summary>
        public string HwIDList { get; set; }
    }
}
