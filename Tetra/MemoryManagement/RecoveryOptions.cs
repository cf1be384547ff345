namespace Tetra.MemoryManagement
{
    /// <summary>
    /// Options of radio recovery from backups.
    /// </summary>
    public static class RecoveryOptions
    {
        /// <summary>
        /// True: the newest backup is offered first. Taken from the options database
        /// (OPTIONS_RECOVERY_SECTION / OPT_RECOVERY_LATEST_FIRST, default true).
        /// </summary>
        public static bool LatestFirst
        {
            get
            {
                object value = Pritatro.Common.Communication.TetraUtility.OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_RECOVERY_SECTION", "OPT_RECOVERY_LATEST_FIRST");
                bool result;
                return value == null || !bool.TryParse(value.ToString(), out result) || result;
            }
        }
    }
}
