using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.UserOptions
{
    /// <summary>
    /// The languages page of the user options: the languages preselected for radios and whether
    /// writing a codeplug also writes them.
    /// </summary>
    public static class LanguagesOptions
    {
        /// <summary>Options section of the languages page.</summary>
        public const string LANGUAGES_SECTION = "OPTIONS_LANGUAGES_SECTION";

        /// <summary>Option holding the preselected languages, separated by ';'.</summary>
        public const string OPT_DEFAULT_SEL_LAN = "OPT_DEFAULT_SEL_LAN";

        /// <summary>Option: offer only the preselected languages.</summary>
        public const string OPT_DEFAULT_LAN_ONLY = "OPT_DEFAULT_LAN_ONLY";

        /// <summary>Option: writing a codeplug also writes the preselected languages.</summary>
        public const string OPT_FORCE_TO_PROG_SEL_LAN = "OPT_FORCE_TO_PROG_SEL_LAN";

        /// <summary>The preselected languages (a new list on every call).</summary>
        public static List<string> DefaultSelLanList
        {
            get
            {
                string value = OptionsDatabaseSingleton.Instance.GetValue(LANGUAGES_SECTION, OPT_DEFAULT_SEL_LAN);
                return new List<string>((value ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        public static bool DefaultLanOnly
        {
            get { return Flag(OPT_DEFAULT_LAN_ONLY); }
        }

        public static bool ForceToProgSelectLan
        {
            get { return Flag(OPT_FORCE_TO_PROG_SEL_LAN); }
        }

        private static bool Flag(string option)
        {
            bool result;
            return bool.TryParse(OptionsDatabaseSingleton.Instance.GetValue(LANGUAGES_SECTION, option), out result) && result;
        }
    }
}
