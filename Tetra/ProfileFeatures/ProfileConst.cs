/*
 * Section and key names under which profile options, the ISSI counter and two flags, are stored in
 * the options database.
 */
namespace Tetra.ProfileFeatures
{
    class ProfileConst
    {
        public const string PROFILE_SECTION_NAME = "OPTION_PROFILE_SECTION";
        public const string OPTION_SORT_KEY = "SortOrder";
        public const string OPTION_ISSI = "Issi";
        public const string EnableIssi = "EnableIssi";
        public const string EnableSellFeature = "EnableSellFeature";
    }
}
