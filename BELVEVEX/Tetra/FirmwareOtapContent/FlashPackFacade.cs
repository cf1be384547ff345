using System.Collections.Generic;
using System.IO;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.FirmwareOtapContent
{
    /// <summary>The flash packs (language, font and resource packs) a firmware file carries.</summary>
    public class FlashPackFacade
    {
        /// <summary>The packs of the firmware's own hardware (the top level of "packs/") by pack name.</summary>
        public IDictionary<string, byte[]> GetFlashPacks(Z19File z19)
        {
            var packs = new SortedDictionary<string, byte[]>();
            if (z19 == null)
            {
                return packs;
            }

            foreach (var pack in z19.FlashPacks(null))
            {
                packs[Path.GetFileNameWithoutExtension(pack.Key)] = Z19Content.Flatten(pack.Value);
            }
            return packs;
        }
    }
}
