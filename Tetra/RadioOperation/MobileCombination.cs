using System.Collections.Generic;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// The Combination Of Mobiles
    /// </summary>
    public class MobileCombination
    {
        /// <summary>
        /// The Constructor of <see cref="MobileCombination"/> class
        /// </summary>
        public MobileCombination()
        {
            // Defaults mean a new combination has no CH radio selected and an empty, non-null
            // component list.
            ChRadioSelected = false;
            SelectedComponents = new List<RadioInfoBase>();
        }

        /// <summary>
        /// Selected Component One Mobile
        /// </summary>
        public List<RadioInfoBase> SelectedComponents { get; set; }

        /// <summary>
        /// Whether The Mobile Selected Contains CH Radio
        /// </summary>
        public bool ChRadioSelected { get; set; }

        /// <summary>
        /// The CH Radio Which Does Not Get Selected
        /// </summary>
        public string UnSelectedChCpuId { get; set; }
    }
}
