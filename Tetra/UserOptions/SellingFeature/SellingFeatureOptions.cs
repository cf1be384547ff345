namespace Tetra.UserOptions.SellingFeature
{
    /// <summary>
    /// Names of the selling-feature options.
    /// </summary>
    public static class SellingFeatureOptions
    {
        #region Constants

        /// <summary>Options section of the radio selling features.</summary>
        public const string OPTIONS_RADIO_SELLING_FEATURE_SECTION = "OPTIONS_RADIO_SELLING_FEATURE_SECTION";

        /// <summary>The feature ids selected by default for a radio (';'-separated).</summary>
        public const string OPT_DEFAULT_SELECTED_SELLING_FEATURE = "OPT_DEFAULT_SELECTED_SELLING_FEATURE";

        #endregion
    }
}
