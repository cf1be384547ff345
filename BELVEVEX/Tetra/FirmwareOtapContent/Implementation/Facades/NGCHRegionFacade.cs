using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Tetra.FirmwareOtapContent.Implementation.Facades
{
    /// <summary>
    /// The NGCH (control head) firmware of a packet, packaged as a sub-package of the main
    /// firmware's OTAP packages; the firmware may be absent (null).
    /// </summary>
    public class NGCHRegionFacade
    {
        public const string NgchRegion = "NGCH";

        public NGCHRegionFacade(Z19File z19)
        {
            TargetFwName = z19 == null ? string.Empty : Z19Content.SoftwareVersion(z19);
        }

        public string Region
        {
            get { return NgchRegion; }
        }

        public string TargetFwName { get; private set; }
    }
}
