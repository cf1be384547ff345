using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.ResourceManager
{
    /// <summary>
    /// Gives the language resources of the UI language chosen in the options
    /// (OPTIONS_GENERAL_SECTION/language_selection_abbr); English ("en-US") is the fallback of every
    /// language.
    /// </summary>
    public static class ResourceServiceSingleton
    {
        #region Constants

        /// <summary>The default UI language, whose strings file holds every key.</summary>
        public const string DefaultLanguageAbbr = "en-US";

        private const string OptionsGeneralSection = "OPTIONS_GENERAL_SECTION";
        private const string OptLanguageSelection = "language_selection_abbr";

        #endregion

        #region Fields

        private static readonly object serviceLock = new object();
        private static readonly Dictionary<string, IResourceService> services =
            new Dictionary<string, IResourceService>(StringComparer.OrdinalIgnoreCase);
        private static string baseFolder;

        #endregion

        #region Properties

        /// <summary>Folder holding the Languages and Images folders (the program's folder unless set).</summary>
        public static string BaseFolder
        {
            get
            {
                if (baseFolder == null)
                {
                    baseFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }
                return baseFolder;
            }
            set
            {
                lock (serviceLock)
                {
                    baseFolder = value;
                    services.Clear();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resources of the chosen UI language. Throws when the strings file of the default language
        /// is missing, since no text could be shown.
        /// </summary>
        public static IResourceService LanguageResource()
        {
            return GetLanguageResource(GetSelectedLanguageAbbr());
        }

        /// <summary>Resources of the given language, falling back to the default language.</summary>
        public static IResourceService GetLanguageResource(string languageAbbr)
        {
            lock (serviceLock)
            {
                IResourceService service;
                if (!services.TryGetValue(languageAbbr, out service))
                {
                    if (string.Equals(languageAbbr, DefaultLanguageAbbr, StringComparison.OrdinalIgnoreCase))
                    {
                        service = new ResourceService(BaseFolder, DefaultLanguageAbbr, null);
                    }
                    else if (File.Exists(ResourceService.GetStringsFilePath(BaseFolder, languageAbbr)))
                    {
                        service = new ResourceService(BaseFolder, languageAbbr, GetLanguageResource(DefaultLanguageAbbr));
                    }
                    else
                    {
                        service = GetLanguageResource(DefaultLanguageAbbr);
                    }
                    services.Add(languageAbbr, service);
                }
                return service;
            }
        }

        /// <summary>Abbreviations of the UI languages shipped with the program.</summary>
        public static List<string> GetAllLanguageAbbr()
        {
            return ResourceService.FindLanguageAbbrs(BaseFolder);
        }

        /// <summary>
        /// Sets the culture and UI culture of the calling thread to the chosen UI language, so that
        /// worker threads and a started program show the same language.
        /// </summary>
        public static void ResetCurrentThreadCulture()
        {
            CultureInfo culture;
            try
            {
                culture = CultureInfo.GetCultureInfo(GetSelectedLanguageAbbr());
            }
            catch (ArgumentException)
            {
                culture = CultureInfo.GetCultureInfo(DefaultLanguageAbbr);
            }
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        private static string GetSelectedLanguageAbbr()
        {
            string abbr = OptionsDatabaseSingleton.Instance.GetValue(OptionsGeneralSection, OptLanguageSelection, DefaultLanguageAbbr);
            return string.IsNullOrEmpty(abbr) ? DefaultLanguageAbbr : abbr;
        }

        #endregion
    }
}
