namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// Settings of the radio communication shared by the parts.
    /// </summary>
    public static class TetraCommConstants
    {
        /// <summary>Section of the engineering options.</summary>
        public const string OPTIONS_ENGINEERING_SECTION = "OPTIONS_ENGINEERING_SECTION";

        /// <summary>"True" runs CPS in test mode (automated radio tests without owner windows).</summary>
        public const string OPT_CPS_TEST_MODE = "OPT_CPS_TEST_MODE";

        /// <summary>True when the options switch CPS into test mode.</summary>
        public static bool IsCPSInTestMode()
        {
            return OptionsDatabaseSingleton.Instance.GetValue(OPTIONS_ENGINEERING_SECTION, OPT_CPS_TEST_MODE) == true.ToString();
        }
    }
}
