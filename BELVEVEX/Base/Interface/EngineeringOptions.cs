using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Base.Interface
{
    /// <summary>
    /// Engineering options of the codeplug services.
    /// </summary>
    public static class EngineeringOptions
    {
        /// <summary>
        /// True when unpacking runs the fields' dependency code (option
        /// OPTIONS_ENGINEERING_SECTION/OPT_ENABLE_DEPENDENCY_CODE = "True").
        /// </summary>
        public static bool EnableDependencyCode
        {
            get { return OptionsDatabaseSingleton.Instance.GetValue("OPTIONS_ENGINEERING_SECTION", "OPT_ENABLE_DEPENDENCY_CODE") == true.ToString(); }
        }
    }
}
