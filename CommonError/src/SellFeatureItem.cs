namespace CommonError
{
    /// <summary>
    /// One sellable feature of the feature repository.
    /// </summary>
    public class SellFeatureItem
    {
        /// <summary>Feature id, as listed by ISellFeatureQuery.FeatureList.</summary>
        public string ID { get; set; }

        /// <summary>Display name of the feature.</summary>
        public string Name { get; set; }
    }
}
