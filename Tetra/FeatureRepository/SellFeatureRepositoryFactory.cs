namespace Tetra.FeatureRepository
{
    /// <summary>Gives the selling-feature repository of this CPS.</summary>
    public static class SellFeatureRepositoryFactory
    {
        /// <summary>The repository of the features licensed through the licence server.</summary>
        public static ISellFeatureRepository GetSellFeatureRepository()
        {
            return FlexeraFeatureRepository.Repository;
        }
    }
}
