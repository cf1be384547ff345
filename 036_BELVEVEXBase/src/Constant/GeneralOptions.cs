namespace BELVEVEX.Constant
{
    /// <summary>
    /// Section and option names of the general options.
    /// </summary>
    public static class GeneralOptions
    {
        /// <summary>Section of the general options (UI language, support mail address…).</summary>
        public const string OPTIONS_GENERAL_SECTION = "OPTIONS_GENERAL_SECTION";

        /// <summary>Abbreviation of the UI language, e.g. "en-US".</summary>
        public const string OPT_LANGUAGE_SELECTION = "language_selection_abbr";

        /// <summary>"true" after the UI language was changed, until the program restarts in it.</summary>
        public const string OPT_LANGUAGE_CHANGED_FLAG = "language_changed_flag";
    }
}
