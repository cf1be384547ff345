namespace Tetra.ProfileHandler
{
    /// <summary>
    /// A sale-feature flag that goes with a profile group: copying the group copies the flag that
    /// enables its fields.
    /// </summary>
    public class CopySellField
    {
        public CopySellField(string featureFlag)
        {
            FeatureFlag = featureFlag;
        }

        /// <summary>Full path of the sale-feature flag field, e.g. "/cp_all_t/cp_sale_feature_t/sale_feature_data/gps".</summary>
        public string FeatureFlag { get; private set; }
    }
}
