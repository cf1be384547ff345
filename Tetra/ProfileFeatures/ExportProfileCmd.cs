/*
 * Holds the shared export flow used by the profile export commands, plus a static helper for
 * stored profile options. ExportProfileCmd.Run feeds PerformExportProfileOperation the plain
 * profile filter and resource keys, while derived commands pass their own filter, type and keys.
 * The flow commits pending edits, validates the document, rejects Zeon codeplugs, and lets the
 * user pick groups for non-custom types. It then hands the document, the selection and the chosen
 * file name to the handler for that type. CopyOptionUtil reads and writes the ISSI and two flags
 * in the options database under one lock, clamping and wrapping the ISSI within a fixed range.
 */
namespace Tetra.ProfileFeatures
{
    #region Using directives

    using System.Collections.Generic;
    using System.Windows.Forms;

    using BELVEVEX.Base;
    using BELVEVEX.DL.Interface;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.Tetra.PackManager;
    using BELVEVEX.Utility;

    using Pritatro.Common.Communication.TetraUtility;

    using Tetra.Functional.Util;
    using Tetra.ProfileHandler;

    #endregion

    /// <summary>
    /// This class provides handling of exporting profile
    /// </summary>
    public class ExportProfileCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Gets the Profile filter.
        /// </summary>
        public static readonly string ProfileFilter = string.Format("Profile files (*{0})|*{1}", ProfileHandlerFactory.ProfileFileExt, ProfileHandlerFactory.ProfileFileExt);

        public override void Run()
        {
            // PerformExportProfileOperation looks up exactly these three keys by indexer, so for
            // non-custom types a missing key throws KeyNotFoundException.
            Dictionary<string, string> copyNodeFormResources = new Dictionary<string, string>
            {
                {"FormTitle", "__profileFeature_generate_profile_form_title"},
                {"NextButton", "__profileFeature_clone_form_next_btn"},
                { "FormLabel", "__profileFeature_form_Label_Profile" },
            };
            this.PerformExportProfileOperation(ProfileFilter, ProfileType.Profile, copyNodeFormResources);   
        }

        protected void PerformExportProfileOperation(string profileFilter, ProfileType profileType, IReadOnlyDictionary<string, string> copyNodeFormResources)
        {
            // The active view's pending edit is committed first so that validation and export both
            // see it.
            WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView.CommitValue();
            IDLDocument doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            IList<string> groupList = null;
            string invalidProfileDataTitle = "__profileFeature_generate_profile_cpHasInvalidFields";
            // For profile documents, the invalid-data title key changes and the profile's own
            // group list is passed to the dialog; otherwise groupList stays null.
            var profileDoc = doc as IProfileDocument;
            if (profileDoc != null)
            {
                invalidProfileDataTitle = "__profileFeature_generate_profile_profileHasInvalidFields";
                groupList = profileDoc.GroupList;
            }

            // check the validation
            if (!FileSaveUtility.CheckBeforeSaving(doc, true, invalidProfileDataTitle))
            {
                // A failed check returns before any dialog is shown, so nothing is written.
                return;
            }

            IList<string> selectedIdList = null;

            // Zeon codeplugs stop here with a warning, before group selection.
            if (ZeonUtility.IsZeonCodeplug(doc))
            {
                var msgDialog = new CMsgDialog(ResourceServiceSingleton.LanguageResource().GetString(ProfileHandlerErrorCode.TF0066_IDS_STR_ZEON_ERROR.ToString()));
                msgDialog.Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
           

            // The custom type skips selection: selectedIdList stays null and copyNodeFormResources
            // is never read, which is what lets ExportCustomProfileCmd pass null.
            if (profileType != ProfileType.Custom)
            {
                using (SelCpyNodeFrm dlg = new SelCpyNodeFrm(doc.RadioInfor.Version, doc.RadioInfor.Model, groupList, profileType))
                {
                    dlg.Text = ResourceServiceSingleton.LanguageResource().GetString(copyNodeFormResources["FormTitle"]);
                    dlg.CpyBtnText = ResourceServiceSingleton.LanguageResource().GetString(copyNodeFormResources["NextButton"]);
                    dlg.labelHint.Text = ResourceServiceSingleton.LanguageResource().GetString(copyNodeFormResources["FormLabel"]);

                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    selectedIdList = dlg.SelGroupIdList;
                }
            }
            
            // Create handler according to the profile type
            using (SaveFileDialog saveFileDlg = new SaveFileDialog())
            {
                saveFileDlg.Filter = profileFilter;
                // Cancelling writes nothing. Otherwise the handler created for profileType
                // generates the file at the chosen name.
                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    ProfileHandlerFactory.CreateHandler(profileType).GenProfile(doc, selectedIdList, saveFileDlg.FileName);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsEnabled. 
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                // These are exact runtime type checks, so SDS and custom profile documents are
                // excluded while plain ProfileDocument remains allowed.
                return
                    WorkbenchSingleton.Workbench.ChildWindows.Length != 0 &&
                    WorkbenchSingleton.Workbench.ActiveChildWindow != null &&
                    !(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().GetType() == typeof(SdsProfileDocument)) && //not support SDS profile document
                    !(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().GetType() == typeof(CustomProfileDocument)); //not support custom profile document
            }
        }
    }

    /// <summary>
    /// All option reads and writes here go through one static lock, so an ISSI read and its
    /// increment cannot interleave with another caller.
    /// </summary>
    internal static class CopyOptionUtil
    {
        #region Fields

        /// <summary>
        /// C# lock is re-entrant, so GetIssiAndIncrement can call GetIssiOption and StoreIssi while
        /// already holding it without deadlock.
        /// </summary>
        private static object _padLock = new object();

        private const int IssiMin = 0;
        /// <summary>
        /// The bound is inclusive; values above it are clamped on read and wrap to IssiMin on
        /// increment.
        /// </summary>
        private const int IssiMax = 16777215;
        
        #endregion
        #region Public Methods
        
        public static int GetIssiOption()
        {
            lock (_padLock)
            {
                string issiStr = OptionsDatabaseSingleton.Instance.GetValue(ProfileConst.PROFILE_SECTION_NAME, ProfileConst.OPTION_ISSI);
                // A missing, empty or non-integer value yields IssiMin. Out-of-range values are
                // clamped, so "-5" gives 0 and "20000000" gives 16777215.
                if (string.IsNullOrEmpty(issiStr))
                {
                    return IssiMin;
                }

                int issi;
                if (!int.TryParse(issiStr, out issi))
                {
                    return IssiMin;
                }

                if (issi < 0)
                {
                    issi = 0;
                }
                else if (issi > IssiMax)
                {
                    issi = IssiMax;
                }

                return issi;
            }
        }

        public static void StoreIssi(int issi)
        {
            lock (_padLock)
            {
                OptionsDatabaseSingleton.Instance.SetValue(ProfileConst.PROFILE_SECTION_NAME, ProfileConst.OPTION_ISSI, issi.ToString());
            }
        }

        /// <summary>
        /// Returns the current value and stores the next one. For example, a stored 16777215 is
        /// returned and 0 is stored in its place.
        /// </summary>
        public static int GetIssiAndIncrement()
        {
            lock (_padLock)
            {
                int r = GetIssiOption();
                int next = r + 1;
                if (next > IssiMax)
                {
                    next = IssiMin;
                }
                StoreIssi(next);
                return r;
            }
        }

        public static void GetIssiRange(out int min, out int max)
        {
            lock (_padLock)
            {
                min = IssiMin;
                max = IssiMax;
            }
        }

        public static bool EnableIncrementIssi
        {
            get
            {
                lock (_padLock)
                {
                    // The value is stored with bool.ToString as "True" or "False", which
                    // bool.TryParse reads back; missing or unparsable values read as false.
                    return GetBoolOption(ProfileConst.PROFILE_SECTION_NAME, ProfileConst.EnableIssi);
                }
            }
            set
            {
                lock (_padLock)
                {
                    OptionsDatabaseSingleton.Instance.SetValue(ProfileConst.PROFILE_SECTION_NAME, ProfileConst.EnableIssi, value.ToString());
                }
            }
        }
   
        public static bool EnableSellingFeature
        {
            get
            {
                lock (_padLock)
                {
                    return GetBoolOption(ProfileConst.PROFILE_SECTION_NAME, ProfileConst.EnableSellFeature);
                }
            }
            set
            {
                lock (_padLock)
                {
                    OptionsDatabaseSingleton.Instance.SetValue(ProfileConst.PROFILE_SECTION_NAME, ProfileConst.EnableSellFeature, value.ToString());
                }
            }
        }

        public static void SaveOption()
        {
            // Unlike the other members, this call takes no lock.
            OptionsDatabaseSingleton.Instance.Save();
        }
        #endregion

        private static bool GetBoolOption(string sectionName, string optName)
        {
            string optValue = OptionsDatabaseSingleton.Instance.GetValue(sectionName, optName);
            if (string.IsNullOrEmpty(optValue))
            {
                return false;
            }
            var r = false;
            if (!bool.TryParse(optValue, out r))
            {
                return false;
            }
            return r;
        }
    }

}
