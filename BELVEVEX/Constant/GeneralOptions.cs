namespace BELVEVEX.Constant
{
    /// <summary>
    /// Section and option names of the general options.
    /// </summary>
    public static class GeneralOptions
    {
        /// <summary>Section of the general options (UI language, support mail address…).</summary>
        public const string OPTIONS_GENERAL_SECTION = "OPTIONS_GENERAL_SECTION";
    }
}
