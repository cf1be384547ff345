using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Facades
{
    /// <summary>
    /// The region (model group) an OTAP package of the main (Freon, RccUcf) firmware is built for.
    /// </summary>
    public class FreonRegionFacade
    {
        public FreonRegionFacade(string region, Z19File z19)
        {
            Region = region;
            TargetFwName = z19 == null ? string.Empty : Z19Content.SoftwareVersion(z19);
        }

        /// <summary>The model group name the packages are tagged with.</summary>
        public string Region { get; private set; }

        /// <summary>Software version of the firmware.</summary>
        public string TargetFwName { get; private set; }
    }
}
