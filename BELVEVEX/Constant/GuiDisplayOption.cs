namespace BELVEVEX.Constant
{
    /// <summary>
    /// Section and option names of the GUI display options.
    /// </summary>
    public static class GuiDisplayOption
    {
        /// <summary>Section of the GUI display options.</summary>
        public const string OPTIONS_GUI_DISPLAY_SECTION = "OPTIONS_GUI_DISPLAY_SECTION";

        /// <summary>"True" to draw the windows with the system's visual styles.</summary>
        public const string OPT_VISUAL_STYLE = "OPT_VISUAL_STYLE";
    }
}
