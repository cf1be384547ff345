using Tetra.FeatureRepository;

namespace Cydetec.FeatureRepository
{
    /// <summary>
    /// The customer edition's view of the CPS licence: it asks the program's licensing layer.
    /// </summary>
    public static class CydetecLicenseAdapter
    {
        /// <summary>True when this CPS holds an activated licence; asked again on every call.</summary>
        public static bool IsCPSActivated()
        {
            return TetraLicenseAdapter.IsCPSActivated();
        }
    }
}
