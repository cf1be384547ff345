using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.FeatureRepository;

namespace Tetra.UserOptions
{
    /// <summary>
    /// The licence page of the user options: whether selling-feature licences are taken from the
    /// entitlements set in the options without asking (automatic licence mode), and those
    /// entitlement ids (';'-separated).
    /// </summary>
    public static class LicenseOptions
    {
        #region Constants

        /// <summary>Options section of the licence settings.</summary>
        public const string SECTION_NAME = "LicenseOptions";

        /// <summary>Option telling whether the automatic entitlements are used.</summary>
        public const string OPT_AUTO_LICENSE_MODE = "AutoLicenseMode";

        /// <summary>Option holding the automatic entitlement ids.</summary>
        public const string OPT_AUTOMATIC_ENTITLEMENTS = "AutomaticEntitlements";

        #endregion

        #region Properties

        /// <summary>True when the automatic entitlements are used without asking.</summary>
        public static bool AutoLicenseMode
        {
            get
            {
                bool mode;
                return bool.TryParse(OptionsDatabaseSingleton.Instance.GetValue(SECTION_NAME, OPT_AUTO_LICENSE_MODE, false), out mode) && mode;
            }
        }

        /// <summary>The automatic entitlement ids, trimmed.</summary>
        public static List<string> AutomaticEntitlementList
        {
            get
            {
                return OptionsDatabaseSingleton.Instance.GetValue(SECTION_NAME, OPT_AUTOMATIC_ENTITLEMENTS, string.Empty)
                    .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(id => id.Trim()).Where(id => id.Length > 0).ToList();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// In automatic licence mode, loads the automatic entitlements into the selling-feature
        /// repository, so that features are activated against them. Returns a warning line for
        /// the task's result when that mode has no entitlement to load, else an empty string
        /// (outside that mode the entitlements loaded in the licence dialogs stay).
        /// </summary>
        public static string LoadAutomaticEntitlements()
        {
            if (!AutoLicenseMode)
            {
                return string.Empty;
            }

            List<string> entitlements = AutomaticEntitlementList;
            FlexeraFeatureRepository.Repository.LoadEntitlements(entitlements);
            return entitlements.Count > 0 ? string.Empty : ResourceServiceSingleton.LanguageResource().GetString("NoEntitlementFound") + "\r\n";
        }

        #endregion
    }
}
