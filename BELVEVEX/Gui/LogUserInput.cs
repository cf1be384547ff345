using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// Whether values the user types are logged for replay (engineering option
    /// OPTIONS_ENGINEERING_SECTION/OPT_LOG_USER_INPUT = "True").
    /// </summary>
    public static class LogUserInput
    {
        public static bool Enabled
        {
            get { return OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_ENGINEERING_SECTION", "OPT_LOG_USER_INPUT") == true.ToString(); }
        }
    }
}
