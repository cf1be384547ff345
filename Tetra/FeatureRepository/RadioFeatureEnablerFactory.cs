using Tetra.SellingFeature;

namespace Tetra.FeatureRepository
{
    /// <summary>Gives the enabler of the selling features of a repository.</summary>
    public static class RadioFeatureEnablerFactory
    {
        /// <summary>
        /// The enabler that licenses features through the licence server; the repository must be
        /// the licence server's feature repository.
        /// </summary>
        public static IRadioSellFeatureEnabler CreateEnabler(ISellFeatureRepository repository)
        {
            return new RadioSellFeatureEnabler((FlexeraFeatureRepository)repository);
        }
    }
}
