namespace BELVEVEX.Constant
{
    /// <summary>
    /// Error IDs of the framework; the language strings hold their texts.
    /// </summary>
    public enum BELVEVEXErrorCode
    {
        /// <summary>A feature (menu function) failed.</summary>
        FeatureError,

        /// <summary>A view could not be updated.</summary>
        FAIL_UPDATE_VIEW
    }
}
