using System;
using System.Linq;

namespace Tetra
{
    /// <summary>A CPU type record of the communication configuration with the hardware ids built on it.</summary>
    [Serializable]
    public class CPUTypeConfigRecord : CPUTypeRecord
    {
        /// <summary>Decimal hardware ids, separated by ",".</summary>
        public string HwIDList { get; set; }

        /// <summary>True when the hardware id is in HwIDList.</summary>
        public bool ContainsHwID(uint hwID)
        {
            return (HwIDList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(id => id.Trim() == hwID.ToString());
        }
    }
}
