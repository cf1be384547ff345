namespace PELRAVEL
{
    /// <summary>
    /// A feature with its counts: requested (featureCount), still available and used beyond the
    /// entitlement (overage).
    /// </summary>
    public class FeatureInfoCount
    {
        public string featureName;
        public string featureVersion;
        public int featureCount;
        public int featureAvailableCount;
        public int featureOverageCount;

        public FeatureInfoCount(string featureName_, string featureVersion_, int featureCount_)
        {
            featureName = featureName_;
            featureVersion = featureVersion_;
            featureCount = featureCount_;
        }

        /// <summary>
        /// Names stay null and every count starts at zero.
        /// </summary>
        public FeatureInfoCount()
        {
        }
    }
}
